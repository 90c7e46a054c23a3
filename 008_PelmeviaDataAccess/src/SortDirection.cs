namespace Pelmevia.DataAccess
{
    /// <summary>The order of a sort column; ASC is another spelling of Ascending.</summary>
    public enum SortDirection
    {
        Ascending = 0,
        Descending = 1,
        ASC = Ascending
    }
}

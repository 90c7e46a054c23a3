namespace Pelmevia.DataAccess
{
    /// <summary>The order of a sort column.</summary>
    public enum SortDirection
    {
        Ascending = 0,
        Descending = 1
    }
}

namespace Pelmevia.DataAccess
{
    /// <summary>The values of a record_status column.</summary>
    public enum WtDataStates
    {
        Active = 1
    }
}

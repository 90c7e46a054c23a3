namespace Pelmevia.Generated
{
    /// <summary>Column names of table approvals, for SQL written by hand.</summary>
    public static class WtApprovalsData
    {
        public const string sEMP_KEY = "emp_key";
        public const string sAPPROVAL_START = "approval_start";
        public const string sAPPROVAL_END = "approval_end";
        public const string sAPPROVAL_COMPLETE = "approval_complete";
        public const string sRECORD_STATUS = "record_status";
    }
}

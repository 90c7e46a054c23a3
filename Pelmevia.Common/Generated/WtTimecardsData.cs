namespace Pelmevia.Generated
{
    /// <summary>Column names of table timecards, for SQL written by hand.</summary>
    public static class WtTimecardsData
    {
        public const string sTC_EMP = "tc_emp";
        public const string sTC_DATE = "tc_date";
        public const string sTC_OVT_HRS = "tc_ovt_hrs";
        public const string sTC_OVT2_HRS = "tc_ovt2_hrs";
    }
}

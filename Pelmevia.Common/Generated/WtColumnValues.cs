namespace Pelmevia.Generated
{
    /// <summary>The values of column record_status.</summary>
    public static class RecordStatusValues
    {
        public enum EnumRecordStatusValues { Active = 1 }
    }

    /// <summary>The values of column clock_master_ind: a new clock has none, the master clock is the source of fingerprints.</summary>
    public static class ClockMasterIndValues
    {
        public enum EnumClockMasterIndValues { None = 0, Clock = 1 }
    }
}

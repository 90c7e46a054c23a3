namespace PelmeviaTime
{
    /// <summary>
    /// The kinds of time clock, by the number a plug-in's DetermineClockType returns and the clock
    /// table stores.
    /// </summary>
    public enum ClockType
    {
        // plug-in WaspTimeClockSetup
        Flash_STD = 1,
        // biometric clock: no plug-in
        Iris = 2,
        // plug-in CipherLabClockSetup, the only one that sets a 12/24-hour format
        Velocity = 3,
        // plug-in LORRITORClockSetup
        Flash_LORRITOR = 4
    }

    /// <summary>A clock's status (table clock_status), stored in clock.clock_active_ind.</summary>
    public enum ClockStatus
    {
        Active = 1
    }

    /// <summary>A clock's time format (clock.clock_time_format); only the CipherLab plug-in sets it on the clock.</summary>
    public enum ClockTimeFormat
    {
        TIME_FORMAT_12_HOUR = 0,
        TIME_FORMAT_24_HOUR = 1
    }
}

namespace PelmeviaTime
{
    /// <summary>
    /// The kinds of time clock, by the number a plug-in's DetermineClockType returns and the clock
    /// table stores. The parts spell the kinds differently; every spelling is a member here, and
    /// spellings of one kind share its value.
    /// </summary>
    public enum ClockType
    {
        // plug-in 014 (WaspTimeClockSetup)
        Flash_STD = 1, DTR930T_CLOCK = Flash_STD, WASP_MCU_CLOCK = Flash_STD,
        // biometric clock: no plug-in in the tree
        Iris = 2, WASP_SSI_CLOCK = Iris,
        // plug-in 001 (CipherLabClockSetup), the only one that sets a 12/24-hour format
        Velocity = 3, WASP_DTR930R_CLOCK = Velocity, WASP_200_CLOCK_ENET_LIBERTY = Velocity, wctBatteryOperated = Velocity,
        // plug-in 006 (LORRITORClockSetup)
        Flash_LORRITOR = 4, WASP_DTR930_CLOCK = Flash_LORRITOR, Ethernet_LORRITOR = Flash_LORRITOR
    }

    /// <summary>A clock's status (table clock_status), stored in clock.clock_active_ind.</summary>
    public enum ClockStatus
    {
        Active = 1, ACTIVE = Active
    }

    /// <summary>A clock's time format (clock.clock_time_format); only the CipherLab plug-in sets it on the clock.</summary>
    public enum ClockTimeFormat
    {
        TIME_FORMAT_12_HOUR = 0, TwelveHour = TIME_FORMAT_12_HOUR,
        TIME_FORMAT_24_HOUR = 1, TwentyFourHour = TIME_FORMAT_24_HOUR
    }
}

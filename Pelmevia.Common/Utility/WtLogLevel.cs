namespace Pelmevia.Utility
{
    /// <summary>
    /// The level of a log line. A logger writes a line whose level is at or above its own LogLevel.
    /// </summary>
    public enum WtLogLevel
    {
        Trace = 0,
        Debug = 1,
        Info = 2,
        Warning = 3,
        Error = 4,
        Fatal = 5,
        Always = 6
    }
}

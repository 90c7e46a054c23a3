namespace Pelmevia.Utility
{
    /// <summary>
    /// The level of a log line. The parts of the suite spell the same levels in many ways; every
    /// spelling is a member here, and spellings of one level share its value. A logger writes a
    /// line whose level is at or above its own LogLevel.
    /// </summary>
    public enum WtLogLevel
    {
        Trace = 0, trace = Trace, TRACE1 = Trace, Log_RAW_DATA = Trace, LOG_RAW_DATA = Trace, Log_VERBOSE = Trace, eDiagnostic = Trace,
        Debug = 1, debug = Debug, _debug = Debug, DEBUG = Debug, Log_DEBUG = Debug, eDebug = Debug, wllDebug = Debug,
        Info = 2, info = Info, _info = Info, INFO = Info, WT_info = Info, Log_INFO = Info, LOG_NORMAL = Info, Normal = Info,
        general = Info, log = Info, eInformation = Info, MEDIUM = Info,
        Warning = 3, warn = Warning, eWarning = Warning, darn = Warning,
        Error = 4, error = Error, _error = Error, ERROR = Error, wtError = Error, wllError = Error, LOG_ERROR = Error,
        Log_EXCEPTIONS = Error, WT_exception = Error,
        Fatal = 5, fatal = Fatal, FATAL = Fatal, _fatalerr = Fatal, Critical = Fatal, _critical = Fatal, eCritical = Fatal,
        Always = 6
    }
}

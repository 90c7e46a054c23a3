namespace System.Diagnostics
{
    /// <summary>
    /// Shows what the server traces while it runs from the console: Init sends the Trace and Debug
    /// output to the console and, if asked, to a file beside the log.
    /// </summary>
    public class DebugConsole
    {
        public static readonly DebugConsole Instance = new DebugConsole();

        private DebugConsole()
        {
        }

        public void Init(bool bToFile, bool bToConsole)
        {
            if (bToConsole)
                Trace.Listeners.Add(new ConsoleTraceListener());
            if (bToFile)
                Trace.Listeners.Add(new TextWriterTraceListener(Pelmevia.Utility.PelmeviaLogger.LogFileName + ".trace"));
            Trace.AutoFlush = true;
        }
    }
}

using System;
using System.IO;
using System.Threading;

namespace Pelmevia.Utility
{
    /// <summary>The form of PelmeviaLogger.Log, handed to the parts that log through their caller's logger.</summary>
    public delegate void PelmeviaLoggerDelegate(WtLogLevel level, string message);

    /// <summary>
    /// The log file of a program: one line per call, written when the line's level is at or above
    /// LogLevel.
    /// </summary>
    public static class PelmeviaLogger
    {
        private static readonly object m_Lock = new object();
        private static string m_sLogFileName = "Pelmevia.log";
        private static bool m_bMachineInfoWritten;

        public static int LogLevel = (int)WtLogLevel.Error;
        public static bool LogThreadName;
        /// <summary>When on, the first line written to a log file is preceded by the machine's information.</summary>
        public static bool LogMachineInfo;
        /// <summary>Bytes a log file may reach before it is moved aside to "&lt;name&gt;.old"; 0 for no limit.</summary>
        public static int LogFileSize;

        public static string LogFileName
        {
            get { return m_sLogFileName; }
            set
            {
                lock (m_Lock)
                {
                    m_sLogFileName = value;
                    m_bMachineInfoWritten = false;
                }
            }
        }

        public static void Log(WtLogLevel level, string message)
        {
            if ((int)level < LogLevel)
                return;
            lock (m_Lock)
            {
                try
                {
                    if (LogFileSize > 0 && File.Exists(m_sLogFileName) && new FileInfo(m_sLogFileName).Length > LogFileSize)
                    {
                        File.Delete(m_sLogFileName + ".old");
                        File.Move(m_sLogFileName, m_sLogFileName + ".old");
                    }
                    using (StreamWriter writer = new StreamWriter(m_sLogFileName, true))
                    {
                        if (LogMachineInfo && !m_bMachineInfoWritten)
                        {
                            writer.WriteLine("Machine: " + Environment.MachineName + ", OS: " + Environment.OSVersion +
                                ", CLR: " + Environment.Version + ", processors: " + Environment.ProcessorCount +
                                ", user: " + Environment.UserName);
                            m_bMachineInfoWritten = true;
                        }
                        string sThread = LogThreadName ? " [" + (Thread.CurrentThread.Name ?? Thread.CurrentThread.ManagedThreadId.ToString()) + "]" : "";
                        writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + level + sThread + " " + message);
                    }
                }
                catch (Exception)
                {
                    // A log that can't be written must not stop the program.
                }
            }
        }
    }
}

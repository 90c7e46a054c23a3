using System.Drawing;

namespace Pelmevia.Utility
{
    /// <summary>
    /// Values a program shares between its parts: its icon, the database it connects to, and the
    /// settings it keeps in the registry under PelmeviaRegistry.BaseProductKey.
    /// </summary>
    public class PelmeviaMembers
    {
        /// <summary>An item of a combo box or list: a number and the text shown for it.</summary>
        public class WtDualObject
        {
            public int Id;
            public string Name = "";

            public override string ToString()
            {
                return Name;
            }
        }

        public static Icon AppIcon;
        public static string ServerName = "";
        public static string DatabaseName = "";
        public static string DatabaseLogin = "";
        public static string DatabasePassword = "";
        public static string Integrated = "";
        public static int DbTimeout = 15;
        public static bool AnsiWarning;

        /// <summary>The database's name, the same value as DatabaseName.</summary>
        public static string Database
        {
            get { return DatabaseName; }
            set { DatabaseName = value; }
        }

        public static string LicenseKey
        {
            get { return PelmeviaRegistry.GetRegistryValueAsString("Options", "License", ""); }
            set { PelmeviaRegistry.SetRegistryValue("Options", "License", value); }
        }

        public static WtLogLevel LogLevel
        {
            get { return (WtLogLevel)PelmeviaRegistry.GetRegistryValueAsInt("Options", "LogLevel", 2); }
            set { PelmeviaRegistry.SetRegistryValue("Options", "LogLevel", (int)value); }
        }

        /// <summary>Seconds an SQL connection waits.</summary>
        public static int SqlDatabaseTimeOut
        {
            get { return PelmeviaRegistry.GetRegistryValueAsInt("Options", "Database Timeout", 15); }
            set { PelmeviaRegistry.SetRegistryValue("Options", "Database Timeout", value); }
        }
    }
}

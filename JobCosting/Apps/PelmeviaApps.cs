using System;
using System.Windows.Forms;
using System.Security.Principal;

using Pelmevia.Utility;
using Pelmevia.Generated;
using Pelmevia.JobCosting.UI;

namespace Pelmevia.Apps
{
    /// <summary>
    /// This class launches the .NET app
    /// It also sets the % variables for the text, windows title
    /// and sets some more stuff
    /// </summary>
    public class PelmeviaApps
    {
        /// <summary>
        /// The constructor for the main app.
        /// It sets the default database settings and the log file name
        /// It also sets the registry paths to be used
        /// </summary>
        public PelmeviaApps()
        {
            PelmeviaMembers.ServerName = "PelmeviaServer";
            PelmeviaMembers.DatabaseName = "wasptime";

            PelmeviaMembers.DatabaseLogin = "sa";
            PelmeviaMembers.DatabasePassword = "";

            PelmeviaMembers.Integrated = "YES";

            PelmeviaRegistry.BaseProductKey = @"Software\Pelmevia Technologies\JobTracking\";
            PelmeviaRegistry.BaseKey = @"Software\Pelmevia Technologies\";

            // Set the log file name relative to the location of the exe
            PelmeviaLogger.LogFileName = "JobTracking.log";

            // Puts the log file beside the exe; if the path has no backslash the bare file name is
            // kept.
            int x = System.Windows.Forms.Application.ExecutablePath.LastIndexOf('\\');
            if (x != -1)
                PelmeviaLogger.LogFileName = System.Windows.Forms.Application.ExecutablePath.Substring(0, x+1) + PelmeviaLogger.LogFileName;

        }

        /// <summary>
        /// This is the main function called by the main entry point. It starts the application
        /// </summary>
        public void StartApp()
        {
            try
            {
                Application.Run(new JobCostingMainForm());
            }
            catch(Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Fatal, "Error running app: " + ex.Message);
                // Rethrowing with "throw ex" resets the stack trace to this method.
                throw ex;
            }
        }

        /// <summary>
        /// This function returns an empty string for the given .resx string
        /// </summary>
        /// <param name="sLabel">the string to handle</param>
        /// <returns>an empty string</returns>
        public string HandleNestLanguageStrings(string sLabel)
        {
            // Always returns an empty string whatever label is passed.
            return "";
        }

        /// <summary>
        /// This function replaces the %PRODNAME% placeholder in .resx strings with the product name
        /// </summary>
        /// <param name="sOriginal">the string to replace the placeholder in</param>
        /// <returns>the translated string</returns>
        public string PreTranslateStrings(string sOriginal)
        {
            // Every occurrence of %PRODNAME% is replaced; a string without it comes back
            // unchanged.
            return sOriginal.Replace("%PRODNAME%", PelviRix.WtLanguageStrings.ProductName);
        }

        public bool SetLogger()
        {
            // Always returns true and sets nothing.
            return true;
        }

    }
}

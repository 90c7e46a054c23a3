using System.Windows.Forms;
using Pelmevia.Utility;
using PelviRix;

namespace Pelmevia.JobCosting.UI
{
    /// <summary>
    /// Help File
    /// </summary>
    public class JobTrackingHelp
    {
        /// <summary>
        /// Help topic of each main-form view (F1); the numbers are those the views' own Help buttons
        /// show. Employees has no Help button of its own among the first files and takes 3.
        /// </summary>
        public enum HELP
        {
            MAIN = 5,
            CLIENTS = 2,
            EMPLOYEES = 3,
            VIEWEMPLOYEETOTALS = 4,
            VIEWDAYSINERROR = 6,
            EDITTIMEPUNCHES = 8,
            PROJECTS = 9,
            DISCREPANCIES = 10,
            SUBPROJECTS = 12,
            EXPORTDATA = 21,
            IMPORTDATA = 22,
        }

        public static void InitHelp()
        {
            // The help file is expected beside the executable, in the startup folder.
            PelmeviaHelp.Initialize(Application.StartupPath + "\\JobTracking.chm");
        }
    }
}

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
        public static void InitHelp()
        {
            // The help file is expected beside the executable, in the startup folder.
            PelmeviaHelp.Initialize(Application.StartupPath + "\\JobTracking.chm");
        }
    }
}

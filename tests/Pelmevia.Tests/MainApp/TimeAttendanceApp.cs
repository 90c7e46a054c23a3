using System;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Pelmevia.Generated;
using Pelmevia.NorlaNor;
using Pelmevia.Tests.JobCosting;
using Pelmevia.Tests.TimeService;
using Pelmevia.Utility;
using PelmeviaTime;
using PelviRix;
using Xunit;

namespace Pelmevia.Tests.TimeAttendance
{
    /// <summary>
    /// The time and attendance program as MainApp_Load starts it, behind its activation
    /// check: MainApp.AppSetup itself (the settings key, the time server of the TimeServer fixture
    /// found through the current user's settings, the startup packet, the database it names), the
    /// globals; the packet is given the seat counts of a licensed server, which the demo packet
    /// lacks, and an administrator is logged in. The program's windows are then opened through the
    /// main window's handlers (Open); the helpers of JobCostingApp (Call, Get, Click, Sql, Unique)
    /// and Modal drive them.
    /// </summary>
    static class TimeAttendanceApp
    {
        public static void Start()
        {
            // The time server runs in the same process and reads its settings under the same key
            // member (a backup, its database name), and logs where the program logs: both are given back.
            string sProductKey = PelmeviaRegistry.BaseProductKey, sLog = PelmeviaLogger.LogFileName;
            WtResourceInternal.InitializeResources();
            PelmeviaRegistry.BaseProductKey = "Software\\LanroRix\\CyvaVik5\\";
            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Time Server Name", "127.0.0.1");
            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Time Server Port", TimeServer.Port);
            Assert.True((bool)JobCostingApp.Call(typeof(MainApp), "AppSetup"));
            PelmeviaRegistry.BaseProductKey = sProductKey;
            PelmeviaLogger.LogFileName = sLog;
            Members.PopulateGlobals();

            Members.m_StartupPacket.nAllowedUsers = 1000;
            Members.m_StartupPacket.nAllowedManagers = 1000;
            Members.m_LoggedInEmployee = new WtEmployee();
            Members.m_LoggedInEmployee.EmpKey = 0;
            Members.m_LoggedInEmployee.EmpSecuritylevel = 1;
            Members.LoggedInEmployee = 0;
        }

        /// <summary>
        /// Opens a window through the main window's handler of its menu item or button (a MainApp,
        /// not shown); once its dialog loop runs, drive runs on it (posted, so that the modal
        /// answers the dialogs and message boxes it opens) and the window is closed, unless drive
        /// closed it. A failure of drive is the test's; so is a window that does not open.
        /// </summary>
        public static void Open<T>(string sHandler, Action<T> drive, Modal modal = null) where T : Form
        {
            Open(sHandler, typeof(T), f => drive((T)f), modal);
        }

        /// <summary>The same for a window whose class is not public.</summary>
        public static void Open(string sHandler, Type form, Action<Form> drive, Modal modal = null)
        {
            Exception error = null;
            bool bOpened = false;
            using (Modal own = modal == null ? new Modal() : null)
            using (MainApp main = new MainApp())
            {
                (modal ?? own).On(form, f => f.BeginInvoke(new MethodInvoker(delegate
                {
                    bOpened = true;
                    try
                    {
                        drive(f);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    finally
                    {
                        if (f.Visible)
                            f.Close();
                    }
                })));
                JobCostingApp.Call(main, sHandler, main, EventArgs.Empty);
            }
            Assert.True(bOpened, sHandler + " opened no " + form.Name);
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }
    }
}

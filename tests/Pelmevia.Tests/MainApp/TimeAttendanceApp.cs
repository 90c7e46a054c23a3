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
    /// The time and attendance program (013) as MainApp_Load starts it, behind its activation
    /// check: MainApp.AppSetup itself (the settings key, the time server of the TimeServer fixture
    /// found through the current user's settings, the startup packet, the database it names), the
    /// globals; the packet is given the seat counts of a licensed server, which the demo packet
    /// lacks, and an administrator is logged in. The program's forms are then created as its main
    /// window creates them; the helpers of JobCostingApp (Call, Get, Click, Sql, Unique) and Modal
    /// drive them.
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
    }
}

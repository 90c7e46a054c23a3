using System;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Tests.TimeService;
using Pelmevia.Utility;
using PelmeviaTime;
using PelviRix;
using Xunit;

namespace Pelmevia.Tests.TimeAttendance
{
    /// <summary>
    /// The time and attendance program (013) as MainApp.AppSetup starts it, behind its activation
    /// check: resources, the settings key, the time server of the TimeServer fixture found through
    /// the current user's settings, the startup packet (given the seat counts of a licensed server,
    /// which the demo packet lacks), the database the packet names, the globals; an administrator
    /// logged in. The program's forms are then created as its main window creates them; the
    /// helpers of JobCostingApp (Call, Get, Click, Sql, Unique) and Modal drive them.
    /// </summary>
    static class TimeAttendanceApp
    {
        public static void Start()
        {
            WtResourceInternal.InitializeResources();
            PelmeviaMembers.AppIcon = WtIcons.App;
            // The server runs in the same process and reads its settings under its own product key: given back below.
            string sProductKey = PelmeviaRegistry.BaseProductKey;
            PelmeviaRegistry.BaseProductKey = "Software\\LanroRix\\CyvaVik5\\";
            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Time Server Name", "127.0.0.1");
            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Time Server Port", TimeServer.Port);
            Members.m_sServer = PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "Time Server Name", "");
            Members.m_nPort = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Time Server Port", 0);
            PelmeviaRegistry.BaseProductKey = sProductKey;
            string sUri = "tcp://" + Members.m_sServer + ":" + Members.m_nPort + "/PelmeviaTimeRemote";
            Members.m_RemoteObject = (PelmeviaTimeRemoteInterface)Activator.GetObject(typeof(PelmeviaTimeRemoteInterface), sUri);
            Members.m_RemoteDatabaseObject = (PelmeviaTimeDataInterface)Activator.GetObject(typeof(PelmeviaTimeDataInterface), sUri);
            Assert.True(Members.m_RemoteObject.IsServiceUp());

            Members.m_StartupPacket = Members.m_RemoteObject.GetStartupPacket();
            Members.m_StartupPacket.nAllowedUsers = 1000;
            Members.m_StartupPacket.nAllowedManagers = 1000;
            Members.m_PrinterSettings = new System.Drawing.Printing.PrinterSettings();
            Members.m_PageSettings = new System.Drawing.Printing.PageSettings();
            Members.m_sServerVersion = Members.m_StartupPacket.sServerVersion;
            Members.KeyLevel = Members.m_StartupPacket.nKeyLevel;

            StartupPacket p = Members.m_StartupPacket;
            WtDbConnectionMgr.ConnectionString = "data source=" + p.sDatabaseServer + ";initial catalog=master;persist security info=False;workstation id=LanroRix;packet size=4096;user id=" + p.sDatabaseUser + ";pwd=" + p.sDatbasePassword + ";";
            WtDbConnectionMgr.DatabaseName = p.sDatabaseName;
            Members.PopulateGlobals();

            Members.m_LoggedInEmployee = new WtEmployee();
            Members.m_LoggedInEmployee.EmpKey = 0;
            Members.m_LoggedInEmployee.EmpSecuritylevel = 1;
            Members.LoggedInEmployee = 0;
        }
    }
}

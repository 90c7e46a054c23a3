using System;
using System.Collections;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.Runtime.Remoting.Channels.Tcp;
using PelmeviaTime;
using Pelmevia.Utility;
using Pelmevia.DataAccess;
using Pelmevia.Generated;

namespace PelriNex
{
    /// <summary>
    /// The service's shared state, its database and channel set-up, and the remote members that
    /// answer about the service itself.
    /// </summary>
    public partial class PelriNex : ServiceBase, PelmeviaTimeRemoteInterface, PelmeviaTimeDataInterface
    {
        // Remoting creates its own PelriNex (the published singleton) beside the service's, so
        // what both use is static.
        private static ClockComm clsClockComm;
        private static ServerProperties m_ServerProperties = new ServerProperties();
        private static bool m_bPolling = false;
        private static ArrayList m_alClockIpAddress = ArrayList.Synchronized(new ArrayList());
        private static object m_RuleClassIsRunning = new object();
        private static bool m_bExitOnError = false;

        private WtThreadPool m_ServiceThreadSupervisor;

        public static void Log(WtLogLevel level, string sMessage)
        {
            PelmeviaLogger.Log(level, sMessage);
        }

        /// <summary>The published object lives as long as the service: logged-in users are kept in it.</summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// The channel of the remote object, on the port given. The setting "Service Bind Address"
        /// names the address it listens on; empty, it listens on every address.
        /// </summary>
        private TcpChannel CreateChannel(int nPort)
        {
            string sBindTo = PelmeviaRegistry.GetRegistryValueAsString(REGISTRY_KEY_O, "Service Bind Address", "");
            if (sBindTo.Length == 0)
                return new TcpChannel(nPort);

            IDictionary props = new Hashtable();
            props["port"] = nPort;
            props["bindTo"] = sBindTo;
            props["machineName"] = sBindTo;
            return new TcpChannel(props, null, null);
        }

        /// <summary>
        /// Connects the data layer to the database the settings under Options name (Server,
        /// Database, DatabaseLogin, DatabasePassword encrypted, Integrated Security, Set Ansi
        /// Warning On) and checks that the database is of version DB_VERSION_NUM.
        /// </summary>
        private bool InitializeDatabase()
        {
            try
            {
                PelmeviaMembers.ServerName = PelmeviaRegistry.GetRegistryValueAsString("Options", "Server", PelmeviaMembers.ServerName);
                PelmeviaMembers.DatabaseName = PelmeviaRegistry.GetRegistryValueAsString("Options", "Database", PelmeviaMembers.DatabaseName);
                PelmeviaMembers.DatabaseLogin = PelmeviaRegistry.GetRegistryValueAsString("Options", "DatabaseLogin", PelmeviaMembers.DatabaseLogin);
                PelmeviaMembers.DatabasePassword = PelmeviaCrypt.Decrypt(PelmeviaRegistry.GetRegistryValueAsString("Options", "DatabasePassword", ""));
                PelmeviaMembers.Integrated = PelmeviaRegistry.GetRegistryValueAsString("Options", "Integrated Security", "").ToUpper();
                PelmeviaMembers.DbTimeout = PelmeviaMembers.SqlDatabaseTimeOut;
                PelmeviaMembers.AnsiWarning = PelmeviaRegistry.GetRegistryValueAsInt("Options", "Set Ansi Warning On", 0) != 0;

                string sConnect = "data source=" + PelmeviaMembers.ServerName + ";initial catalog=master;persist security info=False;workstation id=Time Server;packet size=4096;";
                if (PelmeviaMembers.Integrated.Equals("YES"))
                    sConnect += "Integrated Security=SSPI;";
                else
                    sConnect += "user id=" + PelmeviaMembers.DatabaseLogin + ";pwd=" + PelmeviaMembers.DatabasePassword + ";";
                if (PelmeviaMembers.DbTimeout >= 15 && PelmeviaMembers.DbTimeout <= 150)
                    sConnect += "Connect Timeout=" + PelmeviaMembers.DbTimeout.ToString();

                WtDbConnectionMgr.SetLogger(new PelmeviaLoggerDelegate(PelmeviaLogger.Log));
                WtDbConnectionMgr.ConnectionString = sConnect;
                if (PelmeviaMembers.DatabaseName.Length > 0)
                    WtDbConnectionMgr.DatabaseName = PelmeviaMembers.DatabaseName;
                WtDbConnectionMgr.SetAnsiWarningOn = PelmeviaMembers.AnsiWarning;
                Log(WtLogLevel.Info, "Database: " + PelmeviaMembers.ServerName + " / " + WtDbConnectionMgr.DatabaseName + ", login " + PelmeviaMembers.DatabaseLogin);

                Members.PopulateGlobals();
                if (Members.m_Globals == null || !Members.m_Globals.SysDbVersion.StartsWith(DB_VERSION_NUM))
                {
                    Log(WtLogLevel.Fatal, "The database is not of version " + DB_VERSION_NUM + ": " + (Members.m_Globals == null ? "no globals row" : Members.m_Globals.SysDbVersion));
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                Log(WtLogLevel.Fatal, "Unable to access the database: " + e.Message);
                return false;
            }
        }

        public bool IsServiceUp()
        {
            return true;
        }

        /// <summary>
        /// The server's version, log level and database, and its licence as the key library answers
        /// it: without a valid key the server is a demo (key level 0) with no seats, and nPassID is
        /// not -1, so clients ask for activation.
        /// </summary>
        public StartupPacket GetStartupPacket()
        {
            StartupPacket sp = new StartupPacket();
            sp.sServerVersion = VERSION_NUM;
            sp.nLogLevel = (int)PelmeviaMembers.LogLevel;
            sp.bIsLORRITOR = PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "LORRITOR", 0) == 1;
            sp.bUseDemographics = PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "Use Demographics", 0) == 1;

            bool bLicensed = Licensed() == 1;
            sp.nKeyLevel = WtBcKey.WtDemoMode ? 0 : 1;
            sp.nPassID = bLicensed ? -1 : 0;
            sp.nAllowedUsers = 0;
            sp.nAllowedManagers = 0;

            sp.sDatabaseServer = PelmeviaMembers.ServerName;
            sp.sDatabaseName = PelmeviaMembers.DatabaseName;
            sp.sDatabaseUser = PelmeviaMembers.DatabaseLogin;
            sp.sDatbasePassword = PelmeviaMembers.DatabasePassword;
            sp.sIntegrated = PelmeviaMembers.Integrated;
            sp.nTimeout = PelmeviaMembers.DbTimeout;
            sp.bAnsiWarning = PelmeviaMembers.AnsiWarning;

            Members.KeyLevel = sp.nKeyLevel;
            return sp;
        }

        /// <summary>The mail settings under Options: SMTP Server, SMTP Port, SMTP Sender, SMTP Key (encrypted), SMTP Use SSL, SMTP Login Required.</summary>
        public void GetSMTPConfiguration(ref string sServer, ref string sSender, ref int nPort, ref string sKey, ref bool bUseSsl, ref bool bLoginRequired)
        {
            sServer = PelmeviaRegistry.GetRegistryValueAsString(REGISTRY_KEY_O, "SMTP Server", "");
            sSender = PelmeviaRegistry.GetRegistryValueAsString(REGISTRY_KEY_O, "SMTP Sender", "");
            nPort = PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "SMTP Port", 25);
            sKey = PelmeviaRegistry.GetRegistryValueAsString(REGISTRY_KEY_O, "SMTP Key", "");
            bUseSsl = PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "SMTP Use SSL", 0) == 1;
            bLoginRequired = PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "SMTP Login Required", 0) == 1;
        }

        /// <summary>The password policy under Options ("Password Min Length", ... "Password Allow User Name").</summary>
        public PasswordPolicy GetPasswordPolicy()
        {
            PasswordPolicy policy = new PasswordPolicy();
            policy.nMinLength = PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "Password Min Length", 0);
            policy.nMinNumbers = PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "Password Min Numbers", 0);
            policy.nMinSymbols = PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "Password Min Symbols", 0);
            policy.nMinUpperCase = PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "Password Min Upper Case", 0);
            policy.nMinLowerCase = PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "Password Min Lower Case", 0);
            policy.bAllowUserName = PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "Password Allow User Name", 1) == 1;
            return policy;
        }

        /// <summary>0 when the password keeps the policy; else the first rule it breaks (see PasswordPolicy), 7 on an error.</summary>
        public int VerifyPassword(PasswordPolicy policy, string sUserName, string sPassword)
        {
            try
            {
                int nNumbers = 0, nSymbols = 0, nUpper = 0, nLower = 0;
                foreach (char c in sPassword)
                {
                    if (char.IsDigit(c))
                        nNumbers++;
                    else if (char.IsUpper(c))
                        nUpper++;
                    else if (char.IsLower(c))
                        nLower++;
                    else
                        nSymbols++;
                }
                if (sPassword.Length < policy.nMinLength)
                    return 1;
                if (nNumbers < policy.nMinNumbers)
                    return 2;
                if (nSymbols < policy.nMinSymbols)
                    return 3;
                if (nUpper < policy.nMinUpperCase)
                    return 4;
                if (nLower < policy.nMinLowerCase)
                    return 5;
                if (!policy.bAllowUserName && sUserName.Length > 0 && sPassword.IndexOf(sUserName, StringComparison.OrdinalIgnoreCase) >= 0)
                    return 6;
                return 0;
            }
            catch (Exception e)
            {
                Log(WtLogLevel.Error, "VerifyPassword: " + e.Message);
                return 7;
            }
        }

        /// <summary>Runs the punch rules on every new punch now.</summary>
        public void ProcessPunches()
        {
            RunTheRules();
        }

        /// <summary>
        /// Stores the punches in punch_data as new punches. A punch already stored (same source,
        /// time, badge and in/out) is not stored again. False if any punch could not be stored.
        /// </summary>
        private static bool PersistPunchRecords(ClockPunchRecord[] aCpr)
        {
            bool retVal = true;
            foreach (ClockPunchRecord cpr in aCpr)
            {
                try
                {
                    WtPunchData objWtPunchData = new WtPunchData();
                    objWtPunchData.Source = cpr.IpAddress;
                    objWtPunchData.RecordTimestamp = DateTime.Now;
                    objWtPunchData.PunchTimestamp = cpr.PunchDateAsDate;
                    objWtPunchData.InOut = cpr.PunchEventAsInt;
                    objWtPunchData.BadgeNo = cpr.PunchID;
                    objWtPunchData.JobCode = cpr.JobCode;
                    objWtPunchData.JobCostingStatus = 0;
                    objWtPunchData.WasptimeStatus = 0;
                    objWtPunchData.Status = "1";

                    objWtPunchData.AddKeyField("source");
                    objWtPunchData.AddKeyField("punch_timestamp");
                    objWtPunchData.AddKeyField("badge_no");
                    objWtPunchData.AddKeyField("in_out");
                    objWtPunchData.ShouldThrowRetrieveError = false;
                    if (!objWtPunchData.Retrieve())
                        objWtPunchData.Insert();
                }
                catch (Exception ex)
                {
                    Log(WtLogLevel.Error, "PersistPunchRecords: " + ex.ToString());
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>Syncs the clock on a worker that gives up after "Timeout SyncClock" ms (default 300000).</summary>
        public bool DoSyncTheClock(WtClock clock)
        {
            bool result = false;
            try
            {
                WtTimeoutBackgroundWorker worker = new WtTimeoutBackgroundWorker();
                worker.ObjectParameter = clock;
                worker.Timeout = PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "Timeout SyncClock", 300000);
                worker.WorkToDo = new WtTimeoutBackgroundWorker_Delegate(Worker_SyncClock);
                if (worker.RunBackgroundTask())
                    result = (bool)worker.ReturnObject;
            }
            catch (Exception ex)
            {
                Log(WtLogLevel.Fatal, ex.Message);
            }
            return result;
        }

        /// <summary>Whether the employee's week waits for approval: an open approval row starts on the week's first day.</summary>
        private bool ApprovalNeeded(DateTime dtWeekStart, DateTime dtWeekEnd, int nEmpKey)
        {
            WtApprovals approval = new WtApprovals();
            approval.AddKeyField("emp_key");
            approval.EmpKey = nEmpKey;
            approval.AddKeyField("approval_start");
            approval.ApprovalStart = dtWeekStart.Date;
            approval.AddKeyField("record_status");
            approval.RecordStatus = 1;
            return approval.Retrieve() && !approval.ApprovalComplete;
        }

        public ArrayList SearchForClocks()
        {
            ClockCommRequest creqRequest = new ClockCommRequest();
            creqRequest.inCommType = TranxType.SearchForClocks;
            WaitForClockRequest(creqRequest, 60);
            return creqRequest.outClockList;
        }

        public bool StartRealtimePunchCollection(string sIpAddress, int nPort)
        {
            ClockCommRequest creqRequest = new ClockCommRequest();
            creqRequest.inCommType = TranxType.StartRealtimePunchCollection;
            creqRequest.inSourceClock = new ClockInfo();
            creqRequest.inSourceClock.IpAddress = sIpAddress;
            creqRequest.inSourceClock.Port = nPort;
            WaitForClockRequest(creqRequest, 60);
            return creqRequest.outStartRealtimePunchCollection;
        }

        /// <summary>Queues the request for the clock thread and waits up to nSeconds for its answer.</summary>
        private void WaitForClockRequest(ClockCommRequest creqRequest, int nSeconds)
        {
            try
            {
                creqRequest.inMachineName = System.Environment.MachineName;
                creqRequest.inSubmitTime = System.DateTime.Now.Ticks;
                lock (clsClockComm.ReqInQue)
                {
                    clsClockComm.ReqInQue.Add(creqRequest);
                }
                for (int nTimeout = 0; !clsClockComm.ProcDone(ref creqRequest) && nTimeout < nSeconds; nTimeout++)
                    System.Threading.Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                Log(WtLogLevel.Fatal, ex.ToString());
            }
        }
    }
}

/*
 * Starts the job costing desktop application and holds the helpers that read license keys. Main
 * runs a fixed sequence: a named mutex allows one running copy, then it sets up logging and
 * resources, finds the time service through the registry (or the polling locator), and reaches it
 * over .NET remoting. It then loads the startup packet from that service, checks the server
 * version, and builds the SQL Server connection from the packet. If the packet asks for it, the
 * license activation dialog is shown, and finally the main form runs. The steps share static state
 * on Members and PelmeviaMembers, so InitializeService must succeed before the packet is read, and
 * InitializeDatabase depends on that packet.
 */
using System;
using System.Drawing.Printing;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlClient;

using Pelmevia.Generated;
using Pelmevia.Utility;
using Pelmevia.DataAccess;
using PelmeviaTime;
using PelviRix;
using Pelmevia.NorlaNor;

namespace Pelmevia.Apps
{
	/// <summary>
	/// This is the main app class and it is used as a starting entry point
	/// for the JobTracking application
	/// </summary>
	public class MainEntry
	{
		/// <summary>
		/// Feature numbers passed as feature arguments to the WtBcKey license checks below.
		/// </summary>
		private const uint kFeat_2D = 1; //  2D Drawing
		private const uint kFeat_COMM = 2; //  Communcations only if Mac
		private const uint kFeat_NonWin = 3;
		private const uint kFeat_Addins = 4; //  Add-Ins (JT or JC), Screen Saver
		private const uint kFeat_Internet = 5; // Whether the app has Send to Job Boss and look up sarbanes
		private const uint kFeat_AdvTracking = 6; //  Machine Comp and Groups
		private const uint kFeat_Mobility = 7; // Whether the App is a Mobility App
		private const uint kFeat_Upgrade = 8; // Whether the app is an Upgrade
		/// <summary>
		/// Static, so the named mutex stays referenced for the whole of Main and can be released at
		/// its end.
		/// </summary>
		public static Mutex MutApp;

		/// <summary>
		/// entry point into .NET app
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Set to true by any failed step; each later step guarded by it is then skipped, and
			// the mutex is not released at the end.
			bool bShutdown = false;
			Application.EnableVisualStyles();
			Application.DoEvents();  

			try
			{
				bool bCreated;
				// Passing true requests initial ownership; bCreated reports whether this process
				// created the named mutex or it already existed.
				MutApp = new Mutex(true, @"PelmeviaTrackJobCostingMutex", out bCreated);

				if (bCreated)
				{
					bShutdown = !bCreated;
				}
				else
				{
					// The mutex already exists, so wait up to 3 seconds for its owner to release
					// it; if the wait succeeds, this instance takes ownership and carries on.
					bShutdown = (!MutApp.WaitOne(3000, false));
				}

				if(bShutdown == true)
					MessageBox.Show("The application is already running.");

			}
			catch(Exception ex)
			{
				// An exception here leaves bShutdown false, so startup continues without
				// single-instance protection.
				MessageBox.Show(ex.Message);
			}

			try
			{
				PelmeviaApps appMain = new PelmeviaApps();

				PelmeviaLogger.LogMachineInfo = true;
				// Overrides the log path set in the PelmeviaApps constructor, so the log goes to
				// JobTracking5.log in the startup folder.
				PelmeviaLogger.LogFileName = System.Windows.Forms.Application.StartupPath + @"\JobTracking5.log";
				// Debug level applies only until the startup packet supplies the service's own log
				// level further down.
				PelmeviaLogger.LogLevel = (int)WtLogLevel.Debug;
				PelmeviaLogger.Log(WtLogLevel.Info, "Starting JobTracking5 #");

				// Load the String Resources
				try
				{
					// Resources are loaded only when this instance holds the mutex.
					if (!bShutdown)
					{
						WtResourceInternal.InitializeResources();
						WtLanguageStrings.ProductName = WtLanguageStrings.MAIN_TITLE;
						PelmeviaMembers.AppIcon = WtIcons.App;
					}
				}
				catch(Exception e)
				{
					PelmeviaLogger.Log(WtLogLevel.Error, "Failed to Load Resources " + e.Message);
					// A resource failure stops the database, data load and main form steps, which
					// all check bShutdown.
					bShutdown = true;
				}

				// Connect to Service
				PelmeviaLogger.Log(WtLogLevel.Debug, "Connecting to Service");
				// Switches the registry base so the time server name and port are read from the
				// PelmeviaTime5 key.
				PelmeviaRegistry.BaseProductKey = @"Software\Pelmevia Technologies\PelmeviaTime5\";
				// The defaults, an empty name and port 0, mean the time server is not configured.
				Members.m_sServer = PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "Time Server Name", "");
				Members.m_nPort = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Time Server Port", 0);
                PelmeviaLogger.Log(WtLogLevel.Debug, Members.m_sServer);
                PelmeviaLogger.Log(WtLogLevel.Debug, Members.m_nPort.ToString());
				// If either value is missing, the service locator runs and the same registry
				// values are read again, so whatever the locator leaves there is used.
				if (Members.m_sServer.Trim().Length == 0 || Members.m_nPort == 0)
				{
					PelmeviaLogger.Log(WtLogLevel.Debug, "Polling Service starts...");
					PelmeviaServiceLocator.AutoPollingService(PelmeviaServiceLocator.ServiceType.WaspTime, "JobTracking");
					PelmeviaLogger.Log(WtLogLevel.Debug, "Polling Service ends...");
					Members.m_sServer = PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "Time Server Name", "");
					Members.m_nPort = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Time Server Port", 0);
				}
				PelmeviaLogger.Log(WtLogLevel.Debug, "** Connecting to Service **");
				PelmeviaLogger.Log(WtLogLevel.Debug, "Service Server: " + Members.m_sServer);
				PelmeviaLogger.Log(WtLogLevel.Debug, "Service Port: " + Members.m_nPort.ToString());
				
				if (!InitializeService())
				{
					if (MessageBox.Show(WtLanguageStrings.ERROR_CONNECTION_FAIL, WtLanguageStrings.APP_TITLE, MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						// Send the user to the service configuration dialog
                        ClockSetup.FormServiceSettings f = new ClockSetup.FormServiceSettings();
						f.StartPosition = FormStartPosition.CenterScreen;
						f.TopMost = true;
						f.ShowDialog();
						Members.m_sServer = PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "Time Server Name", "");
						Members.m_nPort = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Time Server Port", 0);
						// InitializeService builds a proxy only when m_RemoteObject is null, so
						// clearing it makes the retry use the newly entered server and port.
						Members.m_RemoteObject = null;
						if (!InitializeService())
						{
							MessageBox.Show("The PelmeviaTimeServer Service is either not running or not accessable. PelmeviaTime can not continue.", WtLanguageStrings.ERROR_ERROR);
							Application.Exit();
						}
					}
				}
				// Load Startup Options from Service
                Members.m_StartupPacket = (StartupPacket)(object)Members.m_RemoteObject.GetStartupPacket();

				// Setup Logging
				PelmeviaLogger.LogLevel			= Members.m_StartupPacket.nLogLevel;

				// Setup Startup Variables
				Members.LoggedInEmployee	    = 0;
				Members.m_PrinterSettings		= new PrinterSettings();
				Members.m_PageSettings			= new PageSettings();
				Members.m_sAppVersion			= "5.0.0";
				Members.m_sBuild			    = "7.19.06";
				Members.m_sServerVersion		= Members.m_StartupPacket.sServerVersion;
				Members.IsLORRITOR					= Members.m_StartupPacket.bIsLORRITOR;
				Members.UseDemographics			= Members.m_StartupPacket.bUseDemographics;
				Members.Military				= false;
				// Only a registry value of exactly 1 turns Military on; any other value leaves it
				// false.
				if (PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options","Military",0) ==1)
					Members.Military = true;

				// Verify Service Version
				string serverVer = Members.m_StartupPacket.sServerVersion;
				// Keeps the first three characters, for example "4.1.23" becomes "4.1"; a version
				// shorter than three characters throws, and the outer handler catches it.
				serverVer = serverVer.Substring(0,3);
				PelmeviaLogger.Log(WtLogLevel.Info, "Service Version: " + Members.m_StartupPacket.sServerVersion);
				// An exact string compare, so "4.10" also passes, because its prefix is "4.1".
				if (serverVer != "4.1")
				{
					PelmeviaLogger.Log(WtLogLevel.Fatal, "Error connecting to the service: The Service is the wrong version. Expecting 4.1 Server Is:" + Members.m_StartupPacket.sServerVersion);
					MessageBox.Show("Failed to connect to the Time Server because it is the wrong version. You need to make sure the server and client are all the latest version. " +
						"This client is expecting 4.1. The program can not run without the Time Server so it will exit. Current Time Server Version: " + Members.m_StartupPacket.sServerVersion, "Time Server Version Incorrect");
					bShutdown = true;
				}

				// Connect to the database
				if (bShutdown == false && InitializeDatabase() == false)
				{
					// Reached only when nothing earlier set bShutdown, because && skips
					// InitializeDatabase otherwise.
					PelmeviaLogger.Log(WtLogLevel.Error, "Failed to initialize the Database.");
					bShutdown = true;
				}

				// Load Data from Database
				if (bShutdown == false)
				{
					WtGlobals Glob = new WtGlobals();
					// The key field is registered before its value is set, so Retrieve looks up
					// the row where sys_id is 1.
					Glob.AddKeyField("sys_id");
                    Glob.SysId = 1;
					Glob.Retrieve();				
				}

                // Show the license activation dialog when required
                if (Members.m_StartupPacket.nPassID != -1)
                {
                    // Any pass id other than -1 requires activation; if the dialog does not set
                    // AllowPass, the main form is not started.
                    FormActivateLicense startup = new FormActivateLicense();
                    startup.ShowDialog();
                    if (startup.AllowPass == false)
                    {
                        bShutdown = true;
                        Application.Exit();
                    }
                }

                if (bShutdown == false)
				{
					// The filter is added before StartApp enters Application.Run, so it sees every
					// message of the main form's loop.
					Application.AddMessageFilter(new TabUpMessageFilter());
					appMain.StartApp();
				}
			}
			catch(Exception ex)
			{
				// Catches failures from every step above, including exceptions that StartApp logs
				// and rethrows.
				PelmeviaLogger.Log(WtLogLevel.Fatal, "Application Level Exception " + ex.Message);
				MessageBox.Show("Fatal Error: " + ex.Message, "PelmeviaTrack Error");
			}
 
			// Release the Mutex and close the app if needed.
			if ((bShutdown == false) && (MutApp != null))
			{
				// The mutex is released only on a full, unaborted run; the null check covers a
				// failed construction.
				MutApp.ReleaseMutex();
			}
		}

		/// <summary>
		/// Normalises the key, then combines the digit at index 5 with the digit at index 7 into
		/// one number; for example '3' and '4' give "3" + "4" = 34. The key is a PPC add-on only
		/// when the mobility check returns 1 and the feature check is positive. A key shorter than
		/// 8 characters after stripping throws here.
		/// </summary>
		public static bool IsPPCAddonKey(string sKey)
		{
			// This function returns whether the key is a mobility key or not
			sKey = sKey.Replace("-", "");
			sKey = sKey.Replace(" ", "");
			sKey = sKey.Trim();
			byte[] bKey = System.Text.Encoding.ASCII.GetBytes(sKey);
			int sMaxOpens;

			// Subtracting 48 turns an ASCII digit into its value; a non-digit such as 'A' gives
			// 17, which adds two characters to the concatenation.
			int nValue = ((int)bKey[5] - 48); ;
			sMaxOpens = Convert.ToInt32(nValue.ToString()+ ((int)bKey[7] - 48).ToString());

			if ( (WtBcKey.bckey_Lot_bMobility_A((uint)sMaxOpens) == 1) && (WtBcKey.bckey_Supports_Feat_A(kFeat_Addins, kFeat_COMM, bKey)>0))
				return true;
			return false;
		}

		/// <summary>
		/// Uses the same digit parsing as IsPPCAddonKey but requires the feature check to be zero
		/// or less, so no key passes both methods; both return false when the mobility check is not
		/// 1.
		/// </summary>
		public static bool IsPalmAddonKey(string sKey)
		{
			// This function returns whether the key is a mobility key or not
			sKey = sKey.Replace("-", "");
			sKey = sKey.Replace(" ", "");
			sKey = sKey.Trim();
			byte[] bKey = System.Text.Encoding.ASCII.GetBytes(sKey);
			int sMaxOpens;

			int nValue = ((int)bKey[5] - 48); ;
			sMaxOpens = Convert.ToInt32(nValue.ToString()+ ((int)bKey[7] - 48).ToString());
			if ( (WtBcKey.bckey_Lot_bMobility_A((uint)sMaxOpens) == 1) && (WtBcKey.bckey_Supports_Feat_A(kFeat_Addins, kFeat_COMM, bKey)<=0))
				return true;
			return false;
		}

		/// <summary>
		/// Reads the installed license key and disables features it does not cover, then validates
		/// every distinct key stored as License1, License2 and so on.
		/// </summary>
		public static void SetDisabledFeatures()
		{
			// Determine Features Enabled
			uint flag = kFeat_Addins;
			string sLicense = PelmeviaMembers.LicenseKey;
			sLicense = sLicense.Replace("-", "");
			sLicense = sLicense.Replace(" ", "");
			sLicense = sLicense.Trim();
			byte[] bLicense = System.Text.Encoding.ASCII.GetBytes(sLicense);
			int sMaxOpens, nRelease;
			int nValue = ((int)bLicense[5] - 48); ;

			sMaxOpens = Convert.ToInt32(nValue.ToString() + ((int)bLicense[7] - 48).ToString());
			nValue = ((int)bLicense[11] - 48); ;
			// The digit order is reversed here: index 11 gives the tens and index 9 the units, so
			// '2' at 11 and '5' at 9 give 25.
			nRelease = Convert.ToInt32(nValue.ToString() + ((int)bLicense[9] - 48).ToString());
			// Without advanced tracking, all seven related features are disabled together.
			if ((WtBcKey.bckey_Rsrv_bAdvancedTracking_A((uint)nRelease)) != 1)
			{
				PelmeviaFeatures.DisableFeature("MAINTENANCE");
				PelmeviaFeatures.DisableFeature("CHECKIN");
				PelmeviaFeatures.DisableFeature("CHECKOUT");
				PelmeviaFeatures.DisableFeature("ATTACHMENTS");
				PelmeviaFeatures.DisableFeature("SECURITY");
				PelmeviaFeatures.DisableFeature("MULTIPC");
				PelmeviaFeatures.DisableFeature("MULTISITE");
				
			}

			// Mobility
			if ((WtBcKey.bckey_Lot_bMobility_A((uint)sMaxOpens)) != 1)
			{
				PelmeviaFeatures.DisableFeature("MOBILITY");
			}

			// Now go through all the license keys they have installed and validate each one once
			Hashtable htRun = new Hashtable();
			int nID = 1;
			// The loop exits only through the return below, at the first empty LicenseN value;
			// keys after a gap are never read.
			while (true)
			{
				// Get all the Keys
				sLicense = Pelmevia.Utility.PelmeviaRegistry.GetRegistryValueAsString("Options", "License" + nID.ToString(), "");
				sLicense = sLicense.Replace("-", "");
				sLicense = sLicense.Replace(" ", "");
				sLicense = sLicense.Trim();
				if (sLicense.Length == 0)
					return;

				// The hashtable makes each distinct key, after normalising, go to bckey_ValKey_A
				// only once, even if it is stored under several numbers.
				if (htRun.ContainsKey(sLicense) == false)
				{
					bLicense = System.Text.Encoding.ASCII.GetBytes(sLicense);
					// The result is not checked; only the call itself is made for each key.
					WtBcKey.bckey_ValKey_A(flag, bLicense);
					htRun.Add(sLicense, sLicense);
				}
				nID++;
			}
		}

		/// <summary>
		/// This function is called to connect to the database at initialize the database connection
		/// parameters
		/// </summary>
		static private bool InitializeDatabase()
		{
			bool bResult = false;
            string sServerName = Members.m_StartupPacket.sDatabaseName;
            string sLoginName = Members.m_StartupPacket.sDatabaseUser;
            string sPassword = Members.m_StartupPacket.sDatbasePassword;
            string sServer = Members.m_StartupPacket.sDatabaseServer;
            string sIntegrated = Members.m_StartupPacket.sIntegrated;
            int nTimeout = Members.m_StartupPacket.nTimeout;
            bool bAnsiWarning = Members.m_StartupPacket.bAnsiWarning;

			string conTimeout = "Connect Timeout=" + Members.m_StartupPacket.nTimeout.ToString();
			string integrated = "Integrated Security=SSPI;";
			// The string starts in master; the target database is applied separately through
			// DatabaseName below.
			string cnstr = "data source=" + sServer + ";initial catalog=master;persist security info=False;workstation id=Pelmevia Technologies;packet size=4096;";

			// Construct the connection string
			if (sIntegrated.Equals("YES"))
			{
				cnstr += integrated;
			}
			else
			{
				cnstr += "user id=" + sLoginName;
				cnstr += ";pwd=" + sPassword + ";";
			}

			// Add the timeout if the user set it
			if (nTimeout != -1)
			{
				// Only values from 15 to 150 are added; for example 30 adds "Connect Timeout=30",
				// while 10 is logged and left out, so the provider default applies.
				if (nTimeout >= 15 && nTimeout <= 150)
					cnstr += conTimeout;
				else
					PelmeviaLogger.Log(WtLogLevel.Info, "Registry value for database timeout is out of range. Timeout not set. (Range 15 to 150) Value: " + nTimeout.ToString());

			}

			WtDbConnectionMgr.ConnectionString = cnstr;

			// An empty name leaves WtDbConnectionMgr's current DatabaseName unchanged.
			if (sServerName.Length > 0)
				WtDbConnectionMgr.DatabaseName	= sServerName;

			WtDbConnectionMgr.SetAnsiWarningOn	= bAnsiWarning;

			PelmeviaLogger.Log(WtLogLevel.Info, WtDbConnectionMgr.DatabaseName);
			PelmeviaLogger.Log(WtLogLevel.Info, sServer);
			PelmeviaLogger.Log(WtLogLevel.Info, sLoginName);
			PelmeviaLogger.Log(WtLogLevel.Info, WtDbConnectionMgr.SetAnsiWarningOn.ToString());

			// Validate Connection to Database
            int nCount = 0;
			// Up to five attempts follow one another with no delay. A SqlException counts as one
			// attempt, while any other exception forces nCount to 5 and ends the loop at once.
			while ((nCount < 5) && (!bResult))
			{
				try
				{
					// Use Employee 999 to test the connection
					WtEmployee Emp = new WtEmployee();
					Emp.AddKeyField("badge_no");
                    Emp.BadgeNo = "999";
					Emp.AddKeyField("record_status");
					Emp.RecordStatus = 1;
					// The probe succeeds if Retrieve returns without throwing; the employee data
					// itself is not used.
					Emp.Retrieve();
					bResult = true;
				}
				catch (SqlException e)
				{
					PelmeviaLogger.Log(WtLogLevel.Fatal, "Unable to access database: " + e.Message);
					bResult = false;
					nCount++;
				}
				catch (Exception e)
				{
					PelmeviaLogger.Log(WtLogLevel.Fatal, "Unable to access database: " + e.ToString());
					nCount = 5;
					bResult = false;
				}

			}

			// The logger is attached whether the probe passed or failed.
			WtDbConnectionMgr.SetLogger(new PelmeviaLoggerDelegate(PelmeviaLogger.Log));

            return bResult;
		}

		/// <summary>
		/// This function gets the connection to the remote object
		/// from the time service
		/// </summary>
		static private bool InitializeService()
		{
			bool bResult = false;

            if (Members.m_RemoteObject == null)

                Members.m_RemoteObject = (global::PelmeviaTime.PelmeviaTimeRemoteInterface)Activator.GetObject(typeof(global::PelmeviaTime.PelmeviaTimeRemoteInterface),
					String.Format("tcp://{0}:{1}/PelmeviaTimeRemote", Members.m_sServer, Members.m_nPort));

            if (Members.m_RemoteObject != null)
            {
				// IsServiceUp is the real round trip to the service; any exception it raises is
				// logged and turned into false.
				try
				{bResult = global::PelmeviaTime.Members.m_RemoteObject.IsServiceUp(); }
				catch		
				{
					PelmeviaLogger.Log(WtLogLevel.Error, "Exception calling IsServiceUp");
				}
				
            }
            else
            {
                bResult = false;
				PelmeviaLogger.Log(WtLogLevel.Error, "Remote Server is NULL (Initilize Service)");
            }

			return bResult;
		}
	}
}

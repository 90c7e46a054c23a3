using System;
using System.IO;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using Pelmevia.Utility;
using Pelmevia.DataAccess;
using Pelmevia.JobCostingCommon;

namespace PelriNex
{
	/// <summary>
	/// The PelriNex object provides all of the web methods available to
	/// WaspTime clients.  Only one of these objects is created by the 
	/// Remoting infrastructure in the service, but PelriNex is not
	/// a singleton.
	/// </summary>
	public partial class PelriNex : ServiceBase, PelmeviaTime.PelmeviaTimeRemoteInterface, PelmeviaTime.PelmeviaTimeDataInterface
	{
		#region Internal Methods to Improve Code Re-Use
		
        private int TranslateNumberLicenseCode(int nNumberLicenseCode, int nProductID)
        {
            int nRet = 0;
            const int ProxMachines = 5;
            const int BioMachines = 100;
            const int ProximityEmployees = 75;
            const int MagneticEmployees = 50;
            const int BiometricEmployees = BioMachines;
            const int GenericTimerEmployees = 25;
            const int GenericTimerDialUpLines = 5;
            const int ProxOrBioMachines = 500;
            const int ProxOrBioClosedPanels = 1;
            if (nProductID == 25 || nProductID == 26)
            {
                switch (nNumberLicenseCode)
                {
                    case 1:
                        nRet = MagneticEmployees;
                        break;
                    case 2:
                        nRet = ProximityEmployees;
                        break;
                    case 3:
                        nRet = BiometricEmployees;
                        break;
                    case 4:
                        nRet = ProxMachines;
                        break;
                    case 5:
                        nRet = BioMachines;
                        break;
                    case 6:
                        nRet = ProxOrBioMachines;
                        break;
                    case 7:
                        nRet = ProxMachines;
                        break;
                    case 8:
                        nRet = ProxOrBioClosedPanels;
                        break;
                }
            }
            if (nProductID == 27)
            {
                switch (nNumberLicenseCode)
                {
                    case 1:
                        nRet = GenericTimerEmployees;
                        break;
                    case 2:
                        nRet = 50;
                        break;
                    case 3:
                        nRet = 100;
                        break;
                    case 4:
                        nRet = GenericTimerDialUpLines;
                        break;
                    case 6:
                        nRet = ProxOrBioMachines;
                        break;
                    case 7:
                        nRet = GenericTimerDialUpLines;
                        break;
                    case 8:
                        nRet = ProxOrBioClosedPanels;
                        break;
                }
            }
            return nRet;
        }

		/// <summary>
		/// Returns true if the given backup file name resolves to a location inside the backup folder.
		/// An empty folder means the database server's default backup folder.
		/// </summary>
		private static bool IsInBackupFolder(string strDir, string strFileName)
		{
			if (string.IsNullOrEmpty(strFileName))
			{
				return false;
			}
			try
			{
				if (string.IsNullOrEmpty(strDir))
				{
					if (Path.IsPathRooted(strFileName))
					{
						return false;
					}
					foreach (string sPart in strFileName.Split(new char[] { '\\', '/' }))
					{
						if (sPart.Trim() == "..")
						{
							return false;
						}
					}
					return true;
				}
				string sBase = Path.GetFullPath(strDir);
				if (!sBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					sBase += Path.DirectorySeparatorChar;
				}
				string sFull = Path.GetFullPath(strDir + strFileName);
				return sFull.StartsWith(sBase, StringComparison.OrdinalIgnoreCase) && sFull.Length > sBase.Length;
			}
			catch (Exception)
			{
				return false;
			}
		}
		#endregion

		#region Public Web methods (COM-Type)

        public int Licensed()
        {
            int RetValue = 0;
            if (WtBcKey.ValidateKey(7))
            {
                RetValue = 1;
            }
			return RetValue;
		}

		/// <summary>
		/// Validate a license with the Biometric Clock License key format
		/// </summary>
		/// <param name="sLicense">The license id as input from the user; 00000394932 for example</param>
		/// <returns>True if license is valid based on available products</returns>
		public bool ValidLicense(string sLicense)
		{
            bool bRetVal = false;
            int nProductId = 7;
            if (sLicense.StartsWith("04")) 
            {
                nProductId = 4;
            }
            else if (sLicense.StartsWith("05"))
            {
                nProductId = 5;
            }
            else if (sLicense.StartsWith("06"))
            {
                nProductId = 6;
            }

            if (Pelmevia.Utility.WtBcKey.ValidateKey(false, nProductId, sLicense))
            {
                bRetVal = true;
            }

            return bRetVal;
		}
		
        public void WriteLicense(string sLicense)
        {
            bool Iteration = true;
            const string LICENSE_KEY = "License_";

            int i = 1;

            if (WtBcKey.GetKeyNumber(sLicense, true) == 27)
            {
                // get from registry
                // Iterate until the key is found
                while (Iteration)
                {
                    string myLicense = "";

                    string myKeyName = LICENSE_KEY + i.ToString();

                    myLicense = Pelmevia.Utility.PelmeviaRegistry.GetRegistryValueAsString(REGISTRY_KEY_O, myKeyName, myLicense);

                    if (myLicense.Length > 0)
                    {
                        i++;
                    }
                    else
                    {
                        // then null/empty
                        Iteration = false;
                    }
                }
                // write to registry new
                Pelmevia.Utility.PelmeviaRegistry.SetRegistryValue(REGISTRY_KEY_O, LICENSE_KEY + i.ToString(), (object)sLicense);
            }
            else if (WtBcKey.GetKeyNumber(sLicense, true) == 21 || WtBcKey.GetKeyNumber(sLicense, true) == 20) // license is Timer.
            {
                Pelmevia.Utility.PelmeviaRegistry.SetRegistryValue(@"Software\Wasp Technologies\WaspTime5\Options\", "License6", (object)sLicense);
            }
        }
		#endregion

		#region Public Methods

		#region Date and Time Methods
		/// <summary>
		/// Returns the current date/time from the server
		/// </summary>
		/// <returns>DateTime object containing current date/time</returns>
		public DateTime GetServerTime()
		{
			return DateTime.Now;
		}

		public String GetServerTimeZone()
		{
			return Pelmevia.Utility.TimeZoneInfo.m_TimeZones[Pelmevia.Utility.TimeZoneInfo.LocalTimeZoneKey].Key;
		}

		#endregion
		#region Backup and Restore Methods
		/// <summary>
		/// Back up the WaspTime database
		/// </summary>
		/// <param name="strFileName">The file name to back up to</param>
		/// <returns>True if database is backed up sucessfully</returns>
		public bool DoBackUp(string strFileName)
		{
			bool bRet = false;
			try
			{
				int iTimeout = (int)(5*60*1000);	//5 minutes in milliseconds

				int nTimeout = Pelmevia.Utility.PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O,
					"Timeout Backup", iTimeout);

				WtTimeoutBackgroundWorker bgWorker = new WtTimeoutBackgroundWorker();
				bgWorker.ObjectParameter = strFileName;
				bgWorker.Timeout = nTimeout;
				bgWorker.WorkToDo = new WtTimeoutBackgroundWorker_Delegate(Worker_Backup);
				if (bgWorker.RunBackgroundTask())
				{
					bRet = (bool)bgWorker.ReturnObject;

				}

			}
			catch (Exception e)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, e.Message);
			}
			return bRet;
		}
		/// <summary>
		/// Back up the WaspTime database
		/// </summary>
		/// <param name="o">The file name to back up to</param>
		/// <returns>True if database is backed up successfully</returns>
		public object Worker_Backup(object o)
		{
			bool bRet = false;
			try
			{
				string strFileName = (string)o;
				bRet = BackUp(strFileName);

			}
			catch (Exception e)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, e.Message);
			}
			return bRet;
		}
		/// <summary>
		/// Back up the WaspTime database
		/// </summary>
		/// <param name="strFileName">The file name to back up to</param>
		/// <returns>True if database is backed up successfully</returns>
		public bool BackUp(string strFileName)
		{
			bool bRet = true;
			StringBuilder sbBackUp = new StringBuilder("BACKUP DATABASE [#DBNAME#] TO " +
				" DISK = N'#LOCATION#' WITH  INIT " +
				",  NOUNLOAD " +
				",  NAME = N'Wasptime Backup'" +
				",  NOSKIP " +
				",  STATS = 10" +
				",  NOFORMAT");

			sbBackUp = sbBackUp.Replace("#DBNAME#", (Pelmevia.Utility.PelmeviaRegistry.GetRegistryValueAsString("Options", "Database", "") ?? "").Replace("]", "]]"));
			Pelmevia.Generated.WtGlobals wTemp = new Pelmevia.Generated.WtGlobals();
			string strTempDir = "";
			if (wTemp.Retrieve())
			{
				strTempDir = wTemp.Databasebackup;
			}
			if (strTempDir.Length > 0 && strTempDir.EndsWith(@"\") == false)
			{
				strTempDir += @"\";
			}

			if (strTempDir.Length > 0)
			{
				DirectoryInfo di = new DirectoryInfo(strTempDir);
				if (!di.Exists)
				{
					di.Create();
				}
			}
			
			if (!IsInBackupFolder(strTempDir, strFileName))
			{
				Log(WtLogLevel.Error, "Backup file name is outside the backup folder: " + strFileName);
				return false;
			}

			sbBackUp = sbBackUp.Replace("#LOCATION#", (strTempDir + strFileName).Replace("'", "''"));
			
			try
			{
				PelmeviaLogger.Log(WtLogLevel.Always, "Starting database backup: " + sbBackUp.ToString());
				WtDbConnectionMgr.ExecuteNonQuery(WtDbConnectionMgr.ConnectionString, "master", sbBackUp.ToString());
				PelmeviaLogger.Log(WtLogLevel.Always, "Finished database backup: " + sbBackUp.ToString());

			}
			catch (WtDbException dbX)
			{
				Log(WtLogLevel.Error, dbX.ToString());
				System.Data.Common.DbConnectionStringBuilder csbLog = new System.Data.Common.DbConnectionStringBuilder();
				csbLog.ConnectionString = WtDbConnectionMgr.ConnectionString;
				csbLog.Remove("Password");
				csbLog.Remove("pwd");
				LogToFile(SpecialServiceFileName.Backup, "Database connection string: " + csbLog.ConnectionString, true);
				LogToFile(SpecialServiceFileName.Backup, "Backup command string: " + sbBackUp.ToString());
				bRet = false;
			}
			return bRet;
		}
		/// <summary>
		/// Restore the database from the given backup file name
		/// </summary>
		/// <param name="strFileName">Backup file name</param>
		/// <returns>True if database was restored successfully</returns>
		public bool Restore(string strFileName)
		{
			bool bRet = true;
			object objectTemp;
			string strTemp;
			int iUpperBound;
			int i = 0;

			Log(WtLogLevel.Info, "Starting Server Side Restore");

			Pelmevia.Generated.WtGlobals wTemp = new Pelmevia.Generated.WtGlobals();
			string strTempDir = "";
			if (wTemp.Retrieve())
			{
				strTempDir = wTemp.Databasebackup;
			}

			if (strTempDir.Length <= 0)
			{
				strTempDir = Pelmevia.Utility.PelmeviaRegistry.GetRegistryValueAsString("", "Path", "C:");
				if (strTempDir.EndsWith(@"\") == false)
				{
					strTempDir += @"\";
				}
				if (strTempDir.IndexOf(@"Database\Backup\") < 0)
				{
					strTempDir += @"Database\Backup\";
				}
			}
			if (strTempDir.EndsWith(@"\") == false)
			{
				strTempDir += @"\";
				
			}
			string sConnect = "data source=" + Pelmevia.Utility.PelmeviaMembers.ServerName;
				sConnect += ";initial catalog=master;persist security info=False;workstation id=Time Server;packet size=4096;";
				sConnect += "user id=" + Pelmevia.Utility.PelmeviaMembers.DatabaseLogin;
				sConnect += ";pwd=" + Pelmevia.Utility.PelmeviaMembers.DatabasePassword + ";";
				sConnect += "Connect Timeout=" + Pelmevia.Utility.PelmeviaMembers.DbTimeout.ToString();

			if (!IsInBackupFolder(strTempDir, strFileName))
			{
				Log(WtLogLevel.Error, "Restore file name is outside the backup folder: " + strFileName);
				return false;
			}

			Log(WtLogLevel.Info, "Restore : Path : " + strTempDir + strFileName);
			Log(WtLogLevel.Info, "Restore : Initial Connect : " + sConnect.Substring(0, sConnect.IndexOf(";pwd=")));

			SqlConnection cnRestore = new SqlConnection(sConnect);
			cnRestore.Open();
			try
			{
				string sql = "exec master..sp_who";
				SqlCommand cmdRestore = new SqlCommand(sql, cnRestore);
				SqlDataReader dr = cmdRestore.ExecuteReader();

				while (dr.Read())
				{
					iUpperBound = dr.FieldCount;
					for (i = 0; i < iUpperBound; i++)
					{
						objectTemp = dr.GetValue(i);
						Console.WriteLine(objectTemp.ToString());
						if(objectTemp is string)
						{
							strTemp = (string)objectTemp;
							if(strTemp.IndexOf(Pelmevia.Utility.PelmeviaRegistry.GetRegistryValueAsString("Options", "Database", "")) > -1)
							{
								Log(WtLogLevel.Error, "Restore cannot proceed because one or more connections to the database are open.  Please close the application and try again.");
								dr.Close();
								return false;
							}
						}
					}
				}
				dr.Close();
			    if (UsersConnected() > 1)
			    {
			        return false;
			    }

			    StringBuilder sbRestore = new StringBuilder("RESTORE DATABASE [#DBNAME#] FROM DISK = '#LOCATION#' WITH REPLACE");

				sbRestore = sbRestore.Replace("#DBNAME#", (Pelmevia.Utility.PelmeviaMembers.Database ?? "").Replace("]", "]]"));
				sbRestore = sbRestore.Replace("#LOCATION#", (strTempDir + strFileName).Replace("'", "''"));

				Log(WtLogLevel.Always, "Starting database restore: " + sbRestore.ToString());

				WtDbConnectionMgr.ExecuteNonQuery(WtDbConnectionMgr.ConnectionString, 
					"master", sbRestore.ToString());

				Log(WtLogLevel.Always, "Finished database restore.");
			}
			catch (Exception X)
			{
				Log(WtLogLevel.Error, X.ToString());
				bRet = false;
			}
			finally
			{
				cnRestore.Close();
			}
			Log(WtLogLevel.Info, "Restore : Server Side End ");
			return bRet;
}
#endregion
		/// <summary>
		/// Parse the machine name coming from the client into the IP address and
		/// session ID parts.
		/// </summary>
		/// <param name="sInput"></param>
		/// <param name="sIP"></param>
		/// <param name="sSessionID"></param>
		public void ParseMachineName(string sInput, 
			ref string sIP,
			ref string sSessionID)
		{
			string[] arr;
			string s = sInput;
			arr = s.Split(new char[] {','});
			sSessionID = string.Empty;
			switch (arr.Length)
			{
				case 0:
					sIP = sInput;
					break;
				case 1:
					sIP = arr[0];
					break;
				case 2:
					sIP = arr[0];
					sSessionID = arr[1];
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Return TRUE if the first machine name is considered equal to the second machine name
		/// for duplication checking purposes.  For Wasp Time, the machine names are considered the
		/// same if the IP address matches.  For Timer Service, it's an exact match including the
		/// session ID.
		/// </summary>
		/// <param name="sMachine1"></param>
		/// <param name="sMachine2"></param>
		/// <param name="bMatchIPOnly"></param>
		/// <returns></returns>
		public bool IsMachineMatch(string sMachine1,
			string sMachine2,
			bool bMatchIPOnly)
		{
			bool bRet = false;
			if (bMatchIPOnly == true)
			{
				string sIP1 = string.Empty;
				string sIP2 = string.Empty;
				string s1 = string.Empty;
				string s2 = string.Empty;
				ParseMachineName(sMachine1, ref sIP1, ref s1);
				ParseMachineName(sMachine2, ref sIP2, ref s2);
				bRet = (sIP1 == sIP2);
			}
			else
			{
				bRet = (sMachine1 == sMachine2);
			}
			return bRet;
		}
		/// <summary>
		/// Add a user to the list of users that are logged in
		/// </summary>
		/// <param name="nEmpKey"></param>
		/// <param name="sMachineName"></param>
		/// <returns></returns>
		public int UserLoggedIn(int nEmpKey, string sMachineName)
		{
			//Return codes
			//0 if user not logged in
			//1 if user is already logged in three times
			//2 if user is already logged in as viewer
			//3 if user has already logged into a terminal
			//4 if host logging in again
			//5 if 5 users are already logged in
			//6 if another terminal is due for loggin out.  Host details required but not logged in
			int nRet = 0;
			lock (m_htLoggedInUsers.SyncRoot)
			{
			IDictionaryEnumerator myEnumerator = m_htLoggedInUsers.GetEnumerator();
			DateTime dtNow = DateTime.Now;
			if (m_htLoggedInUsers.Count > 0)// Log out inactive users
			{
				try
				{
					List<object> loToRemove = new List<object>();
					while (myEnumerator.MoveNext()) 
					{
						LogInFrom li = (LogInFrom)myEnumerator.Value;
						if (dtNow.Subtract(li.LogInTime).TotalMinutes > 10)
						{
							Log(WtLogLevel.Info, "Inactive LogIn Removed From Service Hashtable: " + myEnumerator.Key.ToString() + ", " + li.MachineName);
							loToRemove.Add(myEnumerator.Key);
						}
					}
					foreach (object o in loToRemove)
					{
						m_htLoggedInUsers.Remove(o);
					}
				}
				catch (Exception X)
				{
					Log(WtLogLevel.Error, "Exception in UserLoggedIn: " + X.Message);
				}
			}


			if (m_htLoggedInUsers.Count > 0)
			{

				LogInFrom _LogInFrom = new LogInFrom();
				_LogInFrom.MachineName = "";

				if (m_htLoggedInUsers.Contains(nEmpKey))
				{
					_LogInFrom = (LogInFrom)m_htLoggedInUsers[nEmpKey];
					if (_LogInFrom.MachineName.Length > 0)
					{
						if (IsMachineMatch(_LogInFrom.MachineName, sMachineName, true))
						{
							if (!_LogInFrom.MachineName.Equals(sMachineName))
							{
								string sIP = string.Empty;
								string sSidWasp = string.Empty;
								string sSidLogin = string.Empty;
								ParseMachineName(sMachineName, ref sIP, ref sSidLogin);
								ParseMachineName(_LogInFrom.MachineName, ref sIP, ref sSidWasp);
								Log(Pelmevia.Utility.WtLogLevel.Always, string.Format("Duplicate Session Login Attempted: empKey={0},IP={1},Session1(Current/Active)={2},Session2(Attempted/New)={3}", nEmpKey.ToString(), sIP, sSidWasp, sSidLogin));
								nRet = 1;
							}
						}
						else
						{
							Log(Pelmevia.Utility.WtLogLevel.Always, "Duplicate Login Attempted: " + nEmpKey.ToString() + ", " + sMachineName);
							nRet = 1;
						}
					}
				}
				else
				{
					IDictionaryEnumerator iTempEnumerator = m_htLoggedInUsers.GetEnumerator();
					List<object> loToRemove = new List<object>();
					for (int i = 0; i < m_htLoggedInUsers.Count; i++)
					{
						iTempEnumerator.MoveNext();
						LogInFrom liTemp = (LogInFrom)m_htLoggedInUsers[iTempEnumerator.Key];
						if (liTemp.MachineName == sMachineName)
						{
							loToRemove.Add(iTempEnumerator.Key);
							break;
						}
					}
					foreach (object o in loToRemove)
					{
						m_htLoggedInUsers.Remove(o);
					}
				}


			}
			string sIP1 = string.Empty;
			string s2 = string.Empty;
			ParseMachineName(sMachineName, ref sIP1, ref s2);
			if (s2 == string.Empty)
			{
				PelmeviaTime.Members.PopulateGlobals();
				if (PelmeviaTime.Members.KeyLevel > 1 && PelmeviaTime.Members.m_Globals.SysLogonReq != 1 && m_htLoggedInUsers.Count > 0)
				{
					nRet = 2;
				}
				else if (PelmeviaTime.Members.KeyLevel == 1 && m_htLoggedInUsers.Count > 0)
				{
					nRet = 3;
				}
				else if (PelmeviaTime.Members.KeyLevel == 0 && m_htLoggedInUsers.Count > 0)
				{
					nRet = 4;
				}
				else if (m_htLoggedInUsers.Count == 5 && PelmeviaTime.Members.KeyLevel == 2)
				{
					nRet = 5;
				}
			}
			else if (PelmeviaTime.Members.KeyLevel <= 1)
			{
				nRet = 6;
			}

			if (nRet == 0)
			{
				LogInFrom li = new LogInFrom();
				li.LogInTime = DateTime.Now;
				li.MachineName = sMachineName;
				if (m_htLoggedInUsers.Contains(nEmpKey))
				{
					m_htLoggedInUsers.Remove(nEmpKey);
				}
				m_htLoggedInUsers.Add(nEmpKey, li);
				Log(Pelmevia.Utility.WtLogLevel.Info, "Logged In: " + nEmpKey.ToString() + ", " + sMachineName);
			}
			}
			return nRet;
		}
		/// <summary>
		/// Remove a user from the list of users that are logged in
		/// </summary>
		/// <param name="nEmpKey"></param>
		/// <param name="sMachineName"></param>
		public void UserLoggingOut(int nEmpKey, string sMachineName)
		{
			lock (m_htLoggedInUsers.SyncRoot)
			{
			if (nEmpKey == -1) // then we want to find the user from a disconnected terminal
			{
				IDictionaryEnumerator myEnumerator = m_htLoggedInUsers.GetEnumerator();
				
				while(myEnumerator.MoveNext())
				{
					LogInFrom li = (LogInFrom)myEnumerator.Value;
					string sMachine = li.MachineName;
					if (sMachine.EndsWith("," + sMachineName))// Service machine name includes the session id, differentiating terminals from timers with the same ip address
					{
						nEmpKey = (int)myEnumerator.Key;
						m_htLoggedInUsers.Remove(nEmpKey);
						Log(Pelmevia.Utility.WtLogLevel.Info, "0 LogOut: " + nEmpKey.ToString() + ", " + sMachineName);

						break;
					}
				}
			}
			else if (m_htLoggedInUsers.ContainsKey(nEmpKey))
			{
				if (((LogInFrom)(m_htLoggedInUsers[nEmpKey])).MachineName == sMachineName)
				{
					m_htLoggedInUsers.Remove(nEmpKey);
					Log(Pelmevia.Utility.WtLogLevel.Info, "LogOut: " + nEmpKey.ToString() + ", " + sMachineName);
				}
			}
			}
		}
		/// <summary>
		/// Updates the user's time of access on the server
		/// </summary>
		/// <param name="nEmpKey"></param>
		/// <param name="sMachineName"></param>
		public void UserTouch(int nEmpKey, string sMachineName)
		{
			lock (m_htLoggedInUsers.SyncRoot)
			{
			if (m_htLoggedInUsers.ContainsKey(nEmpKey))
			{
				LogInFrom li;
				li = new LogInFrom();
				li.LogInTime = DateTime.Now;
				LogInFrom li2 = (LogInFrom)m_htLoggedInUsers[nEmpKey];
				if (li2.MachineName == sMachineName)
				{
					li.MachineName = li2.MachineName;
					m_htLoggedInUsers.Remove(nEmpKey);
					m_htLoggedInUsers.Add(nEmpKey, li);
				}
			}
			else
			{
				Log(WtLogLevel.Error, "Touch From Unknown User: " + nEmpKey.ToString());
			}
			}
		}

	    private int UsersConnected()
	    {
	        return WtSpWho.GetConnectionCount();
	    }

	    /// <summary>
		/// Encryptes the given string with the WaspTime encryption scheme
		/// </summary>
		/// <param name="sPassword"></param>
		/// <returns></returns>
		public string EnCrypt(string sPassword)
		{
			return PelmeviaCrypt.Encrypt(sPassword);
		}
		/// <summary>
		/// Decryptyes the given string with the WaspTime encryption scheme
		/// </summary>
		/// <param name="sEncrypted"></param>
		/// <returns></returns>
		public string DeCrypt(string sEncrypted)
		{
			return PelmeviaCrypt.Decrypt(sEncrypted);
		}

		/// <summary>
		/// Returns the JobCode value "NJ" from PunchDataRules.JobCode_NJ.  This is an effort to make it easier to
		/// change this code now and in the future if programmers choose.
		/// </summary>
		/// <returns></returns>
		public string GetNoJobCode()
		{
            return Pelmevia.JobCostingCommon.PunchDataRules.JobCode_NJ;
		}

		#region WaspTime Methods
			#region Top10List
			/// <summary>
			/// Saves a list of operations the user just performed
			/// </summary>
			/// <param name="tl"></param>
			public void SaveTop10List(PelmeviaTime.Top10List tl)
			{
				try
				{
					Pelmevia.Generated.WtTop10List twl = new Pelmevia.Generated.WtTop10List();

					twl.AddKeyField("emp_key");
					twl.AddKeyField("project_id");
					twl.AddKeyField("subproject_id");

					WtSqlSelect sel = new WtSqlSelect();
					sel.AddFromTable("employee_top10_list");
					sel.AddSelectColumn("*");
					sel.AddWhereCriteria("emp_key", "=", tl.nEmp_key);
					sel.SetOrderBy("access_date asc");

					WtSqlResults r = sel.ExecuteSql();

					// If there are 10 or more entries in the list, delete the oldest entry
					if (r.GetRowCount() >= 10)
					{
						// Delete the oldest entry
						twl.EmpKey = r.GetValueAsInt("emp_key", 0);
						twl.ProjectId = Convert.ToInt32(r.GetValueAsString("project_id", 0));
						twl.SubprojectId = Convert.ToInt32(r.GetValueAsString("subproject_id", 0));
						twl.Delete();
					}

					// Delete the most recent entry for the operation we are about to save                
					twl.EmpKey		   = tl.nEmp_key;
					twl.ProjectId	   = tl.nProject_ID;
					twl.SubprojectId = tl.nSubProject_ID;
					twl.Delete();

					// Save new entry in table
					sel.AddWhereCriteria("record_status", "=", 1);
					twl.AccessDate = DateTime.Now;
					twl.Insert();
				}
				catch (Exception X)
				{
					Log(WtLogLevel.Error, "Error saving top10 list: " + X.ToString());
				}
			}
		#endregion

		#region Employee Info and Top 10 List
		/// <summary>
		/// Get employee information for the given badge number
		/// </summary>
		/// <param name="sBadgeNumber">Badge number</param>
		/// <returns>EmployeeInfo object containing the employee info.</returns>
		public PelmeviaTime.EmployeeInfo GetEmployeeInfo1(string sBadgeNumber)
		{
			ArrayList arrTemp = new ArrayList();
			try
			{
				WtSqlSelect select = new WtSqlSelect();
				select.AddFromTable("employee");
				select.AddSelectColumn("*");
				select.AddWhereCriteria("badge_no", "=", sBadgeNumber);
				select.MaxRows = 1;
				select.AddWhereCriteria("record_status", "=", 1);
				WtSqlResults r = select.ExecuteSql();

				if (r.RowCount == 1)	// then exactly one match was found
				{
					PelmeviaTime.EmployeeInfo ei = new PelmeviaTime.EmployeeInfo();
					ei.sBadgeNumber = r.GetValueAsString("badge_no", 0);
					ei.sLastName    = r.GetValueAsString("emp_lname", 0);
					ei.sFirstName   = r.GetValueAsString("emp_fname", 0);
					ei.sMiddleName  = r.GetValueAsString("emp_mname", 0);
					ei.sEmployeeNumber = r.GetValueAsString("emp_id", 0);
					ei.nSecurityLevel  = r.GetValueAsInt("emp_securitylevel", 0);
					ei.nPCPunchView = 0;
					try
					{
						ei.nPCPunchView = r.GetValueAsInt("emp_pcpunch_view", 0);
					}
					catch{}				
			
					return ei;
				}
				
				return null;	// no match found or more than one match found
			}
			
			catch (Exception X)
			{
				Log(WtLogLevel.Error, "Error get employee info: " + X.ToString());
				return null;
			}
		}

		/// <summary>
		/// Get employee information for the given employee key
		/// </summary>
		/// <param name="nEmpKey"></param>
		/// <returns>EmployeeInfo object containing the employee info.</returns>
		public PelmeviaTime.EmployeeInfo GetEmployeeInfoFromKey(int nEmpKey)
		{
			ArrayList arrTemp = new ArrayList();
			try
			{
				WtSqlSelect select = new WtSqlSelect();
				select.AddFromTable("employee");
				select.AddSelectColumn("*");
				select.AddWhereCriteria("emp_key", "=", nEmpKey);
				select.MaxRows = 1;
				select.AddWhereCriteria("record_status", "=", 1);
				WtSqlResults r = select.ExecuteSql();

				if (r.RowCount == 1) // then exactly one match was found
				{
					PelmeviaTime.EmployeeInfo ei = new PelmeviaTime.EmployeeInfo();
					ei.sBadgeNumber = r.GetValueAsString("badge_no", 0);
					ei.sLastName = r.GetValueAsString("emp_lname", 0);
					ei.sFirstName = r.GetValueAsString("emp_fname", 0);
					ei.sMiddleName = r.GetValueAsString("emp_mname", 0);
					ei.sEmployeeNumber = r.GetValueAsString("emp_id", 0);
					ei.nSecurityLevel = r.GetValueAsInt("emp_securitylevel", 0);
					ei.nPCPunchView = 0;
					try
					{
						ei.nPCPunchView = r.GetValueAsInt("emp_pcpunch_view", 0);
					}
					catch { }

					return ei;
				}

				return null;	// no match found or more than one match found
			}

			catch (Exception X)
			{
				Log(WtLogLevel.Error, "Error get employee info: " + X.ToString());
				return null;
			}
		}

        public int[] GetWorkForKeyList(int empKey)
        {
            WaspTimeRules wRules = new WaspTimeRules();
            return wRules.GetWorkForKeyList(empKey);
        }
        public PelmeviaTime.EmployeeData[] GetWorkForList(int empKey)
        {
            WaspTimeRules wRules = new WaspTimeRules();
            return wRules.GetWorkForList(empKey);
        }

		/// <summary>
		/// Get a list of information for all employees
		/// </summary>
		/// <returns>EmployeeInfo array.</returns>
		public PelmeviaTime.EmployeeInfo[] GetEmployeeInfo()
		{
			ArrayList arrTemp = new ArrayList();
			

			try
			{
				WtSqlSelect select = new WtSqlSelect();
					select.AddFromTable("employee");
					select.AddSelectColumn("*");
					select.AddWhereCriteria("record_status","=", 1);
					select.AddWhereCriteria("status", "=", "A");
					select.SetOrderBy("badge_no");
				WtSqlResults r = select.ExecuteSql();

				for (int i=0; i < r.GetRowCount(); i++)
				{
					PelmeviaTime.EmployeeInfo ei = new PelmeviaTime.EmployeeInfo();
					ei.sBadgeNumber = r.GetValueAsString("badge_no", i);
					ei.sLastName    = r.GetValueAsString("emp_lname", i);
					ei.sFirstName   = r.GetValueAsString("emp_fname", i);
					ei.sMiddleName  = r.GetValueAsString("emp_mname", i);
					ei.sEmployeeNumber = r.GetValueAsString("emp_id", i);
					ei.nSecurityLevel = r.GetValueAsInt("emp_securitylevel", i);			
					arrTemp.Add(ei);
				}
				
				return (PelmeviaTime.EmployeeInfo[])arrTemp.ToArray(typeof(PelmeviaTime.EmployeeInfo));

			}
			
			catch (Exception X)
			{
				Log(WtLogLevel.Error, "Error get employee info: " + X.ToString());
				return null;
			}
		}

		/// <summary>
		/// Get the Top 10 List for the given employee
		/// </summary>
		/// <param name="nEmp_Key">Employee key</param>
		/// <returns>Top10List array or null on failure</returns>
		public PelmeviaTime.Top10List[] GetTop10List(int nEmp_Key)
		{
			ArrayList arrTemp = new ArrayList();

			try
			{
				WtSqlSelect select = new WtSqlSelect();
					select.AddFromTable("employee_top10_list");
					select.AddSelectColumn("*");
					select.AddWhereCriteria("emp_key", "=", nEmp_Key);
					select.SetOrderBy("access_date desc");
				WtSqlResults r = select.ExecuteSql();

				for (int i=0; i < r.GetRowCount(); i++)
				{
					PelmeviaTime.Top10List tl = new PelmeviaTime.Top10List();
					tl.nEmp_key		= r.GetValueAsInt("emp_key", i);
					tl.nProject_ID = Convert.ToInt32(r.GetValueAsString("project_id", i));
					tl.nSubProject_ID = Convert.ToInt32(r.GetValueAsString("subproject_id", i));
					arrTemp.Add(tl);
				}
				
				return (PelmeviaTime.Top10List[])arrTemp.ToArray(typeof(PelmeviaTime.Top10List));

			}
			
			catch (Exception X)
			{
				Log(WtLogLevel.Error, "Error get top10 list: " + X.ToString());
				return null;
			}
		}

		/// <summary>
		/// Gets a project name for a given project_ID
		/// </summary>
		/// <param name="nProjectID"></param>
		/// <returns></returns>
		public string GetProjectName(int nProjectID)
		{
			try
			{
				Pelmevia.Generated.WtProjects prTemp = new Pelmevia.Generated.WtProjects();

				prTemp.AddKeyField("project_id");
				prTemp.ProjectId = nProjectID;

				if (prTemp.Retrieve())
					return prTemp.ProjectName;
				else
					return "";
			}
			catch (Exception X)
			{
				Log(WtLogLevel.Error, "Error geting project name: " + X.ToString());
				return "";
			}
		}

		/// <summary>
		/// Gets a subproject name as specified by project_id and subproject_id from the vAllActiveSubprojects view
		/// </summary>
		/// <param name="nProjectID"></param>
		/// <param name="nSubProjectID"></param>
		/// <returns></returns>
		public string GetSubProjectName(int nProjectID, int nSubProjectID)
		{
			try
			{
				Pelmevia.Generated.WtvAllActiveSubprojects asTemp = new Pelmevia.Generated.WtvAllActiveSubprojects();

				asTemp.AddKeyField("project_id");
				asTemp.ProjectId = nProjectID;
				asTemp.AddKeyField("subproject_id");
				asTemp.SubprojectId = nSubProjectID;

				if (asTemp.Retrieve())
					return asTemp.SubprojectName;
				else
					return "";
			}
			catch (Exception X)
			{
				Log(WtLogLevel.Error, "Error geting subproject name: " + X.ToString());
				return "";
			}
		}

		public string GetJobNumber(int nProjectID, int nSubProjectID)
		{
			try
			{
				Pelmevia.Generated.WtvAllActiveSubprojects asTemp = new Pelmevia.Generated.WtvAllActiveSubprojects();

				asTemp.AddKeyField("project_id");
				asTemp.ProjectId = nProjectID;
				asTemp.AddKeyField("subproject_id");
				asTemp.SubprojectId = nSubProjectID;

				if (asTemp.Retrieve())
					return asTemp.JobNumber;
				else
					return "";
			}
			catch (Exception X)
			{
				Log(WtLogLevel.Error, "Error geting subproject name: " + X.ToString());
				return "";
			}
		}

		/// <summary>
		/// Get all avaliable subprojects information.
		/// </summary>
		/// <returns>SubProjectInfo[] containing information for subprojects</returns>
		public  PelmeviaTime.SubProjectInfo[] GetAllSubProjects()
		{
			ArrayList arrTemp = new ArrayList();

			try
			{
				WtSqlSelect select = new WtSqlSelect();
				select.AddFromTable("vAllActiveSubprojects");
				select.AddSelectColumn("*");
				select.SetOrderBy("project_id");
				select.SetOrderBy("subproject_id");
				WtSqlResults r = select.ExecuteSql();

				int iCount = r.GetRowCount();
				for (int i=0; i < iCount; i++)
				{
					PelmeviaTime.SubProjectInfo subActive = new PelmeviaTime.SubProjectInfo();
					subActive.sProjectName	= r.GetValueAsString("project_name", i);
					subActive.sSubprojectName = r.GetValueAsString("subproject_name", i);
					subActive.nProject_ID	= r.GetValueAsInt("project_id", i);
					subActive.nSubProject_ID = r.GetValueAsInt("subproject_id", i);
					subActive.nJobNumber = Convert.ToDecimal(r.GetValueAsString("job_number", i));
					arrTemp.Add(subActive);
				}
				
				// Convert the ArrayList into SubProjectInfo[]
				return (PelmeviaTime.SubProjectInfo[])arrTemp.ToArray(typeof(PelmeviaTime.SubProjectInfo));
			}
			
			catch (Exception X)
			{
				Log(WtLogLevel.Error, "Error Get All Subprojects: " + X.ToString());
				return null;
			}
		}

		#endregion
		/// <summary>
		/// Save login information for user
		/// </summary>
		/// <param name="li"></param>
		public void SaveLoginInfo(PelmeviaTime.LoginInfo li)
		{
			try
			{
				Pelmevia.Generated.WtLoginInfo liTemp = new Pelmevia.Generated.WtLoginInfo();

				liTemp.AddKeyField("machine");
				liTemp.Machine = li.sMachineName;
				liTemp.Delete();
				liTemp.UserName = li.sUserName;
				liTemp.Password = PelmeviaCrypt.Encrypt(li.sPassword);
				liTemp.SavePassword = li.bSavePassword;
					
				liTemp.Insert();
			}
			catch (Exception X)
			{
				Log(WtLogLevel.Error, "Error saving login info: " + X.ToString());
			}
		}
		#endregion

		#endregion
	}
}

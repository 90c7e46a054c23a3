/*
 * Static helpers for a Windows Forms application. They format numbers and build a culture-tagged
 * version string. They also log exceptions and show them to the user, and correct the text typed
 * into NumericUpDown controls, partly by sending keystrokes. Other helpers add marker items to
 * combo boxes and run SQL Server backup and restore statements against master. The nested
 * WtRegistry class reads and writes settings, mostly through PelmeviaRegistry; the conduit key and
 * the two date stamps go to the registry directly. All state lives in static fields, so every
 * caller in the process shares the same values.
 */
using System;
using System.IO;
using Pelmevia.DataAccess;
using PelviRix;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using System.Net;
using System.Text;
using Microsoft.Win32;
using static Pelmevia.Utility.PelmeviaMembers;
using System.Runtime.InteropServices;
using System.Threading;

namespace Pelmevia.Utility
{
    public class PelmeviaMisc
	{
		private static bool m_bAuditMode = false ;
		private static string sWtOldKey = "Software\\Pelmevia Bar Code Technologies\\" ;
		private static string sWtMSWinCurrVerAppPathKey = "Software\\Microsoft\\Windows\\CurrentVersion\\App Paths" ;
		private static string sVersion = "1.0" ;
		/// <summary>
		/// Evaluated once, when the class is first used. It holds the startup folder plus a
		/// trailing backslash until RelativePath is assigned.
		/// </summary>
		private static string csRelativePath = Application.StartupPath + "\\" ;
		private static string m_sUserName = "" ;
		private static DateTime m_dtLast = default(DateTime) ;
		/// <summary>
		/// Guard for ValidateUpDownControl. While one call is running, a nested call returns at
		/// once. A nested call can happen when the Text changes or keys sent there raise events
		/// whose handlers validate again.
		/// </summary>
		private static bool m_bInsideValidateUpDown = false ;
		private static bool m_bPdtEnabled = true ;

		public static String FormattedNumber(decimal dValue)
		{
			// The "N" format uses the current culture's group separator and default decimal
			// digits; for example, 1234.5 under en-US gives "1,234.50".
			return dValue.ToString("N",CultureInfo.CurrentCulture.NumberFormat) ;
		}

		/// <summary>Audit Mode for Data Access</summary>
		public static bool WtAuditMode
		{
			get
			{
				return m_bAuditMode ;
			}
			set
			{
				m_bAuditMode = value ;
			}
		}

		//this is the registry key where the previous version of the application stored the base installation directory.
		public static string WtOldPelmeviaAppRegistryKey
		{
			get
			{
				return sWtOldKey ;
			}
		}

        /// <summary>where the base path is stored for this apps install shortcut.</summary>
        public static string WtMSWinCurrVerAppPathKey
        {
            get
            {
                return sWtMSWinCurrVerAppPathKey;
            }
        }


		public static string Build
		{
			get
			{
				return WtLanguageStrings.APPLICATION_BUILDNUMBER ;
			}
		}


		public static string Version
		{
			get
			{
				// The suffix is chosen from the current culture's LCID on every get; for example,
				// with sVersion "1.0" and LCID 2057 the result is "1.0 UK". A culture not listed
				// leaves "1.0 " with a trailing space.
				string str = sVersion + " " ;
				int iLCID = CultureInfo.CurrentCulture.LCID ;
				switch(iLCID)
				{
					case 1031:
					case 2055:
					case 3079:
					case 4103:
					case 5127:
                    case 7:
						str += "DE" ;
						break ;
					case 2057:
						str += "UK" ;
						break ;
					case 1036:
					case 2060:
					case 3084:
					case 4108:
					case 5132:
					case 6156:
                    case 12:
						str += "FR" ;
						break ;
				}
				return str ;
			}
			set
			{
				// Replaces only the number part; the culture suffix is still added by the getter.
				sVersion = value ;
			}
		}

		//This method defaults the directory to the system Application directory
		public static string RelativePath
		{
			get
			{
				return csRelativePath ;
			}
			set
			{
				csRelativePath = value ;
			}
		}

		public static string UserName
		{
			get
			{
				return m_sUserName ;
			}
			set
			{
				m_sUserName = value ;
			}
		}

        public static ArrayList GetLoggedOnUsers()
        {
            return null;
        }

		public static void HandleException(Exception excp)
		{
			// Never exits the application.
			HandleException(excp, false);
		}

		/// <summary>
		/// Builds a user message, logs the details, shows an error box and optionally exits. For a
		/// WtException the text is looked up by key "WTERROR" plus its number; error 1002 becomes
		/// "WT1002: " followed by the text for key "WTERROR1002".
		/// </summary>
		public static void HandleException(Exception excp, bool bTerminate)
		{
			string message = excp.Message ;
			
			if(excp is WtException)
			{
				WtException wte = (WtException) excp ;
				int nError = wte.GetErrorNumber() ;

                // Error 2000 is shown as an information box, with no logging. The method returns
                // here, so bTerminate is ignored for it.
                if (nError == 2000)
                {
                    message = WtLanguageStrings.GetString("WTERROR" + nError);
                    MessageBox.Show(message, WtLanguageStrings.MESSAGE_TITLE, MessageBoxButtons.OK,
                        MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }
				message =  "WT" + nError + ": " + WtLanguageStrings.GetString("WTERROR" + nError) ;
			
				// The wrapper's own message and stack trace are logged first, then those of the
				// exception it wraps.
				if ( excp.Message != null)
				{
					PelmeviaLogger.Log(WtLogLevel.Error,excp.Message);
				}
				if ( excp.StackTrace != null)
				{
					PelmeviaLogger.Log(WtLogLevel.Error, excp.StackTrace);
				}

				if ( wte.GetOriginalException() != null)
				{
					if ( wte.GetOriginalException() is SqlException )
					{
						SqlException sqle = (SqlException) wte.GetOriginalException();
						// A timeout is recognised by the message prefix, compared in lower case.
						// It replaces the whole message, including the "WT" number. This check
						// runs for any error number, unlike IsDatabaseTimeoutError.
						if ( sqle.Message.ToLower().StartsWith("timeout expired"))
						{
							message = WtLanguageStrings.ERROR_DATABASE_TIMEOUT;
						}
					}

					PelmeviaLogger.Log(WtLogLevel.Error,wte.GetOriginalException().Message);
					PelmeviaLogger.Log(WtLogLevel.Error,wte.GetOriginalException().StackTrace);
				}
			}
			else if (excp is System.Runtime.InteropServices.COMException)
			{
				PelmeviaLogger.Log(WtLogLevel.Error,excp.Message);
				PelmeviaLogger.Log(WtLogLevel.Error,excp.StackTrace);
			}
			else
			{
				PelmeviaLogger.Log(WtLogLevel.Error,excp.Message);
				PelmeviaLogger.Log(WtLogLevel.Error,excp.StackTrace);
			}

			// The final message is logged after the details, so the log has both the raw and the
			// user-facing text.
			PelmeviaLogger.Log(WtLogLevel.Error,message);

			MessageBox.Show( message, WtLanguageStrings.WTERROR_CAPTION, MessageBoxButtons.OK, icon:MessageBoxIcon.Error) ;

			if ( bTerminate )
			{
                // Application.Exit asks the message loops to close and then returns. Code after
                // this call in the caller still runs.
                Application.Exit();
			}

		}

		/// <summary>
		/// True only for a WtException with number 1002 that wraps a SqlException whose message
		/// starts with "timeout expired" in any letter case. Every other input, including other
		/// error numbers, gives false.
		/// </summary>
		public static bool IsDatabaseTimeoutError(Exception excp)
		{
			if(excp is WtException)
			{
				WtException wte = (WtException) excp ;
				int nError = wte.GetErrorNumber() ;

				if ( nError == 1002 )
				{
					if ( wte.GetOriginalException() != null)
						if ( wte.GetOriginalException() is SqlException )
						{
							SqlException sqle = (SqlException) wte.GetOriginalException();
							if ( sqle.Message.ToLower().StartsWith("timeout expired"))
							{
								return true;	
							}
						}
				}
			}
			return false;
		}

		public static void InstallationError()
		{
			MessageBox.Show(WtLanguageStrings.INSTALL_ERROR) ;				
		}


		/// <summary>
		/// Validates an UpDownControl against the decimal field defintiion
		/// </summary>
		/// <param name="sender"></param>
		public static void ValidateUpDownControlOnGrid(object sender)
		{
			// Separators come from the currency format, not from the number format that
			// DetermineCultureSeparator reads.
			string sDecimal = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator ;		
			string sGroup = CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator ;		

			if ( sender is NumericUpDown )
			{
				UpDownBase myud = (UpDownBase)sender;
				String str = myud.Text ;
				int nDecimalPl = ((NumericUpDown)sender).DecimalPlaces ;
				decimal nMax = ((NumericUpDown)sender).Maximum;
				decimal nMin = ((NumericUpDown)sender).Minimum;
				// An index above zero skips a separator in first position; that case is handled by
				// the StartsWith check below.
				int nIndexDec = str.IndexOf(sDecimal) ;
				if ( nIndexDec >0 )	
				{	
					// Counts digits after the separator. For "12.345" with DecimalPlaces 2: index
					// 2, length 6, 6 - 3 = 3 > 2, so a backspace is sent. Send does not wait for
					// the key to be processed, unlike the SendWait calls below.
					int iDecimals = str.Length - (nIndexDec+1)  ;
					if (  iDecimals> nDecimalPl )
					{
						myud.Focus();
						SendKeys.Send("{BACKSPACE}");	
					}
				}
				if(myud.Text.StartsWith(sDecimal))
				{
					// Sends a backspace, then 0 and the separator. SendWait has them processed
					// before the next checks read Text.
					SendKeys.SendWait("{BACKSPACE}0"+sDecimal);
				}
				if(myud.Text.StartsWith(sGroup)) 
				{
					// Text starting with a group separator is cleared. Then 0 and F2 are typed
					// into the focused control.
					myud.Text="";
					myud.Focus();
					SendKeys.SendWait("{BACKSPACE}0{F2}");
				}
				// check that value is not out of Max and Min
				if(myud.Text.Length > 0)
				{
					try
					{
						// Clamps to the control's range; with Maximum 100, text "150" becomes
						// "100". decimal.Parse uses the current culture. Only a FormatException is
						// caught, and it clears the text; other exceptions reach the caller.
						decimal dec = decimal.Parse(myud.Text);
						if(dec > nMax)
							myud.Text = nMax.ToString();
						else if(dec < nMin)
							myud.Text = nMin.ToString();
					}
					catch(FormatException fex)
					{
						myud.Text = "";              
					}
				}
			}
		}

		/// <summary>
		/// Unlike the grid variant, this edits Text directly to drop excess decimals. It limits the
		/// integer part to 10 digits and reports overflow with MaxQtyMessage. It does not clamp to
		/// Minimum or Maximum.
		/// </summary>
		public static void ValidateUpDownControl(object sender)
		{
			string sDecimal = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator ;		
			string sGroup = CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator ;		
			
			// Return at once while an earlier call is still running.
			if ( m_bInsideValidateUpDown )
				return ;
			m_bInsideValidateUpDown = true ;

			if ( sender is NumericUpDown )
			{
				UpDownBase myud = (UpDownBase)sender;
				string str = myud.Text ;
				int nDecimalPl = ((NumericUpDown)sender).DecimalPlaces ;
				int nIndexDec = str.IndexOf(sDecimal) ;
				if ( nIndexDec >0 )	
				{	
					int iDecimals = str.Length - (nIndexDec+1)  ;
					if (  iDecimals > nDecimalPl )
					{
						// Drops one character per call; "1.234" with 2 decimal places becomes
						// "1.23". END moves the caret back to the end after the Text change.
						myud.Text = str.Substring(0,str.Length-1) ;
						myud.Focus();
						SendKeys.Send("{END}");	
					}
				}
				if(myud.Text.StartsWith(sDecimal))
				{
					SendKeys.SendWait("{HOME}0{END}");
				}
				if(myud.Text.StartsWith(sGroup)) 
				{
					myud.Text="";
					myud.Focus();
				}
				// Group separators are stripped before counting. "12,345,678,901" becomes
				// "12345678901": 11 characters with no decimal separator, so the else branch
				// truncates it.
				string tempStr = myud.Text;
				tempStr =tempStr.Replace(sGroup, "");
				int nIndexDecTemp = tempStr.IndexOf(sDecimal) ;
				if (nIndexDecTemp > 0)
				{
					// A separator index above 10 means more than 10 digits before the decimal
					// point.
					if ( nIndexDecTemp > 10 )
					{
						// Truncation uses str, the text read at the start of this call, not the
						// current Text.
						myud.Text = str.Substring(0,str.Length-1) ;
						myud.Focus();
						SendKeys.Send("{END}");	
						MessageBox.Show(null, MaxQtyMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
					}
				}
				else
				{
					if(tempStr.Length > 10)
					{
						myud.Text = str.Substring(0,str.Length-1) ;
						myud.Focus();
						SendKeys.Send("{END}");	
						MessageBox.Show(null, MaxQtyMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
					}
				}

				if(myud.Text.Length > 0)
				{
					try
					{
						// The parsed value is discarded. The parse only detects text that is not a
						// number so it can be cleared.
						decimal dec = decimal.Parse(myud.Text);
					}
					catch(FormatException fex)
					{
						myud.Text = "";              
					}
				}
			}	
			// Cleared so the next call runs the checks again.
			m_bInsideValidateUpDown = false;
		}

		/// <summary>
		/// Returns false and shows an error only when the value lies outside fMin..fMax. Blank text
		/// counts as 0, so with fMin 1 a blank box fails. A sender that is not a NumericUpDown
		/// always passes. Convert.ToDecimal parses with the current culture, and text it cannot
		/// read throws to the caller.
		/// </summary>
		public static bool ValidateUpDownControlMinMax(object sender, decimal fMin, decimal fMax)
		{
			if(sender is NumericUpDown)
			{
				UpDownBase uControl = (UpDownBase) sender;
				
				string sValue = uControl.Text;
				decimal fValue = 0;
			
				if(sValue.Trim() != "")
					fValue = Convert.ToDecimal(sValue);


				if( (fValue > fMax) || (fValue < fMin) )
				{
					// For example, fMin 1 and fMax 5 give the out-of-range text, then "1", the
					// localized "and" word, then "5".
					String strMessage = WtLanguageStrings.ERROR_MIN_MAX_OUTOFRANGE + fMin.ToString() + " " + WtLanguageStrings.DIALOG_FILTER_AND + " " + fMax.ToString();
					MessageBox.Show(null, strMessage , "", MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
					return false;
				}
			}
			return true;
		}

		public static void AlertReceiveOnBackOrders(Hashtable ht)
		{             
		}

		/// <summary>
		/// Returns only the first character of the current thread culture's decimal separator, so a
		/// separator longer than one character is cut to its first character.
		/// </summary>
		public static char DetermineCultureSeparator()
		{
			NumberFormatInfo info = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;

			String strDecimal = info.NumberDecimalSeparator;
			return strDecimal[0];
		}
		
		public static void AddMore(ComboBox cbControl)
		{
			try
			{
				// Id -1 tells this item apart from the -2 item that AddNew appends. Any failure is
				// reported through HandleException without exiting.
				WtDualObject MORE = new WtDualObject();
				MORE.Id = -1;
				MORE.Name = WtLanguageStrings.COMBO_MORE ;
				cbControl.Items.Add(MORE);
			}
			catch(Exception excp)
			{
				HandleException(excp, false);
			}
		}

		public static void AddNew(ComboBox cbControl)
		{
			try
			{
				WtDualObject MORE = new WtDualObject();
				MORE.Id = -2;
				MORE.Name = WtLanguageStrings.COMBO_NEW;
				cbControl.Items.Add(MORE);
			}
			catch(Exception excp)
			{
				HandleException(excp, false);
			}
		}

		public static bool PDTEnabled
		{
			get { return m_bPdtEnabled; }
			set { m_bPdtEnabled = value; }
		}

		/// <summary>
		/// Fills the template before running it. The database name has "]" doubled inside its
		/// brackets, and the path has "'" doubled inside the N'...' literal. For example, "a]b"
		/// becomes [a]]b] and C:\o'k.bak becomes N'C:\o''k.bak'. Null inputs become empty text.
		/// </summary>
		public static bool BackupDatabase(String strDatabase, string strFile)
		{
			bool success = true ;

			// INIT overwrites existing backup sets in the file, and STATS = 10 reports progress at
			// every ten percent.
			StringBuilder str = new StringBuilder(@"BACKUP DATABASE [#DBNAME#] TO  DISK = N'#LOCATION#' WITH  INIT ,  NOUNLOAD ,  NAME = N'MobileInventory Backup',  NOSKIP ,  STATS = 10,  NOFORMAT");
			str = str.Replace("#DBNAME#", (strDatabase ?? "").Replace("]", "]]"));
			str = str.Replace("#LOCATION#", (strFile ?? "").Replace("'", "''")) ;
			
			try
			{
				PelmeviaLogger.Log(WtLogLevel.Info, "Starting database backup: " + str.ToString());
				// Runs in the context of master rather than the target database.
				WtDbConnectionMgr.ExecuteNonQuery(WtDbConnectionMgr.ConnectionString, "master", str.ToString());
				PelmeviaLogger.Log(WtLogLevel.Info, "Finished database backup: " + str.ToString());
			}
			catch(WtDbException wtdd)
			{
                // Only WtDbException is caught. The exception it wraps is shown and logged, and
                // false is returned; other exception types reach the caller.
                HandleException(wtdd.GetOriginalException(), false);
				success = false ;
			}

			return success ;
		}

		/// <summary>
		/// Uses the same quoting as BackupDatabase, but the path literal has no N prefix. It runs
		/// in master and returns false after a WtDbException.
		/// </summary>
		public static bool RestoreDatabase(string strDatabase, string strFile)
		{
			bool success = true ;

			StringBuilder str = new StringBuilder(@"RESTORE DATABASE [#DBNAME#] FROM DISK = '#LOCATION#'");
			str = str.Replace("#DBNAME#", (strDatabase ?? "").Replace("]", "]]"));
			str = str.Replace("#LOCATION#", (strFile ?? "").Replace("'", "''")) ;

			try
			{
				PelmeviaLogger.Log(WtLogLevel.Info, "Starting database backup: " + str.ToString());
				WtDbConnectionMgr.ExecuteNonQuery(WtDbConnectionMgr.ConnectionString, "master", str.ToString());
				PelmeviaLogger.Log(WtLogLevel.Info, "Finished database backup: " + str.ToString());
			}
			catch(WtDbException wtdd)
			{
				HandleException(wtdd.GetOriginalException(), false);
				success = false ;
			}

			return success ;
		}

		public static System.DateTime GetServerTime()
		{
			// Delegates to PelmeviaTime.Members.GetServerTime.
			return global::PelmeviaTime.Members.GetServerTime() ;
		}


		public static string MaxQtyMessage
		{
			get
			{
				// Appends 9999999999.00 in culture format, "9,999,999,999.00" under en-US. Its 10
				// integer digits match the length limit in ValidateUpDownControl.
				return WtLanguageStrings.DIALOG_QUANTITY_MAX_PER_EXCEEDED +" "+FormattedNumber(9999999999.00M) ;
			}
		}

		/// <summary>
		/// Reads and writes user settings through PelmeviaRegistry. Some values are kept in a
		/// static field after a set; a getter returns that field before reading the registry.
		/// </summary>
		public class WtRegistry
		{
			/// <summary>
			/// A null cache field means no value has been set in this process yet, so the getter
			/// falls back to the registry.
			/// </summary>
			static string m_strUserLogon = null ;
			static string m_strAppPath = null ;
			static string m_strLastImportExportDirectory ;
			static string m_strPrcName = null ;
			static string m_strBkpName = null ;
			static string m_strPdbName = null ;
			static string m_strPdaAppName = null ;
			static string m_strLastPalmUser ;
			static string m_strSyncDialogTitle ;
			/// <summary>
			/// Used only by ConduitRegKeyEntry, under LocalMachine. The other properties pass a
			/// section and a value name to PelmeviaRegistry.
			/// </summary>
			static string m_strRegistryBaseEntry = @"Software\Pelmevia Technologies" ;			
			static string m_strDatabaseServer ;
			static string m_strDatabase  ;

			/// <summary>
			/// The getters treat any value of 0 or more as cached; -1 means none.
			/// </summary>
			static int m_nFromSite = -1 ;
			static int m_nToSite = -1 ;
			//Properties

            static DateTime m_dtInst = DateTime.MinValue;
            static DateTime m_dtLast = DateTime.MinValue;


			public static string LastImportExportDirectory
			{
				get
				{ 
					// After a set, this process returns the cached value, so registry changes made
					// elsewhere afterwards are not seen.
					if (m_strLastImportExportDirectory != null) 
						return m_strLastImportExportDirectory ; 
					return PelmeviaRegistry.GetRegistryValueAsString("Options","LastImportExportDirectory","") ;;
				}
				set {
					m_strLastImportExportDirectory = value;
					PelmeviaRegistry.SetRegistryValue("Options","LastImportExportDirectory", value) ;
				}
			}

			public static string ExecutionType
			{
				get
				{ 
					// Lower-cased so callers can compare without regard to case; missing gives "".
					return PelmeviaRegistry.GetRegistryValueAsString("Options","Execution Type","") .ToLower();;
				}
			}
			public static string LicenseServer
			{
				get
				{
                    // When no value is stored, the local host name is used.
                    return PelmeviaRegistry.GetRegistryValueAsString("Options", "License Server", Dns.GetHostName());
				}
			}
			public static int LicensePort
			{
				get
				{
					return PelmeviaRegistry.GetRegistryValueAsInt("Options","License Port",10000) ;
				}
			}
			public static string LastBackupName
			{
				get
				{
					if ( m_strBkpName != null)
						return m_strBkpName ;
					return PelmeviaRegistry.GetRegistryValueAsString("Backup","LastBackupFileName","C:\\MobileInventory.bkp") ;
				}
				set
				{
					m_strBkpName = value;
					PelmeviaRegistry.SetRegistryValue("Backup","LastBackupFileName",value) ;
				}
			}

			public static string LastPalmUser
			{
				get
				{
					if ( m_strLastPalmUser != null)
					{
						return m_strLastPalmUser ;
					}
					return PelmeviaRegistry.GetRegistryValueAsString("PDA","LastPalmUser","") ;
				}
				set
				{
					m_strLastPalmUser = value;
					PelmeviaRegistry.SetRegistryValue("PDA","LastPalmUser",value) ;
				}
			}

			public static int PdaTransferDirection  //0 pda to pelmevia, 1 pelmevia to pda
			{
				get
				{
					return PelmeviaRegistry.GetRegistryValueAsInt("PDA","PdaTransferDirection",1) ;
				}
				set
				{
					PelmeviaRegistry.SetRegistryValue("PDA","PdaTransferDirection",value) ;
				}
			}

			public static int SqlDatabaseTimeOut  //seconds
			{
				get
				{
					return PelmeviaRegistry.GetRegistryValueAsInt("Options","Database Timeout",15) ;
				}
				set
				{
					PelmeviaRegistry.SetRegistryValue("Options","Database Timeout",value) ;
				}
			}

			public static string SyncDialogTitle  
			{
				get
				{
					if ( m_strSyncDialogTitle != null)
						return m_strSyncDialogTitle ;
					
					return PelmeviaRegistry.GetRegistryValueAsString("PDA","SyncDialogTitle","") ;
				}
				set
				{
					m_strSyncDialogTitle = value;
					PelmeviaRegistry.SetRegistryValue("PDA","SyncDialogTitle",value) ;
				}
			}

			public static string DatabaseServer 
			{
				get
				{
					if ( m_strDatabaseServer != null) 
						return m_strDatabaseServer ; 

					// Unlike the getters that cache only after a set, this caches on the first
					// read. There is no setter, so the value holds for the life of the process.
					m_strDatabaseServer = PelmeviaRegistry.GetRegistryValueAsString("Options","Server",@".\waspdb");
					return m_strDatabaseServer ;
				}
			}
			public static string Database 
			{
				get
				{
					if ( m_strDatabase != null) 
						return m_strDatabase ; 

					// Same first-read caching as DatabaseServer, with an empty default.
					m_strDatabase = PelmeviaRegistry.GetRegistryValueAsString("Options","Database","");
					return m_strDatabase ;
				}
			}

			public static string ApplicationPath 
			{
				get
				{
					if ( m_strAppPath != null) 
						return m_strAppPath ; 
					// The empty section name goes to PelmeviaRegistry unchanged; the default is
					// ".\".
					return PelmeviaRegistry.GetRegistryValueAsString("","path",@".\");
				}
				set
				{
					m_strAppPath = value;
					PelmeviaRegistry.SetRegistryValue("","path",value) ;
				}
			}
			public static string PdaPrcFileName 
			{
				get
				{
					if (m_strPrcName != null)
						return m_strPrcName ;
					return PelmeviaRegistry.GetRegistryValueAsString("PDA","PRC File Name","") ;
				}
				set
				{
					m_strPrcName = value;
					PelmeviaRegistry.SetRegistryValue("PDA","Prc File Name",value);
				}
			}

			public static string PdaPdbFileName 
			{
				get
				{
					if (m_strPdbName != null)
						return m_strPdbName ;
					return PelmeviaRegistry.GetRegistryValueAsString("PDA","PDB File Name","") ;
				}
				set
				{
					m_strPdbName = value;
					PelmeviaRegistry.SetRegistryValue("PDA","PDB File Name",value) ;
				}
			}

			public static string PdaAppName
			{
				get
				{
					if (m_strPdaAppName != null)
						return m_strPdaAppName ;
					return PelmeviaRegistry.GetRegistryValueAsString("PDA","App Name","") ;
				}
				set
				{
					m_strPdaAppName = value;
					PelmeviaRegistry.SetRegistryValue("PDA","App Name",value) ;
				}
			}

			public static string RegistryBaseEntry
			{
				get
				{
					return m_strRegistryBaseEntry ;
				}
				set
				{
					m_strRegistryBaseEntry = value;
				}
			}
			
			/// <summary>The registry key of the HotSync conduits</summary>
			public static string ConduitRegKeyEntry
			{
				get
				{
					string str = "" ;

					// Reads a value under LocalMachine; a missing key gives "".
					RegistryKey cu = Registry.LocalMachine ;
					RegistryKey cuKey = cu.OpenSubKey(m_strRegistryBaseEntry) ;

					if ( cuKey != null)
					{
						try
						{
							str =cuKey.GetValue("ConduitRegKey","").ToString() ;
						}
						finally
						{
							cuKey.Close() ;
						}
					}
					return str ;
				}
				set
				{
					RegistryKey cu = Registry.LocalMachine ;
					// CreateSubKey creates the key if it is missing. Writing under LocalMachine
					// usually needs elevated rights and otherwise throws.
					RegistryKey cuKey = cu.CreateSubKey(m_strRegistryBaseEntry) ;
			
					if ( cuKey != null)
					{
						try
						{
							cuKey.SetValue("ConduitRegKey",value) ;
						}
						finally
						{
							cuKey.Close() ;
						}
					}
				}
			}
	
			public static string UserLogon
			{
				get
				{ 
					if ( m_strUserLogon != null) 
						return m_strUserLogon ; 

					return PelmeviaRegistry.GetRegistryValueAsString("Options","User","Admin");;
				}
				set
				{
					m_strUserLogon = value;
					PelmeviaRegistry.SetRegistryValue("Options","User",value) ;
				}
			}

			public static WtLogLevel LogLevel
			{
				get
				{
					// Stored as an int and cast to WtLogLevel, with 2 as the default; the setter
					// writes the enum's int value.
					return (WtLogLevel) PelmeviaRegistry.GetRegistryValueAsInt("Options","LogLevel",2);
				}
				set
				{
					PelmeviaRegistry.SetRegistryValue("Options","LogLevel",(int)value);
				}
			}

			public static string LicenseKey
			{
				get
				{
					return PelmeviaRegistry.GetRegistryValueAsString("Options","License","");
				}
				set
				{
					PelmeviaRegistry.SetRegistryValue("Options","License",value);
				}
			}
			
			public static int FromSite
			{
				get
				{
					// A stored 0 or a missing value both give 0.
					if (m_nFromSite >=0) return m_nFromSite;
					return PelmeviaRegistry.GetRegistryValueAsInt("Options","From Site",0) ;;
				}
				set
				{
					// Only the registry is written; m_nFromSite is not changed.
					PelmeviaRegistry.SetRegistryValue("Options","From Site",value) ;
				}
			}
			public static int ToSite
			{
				get
				{
					if (m_nToSite >=0) return m_nToSite;
					return PelmeviaRegistry.GetRegistryValueAsInt("Options","To Site",0) ;;
				}
				set
				{
					PelmeviaRegistry.SetRegistryValue("Options","To Site",value) ;
				}
			}
			
			/// <summary>Is the PalmPilot Enabled</summary>
			public static string PalmEnabled
			{
				// Upper-cased so callers can compare in one case; a missing value gives "".
				get { return PelmeviaRegistry.GetRegistryValueAsString("Options","Palm Installed","").ToUpper(); }
			}

			/// <summary>Is the PocketPC Enabled</summary>
			public static string PocketPCEnabled
			{
				get { return PelmeviaRegistry.GetRegistryValueAsString("Options","PocketPC Installed","").ToUpper(); }
			}

			/// <summary>Is the WDT2200 Enabled</summary>
			public static string WDTEnabled
			{
				get { return PelmeviaRegistry.GetRegistryValueAsString("Options","WDT2200 Installed","").ToUpper(); }
			}
			/// <summary>Query and set application installation date</summary>
			public static DateTime InstDate 
			{ 
				get
				{
					// The stamp is stored as tick text in value "ABC" under the CLSID key in
					// ClassesRoot. A missing key gives DateTime.MinValue. A result is returned
					// only when m_dtInst is later than MinValue.
					if (m_dtInst > DateTime.MinValue) { return m_dtInst; }
					DateTime dt = DateTime.MinValue;
					RegistryKey classRoot = Registry.ClassesRoot;
					string sSubKeyInst = @"CLSID\{E790B7D1-8C69-4576-8193-6E66C2C52AC1}"; // dummy GUID.
					RegistryKey cuSubKeyInst = classRoot.OpenSubKey(sSubKeyInst);
					if (cuSubKeyInst != null)
					{
						try
						{
							// The default is the tick count of default(DateTime), which is "0", so
							// a missing value also gives MinValue. Text that is not base-10 digits
							// throws a FormatException, and a value that is not a string throws an
							// InvalidCastException.
							string sTimeStamp = (string) cuSubKeyInst.GetValue("ABC",new System.DateTime().Ticks.ToString());
							dt = new DateTime(Convert.ToInt64(sTimeStamp, 10));

						}
						finally
						{
							cuSubKeyInst.Close();
						}
					}
					return dt;
				}
				set
				{
					RegistryKey classRoot = Registry.ClassesRoot;
					string sNewSubKeyInst = @"CLSID\{E790B7D1-8C69-4576-8193-6E66C2C52AC1}"; // dummy GUID.
					RegistryKey cuSubKeyInst = classRoot.CreateSubKey(sNewSubKeyInst);
					if (cuSubKeyInst != null)
					{
						try
						{
							try
							{
								// Stored as the decimal text of value.Ticks, which the getter
								// parses back.
								string sTimeStamp = value.Ticks.ToString();
								cuSubKeyInst.SetValue("ABC", sTimeStamp);
							}
							catch(Exception e1)
							{
								PelmeviaLogger.Log(WtLogLevel.Error, e1.ToString());
								// Any write failure is logged in full and replaced by WtException
								// 5001. The finally block still closes the key.
								throw new WtException(5001);
							}
						}
						finally
						{
							cuSubKeyInst.Close();
						}
					}
				}
			}
			/// <summary>Query and set application last-use date</summary>
			public static DateTime InstLastDate
			{ 
				get
				{
					// Same scheme as InstDate, using value "CBA" in the same key.
					if (m_dtLast > DateTime.MinValue) { return m_dtLast; }
					DateTime dt = DateTime.MinValue;
					RegistryKey classRoot = Registry.ClassesRoot;
					string sSubKeyInst = @"CLSID\{E790B7D1-8C69-4576-8193-6E66C2C52AC1}"; // dummy GUID.
					RegistryKey cuSubKeyInst = classRoot.OpenSubKey(sSubKeyInst);
					if (cuSubKeyInst != null)
					{
						try
						{
							string sTimeStamp = (string) cuSubKeyInst.GetValue("CBA",new System.DateTime().Ticks.ToString());
							dt = new DateTime(Convert.ToInt64(sTimeStamp, 10));
						}
						finally
						{
							cuSubKeyInst.Close();
						}
					}
					return dt;
				}
				set
				{
					RegistryKey classRoot = Registry.ClassesRoot;
					string sNewSubKeyInst = @"CLSID\{E790B7D1-8C69-4576-8193-6E66C2C52AC1}"; // dummy GUID.
					RegistryKey cuSubKeyInst = classRoot.CreateSubKey(sNewSubKeyInst);
					if (cuSubKeyInst != null)
					{
						try
						{
							try
							{
								string sTimeStamp = value.Ticks.ToString();
								cuSubKeyInst.SetValue("CBA", sTimeStamp);
							}
							catch(Exception e1)
							{
								PelmeviaLogger.Log(WtLogLevel.Error, e1.ToString());
								throw new WtException(5001);
							}
						}
						finally
						{
							cuSubKeyInst.Close();
						}
					}
				}
			}

			/// <summary>The Print Receipt setting for Add events </summary>
			public static bool PrintReceiptAdd
			{
				get
				{
					// Flags are stored as int 0 or 1; any nonzero value reads as true, and a
					// missing value reads as false.
					if ( PelmeviaRegistry.GetRegistryValueAsInt("Options","PrintReceiptAdd",0) != 0 ) return true;
					return false;
				}
				set
				{
					if ( !value) PelmeviaRegistry.SetRegistryValue("Options","PrintReceiptAdd",0) ;
					else
						PelmeviaRegistry.SetRegistryValue("Options","PrintReceiptAdd",1) ;
				}
			}

			/// <summary>The Print Label setting for Add events </summary>
			public static bool PrintLabelAdd
			{
				get
				{
					if ( PelmeviaRegistry.GetRegistryValueAsInt("Options","PrintLabelAdd",0) != 0 ) return true;
					return false;
				}
				set
				{
					if ( !value) PelmeviaRegistry.SetRegistryValue("Options","PrintLabelAdd",0) ;
					else
						PelmeviaRegistry.SetRegistryValue("Options","PrintLabelAdd",1) ;
				}
			}


			/// <summary>The Print Load Ticket setting for Add events </summary>
			public static bool PrintLoadTicketAdd
			{
				get
				{
					if ( PelmeviaRegistry.GetRegistryValueAsInt("Options","PrintLoadTicketAdd",0) != 0 ) return true;
					return false;
				}
				set
				{
					if ( !value) PelmeviaRegistry.SetRegistryValue("Options","PrintLoadTicketAdd",0) ;
					else
						PelmeviaRegistry.SetRegistryValue("Options","PrintLoadTicketAdd",1) ;
				}
			}

			

			/// <summary>The Print setting for Add events </summary>
			public static bool PrintAdd
			{
				get
				{
					if ( PelmeviaRegistry.GetRegistryValueAsInt("Options","PrintAdd",0) != 0 ) return true;
					return false;
				}
				set
				{
					if ( !value) PelmeviaRegistry.SetRegistryValue("Options","PrintAdd",0) ;
					else
						PelmeviaRegistry.SetRegistryValue("Options","PrintAdd",1) ;
				}
			}
			/// <summary>The no.of Lable print at one time</summary>
			public static int PrintLoadTicketAddNo
			{
				get
				{ 
					// The count defaults to 1, and the setter writes the value without checking
					// it.
					return PelmeviaRegistry.GetRegistryValueAsInt("Options","PrintLoadTicketAddNo",1) ;
				}
				set
					{					
						PelmeviaRegistry.SetRegistryValue("Options","PrintLoadTicketAddNo",value) ;
					}
			}
			public static int PrintReceiptAddNo
			{
				get
				{ 
					// Same as PrintLoadTicketAddNo: default 1, written unchecked.
					return PelmeviaRegistry.GetRegistryValueAsInt("Options","PrintReceiptAddNo",1) ;
				}
				set
				{					
					PelmeviaRegistry.SetRegistryValue("Options","PrintReceiptAddNo",value) ;
				}
			}
		
			/// <summary>The Print Receipt setting for Remove events </summary>
			public static bool PrintReceiptRemove
			{
				get
				{
					// Same 0/1 storage as PrintReceiptAdd; the other print flags below follow the
					// same pattern.
					if ( PelmeviaRegistry.GetRegistryValueAsInt("Options","PrintReceiptRemove",0) != 0 ) return true;
					return false;
				}
				set
				{
					if ( !value) PelmeviaRegistry.SetRegistryValue("Options","PrintReceiptRemove",0) ;
					else
						PelmeviaRegistry.SetRegistryValue("Options","PrintReceiptRemove",1) ;
				}
			}

			/// <summary>The Print Receipt setting for Move events </summary>
			public static bool PrintReceiptMove
			{
				get
				{
					if ( PelmeviaRegistry.GetRegistryValueAsInt("Options","PrintReceiptMove",0) != 0 ) return true;
					return false;
				}
				set
				{
					if ( !value) PelmeviaRegistry.SetRegistryValue("Options","PrintReceiptMove",0) ;
					else
						PelmeviaRegistry.SetRegistryValue("Options","PrintReceiptMove",1) ;
				}
			}

			/// <summary>The Print Receipt setting for Check-in events </summary>
			public static bool PrintReceiptCheckIn
			{
				get
				{
					if ( PelmeviaRegistry.GetRegistryValueAsInt("Options","PrintReceiptCheckIn",0) != 0 ) return true;
					return false;
				}
				set
				{
					if ( !value) PelmeviaRegistry.SetRegistryValue("Options","PrintReceiptCheckIn",0) ;
					else
						PelmeviaRegistry.SetRegistryValue("Options","PrintReceiptCheckIn",1) ;
				}
			}

			/// <summary>The Print Receipt setting for Check-out events </summary>
			public static bool PrintReceiptCheckOut
			{
				get
				{
					if ( PelmeviaRegistry.GetRegistryValueAsInt("Options","PrintReceiptCheckOut",0) != 0 ) return true;
					return false;
				}
				set
				{
					if ( !value) PelmeviaRegistry.SetRegistryValue("Options","PrintReceiptCheckOut",0) ;
					else
						PelmeviaRegistry.SetRegistryValue("Options","PrintReceiptCheckOut",1) ;
				}
			}

			/// <summary>The Print Receipt setting for Audit events </summary>
			public static bool PrintReceiptAudit
			{
				get
				{
					if ( PelmeviaRegistry.GetRegistryValueAsInt("Options","PrintReceiptAudit",0) != 0 ) return true;
					return false;
				}
				set
				{
					if ( !value) PelmeviaRegistry.SetRegistryValue("Options","PrintReceiptAudit",0) ;
					else
						PelmeviaRegistry.SetRegistryValue("Options","PrintReceiptAudit",1) ;
				}
			}

			/// <summary>The Print Receipt setting for Adjust events </summary>
			public static bool PrintReceiptAdjust
			{
				get
				{
					if ( PelmeviaRegistry.GetRegistryValueAsInt("Options","PrintReceiptAdjust",0) != 0 ) return true;
					return false;
				}
				set
				{
					if ( !value) PelmeviaRegistry.SetRegistryValue("Options","PrintReceiptAdjust",0) ;
					else
						PelmeviaRegistry.SetRegistryValue("Options","PrintReceiptAdjust",1) ;
				}
			}

		}

    }
}

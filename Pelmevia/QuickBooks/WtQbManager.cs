/*
 * Keeps QuickBooks connection settings as values under one registry key and exposes them through
 * static properties. Some of these properties cache their value in static fields. The company file
 * name and auto-login setting are copied into the shared WtQbSession before it is opened, and the
 * session is closed through the same class. Exception text is formatted for display. Each instance
 * also carries a cancel flag and a record count, and passes progress to an optional callback.
 */
using System;
using System.Windows.Forms;

using Pelmevia.QBConnect;
using Pelmevia.Utility;
using Pelmevia.DataAccess;


namespace Pelmevia.QuickBooks
{
	public class WtQbManager
	{
		private const string QB_REG_KEY					= "QuickBooks";
		private const string QB_REG_COMPANY_FILE_NAME	= "Company File Name";
		private const string QB_REG_LOGIN				= "Login";
		private const string QB_REG_AUTO_LOGIN			= "Auto Login";
		private const string QB_REG_DATE_MODIFIED		= "Date Modified";
		private const string QB_REG_USE_DATE_MODIFIED	= "Use Date Modified";

		/// <summary>
		/// Null means the registry has not yet been read. The first get fills it, with an empty
		/// string when no value is stored.
		/// </summary>
		private static string			m_sQbFileName = null;
		/// <summary>
		/// The null date marks DateModified as not yet loaded.
		/// </summary>
		private static DateTime			m_dtDateModified = PelmeviaDateTime.GetNullDate();
		/// <summary>
		/// The Login getter returns this only after the setter has run. Until then it reads the
		/// registry on every call.
		/// </summary>
		private static string			m_sQbLogin = null;

		public static string CompanyFileName
		{
			get
			{
				if (m_sQbFileName != null)
				{
					return m_sQbFileName;
				}

				m_sQbFileName = PelmeviaRegistry.GetRegistryValueAsString(QB_REG_KEY, QB_REG_COMPANY_FILE_NAME, "");

				return m_sQbFileName;
			}

			set
			{
				m_sQbFileName = value;
				PelmeviaRegistry.SetRegistryValue(QB_REG_KEY, QB_REG_COMPANY_FILE_NAME, value);
			}
		}

		public static DateTime DateModified
		{
			get
			{
				if (!PelmeviaDateTime.IsNullDate(m_dtDateModified))
				{
					return m_dtDateModified;
				}

				// When nothing is stored, this defaults to 01/01/2000. DateTime.Parse uses the
				// current culture and throws FormatException on text it cannot read.
				m_dtDateModified = DateTime.Parse(PelmeviaRegistry.GetRegistryValueAsString(QB_REG_KEY, QB_REG_DATE_MODIFIED, "01/01/2000"));

				return m_dtDateModified;
			}

			set
			{
				m_dtDateModified = value;
				// Only the short date is stored, so the time of day is lost when the value is next
				// read from the registry.
				PelmeviaRegistry.SetRegistryValue(QB_REG_KEY, QB_REG_DATE_MODIFIED, value.ToShortDateString());
			}
		}

		public static string Login
		{
			get
			{
				if (m_sQbLogin != null)
				{
					return m_sQbLogin;
				}

				return PelmeviaRegistry.GetRegistryValueAsString(QB_REG_KEY, QB_REG_LOGIN, "");
			}

			set
			{
				m_sQbLogin	= value;
				PelmeviaRegistry.SetRegistryValue(QB_REG_KEY, QB_REG_LOGIN, value);
			}
		}

		public static bool AutoLogin
		{
			get
			{
				// Any nonzero stored value means true, and a missing value reads as 0, which means
				// false.
				if (PelmeviaRegistry.GetRegistryValueAsInt(QB_REG_KEY, QB_REG_AUTO_LOGIN, 0) != 0)
				{
					return true;
				}

				return false;
			}

			set
			{
				if (value == false)
				{
					PelmeviaRegistry.SetRegistryValue(QB_REG_KEY, QB_REG_AUTO_LOGIN, 0);
				}
				else
				{
					PelmeviaRegistry.SetRegistryValue(QB_REG_KEY, QB_REG_AUTO_LOGIN, 1);
				}
			}
		}

		public static bool UseDateModified
		{
			get
			{
				if (PelmeviaRegistry.GetRegistryValueAsInt(QB_REG_KEY, QB_REG_USE_DATE_MODIFIED, 0) != 0)
				{
					return true;
				}

				return false;
			}

			set
			{
				if (value == false)
				{
					PelmeviaRegistry.SetRegistryValue(QB_REG_KEY, QB_REG_USE_DATE_MODIFIED, 0);
				}
				else
				{
					PelmeviaRegistry.SetRegistryValue(QB_REG_KEY, QB_REG_USE_DATE_MODIFIED, 1);
				}
			}
		}

		public static bool OpenQuickBooksConnection()
		{
			// Both settings are copied into the session before Open, so Open sees the current
			// registry values.
			WtQbSession.FileName		= CompanyFileName;
			WtQbSession.AutoLogin	= AutoLogin;

			WtQbSession.Open("APP_ID_PLACEHOLDER", "Example Labs - PelmeviaTime");

			// Returns true whenever Open returns without throwing.
			return true;
		}

		public static string GetWtQbExceptionVerboseErrorMessage(WtQbException excp)
		{
			string sError;

			// For example, error 5 with message "Busy" gives "Error Number: 5\nError Message:
			// Busy\n; ".
			sError = "Error Number: "	+ excp.GetErrorNumber().ToString()	+ "\n" +
					 "Error Message: "	+ excp.Message						+ "\n; " ;

			// The inner message is added only when an inner exception with a message exists.
			if (excp.InnerException != null && excp.InnerException.Message != null)
			{
				sError = sError + "Inner Exception Message: " + excp.InnerException.Message;
			}

			return sError;
		}

		public static void CloseQuickBooksConnection()
		{
			WtQbSession.Close();
		}


		public const int ERROR		= 0;
		public const int WARNING	= 1;
		public const int INFO		= 2;

		/// <summary>
		/// When this is null, DoCallback does nothing, so progress reporting is optional.
		/// </summary>
		private ProgressCallback m_Callback;
		private bool			m_bCancel;

		private int m_nRecordsProcessed;

		public bool Cancel
		{
			get { return m_bCancel; }
			set { m_bCancel = value; }
		}

		public int RecordsProcessed
		{
			get { return m_nRecordsProcessed; }
			set { m_nRecordsProcessed = value; }
		}

		/////////////////////////////////////////////////////////////////////////
		// Callback Methods
		/////////////////////////////////////////////////////////////////////////
		public void SetProgressCallback(ProgressCallback func) { m_Callback = func; }

		protected void DoCallback(WtQbEnumProgress enumType, string strValue, decimal dValue)
		{
			if (m_Callback == null)
			{
				return;
			}

			// The progress kind is passed to the callback as its integer value.
			m_Callback((int)enumType, strValue, dValue);
		}

		protected void QbCallBack(decimal dValue)
		{
			// Connection progress is reported as the CONNECT kind, with no text, only the number.
			DoCallback(WtQbEnumProgress.CONNECT, null, dValue);
		}
	}
}

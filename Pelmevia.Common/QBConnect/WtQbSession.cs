/*
 * Holds one process-wide QuickBooks connection in static fields and routes every request through
 * it. Callers set FileName, AutoLogin, MinVersion and the logger first. Open then connects, begins
 * a session and checks that the session offers a qbXML version at or above MinVersion.
 * GetMsgSetRequest probes the host with a HostQuery under US, then CA, then UK to learn the
 * country and the highest supported version, and builds a request set for that version. DoRequest
 * sends a filled set, and Close ends the session; since all fields are static, every caller shares
 * the same manager, country and settings.
 */
using System;
using QBFC5Lib;
using Pelmevia.Utility;

namespace Pelmevia.QBConnect
{
    public class WtQbSession
    {
        /// <summary>
        /// Null until SetLogger is called; Log drops messages while it is null.
        /// </summary>
        private static PelmeviaLoggerDelegate m_Logger = null;

        /// <summary>
        /// Created by Open; DoRequest refuses to run while this is still null.
        /// </summary>
        private static QBSessionManager m_qbsManager = null;
        private static string m_sFileName = "";
        /// <summary>
        /// Read only by Open: true opens FileName, false passes an empty file name.
        /// </summary>
        private static bool m_bAutoLogin = false;
        /// <summary>
        /// Defaults to US and is overwritten by GetQBFCLatestVersion with the country whose probe
        /// succeeded; WtQbEmployee reads it to decide which fields are US only.
        /// </summary>
        private static string m_sCountryName = "US";
        /// <summary>
        /// Floor that IsCorrectVersion compares against; it starts at REQUIRED_QB_VERSION and can
        /// be changed through MinVersion.
        /// </summary>
        private static float m_fMinVersion = REQUIRED_QB_VERSION;
        private const float REQUIRED_QB_VERSION = 2.1f; // QBFC2_1


        /// <summary>
        /// Gets or sets the QuickBooks country code
        /// </summary>
        public static string Country
        {
            get { return m_sCountryName; }
            set { m_sCountryName = value; }
        }

        /// <summary>
        /// Minimum QBSDK version
        /// </summary>
        public static float MinVersion
        {
            get { return m_fMinVersion; }
            set { m_fMinVersion = value; }
        }

        /// <summary>
        /// Opens the connnection to the QuickBooks 
        /// </summary>
        /// <param name="sAppId">The GUID of the application </param>
        /// <param name="sAppName">The name of the application</param>
        static public void Open(string sAppId, string sAppName )
        {
            WtQbSession.Log(WtLogLevel.Debug, "WtQbSession.Open: Opening QuickBooks Connection: AppId = " + sAppId + " AppName: " + sAppName);

            m_qbsManager = new QBSessionManager();
            // OpenConnection registers the application with QuickBooks, and BeginSession then
            // opens a company file; both must succeed before any request can be made.
            m_qbsManager.OpenConnection(sAppId, sAppName);
            if (m_bAutoLogin)
            {
                // omDontCare accepts the file in either single-user or multi-user mode.
                m_qbsManager.BeginSession(WtQbSession.FileName, ENOpenMode.omDontCare);
            }
            else
            {
                // An empty file name makes BeginSession use the company file that is currently
                // open in QuickBooks.
                m_qbsManager.BeginSession("", ENOpenMode.omDontCare);
            }
            // Runs once the session has begun; if no offered version reaches m_fMinVersion, Open
            // throws BadQuickbooksVersion.
            if(!IsCorrectVersion())
            {
                throw new WtQbException((int)WtEnumQbExceptions.BadQuickbooksVersion);
            }
            WtQbSession.Log(WtLogLevel.Info, "WtQbSession.Open: QuickBooks Connection Opened");
        }

        /// <summary>
        /// Gets the current company file name 
        /// </summary>
        /// <returns>The name of the current company file </returns>
        static public string CurrentFileName
        {
            get
            {
                // Asks the manager directly, so Open must have run first.
                return m_qbsManager.GetCurrentCompanyFileName();
            }
        }


        /// <summary>
        /// Closes the QuickBooks connection 
        /// </summary>
        static public void Close()
        {
            WtQbSession.Log(WtLogLevel.Debug, "WtQbSession.Close: Closing QuickBooks Connection");

            // Calling Close before Open does nothing.
            if (m_qbsManager == null)
            {
                return;
            }

            // The session ends before the connection closes, the reverse of the order Open uses.
            m_qbsManager.EndSession();
            m_qbsManager.CloseConnection();

            WtQbSession.Log(WtLogLevel.Debug, "WtQbSession.Close: QuickBooks Connection Closed");

        }


        /// <summary>
        /// Get the latest QBFC version that the connected Quickbooks supports.
        /// </summary>
        static public double GetQBFCLatestVersion(ref string sCountryCode)
        {
            // This is both the starting value and the floor: only a higher reported version
            // replaces it, so the result is never below 2.0, even when every probe fails.
            double dVersion = 2.0;

            try
            {
                IMsgSetRequest msgSetRequest = null;
                IMsgSetResponse msgSetResponse = null;

                // US
                try
                {
                    WtQbSession.Log(WtLogLevel.Debug, "GetQBFCLatestVersion : call CreateMsgSetRequest(\"US\", 2, 0)");
                    // Probes with a qbXML 2.0 request under US; if that throws, the same probe is
                    // tried under CA and then UK, and the first country that answers also sets
                    // Country.
                    msgSetRequest = m_qbsManager.CreateMsgSetRequest("US", (short)2, (short)0);
                    msgSetRequest.AppendHostQueryRq();
                    msgSetResponse = m_qbsManager.DoRequests(msgSetRequest);
                    sCountryCode = "US";
                    WtQbSession.Country = "US";
                }
                catch (Exception exUS)
                {
                    WtQbSession.Log(WtLogLevel.Error, string.Format("Call to CreateMsgSetRequest(\"US\", 2, 0) failed: {0}", exUS.Message));

                    // US failed, try CA
                    try
                    {
                        WtQbSession.Log(WtLogLevel.Debug, "GetQBFCLatestVersion : call CreateMsgSetRequest(\"CA\", 2, 0)");
                        msgSetRequest = m_qbsManager.CreateMsgSetRequest("CA", (short)2, (short)0);
                        msgSetRequest.AppendHostQueryRq();
                        msgSetResponse = m_qbsManager.DoRequests(msgSetRequest);
                        sCountryCode = "CA";
                        WtQbSession.Country = "CA";
                    }
                    catch (Exception exCA)
                    {
                        WtQbSession.Log(WtLogLevel.Error, string.Format("Call to CreateMsgSetRequest(\"CA\", 2, 0) failed: {0}", exCA.Message));
                        // US & CA failed, try UK
                        try
                        {
                            WtQbSession.Log(WtLogLevel.Debug, "GetQBFCLatestVersion : call CreateMsgSetRequest(\"UK\", 2, 0)");
                            msgSetRequest = m_qbsManager.CreateMsgSetRequest("UK", (short)2, (short)0);
                            msgSetRequest.AppendHostQueryRq();
                            msgSetResponse = m_qbsManager.DoRequests(msgSetRequest);
                            sCountryCode = "UK";
                            WtQbSession.Country = "UK";
                        }
                        catch (Exception exUK)
                        {
                            WtQbSession.Log(WtLogLevel.Error, string.Format("Call to CreateMsgSetRequest(\"UK\", 2, 0) failed: {0}", exUK.Message));
                        }
                    }
                }

                // Null only when all three probes threw; the result then stays 2.0, and
                // sCountryCode keeps the value the caller passed in.
                if (msgSetResponse != null)
                {
                    //this will be the result from the HostQuery request
                    IResponse response = msgSetResponse.ResponseList.GetAt(0);
                    IHostRet hostQueryResult = (IHostRet)response.Detail;

                    //Get the supported QBXML Versions of this instance of QB
                    IBSTRList queryResultList = hostQueryResult.SupportedQBXMLVersionList;
                    double dVersionNumber = 0;
                    for (int qbXMLVersionIndex = 0; qbXMLVersionIndex < queryResultList.Count; qbXMLVersionIndex++)
                    {
                        string sVersion = (string)queryResultList.GetAt(qbXMLVersionIndex);
                        WtQbSession.Log(WtLogLevel.Debug, string.Format("Supported QBFC XML Version in raw string = {0}", sVersion));

                        // Non-US entries carry a two-letter CA or UK prefix, so "CA3.0" becomes
                        // "3.0" before it is parsed.
                        if (sVersion.IndexOf("CA") == 0 || sVersion.IndexOf("UK") == 0)
                        {
                            sVersion = sVersion.Substring(2);
                        }
                        // Invariant culture makes "2.1" parse as 2.1 even under locales that use a
                        // comma as the decimal separator.
                        dVersionNumber = Convert.ToDouble(sVersion, System.Globalization.CultureInfo.InvariantCulture);
                        // Keeps the running maximum: for a list of 1.0, 2.0, 3.0 and 5.0 the
                        // result is 5.0.
                        if (dVersionNumber > dVersion) dVersion = dVersionNumber;

                        WtQbSession.Log(WtLogLevel.Debug, string.Format("Supported QBFC XML version in integer = {0} ", dVersionNumber));
                    }
                }
            }
            catch (Exception e)
            {
                // Any other failure, such as a bad cast or parse, is logged, and the highest
                // version found so far is returned.
                string err = e.Message;
                WtQbSession.Log(WtLogLevel.Debug, string.Format("Failed to get QBFCLatestVersion: {0}", err));
            }
            return dVersion;
        }


        /// <summary>
        /// Gets a message request object that one needs to populate with requst(s) to be sent off to quickbooks
        /// It returns the highest request version the connected version of QuickBooks can support.
        /// </summary>
        /// <returns>A message set request object </returns>
        public static IMsgSetRequest GetMsgSetRequest()
        {
            WtQbSession.Log(WtLogLevel.Debug, "WtQbSession.GetMsgSetRequest: Getting a message set request object");

            WtQbSession.Log(WtLogLevel.Debug, string.Format("GetMsgSetRequest: m_sCountryName is {0}", m_sCountryName));

            // The probe replaces sCountryCode with the country that answered; m_sCountryName is
            // only logged here, though the probe also updates it.
            string sCountryCode = "US";
            IMsgSetRequest msgSetRequest;
            // The cast to short drops the fractional part: 5.0 and 5.5 both give 5, and 2.1 gives
            // 2.
            short vMajor = (short)GetQBFCLatestVersion(ref sCountryCode);

            short vMinor = 0;

            // Maps the major number onto a version that requests are built for, with minor 0 from
            // 2 upward.
            if (vMajor >= 6)
            {
                vMajor = 6;
                vMinor = 0;
            }
            else if (vMajor >= 5)
            {
                vMajor = 5;
                vMinor = 0;
            }
            else if (vMajor >= 4)
            {
                vMajor = 4;
                vMinor = 0;
            }
            else if (vMajor >= 3)
            {
                vMajor = 3;
                vMinor = 0;
            }
            else if (vMajor >= 2)
            {
                vMajor = 2;
                vMinor = 0;
            }
            else if (vMajor >= 1.1)
            {
                vMajor = 1;
                vMinor = 1;
            }
            else
            {
                vMajor = 1;
                vMinor = 0;
                WtQbSession.Log(
                    WtLogLevel.Debug,
                    "Currently running QuickBooks verser is 2002 Release 1. The user needs to uses QuickBooks' online update feature to obtain the latest fixes and enhancements");
                throw new WtQbException((int)WtEnumQbExceptions.BadQuickbooksVersionAction);
            }

            WtQbSession.Log(WtLogLevel.Debug, string.Format("The highest version of XML that the currently connected QuickBooks running is {0}", vMajor));

            // Requests are never built above 5.0: a host reporting 6 or more still gets a 5.0
            // request set, after the log line above has reported 6.
            if (vMajor >= 6)
            {
                vMajor = 5;
            }

            msgSetRequest = m_qbsManager.CreateMsgSetRequest(sCountryCode, vMajor, vMinor);

            // roeContinue has QuickBooks go on with later requests in the set after one fails, so
            // callers must check each response's StatusCode.
            msgSetRequest.Attributes.OnError = ENRqOnError.roeContinue;
            WtQbSession.Log(WtLogLevel.Debug, "WtQbSession.GetMsgSetRequest: returning a message set request object");

            return msgSetRequest;
        }

        /// <summary>
        /// Determines if the correct version of the QuickBooks SDK is installed
        /// </summary>
        /// <returns>True if it has the correct version</returns>
        private static bool IsCorrectVersion()
        {
            bool bSuccess = false;

            System.Array versions = m_qbsManager.QBXMLVersionsForSession;
            foreach (object version in versions)
            {
                WtQbSession.Log(WtLogLevel.Debug, "Supports QBSDK: " + version.ToString());
                // Strips any CA or UK prefix and passes if any listed version reaches
                // m_fMinVersion; against 2.1, a list of 2.0, CA2.1 and 3.0 passes. An empty list
                // returns false.
                if (float.Parse(version.ToString().Replace("CA", "").Replace("UK", ""), System.Globalization.CultureInfo.InvariantCulture) >= m_fMinVersion)
                {
                    bSuccess = true;
                }
            }

            return bSuccess;
        }
        /// <summary>
        /// Perform a requst to the QB server 
        /// </summary>
        /// <param name="msgRequest">The request to execute</param>
        /// <returns>The results of the request </returns>
        public static IMsgSetResponse DoRequest(IMsgSetRequest msgRequest)
        {
            // Guards only against Open never having been called, and throws NotConnected in that
            // case.
            if (m_qbsManager == null)
            {
                WtQbSession.Log(WtLogLevel.Error, "WtQbSession.DoRequst: Connect has not been Established");
                throw new WtQbException((int)WtEnumQbExceptions.NotConnected);
            }
            return m_qbsManager.DoRequests(msgRequest);

        }

        /// <summary>
        /// Gets or sets the QuickBooks company file name
        /// </summary>
        public static string FileName
        {
            get
            {
                return m_sFileName;
            }
            set
            {
                m_sFileName = value;
                WtQbSession.Log(WtLogLevel.Info, "QuickBooks FileName set to " + m_sFileName);
            }
        }

        /// <summary>
        /// Read by Open to choose between FileName and the company file already open in QuickBooks;
        /// a change takes effect at the next Open.
        /// </summary>
        public static bool AutoLogin
        {
            get
            {
                return m_bAutoLogin;
            }
            set
            {
                m_bAutoLogin = value;
                WtQbSession.Log(WtLogLevel.Info, "QuickBooks Auto Login set to " + m_bAutoLogin);
            }
        }
        /// <summary>
        /// Sets the logger to be used for error logging from the Wtrader Dll and objects
        /// </summary>
        /// <param name="logger">The logging delegate to use </param>
        public static void SetLogger(PelmeviaLoggerDelegate logger)
        {
            // Replaces any earlier logger; passing null makes Log drop every message.
            m_Logger = logger;
        }

        /// <summary>
        /// Log a string to the connection logger 
        /// </summary>
        /// <param name="level">The logging level</param>
        /// <param name="str">The string to log</param>
        public static void Log(WtLogLevel level, string str)
        {
            if (m_Logger != null)
            {
                m_Logger(level, str);
            }
        }

    }
}

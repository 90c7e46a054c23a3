/*
 * Drives a networked time clock over TCP with short ASCII commands, each ended by a carriage
 * return and answered by one carriage-return-terminated line that ReadRecord collects. Each public
 * operation opens its own TcpClient, sends its command, reads the reply and judges success by
 * searching the reply for marker words such as DONE, READY, DELETED or NoData. Punch lines are cut
 * into fixed-width fields by CreatePunchRecord, and time replies are 14-digit yyyyMMddHHmmss
 * strings. Logging goes through one static delegate that SetLogger installs for all instances;
 * until it is set, Log drops every message.
 */
using System;
using System.ServiceProcess;
using System.Net.Sockets;
using System.Collections;
using System.Diagnostics;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Globalization;

using PelmeviaTime;
using Pelmevia.Utility;

namespace WaspClockSetup
{
	/// <summary>
	/// Holds no instance state, so each method works only from its arguments, the constants and the
	/// static logger.
	/// </summary>
	public class CipherLabClockSetup : System.ServiceProcess.ServiceBase, WaspTimeClockSetupInterface
    {
        /// <summary>
        /// Appears only in the log and trace text of GetPunchesFromClock; no socket is opened on
        /// this port.
        /// </summary>
        private const int UDP_PORT = 65535;
        /// <summary>
        /// Static, so one logger serves every instance; null means Log discards messages.
        /// </summary>
        private static PelmeviaLoggerDelegate m_Logger;

        public CipherLabClockSetup()
		{

        }

        #region IClockSetup Members

        public ArrayList SearchForClocks()
        {
           ClockInfo ci = null;
           ArrayList tmpclocks = new ArrayList();
           if (ci != null)
               tmpclocks.Add(ci);

           return tmpclocks;
        }

        /// <summary>
        /// Probes the clock by asking for its time with TR. Returns 3 only when the reply is
        /// exactly 14 characters and parses as a date; a connect, read or parse exception is logged
        /// and gives -1, because boolWasp is set only after the parse succeeds.
        /// </summary>
        public int DetermineClockType(string sIpAddress, int nTcpPort)
        {
            NetworkStream Stream = null;
            TcpClient tcpc = null;
            string sResp = null;
            bool boolWasp = false;
            try
            {
                StringBuilder sbCommand = new StringBuilder();

                tcpc = new TcpClient();
                tcpc.Connect(sIpAddress, nTcpPort);
                Stream = tcpc.GetStream();
                // Bounds each blocking Read in ReadRecord to 5000 ms; on expiry Read throws an
                // IOException, which ReadRecord turns into a "Failed:" reply.
                tcpc.ReceiveTimeout = 5000; //5 sec timeout

                SendString(Stream, "TR\r");
                sResp = ReadRecord(Stream);

                //Check for valid Response. If so set boolWasp
                if (sResp.Length == 14)
                {
                    // US culture is forced so that the month-first string rebuilt below parses the
                    // same on every machine.
                    string timeString = string.Format("{0}/{1}/{2} {3}:{4}:{5}",
                      sResp.Substring(4, 2), sResp.Substring(6, 2), sResp.Substring(0, 4),
                      sResp.Substring(8, 2), sResp.Substring(10, 2), sResp.Substring(12, 2));

                    // The parsed value is not kept; the parse only rejects a 14-character reply
                    // that is not a valid date, since the FormatException skips boolWasp = true.
                    DateTime dt = DateTime.Parse(timeString, new CultureInfo("en-US", true));
                    boolWasp = true;
                }
            }
            catch (Exception e)
            {
                Log(WtLogLevel.Fatal, "Exception in DetermineClockType: " + e.ToString());
            }
            finally
            {
                if (Stream != null)
                    Stream.Close();
            }

            if (boolWasp == true)
                return 3;
            else
                return (-1);
        }

        private void SendString(NetworkStream ns, string sBytes)
        {
            
			// ASCII encoding turns any character above 127 into '?', so commands must be plain
			// ASCII.
			Byte[] ba = System.Text.Encoding.ASCII.GetBytes(sBytes);
            ns.Write(ba, 0, ba.Length);
        }
        
        /// <summary>
        /// Reads one byte at a time up to a carriage return (13), which is consumed but not
        /// included in the result. Errors never escape: they are logged and returned as "Failed:"
        /// plus whatever was read so far.
        /// </summary>
        private string ReadRecord(NetworkStream ns)
        {
            Byte[] ba = new Byte[1];
            StringBuilder sbRecord = new StringBuilder();
            // Caps a line at 79 characters. Trace: nCount is 1 after the first byte; each pass
            // appends one byte, reads the next and increments, so after the 79th append nCount is
            // 80 and the loop ends with the 80th byte read but dropped. Later bytes stay in the
            // stream for the next call.
            int nCount = 1;  //prevent infinate loop
            try
            {
                // If the peer closes the connection, Read returns 0 and the record is reported
                // as failed.
                if (ns.Read(ba, 0, ba.Length) == 0)
                    throw new System.IO.IOException("Connection closed by peer");
                while (ba[0] != (byte)13 && nCount < 80)
                {
                    // GetChars on a one-byte array yields exactly one character, so the record
                    // grows one character per pass.
                    sbRecord.Append(System.Text.Encoding.ASCII.GetChars(ba));
                    if (ns.Read(ba, 0, ba.Length) == 0)
                        throw new System.IO.IOException("Connection closed by peer");
                    nCount++;
                }

                return sbRecord.ToString();
            }
            catch (Exception e)
            {
                Log(WtLogLevel.Fatal, "Read Record Error: " + e.ToString());
                            
                // The "Failed:" prefix is how callers tell a read error from data.
                // GetPunchesFromClock ends the collection with an exception on it.
                return "Failed:" + sbRecord.ToString();
            }
        }


        /// <summary>
        /// Parses a fixed-width punch line: columns 0-29 ID, 30-59 job code, 60-67 date as
        /// yyyyMMdd, 68-73 time as HHmmss. Lines shorter than 74 characters give null, which
        /// GetPunchesFromClock skips. Non-numeric date or time digits make Convert.ToInt32 throw a
        /// FormatException that is not caught here.
        /// </summary>
        private ClockPunchRecord CreatePunchRecord(string s)
        {
            ClockPunchRecord pr = null; 
            
            if (s.Length >= 74)
            {
                pr = new ClockPunchRecord();
                // RecordNumber and PunchEvent keep these "0" defaults; PunchID is overwritten from
                // the line just below.
                pr.RecordNumber = "0";
                pr.PunchID = "0";
                pr.PunchEvent = "0";

                // The ID and job code lose their padding. An all-blank job code becomes "00000".
                pr.PunchID = s.Substring(0, 30).Trim();
                pr.JobCode = s.Substring(30, 30).Trim();
                if (pr.JobCode.Trim().Length == 0)
                    pr.JobCode = "00000";

                string szDate = s.Substring(60, 8);
                // Each part goes through an integer and back, so a space-padded part such as " 5"
                // (allowed by the integer parse) comes out as "05"; the result is yyyy/MM/dd.
                pr.PunchDate = string.Format("{0:0000}/{1:00}/{2:00}", Convert.ToInt32(szDate.Substring(0, 4)), Convert.ToInt32(szDate.Substring(4, 2)), Convert.ToInt32(szDate.Substring(6, 2)));

                string szTime = s.Substring(68, 6);
                // Example: a time field of "083005" becomes "08:30:05".
                pr.PunchTime = string.Format("{0:00}:{1:00}:{2:00}", Convert.ToInt32(szTime.Substring(0, 2)), Convert.ToInt32(szTime.Substring(2, 2)), Convert.ToInt32(szTime.Substring(4, 2)));
            }
            return pr;
		}


        /// <summary>
        /// Runs two separate connections, DELFILE and then UNLOCK, each preceded by a three-second
        /// pause, so the call takes at least six seconds. The TcpClient constructors sit outside
        /// the try blocks, so a failed connect throws to the caller.
        /// </summary>
        public bool DeletePunchesFromClock(string sIpAddress, int nTcpPort)
        {
            string sResp;
            bool boolSuccess = false;

            // Blocks the calling thread; nothing else runs on this call during the pause.
            System.Threading.Thread.Sleep(3000); // 3 sec

            TcpClient tcpc = new TcpClient(sIpAddress, nTcpPort);
            NetworkStream Stream = null;
            try
            {
                tcpc.ReceiveTimeout = 5000; //5 sec timeout

                Stream = tcpc.GetStream();
                SendString(Stream, "DELFILE\r");
                Log(WtLogLevel.Info, "Cipher Clock: send DELFILE");

                sResp = ReadRecord(Stream);
                Log(WtLogLevel.Info, "Cipher Clock: " + sResp);
                // "NOTDELETED" contains "DELETED", so the first test alone matches both replies.
                if (sResp.IndexOf("DELETED") >= 0 || sResp.IndexOf("NOTDELETED") >= 0)
                    boolSuccess = true;
            }
            catch (SocketException e)
            {
                Log(WtLogLevel.Fatal, "Socket Timout Exception" + e.ToString());
            }
            finally
            {
                if (Stream != null)
                    Stream.Close();
                tcpc.Close();

            }

            System.Threading.Thread.Sleep(3000); // 3 sec

            //unlock and verify
            TcpClient tcpc2 = new TcpClient(sIpAddress, nTcpPort);

            NetworkStream Stream2 = null;
            try
            {
                // No ReceiveTimeout is set on this second client, so its reads wait with no time
                // limit.
                Stream2 = tcpc2.GetStream();
                SendString(Stream2, "UNLOCK\r");
                Log(WtLogLevel.Info, "Cipher Clock: send UNLOCK");


                sResp = ReadRecord(Stream2);
                Log(WtLogLevel.Info, "Cipher Clock: " + sResp);
                // A DONE reply sets success even if the DELFILE reply matched neither word, so the
                // result is true when either step's reply matched.
                if (sResp.IndexOf("DONE") >= 0)
                    boolSuccess = true;
            }
            catch (SocketException e)
            {
                Log(WtLogLevel.Fatal, "Socket Timout Exception" + e.ToString());
                // A socket failure on the UNLOCK step clears a success already set by DELFILE.
                boolSuccess = false;
            }
            finally
            {
                if (Stream2 != null)
                    Stream2.Close();
                tcpc2.Close();

            }

            return boolSuccess;
        }

        /// <summary>
        /// Sends READPUNCH and, only if the reply contains READY, reads one punch line per
        /// ReadRecord call until a line contains NoData. Without READY the result is an empty
        /// array. Lines containing "Failed" anywhere but the start are skipped, as are lines too
        /// short to parse.
        /// </summary>
        public ClockPunchRecord[] GetPunchesFromClock(string sIpAddress, int nTcpPort)
        {
            string sResp;
            ArrayList records = new ArrayList();

            TcpClient tcpc = new TcpClient(sIpAddress, nTcpPort);
            try
            {
                Log(WtLogLevel.Debug, string.Format("Getting Punches VIA TCP to {0}:{1}", sIpAddress, UDP_PORT));
                Trace.WriteLine(string.Format("Getting Punches VIA TCP to {0}:{1}", sIpAddress, UDP_PORT));

                NetworkStream Stream = tcpc.GetStream();
                tcpc.ReceiveTimeout = 5000; //5 sec timeout

                ClockPunchRecord pr = null;

                SendString(Stream, "READPUNCH\r");

                sResp = ReadRecord(Stream);
                Log(WtLogLevel.Debug, "Return: " + sResp);
                // The marker is searched anywhere in the reply, so extra text around READY is
                // tolerated.
                if (sResp.IndexOf("READY") >= 0)
                {
                    // This loop has no count limit. It ends on a "NoData" line or a SocketException;
                    // a "Failed:" read throws, and nothing read is returned, so the caller erases
                    // no punches that were never read.
                    while (true)
                    {
                        //Read PunchRecord
                        sResp = ReadRecord(Stream);
                        Trace.WriteLine("Returned = " + sResp);
                        Log(WtLogLevel.Debug, "Return: " + sResp);

                        // Cleared each pass so that a skipped line cannot add the previous pass's
                        // record a second time.
                        pr = null;
                        if (sResp.IndexOf("NoData") >= 0)
                            break;
                        else if (sResp.StartsWith("Failed:"))
                        {
                            tcpc.Close();
                            throw new System.IO.IOException("GetPunchesFromClock: " + sResp);
                        }
                        else if (sResp.IndexOf("Failed") < 0)
                            pr = CreatePunchRecord(sResp);

                        if (pr != null)
                        {
                            // Tags each record with the address it came from, which the line
                            // itself does not carry.
                            pr.IpAddress = sIpAddress;
                            records.Add(pr);
                        }

                    }
                }
                Stream.Close();
                tcpc.Close();

                Log(WtLogLevel.Debug, "GetPunchesFromClock Complete");
            }
            catch (SocketException e)
            {
                // The records gathered before the socket error are still returned below, so a
                // caller can receive a partial list.
                Log(WtLogLevel.Fatal, "Socket Timout Exception" + e.ToString());
                tcpc.Close();
            }
            // ArrayList.ToArray(Type) returns an Array typed as ClockPunchRecord[], which the cast
            // exposes.
            return (ClockPunchRecord[])records.ToArray(typeof(ClockPunchRecord));
        }

        /// <summary>
        /// Sends the same TR query as DetermineClockType and rebuilds the 14-digit reply as
        /// month-first text parsed with the US culture. On a wrong-length reply or any exception it
        /// logs and returns default(DateTime), which is DateTime.MinValue, so callers can only
        /// detect failure by that value.
        /// </summary>
        public DateTime GetClockTime(ClockInfo clockInfo)
        {
            DateTime dt = new DateTime();

            NetworkStream Stream = null;
            TcpClient tcpc = null;
            string sResp = null;
            try
            {
                StringBuilder sbCommand = new StringBuilder();
                Trace.WriteLine(string.Format("Getting Clock Time {0}:{1}", clockInfo.IpAddress, clockInfo.Port));

                tcpc = new TcpClient();
                tcpc.Connect(clockInfo.IpAddress, clockInfo.Port);
                Stream = tcpc.GetStream();
                tcpc.ReceiveTimeout = 5000; //5 sec timeout

                SendString(Stream, "TR\r");
                sResp = ReadRecord(Stream);

                if (sResp.Length == 14)
                {
                    string timeString = string.Format("{0}/{1}/{2} {3}:{4}:{5}",
                      sResp.Substring(4, 2), sResp.Substring(6, 2), sResp.Substring(0, 4),
                      sResp.Substring(8, 2), sResp.Substring(10, 2), sResp.Substring(12, 2));

                    IFormatProvider theCultureInfo = new CultureInfo("en-US", true);
                    dt = DateTime.Parse(timeString, theCultureInfo);
                    Log(WtLogLevel.Info, string.Format("Clock Time Returned {0}:{1}  Time Returned: {2}", clockInfo.IpAddress, clockInfo.Port, sResp));
                }
                else
                {
                    Log(WtLogLevel.Fatal, string.Format("Bad Time returned from clock {0}:{1}  Time Returned: {2}", clockInfo.IpAddress, clockInfo.Port, sResp));
                }
            }
            catch (Exception e)
            {
                Log(WtLogLevel.Fatal, "Exception in GetClockTime: " + e.ToString());
            }
            finally
            {
                if (Stream != null)
                    Stream.Close();
            }

            return dt;
        }

        /// <summary>
        /// Builds TW followed by the time as yyyyMMddHHmmss and a carriage return; for example
        /// 15:04:09 ends the command with "150409". Returns 0 when the reply contains DONE and -1
        /// otherwise or on any exception. The DateTime is sent as given, with no time-zone
        /// conversion.
        /// </summary>
        public int SyncClockTime(ClockInfo clockInfo, DateTime dtDateTime)
        {
            int nRtn = 0;
            NetworkStream Stream = null;
            TcpClient tcpc = null;
            try
            {
                string sResp;
                StringBuilder sbCommand = new StringBuilder();
                // Uses the same 14-digit format as the TW command, so the trace shows exactly the
                // digits sent.
                Trace.WriteLine(string.Format("Synchronizing DateTime with clock {0}:{1}  New Time: {2}", clockInfo.IpAddress, clockInfo.Port, dtDateTime.ToString("yyyyMMddHHmmss")));

                tcpc = new TcpClient();
                tcpc.Connect(clockInfo.IpAddress, clockInfo.Port);
                Stream = tcpc.GetStream();
                tcpc.ReceiveTimeout = 5000; //5 sec timeout

                sbCommand.Append("TW");
                sbCommand.Append(dtDateTime.ToString("yyyyMMddHHmmss"));
                sbCommand.Append('\r');

                SendString(Stream, sbCommand.ToString());
                sResp = ReadRecord(Stream);

                if (sResp.IndexOf("DONE") < 0)
                    nRtn = -1;

                Log(WtLogLevel.Info, string.Format("Clock Synchronized {0}:{1}  Time Returned: {2}", clockInfo.IpAddress, clockInfo.Port, sResp));
            }
            catch (Exception e)
            {
                Log(WtLogLevel.Fatal, "Exception in SyncClockTime: " + e.ToString());
                nRtn = -1;
            }
            finally
            {
                if (Stream != null)
                    Stream.Close();
            }
            return nRtn;
        }

        /// <summary>
        /// Sends SETIP followed directly by the new address and a carriage return; 0 means the
        /// reply contained DONE, -1 means it did not or an exception occurred.
        /// </summary>
        public int SetIpAddress(ClockInfo clockInfo, string sNewIpAddress)
        {
            int nRtn = 0;
            NetworkStream Stream = null;
            TcpClient tcpc = null;
            try
            {
                string sResp;
                StringBuilder sbCommand = new StringBuilder();

                tcpc = new TcpClient();
                tcpc.Connect(clockInfo.IpAddress, clockInfo.Port);
                Stream = tcpc.GetStream();
                tcpc.ReceiveTimeout = 5000; //5 sec timeout

                sbCommand.Append("SETIP");
                sbCommand.Append(sNewIpAddress);
                sbCommand.Append('\r');

                SendString(Stream, sbCommand.ToString());
                sResp = ReadRecord(Stream);

                if (sResp.IndexOf("DONE") < 0)
                    nRtn = -1;
            }
            catch (Exception e)
            {
                Log(WtLogLevel.Fatal, "Exception in SetIp Address: " + e.ToString());
                nRtn = -1;
            }

            return nRtn;
        }

        /// <summary>
        /// A value of 1 sends SET24; any other value, such as 0 or 2, sends SET12. Returns 0 on a
        /// DONE reply, -1 otherwise. The constructor is outside the try, so a failed connect throws
        /// to the caller.
        /// </summary>
        public int SetTimeFormat(ClockInfo clockInfo, int nNewTimeFormat)
        {
            string sResp;
            int nRtn = 0;
            TcpClient tcpc = new TcpClient(clockInfo.IpAddress, clockInfo.Port); 
            try
            {
                NetworkStream Stream = tcpc.GetStream();
                tcpc.ReceiveTimeout = 5000; //5 sec timeout

                if (nNewTimeFormat == 1)
                {
                    SendString(Stream, "SET24\r");
                    sResp = ReadRecord(Stream);
                }
                else
                {
                    SendString(Stream, "SET12\r");
                    sResp = ReadRecord(Stream);
                }

                if (sResp.IndexOf("DONE") < 0)
                    nRtn = -1;

                Stream.Close();
                tcpc.Close();

            }
            catch (SocketException e)
            {
                Log(WtLogLevel.Fatal, "Socket Timout Exception" + e.ToString());
                tcpc.Close();
                nRtn = -1;
            }
            return nRtn;
        }

        #region Fingerprint section

        public ArrayList GetUserList(ClockInfo clockInfo)
        {
            return new ArrayList();
        }
        public int TransferFingerPrints(ClockInfo sourceClock, ClockInfo destinationClock, ArrayList userList)
        {
            return 0;
        }

        public bool SaveFingerPrints(ClockInfo clockInfo)
        {
            return true;
        }

        public bool RestoreFingerPrints(ClockInfo clockInfo)
        {
            return true;
        }
        #endregion

        public void ResetClockToDefault (ClockInfo clockInfo, string sIpAddress)
        {
            return;
        }

        /// <summary>
        /// Reports support for indexes 0 through 5 only; for example -1 and 6 both return false.
        /// </summary>
        public bool IsPropertySupported(int nPropIndex)
        {
            switch (nPropIndex)
            {
                case 0:
                    return true;

                case 1:
                    return true;

                case 2:
                    return true;

                case 3:
                    return true;

                case 4:
                    return true;

                case 5:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Replaces the delegate for every instance at once; passing null turns logging off.
        /// </summary>
        public static void SetLogger(PelmeviaLoggerDelegate logger)
        {
            m_Logger = logger;
        }
        /// <summary>
        /// Static, so it can be called without an instance; it silently does nothing until
        /// SetLogger has supplied a delegate.
        /// </summary>
        public static void Log(WtLogLevel level, string str)
        {
            if (m_Logger != null)
                m_Logger(level, str);
        }

        #endregion

        public bool StartRealtimePunchCollection(string sIpAddres, int nPort)
        {
            return false; // not yet supported
        }
	}
}

/*
 * Talks to network time clocks over UDP so that callers can find clocks, read their time, set it,
 * download punch records and erase them. Each public operation opens its own pair of UDP clients
 * with InitConnection, usually performs a handshake with InitiateCommunication, sends one or more
 * ASCII commands, and closes both clients in a finally block through CloseConnection. Every reply
 * goes through ByteConvert, which drops four leading bytes, and then through SuccessfulReturn,
 * which classifies it. That classification is also stored in the shared ReturnString field, which
 * the punch-record loop reads afterwards to decide whether to stop, skip or parse.
 */
using PelmeviaTime;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.ServiceProcess;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Win32;

using Pelmevia;
using Pelmevia.Utility;
using System.Collections;


namespace WaspClockSetup
{
	/// <summary>
	/// An instance holds a single pair of UDP clients, one endpoint and one ReturnString at a time,
	/// so overlapping calls on the same instance would share and overwrite them.
	/// </summary>
	public class LORRITORClockSetup : System.ServiceProcess.ServiceBase, WaspTimeClockSetupInterface
	{

		// Send Parameters
		const int COMMAND = 0;
		/// <summary>
		/// This is a character position in the reply text produced by ByteConvert, counted after
		/// the four dropped bytes; SuccessfulReturn compares the character here with m_VendorID.
		/// </summary>
		const int VENDOR_ID = 1;

		// Receive Parameters
		const int RESPONSE_ID = 2;
		/// <summary>
		/// The payload starts at this position. For example, InitiateCommunication reads its record
		/// count from the four characters starting here, and GetPunchRecords returns the text from
		/// here onward.
		/// </summary>
		const int PAYLOAD_START = 3;
		/// <summary>
		/// This is read only when the response character is not 'A'. It selects between INVALID,
		/// EOF and TAMI in SuccessfulReturn.
		/// </summary>
		const int ERROR_CODE = 4;


		/// <summary>
		/// This is the number of characters in a yyyyMMddHHmmss timestamp, the format used both
		/// when sending a time and when parsing GetClockTime's reply.
		/// </summary>
		const int TIME_LENGTH = 14;
		const int PUNCH_RECORD_LENGTH = 41;

		/// <summary>
		/// Holds the status from the most recent SuccessfulReturn call: "" at its start, then "NO
		/// ERROR", "INVALID", "EOF", "TAMI", "VENDOR" or "EXCEPTION". GetPunchRecords and
		/// GetPunchesFromClock read it after the call to decide how the loop goes on.
		/// </summary>
		private string ReturnString = "";

		/// <summary>
		/// InitConnection sets this to the local listen address before binding. It is then passed
		/// by reference to every Receive, and its address is afterwards read as the address of the
		/// replying clock.
		/// </summary>
		private IPEndPoint m_EndPoint;
		/// <summary>
		/// These defaults are replaced by the ports that InitConnection computes from the registry.
		/// </summary>
		private int m_SendPort = 59005;
		private int m_ListenPort = 59095;
		/// <summary>
		/// Passed to every Receive call. InitConnection replaces it with the registry value.
		/// </summary>
		private int m_Timeout = 20000;
		private char m_VendorID = 'W';
		/// <summary>
		/// A new pair of clients is created on each InitConnection and closed by CloseConnection.
		/// </summary>
		WtUdpClient m_sendWtUdpClient;
		WtUdpClient m_ListenWtUdpClient;
		/// <summary>
		/// This is static, so one logger delegate serves every instance.
		/// </summary>
		static PelmeviaLoggerDelegate m_Logger;
		/// <summary>
		/// The number of hex digits in the record count carried by the handshake reply.
		/// </summary>
		const int INIT_NUM_RECORDS = 4;

		/// <summary>
		/// The number of times one punch record is requested before GetPunchRecords gives up on it.
		/// </summary>
		private int m_ReadAttempts = 3;
		/// <summary>
		/// The name of the last command sent by the addressed SendClientBytes overload, kept only
		/// for error log text.
		/// </summary>
		string m_Command = "";

		const string REGISTRY_KEY = @"Software\Wasp Technologies\JobTracking\"; 
		const string REGISTRY_KEY_O = @"Software\Wasp Technologies\JobTracking\Options\";

		private IPEndPoint EndPoint
		{
			get { return m_EndPoint; }
			set { m_EndPoint = value; }
		}

		private WtUdpClient SendClient 
		{
			get { return m_sendWtUdpClient; }
			set {m_sendWtUdpClient = value; }
		}

		private WtUdpClient ListenClient
		{
			get { return m_ListenWtUdpClient; }
			set {m_ListenWtUdpClient = value; }
		}

		private int SendPort
		{
			get { return m_SendPort; }
			set { m_SendPort = value; }
		}

		private int ListenPort
		{
			get { return m_ListenPort; }
			set { m_ListenPort = value; }
		}

		private int Timeout
		{
			get { return m_Timeout; }
			set { m_Timeout = value; }
		}

		private char VendorID
		{
			get { return m_VendorID; }
			set { m_VendorID = value; }
		}

		private int ReadAttempts
		{
			get { return m_ReadAttempts; }
			set { m_ReadAttempts = value; }
		}

		private string Command
		{
			get { return m_Command; }
			set { m_Command = value; }
		}

		/// <summary>
		/// Reads the timeout, retry count and port parts from the registry, builds fresh send and
		/// listen clients, and binds the listen client. It must run before any send or receive.
		/// </summary>
		private void InitConnection(String sIPAddress)
		{
			try
			{
				TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:InitConnection:Begin");

				// A per-address override is looked up only when the global value equals its
				// default. For example, if the global timeout is 5000, the key with the IP
				// appended is consulted; if it is 8000, any per-address key is ignored.
				Timeout			 = Convert.ToInt32(PelmeviaRegistry.GetRegistryValueAsString("Options", "LORRITORClock Timeout", "5000"));
				if(Timeout == 5000)
				{
					Timeout = Convert.ToInt32(PelmeviaRegistry.GetRegistryValueAsString("Options", "LORRITORClock Timeout " + sIPAddress, "5000"));
				}

				ReadAttempts	 = Convert.ToInt32(PelmeviaRegistry.GetRegistryValueAsString("Options", "LORRITORClock Read Attempts", "3"));
				if(ReadAttempts == 3)
				{
					ReadAttempts = Convert.ToInt32(PelmeviaRegistry.GetRegistryValueAsString("Options", "LORRITORClock Read Attempts " + sIPAddress, "3"));
				}
					
				int nPrefix		 = Convert.ToInt32(PelmeviaRegistry.GetRegistryValueAsString("Options", "LORRITORClock Port Prefix", "59"));
				if(nPrefix == 59)
				{
					nPrefix = Convert.ToInt32(PelmeviaRegistry.GetRegistryValueAsString("Options", "LORRITORClock Port Prefix " + sIPAddress, "59"));
				}

				// The default text "05" converts to 5, which is why the comparison uses 5.
				int nNSP		 = Convert.ToInt32(PelmeviaRegistry.GetRegistryValueAsString("Options", "LORRITORClock NSP", "05"));
				if(nNSP == 5)
				{
					nNSP = Convert.ToInt32(PelmeviaRegistry.GetRegistryValueAsString("Options", "LORRITORClock NSP " + sIPAddress, "05"));
				}
				
				int nClient		 = Convert.ToInt32(PelmeviaRegistry.GetRegistryValueAsString("Options", "LORRITORClock Client", "94"));
				if(nClient == 94)
				{
					nClient = Convert.ToInt32(PelmeviaRegistry.GetRegistryValueAsString("Options", "LORRITORClock Client " + sIPAddress, "94"));
				}
					
				// Each port is the prefix times 1000 plus a suffix. With the defaults 59, 5 and
				// 94, SendPort is 59005 and ListenPort is 59094.
				SendPort		 = nPrefix * 1000 + nNSP;
				ListenPort		 = nPrefix * 1000 + nClient;
				EndPoint		 = new IPEndPoint(IPAddress.Any, ListenPort);
				SendClient = new WtUdpClient();
				ListenClient = new WtUdpClient();
				// Only the listen client is bound to a local port; the send client gets its target
				// on each Send, or through Connect in GetPunchesFromClock.
				ListenClient.WtBind(EndPoint);
				TraceLog(WtLogLevel.Debug, "InitConnection:ListenPort:" + ListenPort);
				TraceLog(WtLogLevel.Debug, "InitConnection:SendPort:" + SendPort);
			}
			catch(System.Net.Sockets.SocketException ex)
			{
				// Failures are only logged, so callers go on even if the clients were not created.
				// Their later sends and receives then fail inside their own handlers.
				TraceLog(WtLogLevel.Error, "LORRITORClockSetup.DetermineClockType:SocketException: " + ex.Message);
			}
			catch(System.Exception ex)
			{
				TraceLog(WtLogLevel.Error, "LORRITORClockSetup.DetermineClockType: " + ex.ToString());
			}
		}

		/// <summary>
		/// Every public operation calls this from its finally block, so the clients never outlive
		/// one operation. A close error is logged and not thrown.
		/// </summary>
		private void CloseConnection()
		{
			try
			{
				Trace.WriteLine("LORRITORClockSetup:CloseConnection:Begin");
				SendClient.Close();
				ListenClient.Close();
			}
			catch(Exception ex)
			{
				TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:CloseConnection: " + ex.ToString());
			}
		}

		/// <summary>
		/// Sends to an explicit address and port and records sCommand for error messages. A send
		/// failure is only logged, so the caller's next Receive is what reports the problem,
		/// usually as a timeout.
		/// </summary>
		private void SendClientBytes(byte[] nSendBytes, String sCommand, String IPAddressClient)
		{
			try
			{
				TraceLog(WtLogLevel.Trace, "LORRITORClockSetup:SendClientBytes:Begin:SendBytes:" + Encoding.ASCII.GetString(nSendBytes));
				TraceLog(WtLogLevel.Trace, "LORRITORClockSetup:SendClientBytes:Begin:IPAddress:" + IPAddressClient + ": Port:" + SendPort + " Command: " + sCommand);
				Command = sCommand;
				SendClient.Send(nSendBytes, nSendBytes.Length, IPAddressClient, SendPort);
			}
			catch(Exception ex)
			{
				TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:SendClientBytes:Command:(" + Command + "): " + ex.ToString());
			}
		}

		/// <summary>
		/// This overload sends without a target, so it only works after SendClient.Connect.
		/// GetPunchesFromClock calls Connect before the record loop that uses it.
		/// </summary>
		private void SendClientBytes(byte[] nSendBytes)
		{
			try
			{
				TraceLog(WtLogLevel.Trace, "LORRITORClockSetup:SendClientBytes:Begin:SendBytes:Connected:" + Encoding.ASCII.GetString(nSendBytes));
				SendClient.Send(nSendBytes, nSendBytes.Length);
			}
			catch(Exception ex)
			{
				TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:SendClientBytes:Command:Connected:" + ex.ToString());
			}
		}

		/// <summary>
		/// Turns a datagram into text by dropping its first four bytes, so byte 4 becomes character
		/// 0 of the result.
		/// </summary>
		private string ByteConvert(byte[] oBytes)
		{
			string sReturn = "";
			try
			{
				byte[] oByte = new byte[oBytes.Length];
				// A null array, or one shorter than four bytes, makes the copy throw. The handler
				// then returns "", which SuccessfulReturn later classifies as EXCEPTION.
				Array.Copy(oBytes, 4, oByte, 0, oBytes.Length - 4);	
				return Encoding.UTF8.GetString(oByte);
			}
			catch(System.Exception ex)
			{
				TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:ByteConvert: " + ex.ToString());
			}
			return sReturn;
		}

		/// <summary>
		/// Writes to Trace every time. It also goes to the static logger when one has been set.
		/// </summary>
		private void TraceLog(WtLogLevel oLevel, string sMessage)
		{
			Trace.WriteLine(sMessage);
			Log(oLevel, sMessage);
		}


		/// <summary>
		/// Waits for one datagram on the listen client. A timeout is rethrown so callers can end a
		/// loop on it; other errors are logged, and the bytes received so far, or null, are
		/// returned.
		/// </summary>
		private byte[] ListenClientBytes(bool bDiscover)
		{
			byte[] nResponseBytes = null ;
			try
			{
				TraceLog(WtLogLevel.Debug, "ListenClientBytes");
				// After this call, m_EndPoint carries the sender's address. SearchForClocks uses
				// that address as the clock's IP.
				nResponseBytes = ListenClient.Receive(ref m_EndPoint,Timeout);
				TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:ListenClientBytes:Received From: " + m_EndPoint.Address);

				// Process the data
				// Must be more than 7 Bytes
				if(nResponseBytes.Length > 7)
				{
					// This call also sets ReturnString for the current reply. GetPunchRecords
					// depends on that when it checks for EOF before calling SuccessfulReturn
					// itself.
					if(SuccessfulReturn(ByteConvert( nResponseBytes)))
					{
						return nResponseBytes;
					}
					else
					{
						// Verify if it is a discovery response
						if ((nResponseBytes[4] == 82)
							&& (nResponseBytes[5] == 0)
							&& (nResponseBytes[6] == 2))
						{
							return nResponseBytes;
						}
					}			
				}
			}
			catch(System.Net.Sockets.SocketException ex)
			{
				// Only the branch logged as a timeout rethrows. Callers such as SearchForClocks
				// and GetPunchRecords treat that exception as the end of waiting.
				if(ex.ErrorCode != 10060)
				{
					Log(WtLogLevel.Debug, "Error:LORRITORClockSetup:ListenClientBytes:SocketException:" + ex.Message);
				}
				else
				{
					Log(WtLogLevel.Debug, "LORRITORClockSetup:ListenClientBytes:Timeout:" + ex.Message);
					throw ex;
				}
			}
			catch(Exception ex)
			{
				Log(WtLogLevel.Debug, "Error:LORRITORClockSetup:ListenClientBytes:Command:(" + Command + "): " + ex.ToString());
			}
			// Replies of seven bytes or fewer, and replies that pass neither check, still reach
			// this return. In that case ReturnString keeps whatever value it had before.
			return nResponseBytes;
		}

		/// <summary>
		/// Sends the handshake command and returns the record count it reports, or -1 when the
		/// reply is missing or unsuccessful. Callers check only for a value above -1 before sending
		/// further commands.
		/// </summary>
		private int InitiateCommunication(String IPAddress)
		{
			// -1 = Unable to Initailize Communication with Unit.
			// Otherwise the number of records.
			int nRecordCount = -1;
			try
			{
				Log(WtLogLevel.Debug, "LORRITORClockSetup:InitiateCommunication:Begin IPAddress:" + IPAddress);
				
				String nReturnString;
				byte[] nSendBytes = Encoding.ASCII.GetBytes("0000pWD00~r");
				SendClientBytes(nSendBytes, "InitiateCommunication", IPAddress);
				
				byte[] nResponseBytes = ListenClientBytes(false);
				String sReturn = ByteConvert(nResponseBytes);
				Log(WtLogLevel.Debug, "LORRITORClockSetup:InitiateCommunication:sReturn:" + ByteConvert(nResponseBytes));

				if(SuccessfulReturn(sReturn))
				{
					// Four hex characters become the count. For example, payload characters "002A"
					// parse to 42.
					nReturnString = sReturn.Substring(PAYLOAD_START,INIT_NUM_RECORDS);
					nRecordCount = Int32.Parse(nReturnString, System.Globalization.NumberStyles.HexNumber);
					TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:InitiateCommunication:End: Record Count (int):" + nRecordCount);
				}
				else
				{
					TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:InitiateCommunication:SuccessfulReturn Failed");
				}
			}
			catch(System.Exception ex)
			{
				TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:InitiateCommunication: " + ex.ToString());
			}

			return nRecordCount;
		}

		/// <summary>
		/// Sends the erase command and returns true only if the reply passes SuccessfulReturn. Any
		/// exception, including a receive timeout, yields false.
		/// </summary>
		private bool ErasePunchRecords(String IPAddress)
		{
			try
			{
				TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:ErasePunchRecords:Begin:IP Address:" + IPAddress);
				byte[] nSendBytes = Encoding.ASCII.GetBytes("0000pWE~r");
				SendClientBytes(nSendBytes, "ErasePunchRecords", IPAddress);
				byte[] nResponseBytes = ListenClientBytes(false);
				
				String sReturn = ByteConvert(nResponseBytes);
				if(SuccessfulReturn(sReturn))
				{
					TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:ErasePunchRecords:Succcess");
					return true;
				}
				else
				{
					TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:ErasePunchRecords:SuccessfulReturn Failed");					
				}
				return false;
			}
			catch(System.Exception ex)
			{
				TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:ErasePunchRecords:" + ex.ToString());
			}
			return false;
		}

		// Returns True if there is no Errors return from controller
		private bool SuccessfulReturn(String sString)
		{
			// A reply succeeds only when character 1 equals m_VendorID and character 2 is 'A'.
			// Every other outcome returns false and leaves its reason in ReturnString.
			try
			{
 				TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SuccessfulReturn:Begin:Input (" + sString + ")");
				// Clearing the status first keeps an earlier reply's status from surviving this
				// call.
				ReturnString = "";
				if (sString[VENDOR_ID].CompareTo(VendorID) == 0)
				{
					if (sString[RESPONSE_ID].CompareTo('A') == 0)
					{
						ReturnString = "NO ERROR";
						TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SuccessfulReturn:End: No Errors");
						return true;
					}
					else
					{
						// A '4' at this position maps to INVALID and a '6' to EOF. Any other
						// character is reported as TAMI.
						if (sString[ERROR_CODE].CompareTo('4') == 0)
						{
							TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:SuccessfulReturn:N04 Record Invalid Or Date Invalid");
							ReturnString = "INVALID";
						}
						else if (sString[ERROR_CODE].CompareTo('6') == 0)
						{
							TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:SuccessfulReturn:N06 EOF Or Record Out Of Range");
							ReturnString = "EOF";
						}
						else
						{
							TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:SuccessfulReturn:NO7 Tami Not Enabled");
							ReturnString = "TAMI";
						}
					}
				}
				else
				{
					TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:SuccessfulReturn:VendorID does not match");
					ReturnString = "VENDOR";
				}
			}
			catch(System.Exception ex)
			{
				TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:SuccessfulReturn:Input(" + sString + "):" + ex.ToString());
				// Empty, null or too-short input throws on indexing and ends up here. Loop callers
				// treat EXCEPTION as a stop condition.
				ReturnString = "EXCEPTION";
			}
			return false;
		}

		/// <summary>
		/// Asks for the clock's time over an existing connection and returns it. On a failed reply
		/// or an exception it returns the placeholder value set at the start.
		/// </summary>
		public DateTime GetClockTime(String IPAddress)
		{
			DateTime aDateTime = new DateTime(1800,1,1,12,00,00,00);
			try
			{
				TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:GetClockTime:Begin");
				int nYear, nMonth, nDay, nHour, nMin, nSec;

				byte[] nSendBytes = Encoding.ASCII.GetBytes("0000pWT~r");
				SendClientBytes(nSendBytes, "GetClockTime", IPAddress);
				byte[] nResponseBytes = ListenClientBytes(false);
		
				String sReturn = ByteConvert(nResponseBytes);
				if(SuccessfulReturn(sReturn))
				{
					// The 14 payload characters are split by position: 0–3 year, 4–5 month, 6–7
					// day, 8–9 hour, 10–11 minute, 12–13 second.
					sReturn = sReturn.Substring(PAYLOAD_START,TIME_LENGTH);
					nYear = Convert.ToInt32(sReturn.Substring(0,4));
					nMonth = Convert.ToInt32(sReturn.Substring(4,2));
					nDay =	Convert.ToInt32(sReturn.Substring(6,2));
					nHour = Convert.ToInt32(sReturn.Substring(8,2));
					nMin =	Convert.ToInt32(sReturn.Substring(10,2));
					nSec =  Convert.ToInt32(sReturn.Substring(12,2));

					// Out-of-range fields make the DateTime constructor throw. The handler catches
					// it and the placeholder is returned.
					aDateTime = new DateTime(nYear, nMonth, nDay, nHour, nMin, nSec);
				}
				else
				{
					TraceLog(WtLogLevel.Error, "LORRITORClockSetup:GetClockTime:SuccessfulReturn Failed");
				}
			}
			catch(System.Exception ex)
			{
				TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:GetClockTime:" + ex.ToString());
			}
			TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:GetClockTime:End");
			return aDateTime;
		}

		/// <summary>
		/// Sends the local machine's current time to the clock. It returns true only when the reply
		/// passes SuccessfulReturn.
		/// </summary>
		private bool SetClockTime(String IPAddress)	
		{
			try
			{
				TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SetClockTime:Begin");
				// The command carries the time as 14 digits in yyyyMMddHHmmss order, the same
				// layout GetClockTime parses.
				String sDateTime = String.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
				
				byte[] nSendBytes = Encoding.ASCII.GetBytes("0000pWS" + sDateTime + "~r");
				SendClientBytes(nSendBytes, "SetClockTime", IPAddress);
				byte[] nResponseBytes = ListenClientBytes(false);

				String sReturn = ByteConvert(nResponseBytes);

				if(SuccessfulReturn(sReturn))
				{
					TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SetClockTime:End");					
					return true;
				}
				else
				{
					TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SetClockTime:SuccessfulReturn Failed");
				}
			}
			catch(System.Exception ex)
			{
				TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:SetClockTime(DateTime):" + ex.ToString());
			}

			return false;
		}

		/// <summary>
		/// Works like the overload above, but sends the given time instead of the local current
		/// time.
		/// </summary>
		private bool SetClockTime(DateTime aDateTime, String IPAddress)	
		{
			try
			{
				TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SetClockTime:Begin:Time:" + String.Format("{0:yyyyMMddHHmmss}", aDateTime));
				String sDateTime = String.Format("{0:yyyyMMddHHmmss}", aDateTime);
				
				byte[] nSendBytes = Encoding.ASCII.GetBytes("0000pWS" + sDateTime + "~r");
				SendClientBytes(nSendBytes, "SetClockTime", IPAddress);
				byte[] nResponseBytes = ListenClientBytes(false);
		
				String sReturn = ByteConvert(nResponseBytes);
				if(SuccessfulReturn(sReturn))
				{
					TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SetClockTime:End");					
					return true;
				}
				else
				{
					TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SetClockTime:SuccessfulReturn Failed");					
				}
			}
			catch(System.Exception ex)
			{
				TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:SetClockTime(DateTime):" + ex.ToString());
			}

			return false;
		}

		/// <summary>
		/// Requests one record by number, trying up to ReadAttempts times. It returns the payload
		/// text, or a fixed failure text when EOF is reported or no attempt succeeds; ReturnString
		/// tells the caller which case it was.
		/// </summary>
		private string GetPunchRecords(int nRecord, String IPAddress)
		{ 
			TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:GetPunchRecords:Begin:Rec# " + nRecord);

			// The number is sent as four uppercase hex digits. For example, 42 gives "2A", then
			// "00002A", then "002A"; numbers above 0xFFFF keep only their last four digits.
			String nRecordString = "0000" + System.Convert.ToString(nRecord,16).ToUpper();
			if(nRecordString.Length > 4)
			{
				nRecordString = nRecordString.Substring(nRecordString.Length - 4);
			}
			
			for(int i = 0; i < ReadAttempts; i++)
			{
				// This uses the connected send overload, so the caller must have called
				// SendClient.Connect first.
				byte[] nSendBytes = Encoding.ASCII.GetBytes("0000pWG" + nRecordString + "~r");
				SendClientBytes(nSendBytes);
				byte[] nResponseBytes = null;
				try
				{
					nResponseBytes = ListenClientBytes(false);
				}
				catch(System.Net.Sockets.SocketException ex)
				{
					// A timeout on the last attempt still ends the collection.
					if(i == ReadAttempts - 1)
						throw;
					TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:Attempt#:" + i + ":Receive failed. " + ex.Message);
					continue;
				}
				
				String sString = ByteConvert(nResponseBytes);

				// ReturnString was set inside ListenClientBytes for replies over seven bytes. An
				// EOF reply therefore stops the retries at once instead of being retried.
				if(ReturnString.ToUpper().IndexOf("EOF") >= 0) 
					break;

				if(SuccessfulReturn(sString))
				{
					// The first four payload characters must echo the requested number. A reply
					// for another record counts as a failed attempt.
					String sVerify = sString.Substring(PAYLOAD_START).Substring(0,4);
					if(sVerify.ToUpper().CompareTo(nRecordString.ToUpper()) == 0)
						{
							sString = sString.Substring(PAYLOAD_START);
							TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:GetPunchRecords:End:Rec#:" + nRecord + ":" + sString);
							return sString;
						}
					else
						{
							TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:Attempt#:" + i + ":Return Rec# did not match requested Rec#. " + sString);
						}
				}
				else
				{
					TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:Attempt#:" + i + ":SuccessfulReturn Failed. " + sString);
				}
			}				
			TraceLog(WtLogLevel.Trace, "LORRITORClockSetup:GetPunchRecords:Failed to read Rec# or EOF: " + nRecord);
			// With ReadAttempts at zero, no request is sent and this text comes back, with
			// ReturnString unchanged.
			return "LORRITORClockSetup:GetPunchRecords:No Record or EOF";
		}

		/// <summary>
		/// Broadcasts the discovery datagram and collects one ClockInfo for each matching reply
		/// until a receive times out. It returns the clocks found so far even when the search ends
		/// on an error.
		/// </summary>
		public System.Collections.ArrayList SearchForClocks()
		{
			string Discover = "" + (char)0 + (char)0 + (char)0 + (char)0 +"Q" + (char)0 + (char)2;
			ArrayList ClockInfoList = new ArrayList();
			try
			{
				TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SearchForClocks:Begin");
				// The empty address makes InitConnection look up per-address keys whose names end
				// in a trailing space.
				InitConnection("");

				byte[] nSendBytes = Encoding.ASCII.GetBytes(Discover);
				SendClientBytes(nSendBytes, "Discovery", ClockUtils.BroadcastAddress);
				TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SearchForClocks:SendClientBytes");
				
				// This loop has no exit of its own. It ends when an exception escapes: the
				// rethrown timeout, or indexing a null or short reply.
				while(true)
				{
					byte[] nResponseBytes = ListenClientBytes(true);
					String sString = ByteConvert(nResponseBytes);
					TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SearchForClocks:ListenClientBytes:Payload:" + sString);
					// This is the same three-byte test that ListenClientBytes and
					// DetermineClockType use to recognise a discovery reply.
					if(nResponseBytes[4] == 82)
					{ 
						if(nResponseBytes[5] == 0)
						{
							if(nResponseBytes[6] == 2)
							{
								TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SearchForClocks:Found:" + EndPoint.Address);
								ClockInfo ClockInfo = new ClockInfo();
								ClockInfo.IpAddress = EndPoint.Address.ToString();
								// The recorded port is the local listen port, not a port reported
								// by the clock.
								ClockInfo.Port		= ListenPort;
								ClockInfo.ClockType = (int)ClockType.Flash_LORRITOR;
								ClockInfo.MacAddress = "";

								// Bytes 27 to 32 are written as uppercase hex pairs joined by
								// colons. For example, bytes 0x00 and 0x1A at the start give
								// "00:1A:..." and so on.
								for(int i = 0; i < 6; i++)
								{
									int nAdd = (int)nResponseBytes[27 + i];
									string sString2 = String.Format("{0:X2}", nAdd);
									ClockInfo.MacAddress += sString2;
									if(i < 5)
									{
										ClockInfo.MacAddress += ":";
									}
								}
								string sDescription = "";
								
								// Bytes 96 to 106 form the description. NUL bytes are dropped
								// wherever they occur.
								for(int i = 0; i < 11; i++)
								{
									byte[] nArray = new byte[1];
									Array.Copy(nResponseBytes, 96 + i , nArray, 0 , 1);
									string sTemp = Encoding.UTF8.GetString(nArray);
									if(sTemp != "\0")
									{
										sDescription += sTemp;
									}
								}
								ClockInfo.Description = sDescription;

								TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SearchForClocks:FoundInfo:" + ClockInfo.IpAddress.ToString() + "," + ClockInfo.Port.ToString() + "," + ClockInfo.MacAddress.ToString());
								ClockInfoList.Add(ClockInfo);
							}
						}
					}
				}
			}
			catch(System.Net.Sockets.SocketException ex)
			{
				if(ex.ErrorCode != 10060)
				{
					TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:SearchForClocks:SocketException:" + ex.Message);
				}
				else
				{
					TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:SearchForClocks:Timeout:" + ex.Message);
				}
			}
			catch(System.Exception ex)
			{
				TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:SearchForClocks:" + ex.ToString());
			}
			finally
			{
				CloseConnection();
			}
			TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SearchForClocks:End");
			return ClockInfoList;
		}

		/// <summary>
		/// Downloads punch records numbered from 0 upward until ReturnString reports EOF, TAMI,
		/// VENDOR or EXCEPTION. It returns them as an array, or null if the handshake fails or any
		/// exception escapes, in which case the records read so far are discarded.
		/// </summary>
		public PelmeviaTime.ClockPunchRecord[] GetPunchesFromClock(String sIpAddress, int nTcpPort)
		{
			string sRecord = "";
			ArrayList oPunchList = new ArrayList();
			int nRecord = 0;

			try
			{
				TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:GetPunchesFromClock:Begin");
				InitConnection(sIpAddress);
				
				// The record count from the handshake is not used as a loop bound; the loop relies
				// on the clock reporting EOF.
				if(InitiateCommunication(sIpAddress) > -1)
				{
					// Enable considering packets from only the IP Address and not any off the network
					SendClient.Connect(sIpAddress, SendPort);
					while(true)
					{
						TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:GetPunchesFromClock:Pre GetPunchRecords");
						sRecord = GetPunchRecords(nRecord, sIpAddress);
						TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:GetPunchesFromClock:Post GetPunchRecords");
						TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:GetPunchesFromClock:Return String: " + ReturnString);

						// EOF, Tami, Exception, Vendor Mismatch
						if(ReturnString.ToUpper().IndexOf("EOF") >= 0 || ReturnString.ToUpper().IndexOf("TAMI") >= 0 || ReturnString.ToUpper().IndexOf("VENDOR") >= 0 || ReturnString.ToUpper().IndexOf("EXCEPTION") >= 0)
						{
							TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:GetPunchesFromClock:End On: " + ReturnString);
							break;
						}

						// INVALID records are skipped. Otherwise, in practice when ReturnString is
						// "NO ERROR", the record text is parsed.
						if(ReturnString.ToUpper().IndexOf("INVALID") < 0)
						{
							TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:GetPunchesFromClock: Valid");

							// The record is comma-separated: token 0 is the record number, 2 the
							// punch ID, 3 the event, 4 the date and 5 the time. Token 1 is not
							// read.
							string[] sTokens = sRecord.Trim().Split(',');
							PelmeviaTime.ClockPunchRecord oPunchRecord;

							oPunchRecord = new PelmeviaTime.ClockPunchRecord();

							oPunchRecord.RecordNumber	= sTokens[0];
							oPunchRecord.PunchID		= sTokens[2];
							oPunchRecord.PunchEvent		= sTokens[3];

							string sPunchDate = sTokens[4];	// YYYYMMDD
							// The eight date digits are rewritten as YYYY/MM/DD with a slash
							// between the parts.
							oPunchRecord.PunchDate		= string.Format("{0:0000}/{1:00}/{2:00}", Convert.ToInt32(sPunchDate.Substring(0,4)), Convert.ToInt32(sPunchDate.Substring(4,2)), Convert.ToInt32(sPunchDate.Substring(6,2)));

							string sPunchTime = sTokens[5].Substring(0,6);	// HHMMSS
							// The first six time digits become HH:MM:SS. For example, "083015"
							// becomes "08:30:15".
							oPunchRecord.PunchTime		= string.Format("{0:00}:{1:00}:{2:00}",   Convert.ToInt32(sPunchTime.Substring(0,2)), Convert.ToInt32(sPunchTime.Substring(2,2)), Convert.ToInt32(sPunchTime.Substring(4,2)));						
							
							if(oPunchRecord != null)
							{
								oPunchRecord.IpAddress = sIpAddress;
								oPunchList.Add(oPunchRecord);
							}
						}
						else
						{
							TraceLog(WtLogLevel.Info, "LORRITORClockSetup:GetPunchesFromClock:Skipping: " + nRecord + " : " + ReturnString);
						}
						// The counter advances for skipped records too, so an INVALID record never
						// blocks the records after it.
						nRecord++;
					}
						
					PelmeviaTime.ClockPunchRecord[] oPunches = new ClockPunchRecord[oPunchList.Count];
					oPunches = (ClockPunchRecord[])oPunchList.ToArray(typeof(ClockPunchRecord));
					TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:GetPunchesFromClock:End:Punches:" + oPunchList.Count);
					return oPunches;
				}
				else
				{
					TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:GetPunchesFromClock:InitiateCommunication");
				}
			}
			catch(System.Net.Sockets.SocketException ex)
			{
				TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:GetPunchesFromClock:SocketException\n" + ex.ToString());
			}
			catch(System.Exception ex)
			{
				TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:GetPunchesFromClock:Exception:No Record(" + nRecord + "):" + ex.ToString());
			}
			finally
			{
				CloseConnection();
			}

			// This is reached only after a failed handshake or a caught exception; the connection
			// is already closed by the finally block.
			return null;
		}

		/// <summary>
		/// Opens a connection, performs the handshake, and reads the time. It returns
		/// default(DateTime) if the handshake fails or an exception escapes, and the inner
		/// overload's placeholder if only the time reply fails.
		/// </summary>
		public DateTime GetClockTime(ClockInfo clockInfo)
		{
			DateTime CurrentDate = new DateTime();
			try
			{
				TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:GetClockTime:Begin: IP Address:" + clockInfo.IpAddress);

				InitConnection(clockInfo.IpAddress);
				if(InitiateCommunication(clockInfo.IpAddress) > -1)
				{
					CurrentDate = GetClockTime(clockInfo.IpAddress);
					TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:GetClockTime:End:Time:" + CurrentDate.ToLongDateString() + " " + CurrentDate.ToLongTimeString());
					return CurrentDate;				
				}
				else
				{
					TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:GetClockTime:InitiateCommunication Failed");
				}

			}
			catch(System.Exception ex)
			{
				TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:GetClockTime:" + ex.ToString());
			}
			finally
			{
				CloseConnection();
			}
			return CurrentDate;
		}

		/// <summary>
		/// Opens a connection, performs the handshake, sets the given time, performs a second
		/// handshake, and reads the time back. It returns 0 when the set and the second handshake
		/// succeed, otherwise -1.
		/// </summary>
		public int SyncClockTime(ClockInfo clockInfo, DateTime dtDateTime)
		{
			try
			{
				TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SyncClockTime:Begin: Time" + String.Format("{0:yyyyMMddHHmmss}", dtDateTime));
				InitConnection(clockInfo.IpAddress);
				if(InitiateCommunication(clockInfo.IpAddress) > -1)
				{
					TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SyncClockTime:SetClockTime");
					if(SetClockTime(dtDateTime, clockInfo.IpAddress))
					{
						// A fresh handshake is done before reading the time back after the set.
						if(InitiateCommunication(clockInfo.IpAddress) > -1)
						{
							TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SyncClockTime:GetClockTime");
							// The time read back is only logged. The method returns 0 whatever
							// value it shows.
							DateTime dtNew = GetClockTime(clockInfo.IpAddress);
							TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:SyncClockTime:GetClockTime:End:DateTime:" + dtNew.ToString("yyyyMMddHHmmss"));
							return 0;
						}
						else
						{
							TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:SyncClockTime:InitiateCommunication:After SetClockTime");						
						}
					}
				}
				else
				{
					TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:SyncClockTime:InitiateCommunication");						
				}					
			}	
			catch(System.Exception ex)
			{
				TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:SyncClockTime: " + ex.ToString());
			}
			finally
			{
				CloseConnection();
			}
			return -1;
		}

		/// <summary>
		/// Unlike the other operations, the erase command is sent without the InitiateCommunication
		/// handshake.
		/// </summary>
		public bool DeletePunchesFromClock(String sIpAddress, int nTcpPort)
		{
			bool bDeletePunches = false;
			try
			{
				InitConnection(sIpAddress);
				// True is returned only when the clock confirms the erase.
				bDeletePunches = ErasePunchRecords(sIpAddress);
			}
			catch(System.Exception ex)
			{
				TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:DeletePunchesFromClock: " + ex.ToString());
			}
			finally
			{
				CloseConnection();
			}
			return bDeletePunches;
		}

		/// <summary>
		/// Sends the discovery datagram to one address and checks the first reply.
		/// </summary>
		public int DetermineClockType(String sIpAddress, int nTcpPort)
		{
			string Discover = "" + (char)0 + (char)0 + (char)0 + (char)0 +"Q" + (char)0 + (char)2;
			int nClockType = -1;
			try
			{
				TraceLog(WtLogLevel.Debug, "LORRITORClockSetup:DetermineClockType:Begin");
				InitConnection(sIpAddress);
				byte[] nSendBytes = Encoding.ASCII.GetBytes(Discover);
				SendClientBytes(nSendBytes, "Discovery", sIpAddress);
				// If no reply arrives, the rethrown timeout lands in the handler below and -1 is
				// returned.
				byte[] nResponseBytes = ListenClientBytes(true);
				String sReturn = ByteConvert(nResponseBytes);

				if ((nResponseBytes[4] == 82)
					&& (nResponseBytes[5] == 0)
					&& (nResponseBytes[6] == 2))
				{
					// The LORRITOR type is returned when the discovery reply matches; -1 means no
					// match, no reply or an error.
					nClockType = (int)ClockType.Flash_LORRITOR;
				}
			}
			catch(System.Exception ex)
			{
				TraceLog(WtLogLevel.Error, "Error:LORRITORClockSetup:DetermineClockType: " + ex.ToString());
			}
			finally
			{
				CloseConnection();
			}
			return nClockType;
		}

		/// <summary>
		/// Six properties are reported as supported. Any other index returns false.
		/// </summary>
		public bool IsPropertySupported(int nPropIndex)
		{
			switch(nPropIndex)
			{
				case (int)WaspTimeClockProperty.SyncClockTime:
					return true;
				case (int)WaspTimeClockProperty.DeletePunches:
					return true;
				case (int)WaspTimeClockProperty.DetermineClockType:
					return true;
				case (int)WaspTimeClockProperty.GetClockTime:
					return true;
				case (int)WaspTimeClockProperty.SearchForClock:
					return true;
				case (int)WaspTimeClockProperty.GetPunches:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Returns 0 without contacting the clock. The interface members that follow, up to the
		/// logger, also return fixed values or do nothing.
		/// </summary>
		public int SetIpAddress(ClockInfo clockInfo, string sNewIpAddress)
		{
			return 0;
		}
		
		public System.Collections.ArrayList GetUserList(ClockInfo clockInfo)
		{
			return new System.Collections.ArrayList();
		}
		
		public int TransferFingerPrints(ClockInfo sourceClock, ClockInfo destinationClock, System.Collections.ArrayList userList)
		{
			return 0;
		}

		public bool SaveFingerPrints(PelmeviaTime.ClockInfo clockInfo)
		{
			return true;
		}

		public bool RestoreFingerPrints(PelmeviaTime.ClockInfo clockInfo)
		{
			return true;
		}


		public int SetTimeFormat(PelmeviaTime.ClockInfo clockInfo, int nNewTimeFormat)
		{
			return -1;
		}
		
		public void ResetClockToDefault(PelmeviaTime.ClockInfo clockInfo, String sIpAddress)
		{
			//Intentially Empty
		}


		/// <summary>
		/// The logger is static, so setting it affects every instance, including calls already in
		/// progress.
		/// </summary>
		public static void SetLogger(Pelmevia.Utility.PelmeviaLoggerDelegate logger)
		{
			m_Logger = logger;
		}

		/// <summary>
		/// Messages are dropped when no logger is set, but TraceLog still writes them to Trace.
		/// </summary>
		public static void Log(WtLogLevel level, String str)
		{
			if(m_Logger != null)
			{
				m_Logger(level, str);
			}
		}

		/// <summary>
		/// Always returns false.
		/// </summary>
		public bool StartRealtimePunchCollection(String sIpAddres, int nPort)
		{
			return false;
		}

	}
}

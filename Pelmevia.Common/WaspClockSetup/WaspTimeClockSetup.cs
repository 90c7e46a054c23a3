using System;
using System.Collections;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Globalization;
using Pelmevia;
using Pelmevia.Utility;

namespace WaspClockSetup
{
	/// <summary>
	/// Defines startup class for Service Control Manager.
	/// </summary>
	public class WaspTimeClockSetup : ServiceBase, PelmeviaTime.WaspTimeClockSetupInterface
	{
		private const int UDP_PORT = 65535;
        private static Pelmevia.Utility.PelmeviaLoggerDelegate m_Logger;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public WaspTimeClockSetup()
		{
		}

		public Boolean Test(Object A, Object B)
		{
			String sA = (String)A;
			String sB = (String)B;

			if(sA == "1" && sB == "2")
			{
				return true;
			}
			return false;
		}
#region Search for Clocks

		/// <summary>
		/// This method does a UDP broadcast searching for clocks within the local subnet.
		/// </summary>
		/// <returns>Vector containing IP Addresses of clocks</returns>
		public ArrayList SearchForClocks()
		{
			ArrayList arlist = new ArrayList();
			Byte[] clockResponse = new Byte[512];

			WtUdpClient UDPClock = new WtUdpClient();
			Byte[] SearchSendDatagram = Encoding.ASCII.GetBytes("X");

			try
			{
				Trace.WriteLine("Sending X message broadcast");
				UDPClock.Send(SearchSendDatagram, SearchSendDatagram.Length, PelmeviaTime.ClockUtils.BroadcastAddress, WaspClockSetup.WaspTimeClockSetup.UDP_PORT);

				IPEndPoint ep = new IPEndPoint(IPAddress.Parse("255.255.255.255"), WaspClockSetup.WaspTimeClockSetup.UDP_PORT);

				while(true)
				{
					Trace.WriteLine("Waiting for Response");
					// Each reply is awaited for up to 2 seconds; the first wait that gets no reply
					// ends discovery through the timeout branch below.
					clockResponse = UDPClock.Receive(ref ep, 2000);
					PelmeviaTime.ClockInfo cInfo = new PelmeviaTime.ClockInfo();
					String sClockResponse = Encoding.ASCII.GetString(clockResponse);
					int nIndex = 0;

					// Receive updates ep to the sender, so this is the responding clock's own
					// address, not the broadcast address.
					cInfo.IpAddress = ep.Address.ToString();

					// A reply is parsed as a prefix character, the MAC address up to the first
					// slash, then the port up to the next slash or to the end of the reply.
					nIndex = sClockResponse.IndexOf("/");
					// A reply with no slash leaves MacAddress and Port unset; the MAC comparison
					// below then depends on whatever ClockInfo holds by default.
					if(nIndex > 0)
					{
						cInfo.MacAddress = sClockResponse.Substring(1, nIndex-1);
						sClockResponse = sClockResponse.Substring(nIndex+1);
						nIndex = sClockResponse.IndexOf("/");
						if(nIndex <= 0)
						{
							nIndex = sClockResponse.Length;
						}
						cInfo.Port = Convert.ToInt32(sClockResponse.Substring(0, nIndex));
					}

					//Check for Bio Card if in the clock list - Don't add it!
					if(cInfo.MacAddress.Equals("0.2.3.4.128.197") || cInfo.MacAddress.Equals("0.2.3.4.76.190")) //Bio Card MAC Address
					{
						Trace.WriteLine("!! Excluding Bio Clock: " + cInfo.ToString());
					}
					else
					{
						String sExcludes = "";
						try
						{
							sExcludes = PelmeviaRegistry.GetRegistryValueAsString("Software\\Wasp Technologies\\WaspTime5\\", "Options", "Excludes", "");
						}
						catch{}
						if(sExcludes.Length > 0)
						{
							// Exclusions are matched as "<ip>" substrings, so the registry value
							// is expected to wrap each address in angle brackets.
							if(sExcludes.IndexOf("<" + cInfo.IpAddress + ">", 0) < 0)
							{
								arlist.Add(cInfo);
								Trace.WriteLine("Found Clock: " + cInfo.ToString());
							}
							else
							{
								Trace.WriteLine("!! Excluding Bio Clock: " + cInfo.ToString());
							}
						}
						else
						{
							arlist.Add(cInfo);
							Trace.WriteLine("Found Clock: " + cInfo.ToString());
						}
					}
				}
			}
			catch(SocketException se)
			{
				// 10060 is the Winsock timeout code, the normal way this loop ends; every clock
				// found so far is returned.
				if(se.ErrorCode == 10060)
				{
					Trace.WriteLine("Recieve Timed Out - No more clocks to report");		
				}
				else
				{
					Log(Pelmevia.Utility.WtLogLevel.Error, se.ToString());
					// Rethrowing with throw se resets the stack trace to this line.
					throw se;
				}
			}
			return arlist;
		}
#endregion
#region Common Clock Methods

		/// <summary>
		/// Login to Wx100 device
		/// </summary>
		/// <param name="udpClient">Pass in UDP Client</param>
		public void LoginToClock(WtUdpClient udpClient, String sIpAddress)
		{
			Log(Pelmevia.Utility.WtLogLevel.Info, "LoginToClock - Wx100: " + sIpAddress);
			Byte[] SendDatagram = Encoding.ASCII.GetBytes("L");
			Trace.WriteLine(String.Format("Login to {0}:{1}", sIpAddress, WaspClockSetup.WaspTimeClockSetup.UDP_PORT));
			IPEndPoint ep = new IPEndPoint(IPAddress.Parse(sIpAddress), WaspClockSetup.WaspTimeClockSetup.UDP_PORT);
			udpClient.Send(SendDatagram, SendDatagram.Length, sIpAddress, WaspClockSetup.WaspTimeClockSetup.UDP_PORT);
			Byte[] clockResponse = udpClient.Receive(ref ep, 2000);
			String sClockResponse = Encoding.ASCII.GetString(clockResponse);
			// Login succeeds only when the whole reply is exactly "A".
			if(sClockResponse.Equals("A") == false)
			{
				Log(Pelmevia.Utility.WtLogLevel.Info, "LoginToClock - Wx100 failed" + sIpAddress);
				throw new System.Exception("Unable to login to the Wx100 Clock (!A)");
			}
			Log(Pelmevia.Utility.WtLogLevel.Info, "LoginToClock - Wx100 end" + sIpAddress);
		}

		/// <summary>
		/// Queries the firmware version of the clock and of its network interface
		/// </summary>
		/// <param name="clockInfo">ClockInfo packet returned when calling SearchForClocks or DetermineClockType</param>
		/// <param name="sIpAddress">IP Address of Wx100 Clock</param>
		public void ResetClockToDefault(PelmeviaTime.ClockInfo clockInfo, String sIpAddress)
		{
			WtUdpClient UDPClock = new WtUdpClient();
			Byte[] SendDatagram;
			Byte[] clockResponse;
			String sClockResponse = "";
			IPEndPoint ep = new IPEndPoint(IPAddress.Parse(sIpAddress), WaspClockSetup.WaspTimeClockSetup.UDP_PORT);

			// Both the CPU version over TCP and the network interface version over UDP are only
			// logged; nothing is reset and nothing is returned.
			GetFirmwareVersion(clockInfo);

			Trace.WriteLine(String.Format("Getting NIC version", sIpAddress , WaspClockSetup.WaspTimeClockSetup.UDP_PORT));
			SendDatagram = Encoding.ASCII.GetBytes("V");

			UDPClock.Send(SendDatagram, SendDatagram.Length, sIpAddress, WaspClockSetup.WaspTimeClockSetup.UDP_PORT);
			clockResponse = UDPClock.Receive(ref ep, 5000);
			sClockResponse = Encoding.ASCII.GetString(clockResponse);
			Log(Pelmevia.Utility.WtLogLevel.Trace, "NIC Firmware Version Returned = " + sClockResponse);
		}

        private string ByteConvert(Byte[] oBytes)
        {
            String sValue = "";
            try
            {
                Byte[] oString = new Byte[oBytes.Length];
                Array.Copy(oBytes, 0, oString, 0, oBytes.Length);
                return Encoding.UTF8.GetString(oString);
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine("Error:LORRITORClockSetup:ByteConvert: " + ex.ToString());
            }
            return sValue;
        }

		/// <summary>
		/// Reboot the clock
		/// </summary>
		/// <param name="udpClient">Pass in UDP Client</param>
		public void RebootClock(WtUdpClient udpClient, String sIpAddress)
		{
			Byte[] SendDatagram = Encoding.ASCII.GetBytes("E");
			udpClient.Send(SendDatagram, SendDatagram.Length, sIpAddress, WaspClockSetup.WaspTimeClockSetup.UDP_PORT);
		}

		/// <summary>
		/// Read record from TCP Connection stream
		/// </summary>
		/// <param name="ns">Network Stream connection to clock</param>
		/// <returns>String containing the record that was read</returns>
		public String ReadRecord(NetworkStream ns)
		{
			// The stream is read one byte at a time so nothing past the CR terminator is consumed
			// and the next reply stays intact.
			Byte[] readBuf = new Byte[1];
			StringBuilder sbRecord = new StringBuilder();

			try
			{
				do
				{
					// Zero bytes read means the peer closed the connection; the partial record is
					// returned as it stands.
					if(ns.Read(readBuf, 0, readBuf.Length) == 0)
					{
						break;
					}
					sbRecord.Append(System.Text.Encoding.ASCII.GetChars(readBuf));
				}
				while(readBuf[0] != 0x0D);
			}
			catch(Exception ex)
			{
				Log(Pelmevia.Utility.WtLogLevel.Trace, "Exception reading record from clock:" + ex.Message);
				throw;
			}
			return sbRecord.ToString();
		}

		/// <summary>
		/// Set the new baud rate - either temporary or permanent
		/// </summary>
		/// <param name="udpClient">Pass in UDP Client</param>
		/// <param name="bPerm">A flag denoting if the change should be permanent</param>
		/// <param name="nBaudRate">The new baud rate</param>
		public void SetBaudRate(WtUdpClient udpClient, String sIpAddress, Boolean bPerm, int nBaudRate)
		{
			String sCmd = null;

			// A true bPerm sends SBR and false sends PBR, followed by the decimal rate, e.g.
			// "SBR4".
			if(bPerm == true)
			{
				sCmd = "SBR";
			}
			else
			{
				sCmd = "PBR";
			}

			IPEndPoint ep = new IPEndPoint(IPAddress.Parse(sIpAddress), WaspClockSetup.WaspTimeClockSetup.UDP_PORT);

			Trace.WriteLine(String.Format("Sending {0} {1} message to {2}:{3}", sCmd, nBaudRate, sIpAddress , WaspClockSetup.WaspTimeClockSetup.UDP_PORT));
			Byte[] SendDatagram = Encoding.ASCII.GetBytes(sCmd + nBaudRate);
			udpClient.Send(SendDatagram, SendDatagram.Length, sIpAddress, WaspClockSetup.WaspTimeClockSetup.UDP_PORT);
			Byte[] clockResponse = udpClient.Receive(ref ep, 5000);
			String sClockResponse = Encoding.ASCII.GetString(clockResponse);
			Trace.WriteLine("Returned = " + sClockResponse);
			// Any A anywhere in the reply is accepted as the acknowledgement.
			if(sClockResponse.IndexOf("A") < 0)
			{
				Log(Pelmevia.Utility.WtLogLevel.Info, "WX100 SetBaudRate BAD DATA returned from clock: " + sClockResponse);
				throw new Exception("Bad return value from SetBaudRate Function: " + sClockResponse);
			}
			// A permanent change is followed by a reboot, which is sent without waiting for any
			// reply.
			if(bPerm == true)
			{
				RebootClock(udpClient, sIpAddress);
			}
		}

		/// <summary>
		/// Determine the clock type
		/// </summary>
		/// <param name="sIpAddress">IP Address of clock</param>
		/// <param name="nTcpPort">Port of clock</param>
		/// <returns>The clock type of the clock</returns>
		public int DetermineClockType(String sIpAddress, int nTcpPort)
		{
			Log(Pelmevia.Utility.WtLogLevel.Info, "Determine Clock Type - Wx100");
			int nClockType = -1;

			String sClockResponse = null;
			WtUdpClient UDPClock = new WtUdpClient();
			Byte[] clockResponse = new Byte[512];
			Byte[] SendDatagram;
			IPEndPoint ep = new IPEndPoint(IPAddress.Parse(sIpAddress), WaspClockSetup.WaspTimeClockSetup.UDP_PORT);

			try
			{
				LoginToClock(UDPClock, sIpAddress);

				//Determine Transport Protocol
				SendDatagram = Encoding.ASCII.GetBytes("GTP");
				UDPClock.Send(SendDatagram, SendDatagram.Length, sIpAddress, WaspClockSetup.WaspTimeClockSetup.UDP_PORT);
				clockResponse = UDPClock.Receive(ref ep, 5000);
				sClockResponse = Encoding.ASCII.GetString(clockResponse);
				// The setting digit is the second character of the reply; replies shorter than two
				// characters leave the setting unchanged.
				if(sClockResponse.Length >= 2)
				{
					// A transport value of 0 is switched to 1, so later punch and time calls can
					// reach the clock over TCP.
					if(sClockResponse.Substring(1,1) == "0")
					{
						Trace.WriteLine("Transport Protocol = UDP");

						Log(Pelmevia.Utility.WtLogLevel.Trace, "Wx100 Discovery: Transport Protocol was UDP. Setting to TCP.");
						SendDatagram = Encoding.ASCII.GetBytes("STP1");
						UDPClock.Send(SendDatagram, SendDatagram.Length, sIpAddress, WaspClockSetup.WaspTimeClockSetup.UDP_PORT);
						clockResponse = UDPClock.Receive(ref ep, 5000);
						sClockResponse = Encoding.ASCII.GetString(clockResponse);
						Trace.WriteLine("Returned = " + sClockResponse);
					}
					else
					{
						Trace.WriteLine("Transport Protocol = TCP");
					}
				}

				SendDatagram = Encoding.ASCII.GetBytes("GFC");
				UDPClock.Send(SendDatagram, SendDatagram.Length, sIpAddress, WaspClockSetup.WaspTimeClockSetup.UDP_PORT);
				clockResponse = UDPClock.Receive(ref ep, 5000);
				sClockResponse = Encoding.ASCII.GetString(clockResponse);
				if(sClockResponse.Length >= 2)
				{
					// A flow control value of 1 is switched to 0.
					if(sClockResponse.Substring(1,1) == "1")
					{
						Trace.WriteLine("Flow Control = Local");

						Log(Pelmevia.Utility.WtLogLevel.Trace, "Wx100 Discovery: Flow Control was Local. Setting to Disabled or Remote.");
						SendDatagram = Encoding.ASCII.GetBytes("SFC0");
						UDPClock.Send(SendDatagram, SendDatagram.Length, sIpAddress, WaspClockSetup.WaspTimeClockSetup.UDP_PORT);
						clockResponse = UDPClock.Receive(ref ep, 5000);
						sClockResponse = Encoding.ASCII.GetString(clockResponse);
						Trace.WriteLine("Returned = " + sClockResponse);
					}
					else
					{
						Trace.WriteLine("Flow Control = Disabled or Remote");
					}
				}

				sClockResponse = GetClockBuadRate(UDPClock, sIpAddress);
				// "A4" is treated as the wanted rate; any other reply makes the clock be set with
				// SBR4, logged as 19200.
				if(sClockResponse != "A4")
				{
					Trace.WriteLine("Baud Rate = " + sClockResponse);

					Log(Pelmevia.Utility.WtLogLevel.Trace, "Wx100 Discovery: Baud Rate was incorrect. Setting to 19200.");
					SendDatagram = Encoding.ASCII.GetBytes("SBR4");
					UDPClock.Send(SendDatagram, SendDatagram.Length, sIpAddress, WaspClockSetup.WaspTimeClockSetup.UDP_PORT);
					clockResponse = UDPClock.Receive(ref ep, 5000);
					sClockResponse = Encoding.ASCII.GetString(clockResponse);
					Trace.WriteLine("Returned = " + sClockResponse);
				}

				// The type is 1 only when every step finished; a socket error returns -1, and the
				// exception thrown by a failed login or a bad GBR reply leaves this method without
				// closing the client.
				nClockType = 1;
			}
			catch(SocketException se)
			{
				nClockType = -1;
				Log(Pelmevia.Utility.WtLogLevel.Error, "Error Determining Wx100 Clock Type: " + se.ToString());
			}
			UDPClock.Close();
			return nClockType;
		}
#endregion
#region Wx100 specific Interface

		/// <summary>
		/// Sends D00 to get into ready state
		/// </summary>
		/// <param name="ns">Network Stream for clock connection</param>
		private void SendD00(NetworkStream ns)
		{
			SendString(ns, "\x02" + "D00\r");
		}

        private void SendString(NetworkStream ns, String sBytes)
        {
			Byte[] readBuf = Encoding.ASCII.GetBytes(sBytes);
			ns.Write(readBuf, 0, readBuf.Length);
        }

		/// <summary>
		/// Get the clock baud rate
		/// </summary>
		/// <param name="udpClient">UDP Client for broadcast communication</param>
		/// <param name="sIpAddress">The IP address of the clock being queried</param>
		/// <returns>the Baud Rate - if not "A4" reset the clock to 19200</returns>
		public String GetClockBuadRate(WtUdpClient udpClient, String sIpAddress)
		{
			IPEndPoint ep = new IPEndPoint(IPAddress.Parse(sIpAddress), WaspClockSetup.WaspTimeClockSetup.UDP_PORT);

			Trace.WriteLine(String.Format("Sending GBR message to {0}:{1}", sIpAddress , WaspClockSetup.WaspTimeClockSetup.UDP_PORT));
			Byte[] SendDatagram = Encoding.ASCII.GetBytes("GBR");
			udpClient.Send(SendDatagram, SendDatagram.Length, sIpAddress, WaspClockSetup.WaspTimeClockSetup.UDP_PORT);
			Byte[] clockResponse = udpClient.Receive(ref ep, 5000);
			String sClockResponse = Encoding.ASCII.GetString(clockResponse);
			Trace.WriteLine("Returned = " + sClockResponse);
			// A reply that does not start with A throws, and DetermineClockType does not catch
			// that exception.
			if(!sClockResponse.StartsWith("A"))
			{
				throw new Exception("Bad return value from GetBaudRate Function: " + sClockResponse);
			}
			return sClockResponse;
		}

		/// <summary>
		/// Creates a createPunchRecord - for internal use only
		/// </summary>
		/// <param name="s">The raw record read from the clock</param>
		/// <returns>A ClockPunchRecord with the data from the string parsed</returns>
		private PelmeviaTime.ClockPunchRecord CreatePunchRecord(String s)
		{
			PelmeviaTime.ClockPunchRecord cpr = null;

			try
			{
				// Trimming STX, CR and spaces from both ends lets the comma split see only the
				// payload fields.
				Char[] charsToTrim = {(char)0x02, (char)0x0D, ' '};
				String sTrimmedData = s.Trim(charsToTrim);
				String[] splitData = sTrimmedData.Split(',');
				if(splitData.Length == 5)
				{
					cpr = new PelmeviaTime.ClockPunchRecord();
					// The first field still carries a leading prefix character after trimming, so
					// Substring(1) drops it; an empty first field throws and is logged, giving
					// null.
					cpr.RecordNumber = splitData[0].Substring(1);
					cpr.PunchID = splitData[1];
					cpr.PunchEvent= splitData[2];
					cpr.PunchDate= splitData[3];
					// The last two characters of the time field are cut off; a time field shorter
					// than two characters throws here and the record is dropped.
					cpr.PunchTime = splitData[4].Substring(0, splitData[4].Length - 2);
				}
			}
			catch(Exception ex)
			{
				Log(Pelmevia.Utility.WtLogLevel.Error, "Error parsing punch record: " + s + " - " + ex.Message);
			}
			return cpr;
		}

		/// <summary>
		/// Downloads all of the punches from the clock
		/// </summary>
		/// <param name="sIpAddress">The IP Address of the clock</param>
		/// <param name="nTcpPort">The TCP Port of the clock</param>
		/// <returns>Array of ClockPunchRecords</returns>
		public PelmeviaTime.ClockPunchRecord[] GetPunchesFromClock(string sIpAddress, int nTcpPort)
		{
			Byte[] readBuf;
			String sClockResponse;
			ArrayList arlPunches = new ArrayList();
			WtUdpClient udpClient = new WtUdpClient();
			TcpClient tcpClient = null;

			try
			{
				Log(Pelmevia.Utility.WtLogLevel.Info, "Starting GettingPunchesFromClock " + sIpAddress + " - " + nTcpPort);
				// When UseIP is set, outgoing TCP connections are bound to that local address and
				// to the UsePort port; port 0 lets the system choose.
				String IpAddr = PelmeviaRegistry.GetRegistryValueAsString("Software\\Wasp Technologies\\WaspTime5\\", "Options", "UseIP", "");
				int Port = PelmeviaRegistry.GetRegistryValueAsInt("Software\\Wasp Technologies\\WaspTime5\\Options", "UsePort", 0);

				if(IpAddr.Length > 0)
				{
					Log(Pelmevia.Utility.WtLogLevel.Info, "UseIP");
					IPEndPoint LocalEndPoint = new IPEndPoint(IPAddress.Parse(IpAddr), Port);
					Log(Pelmevia.Utility.WtLogLevel.Info, "Local EndPoint: " + LocalEndPoint.Address.ToString() + " - " + LocalEndPoint.Port);
					tcpClient = new TcpClient(LocalEndPoint);
				}
				else
				{
					tcpClient = new TcpClient();
				}
				tcpClient.Connect(sIpAddress, nTcpPort); 
				NetworkStream ns = tcpClient.GetStream();
				// The receive timeout is set after connecting, so a silent clock makes the read
				// throw, ReadRecord logs it and passes the exception on to the caller.
				tcpClient.ReceiveTimeout = 5000;

				SendD00(ns);		//Set Ready state
				sClockResponse = ReadRecord(ns);		//Read D00 Response
				Trace.WriteLine("Returned = " + sClockResponse);

				// Any reply containing an A counts as the acknowledgement of D00; anything else
				// aborts before records are requested.
				if(sClockResponse.IndexOf("A") < 0)
				{
					Log(Pelmevia.Utility.WtLogLevel.Info, "WX100 GetPunchesFromClock BAD DATA returned from clock: " + sClockResponse);
					throw new Exception("GetPunchesFromClock: Bad Acknowledgement (A): " + sClockResponse + " IP: " + IpAddr + " Port: " + nTcpPort);
				}

				UInt32 nRecordNumber;

				Trace.WriteLine(String.Format("Looping through records  VIA TCP to {0}:{1}", sIpAddress , WaspClockSetup.WaspTimeClockSetup.UDP_PORT));
				nRecordNumber = 0;
				do
				{
					// Each request asks for one record by index as four lowercase hex digits, e.g.
					// record 26 is sent as "G001a"; indexes above 0xffff widen past four digits.
					readBuf = Encoding.ASCII.GetBytes(string.Format("\x02" + "G{0:x4}\r", nRecordNumber));
					ns.Write(readBuf, 0, readBuf.Length);

					sClockResponse = ReadRecord(ns);
					Trace.WriteLine("Returned = " + sClockResponse);
					// The index is advanced before the end check so every reply, parsed or not,
					// moves on to the next record.
					nRecordNumber++;

					// The loop ends when the clock replies with N06, and an empty reply throws; a
					// reply without N06 that cannot be parsed is skipped and the next index is still requested.
					if(sClockResponse.Length == 0)
						throw new Exception("GetPunchesFromClock: No response from clock IP: " + sIpAddress + " Port: " + nTcpPort);
					if(sClockResponse.IndexOf("N06") >= 0)
						break;

					PelmeviaTime.ClockPunchRecord cpr = CreatePunchRecord(sClockResponse);
					if(cpr != null)
					{
						cpr.IpAddress = sIpAddress;
						arlPunches.Add(cpr);
					}
				}
				while(true);
				ns.Close();
			}
			catch(SocketException se)
			{
				Log(Pelmevia.Utility.WtLogLevel.Error, "Socket Timout Exception: " + se.ToString());
				throw se;
			}
			return (PelmeviaTime.ClockPunchRecord[]) arlPunches.ToArray(typeof(PelmeviaTime.ClockPunchRecord));
		}

		/// <summary>
		/// Gets the current DateTime from the clock
		/// </summary>
		/// <param name="clockInfo">The clock information from the clock being queried</param>
		/// <returns>DateTime object of the current time</returns>
		public DateTime GetClockTime(PelmeviaTime.ClockInfo clockInfo)
		{
			DateTime dtDateTime = new DateTime();
			NetworkStream ns = null;
			TcpClient tcpClient = null;
			String sClockResponse = null;

			try
			{
				StringBuilder sb = new StringBuilder();
				Trace.WriteLine(String.Format("Getting Clock Time {0}:{1}", clockInfo.IpAddress, clockInfo.Port));
				String IpAddr = PelmeviaRegistry.GetRegistryValueAsString("Software\\Wasp Technologies\\WaspTime5\\", "Options", "UseIP", "");
				int Port = PelmeviaRegistry.GetRegistryValueAsInt("Software\\Wasp Technologies\\WaspTime5\\Options", "UsePort", 0);

				if(IpAddr.Length > 0)
				{
					Log(Pelmevia.Utility.WtLogLevel.Info, "UseIP");
					IPEndPoint LocalEndPoint = new IPEndPoint(IPAddress.Parse(IpAddr), Port);
					Log(Pelmevia.Utility.WtLogLevel.Info, "Local EndPoint: " + LocalEndPoint.Address.ToString() + " - " + LocalEndPoint.Port);
					tcpClient = new TcpClient(LocalEndPoint);
				}
				else
				{
					tcpClient = new TcpClient();
				}
				tcpClient.Connect(clockInfo.IpAddress, clockInfo.Port);
				ns = tcpClient.GetStream(); 
				tcpClient.ReceiveTimeout = 5000;

				SendD00(ns);		//Set Ready state
				sClockResponse = ReadRecord(ns);		//Read D00 Response
				if(sClockResponse.IndexOf("A") < 0)
				{
					Log(Pelmevia.Utility.WtLogLevel.Info, "WX100 GetClockTime BAD DATA returned from clock: " + sClockResponse);
					throw new Exception("GetClockTime: Bad Acknowledgement: " + sClockResponse );
				}

				SendString(ns, "\x02" + "T" + "\r");
				sClockResponse = ReadRecord(ns);

				// A valid time reply is 17 characters: a two-character prefix, fourteen digits
				// yyyyMMddHHmmss and a trailing CR. For example, a reply whose digits are
				// 20050125133058 becomes "01/25/2005 13:30:58".
				if(sClockResponse.Length == 17)
				{
					//expected format "yyyyMMddHHmmss"  (ie. 20050125 13:30:58)
					String sDateTime = String.Format(@"{0}/{1}/{2} {3}:{4}:{5}", sClockResponse.Substring(6, 2), sClockResponse.Substring(8, 2), sClockResponse.Substring(2, 4), sClockResponse.Substring(10, 2), sClockResponse.Substring(12, 2), sClockResponse.Substring(14, 2));
					// The rebuilt string is month/day/year, so it is parsed with the en-US culture
					// to stay independent of the machine's regional settings.
					IFormatProvider ifp = new CultureInfo("en-US", true);
					dtDateTime =  DateTime.Parse(sDateTime, ifp);
					Log(Pelmevia.Utility.WtLogLevel.Info, "Time returned from clock: " + sClockResponse + " : Parsed: " + dtDateTime.ToLongDateString());
					Trace.WriteLine(String.Format("Clock Time Returned {0}:{1}  Time Returned: {2}", clockInfo.IpAddress, clockInfo.Port, sClockResponse));
				}
				else
				{
					// On a wrong-length reply the method still returns default(DateTime), so
					// callers cannot tell a failure from that value except through the log.
					Log(Pelmevia.Utility.WtLogLevel.Error, String.Format("Bad Time returned from clock {0}:{1}  Time Returned: {2}", clockInfo.IpAddress, clockInfo.Port, sClockResponse));
				}
			}
			catch(Exception ex)
			{
				Log(Pelmevia.Utility.WtLogLevel.Error, "Exception in GetClockTime: " + ex.ToString());
			}
			finally
			{
				if(ns != null)
				{
					ns.Close();
				}
			}
			return dtDateTime;
		}

		/// <summary>
		/// Get the firmware of the primary CPU of the WX100 terminal.
		/// </summary>
		/// <param name="clockInfo">The clock information from the clock being queried</param>
		/// <returns>The firmware version returned by the clock</returns>
		public String GetFirmwareVersion(PelmeviaTime.ClockInfo clockInfo)
		{
			String sFirmwareVersion = "";
			NetworkStream ns = null;
			TcpClient tcpClient = null;
			String sClockResponse = null;

			try
			{
				StringBuilder sb = new StringBuilder();
				Trace.WriteLine(String.Format("Getting Clock Firmware Version {0}:{1}", clockInfo.IpAddress, clockInfo.Port));
				String IpAddr = PelmeviaRegistry.GetRegistryValueAsString("Software\\Wasp Technologies\\WaspTime5\\", "Options", "UseIP", "");
				int Port = PelmeviaRegistry.GetRegistryValueAsInt("Software\\Wasp Technologies\\WaspTime5\\Options", "UsePort", 0);

				if(IpAddr.Length > 0)
				{
					Log(Pelmevia.Utility.WtLogLevel.Info, "UseIP");
					IPEndPoint LocalEndPoint = new IPEndPoint(IPAddress.Parse(IpAddr), Port);
					Log(Pelmevia.Utility.WtLogLevel.Info, "Local EndPoint: " + LocalEndPoint.Address.ToString() + " - " + LocalEndPoint.Port);
					tcpClient = new TcpClient(LocalEndPoint);
				}
				else
				{
					tcpClient = new TcpClient();
				}
				tcpClient.Connect(clockInfo.IpAddress, clockInfo.Port);
				ns = tcpClient.GetStream(); 
				tcpClient.ReceiveTimeout = 5000;

				SendD00(ns);		//Set Ready state
				sClockResponse = ReadRecord(ns);		//Read D00 Response
				if(sClockResponse.IndexOf("A") < 0)
				{
					Log(Pelmevia.Utility.WtLogLevel.Info, "WX100 GetFirmwareVersion BAD DATA returned from clock: " + sClockResponse);
					throw new Exception("GetFirmwareVersion: Bad Acknowledgement: " + sClockResponse );
				}

				SendString(ns, "\x02" + "V" + "\r");
				sClockResponse = ReadRecord(ns);
				sFirmwareVersion = sClockResponse;
				Trace.WriteLine(sClockResponse);
				Log(Pelmevia.Utility.WtLogLevel.Trace, "Clock Firmware Version: " + sClockResponse);
			}
			catch(Exception ex)
			{
				Log(Pelmevia.Utility.WtLogLevel.Error, "Exception in GetFirmware Version: " + ex.ToString());
			}
			finally
			{
				if(ns != null)
				{
					ns.Close();
				}
			}
			return sFirmwareVersion;
		}

		/// <summary>
		/// Sets the clock to the DateTime passed in the paramater.
		/// </summary>
		/// <param name="clockInfo">The clock information from the clock being queried</param>
		/// <param name="dtDateTime">DateTime to set the clock to</param>
		/// <returns>success 0 - error -1</returns>
		public int SyncClockTime(PelmeviaTime.ClockInfo clockInfo, DateTime dtDateTime)
		{
			int nSyncResult = 0;
			NetworkStream ns = null;
			TcpClient tcpClient = null;

			try
			{
				StringBuilder sb = new StringBuilder();
				Trace.WriteLine(String.Format("Synchronizing DateTime with clock {0}:{1}  New Time: {2}", clockInfo.IpAddress, clockInfo.Port, dtDateTime.ToString("yyyyMMddHHmmss")));
				String IpAddr = PelmeviaRegistry.GetRegistryValueAsString("Software\\Wasp Technologies\\WaspTime5\\", "Options", "UseIP", "");
				int Port = PelmeviaRegistry.GetRegistryValueAsInt("Software\\Wasp Technologies\\WaspTime5\\Options", "UsePort", 0);

				if(IpAddr.Length > 0)
				{
					Log(Pelmevia.Utility.WtLogLevel.Info, "UseIP");
					IPEndPoint LocalEndPoint = new IPEndPoint(IPAddress.Parse(IpAddr), Port);
					Log(Pelmevia.Utility.WtLogLevel.Info, "Local EndPoint: " + LocalEndPoint.Address.ToString() + " - " + LocalEndPoint.Port);
					tcpClient = new TcpClient(LocalEndPoint);
				}
				else
				{
					tcpClient = new TcpClient();
				}
				tcpClient.Connect(clockInfo.IpAddress, clockInfo.Port);
				ns = tcpClient.GetStream(); 
				tcpClient.ReceiveTimeout = 5000;

				SendD00(ns);		//Set Ready state
				String sClockResponse = ReadRecord(ns);		//Read D00 Response

				sb.Append((char)0x02);
				sb.Append((char)'S');
				sb.Append(dtDateTime.ToString("yyyyMMddHHmmss"));
				sb.Append((char)0x0D);

				SendString(ns, sb.ToString());
				sClockResponse = ReadRecord(ns);

				// D00 is sent again after the set command so that the following T query is
				// accepted.
				SendD00(ns);		//Set Ready state
				sClockResponse = ReadRecord(ns);		//Read D00 Response

				//Verify current time of clock to see if it was set
				SendString(ns, "\x02" + "T"+ "\r");
				sClockResponse = ReadRecord(ns);
				// Success is judged only by the length of the read-back time, not by comparing it
				// with the time that was sent.
				if(sClockResponse.Length != 17)
				{
					nSyncResult = -1;
				}
				Trace.WriteLine(String.Format("Clock Synchronized {0}:{1}  Time Returned: {2}", clockInfo.IpAddress, clockInfo.Port, sClockResponse));
			}
			catch(Exception ex)
			{
				Log(Pelmevia.Utility.WtLogLevel.Error, "Exception in SyncClockTime: " + ex.ToString());
				nSyncResult = -1;
			}
			finally
			{
				if(ns != null)
				{
					ns.Close();
				}
			}
			return nSyncResult;
		}

		/// <summary>
		/// Sets the IP Address of the clock
		/// </summary>
		/// <param name="clockInfo">The clock information from the clock being queried</param>
		/// <param name="sNewIpAddress">Ip Address in string format</param>
		/// <returns>success 0 - error -1</returns>
		public int SetIpAddress(PelmeviaTime.ClockInfo clockInfo, String sNewIpAddress)
		{
			int nResult = 0;
			WtUdpClient UDPClock = new WtUdpClient();
			// The new address is sent by broadcast with the MAC address, so the message can reach
			// a clock whose current IP is unreachable; no reply is awaited, so 0 means only that
			// the send did not throw.
			Byte[] SendDatagram = Encoding.ASCII.GetBytes("A" + clockInfo.MacAddress + "//" + sNewIpAddress);

			try
			{
				Trace.WriteLine("Sending message A broadcast: Setting new Lock Ip=" + sNewIpAddress);
				UDPClock.Send(SendDatagram, SendDatagram.Length, PelmeviaTime.ClockUtils.BroadcastAddress, WaspClockSetup.WaspTimeClockSetup.UDP_PORT);
			}
			catch(Exception ex)
			{
				Log(Pelmevia.Utility.WtLogLevel.Error, "Exception in SetIp Address: " + ex.ToString());
				nResult = -1;
			}
			return nResult;
		}
#endregion
#region Unsupported Wx100 calls

		/// <summary>
		/// Gets the users from the the clock - note the Wx100 does not support this operation
		/// </summary>
		/// <param name="clockInfo">The clock information from the clock being queried</param>
		/// <returns>List of users</returns>
		public ArrayList GetUserList(PelmeviaTime.ClockInfo clockInfo)
		{
			return new ArrayList();
		}

		/// <summary>
		/// Transfers fingerprints between clocks - Wx100 does not support this call.
		/// </summary>
		/// <param name="sourceClock">Source clock</param>
		/// <param name="destinationClock">Destination clock</param>
		/// <param name="userList">A list of uses to transfer</param>
		/// <returns>success 0 - error -1</returns>
		public int TransferFingerPrints(PelmeviaTime.ClockInfo sourceClock, PelmeviaTime.ClockInfo destinationClock, ArrayList userList)
		{
			return 0;
		}

		/// <summary>
		/// Saves the fingerprints from the given clock - Wx100 does not support this call.
		/// </summary>
		/// <param name="clockInfo">The clock information from the clock being queried</param>
		/// <returns>success true - error false</returns>
		public Boolean SaveFingerPrints(PelmeviaTime.ClockInfo clockInfo)
		{
			return true;
		}

		/// <summary>
		/// Restores the fingerprints from the given clock - Wx100 does not support this call.
		/// </summary>
		/// <param name="clockInfo">The clock information from the clock being queried</param>
		/// <returns>success true - error false</returns>
		public Boolean RestoreFingerPrints(PelmeviaTime.ClockInfo clockInfo)
		{
			return true;
		}
#endregion

		/// <summary>
		/// (Wx100 only) Delete the punches - Note the delete is permanent!
		/// </summary>
		/// <param name="sIpAddress">IP Address of clock</param>
		/// <param name="nTcpPort">Port of clock</param>
		/// <returns>success true - error false</returns>
		public Boolean DeletePunchesFromClock(string sIpAddress, int nTcpPort)
		{
			Byte[] buf;
			String sClockResponse;
			TcpClient tcpClient = null;

			try
			{
				Trace.WriteLine(String.Format("Deleting Punches  VIA TCP to {0}:{1}", sIpAddress , WaspClockSetup.WaspTimeClockSetup.UDP_PORT));

				String IpAddr = PelmeviaRegistry.GetRegistryValueAsString("Software\\Wasp Technologies\\WaspTime5\\", "Options", "UseIP", "");
				int Port = PelmeviaRegistry.GetRegistryValueAsInt("Software\\Wasp Technologies\\WaspTime5\\Options", "UsePort", 0);

				if(IpAddr.Length > 0)
				{
					Log(Pelmevia.Utility.WtLogLevel.Info, "UseIP");
					IPEndPoint LocalEndPoint = new IPEndPoint(IPAddress.Parse(IpAddr), Port);
					Log(Pelmevia.Utility.WtLogLevel.Info, "Local EndPoint: " + LocalEndPoint.Address.ToString() + " - " + LocalEndPoint.Port);
					tcpClient = new TcpClient(LocalEndPoint);
				}
				else
				{
					tcpClient = new TcpClient();
				}
				tcpClient.Connect(sIpAddress, nTcpPort); 
				NetworkStream ns = tcpClient.GetStream();
				tcpClient.ReceiveTimeout = 5000;

				SendString(ns, "\x02" + "D00" + "\r");		//Set Ready state
				sClockResponse = ReadRecord(ns);		//Read D00 Response
				Trace.WriteLine("Returned = " + sClockResponse);

				if(sClockResponse.IndexOf("A") < 0)
				{
					Log(Pelmevia.Utility.WtLogLevel.Info, "WX100 DeletePunchesFromClock BAD DATA returned from clock: " + sClockResponse);
					throw new Exception("DeletePunchesFromClock: Bad Acknowledgement: " + sClockResponse);
				}

				UInt32 nRecordNumber;

				nRecordNumber = 0;
				// The "E" command deletes every stored record at once; nRecordNumber has no
				// placeholder in the format string and is not sent.
				buf = Encoding.ASCII.GetBytes(string.Format("\x02" + "E" + "\r", nRecordNumber));
				ns.Write(buf, 0, buf.Length);
				sClockResponse = ReadRecord(ns);
				Trace.WriteLine("Returned = " + sClockResponse);
				ns.Close();
				return sClockResponse.IndexOf("A") >= 0;
			}
			catch(SocketException se)
			{
				Log(Pelmevia.Utility.WtLogLevel.Error, "Socket Timout Exception" + se.ToString());
			}
			// False after a socket error or an unacknowledged erase; a bad D00 acknowledgement or a
			// failed read throws out of this method.
			return false;
		}
#region Beta applicational control methods

		/// <summary>
		/// Reports which methods have been implemented for the interface
		/// </summary>
		/// <param name="nPropIndex">Index value associated with specific function</param>
		/// <returns>Support for method true/false</returns>
		public Boolean IsPropertySupported(int nPropIndex)
		{
			// Indexes 0 to 5 report as supported; every other index reports false.
			switch(nPropIndex)
			{
				case 0: return true;
				case 1: return true;
				case 2: return true;
				case 3: return true;	
				case 4: return true;
				case 5: return true;
				default: return false;
			}
		}

		/// <summary>
		/// (Wx100 only) Sets the time format - Note that this doesn't affect the Wx100 which is always in military format.
		/// </summary>
		/// <param name="clockInfo">The clock information from the clock being queried</param>
		/// <param name="nNewTimeFormat">New time format</param>
		/// <returns>success 0 - error -1</returns>
		public int SetTimeFormat(PelmeviaTime.ClockInfo clockInfo, int nNewTimeFormat)
		{
			return -1;
		}
#endregion		
#region ClockSetup Common Logging Support

		/// <summary>
		/// This is called to turn on logging - sets delegate to method to call to log messages
		/// </summary>
		/// <param name="logger"></param>
		public static void SetLogger(Pelmevia.Utility.PelmeviaLoggerDelegate logger)
		{
			m_Logger = logger;
		}

		/// <summary>
		/// This is the common logging function for the clock setup code
		/// </summary>
		/// <param name="level">The Log level</param>
		/// <param name="str">The log message</param>
		public static void Log(Pelmevia.Utility.WtLogLevel level, String str)
		{
			// Logging does nothing until SetLogger has supplied a delegate.
			if(m_Logger != null)
			{
				m_Logger(level, str);
			}
		}
#endregion
#region Beta realtime punch

		/// <summary>
		/// Start realtime punch collection thread
		/// </summary>
		/// <param name="sIpAddres">The IP Address of the clock</param>
		/// <param name="nPort">The TCP Port of the clock</param>
		/// <returns>success true - error false</returns>
		public bool StartRealtimePunchCollection(string sIpAddres, int nPort)
		{
			return false;
		}
#endregion
	}
}

// Stand-in for the time clock that the plug-in WaspTimeClockSetup (Pelmevia.Common/WaspClockSetup, "Wx100")
// talks to, on 127.0.0.1. Two channels, as the plug-in uses them:
// - control, UDP (the plug-in's fixed port 65535), each reply sent back to the sender:
//   L -> A; GTP -> A1 (transport TCP); GFC -> A0 (no local flow control); GBR -> A4 (19200 baud);
//   STPn, SFCn, SBRn, PBRn -> A; V -> version; E (reboot) and A<mac>//<ip> (set IP) -> no reply;
//   X (search) -> ?<mac>/<data port>.
// - data, TCP on the clock's port, commands STX <command> CR, each reply ended by CR:
//   D00 -> A; T -> STX A yyyyMMddHHmmss; S<yyyyMMddHHmmss> -> A (clock set); V -> version;
//   G<record, 4 lower-case hex digits> -> STX A<record>,<badge>,<event>,<yyyy/MM/dd>,<HH:mm:ss>00,
//   or N06 past the last punch; E -> A (punches cleared).
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ClockStandIn
{
    public class Wx100StandIn : StandInClock
    {
        public const string MacAddress = "0.1.2.3.4.5";
        private const string Version = "A1.00";
        private readonly int m_nPort;
        private readonly TcpListener m_Listener;
        private readonly UdpClient m_Control;

        public Wx100StandIn(int nPort, int nControlPort)
        {
            m_nPort = nPort;
            m_Listener = new TcpListener(IPAddress.Loopback, nPort);
            m_Control = new UdpClient(new IPEndPoint(IPAddress.Loopback, nControlPort));
        }

        public override void Start()
        {
            m_Listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
            new Thread(ControlLoop) { IsBackground = true }.Start();
        }

        public override void Dispose()
        {
            m_Listener.Stop();
            m_Control.Close();
        }

        private void ControlLoop()
        {
            try
            {
                while (true)
                {
                    IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                    string sCmd = Encoding.ASCII.GetString(m_Control.Receive(ref sender));
                    string sReply = ControlAnswer(sCmd);
                    if (sReply != null)
                    {
                        byte[] ba = Encoding.ASCII.GetBytes(sReply);
                        m_Control.Send(ba, ba.Length, sender);
                    }
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private string ControlAnswer(string sCmd)
        {
            switch (sCmd)
            {
                case "L": return "A";
                case "GTP": return "A1";
                case "GFC": return "A0";
                case "GBR": return "A4";
                case "V": return Version;
                case "X": return "?" + MacAddress + "/" + m_nPort;
                case "E": return null;
            }
            if (sCmd.StartsWith("STP") || sCmd.StartsWith("SFC") || sCmd.StartsWith("SBR") || sCmd.StartsWith("PBR"))
                return "A";
            return null;
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_Listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream ns = client.GetStream();
                    StringBuilder sb = new StringBuilder();
                    int b;
                    while ((b = ns.ReadByte()) >= 0)
                    {
                        if (b != 13)
                        {
                            sb.Append((char)b);
                            continue;
                        }
                        byte[] ba = Encoding.ASCII.GetBytes(DataAnswer(sb.ToString().TrimStart('\x02')) + "\r");
                        ns.Write(ba, 0, ba.Length);
                        sb.Length = 0;
                    }
                }
            }
            catch (Exception) { }
        }

        private string DataAnswer(string sCmd)
        {
            if (sCmd == "D00")
                return "A";
            if (sCmd == "T")
                return "\x02" + "A" + ClockTime.ToString("yyyyMMddHHmmss");
            if (sCmd == "V")
                return Version;
            if (sCmd == "E")
            {
                ClearPunches();
                return "A";
            }
            if (sCmd.StartsWith("S"))
            {
                DateTime? dt = ParseTime(sCmd.Substring(1));
                if (dt == null)
                    return "N04";
                ClockTime = dt.Value;
                return "A";
            }
            if (sCmd.StartsWith("G"))
            {
                int nRecord;
                StandInPunch[] punches = Punches;
                if (!int.TryParse(sCmd.Substring(1), System.Globalization.NumberStyles.HexNumber, null, out nRecord))
                    return "N04";
                if (nRecord >= punches.Length)
                    return "N06";
                StandInPunch p = punches[nRecord];
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, "\x02" + "A{0:x4},{1},{2},{3:yyyy/MM/dd},{3:HH:mm:ss}00", nRecord, p.Badge, p.Event, p.Time);
            }
            return "N04";
        }
    }
}

// Stand-in for the time clock that the plug-in LORRITORClockSetup (Pelmevia.Common/WaspClockSetup) talks to:
// UDP on 127.0.0.1. Requests come to the clock's port (the plug-in's 59005); every reply goes to the
// sender's address at the plug-in's listening port (59094). Each datagram is a 4-byte header and
// then text. A request reads 0000pW<op>~r; a reply reads <header>pWA<payload> (done) or <header>pWN0<code>
// (code 4 invalid, 6 past the last record). Ops: D00 -> number of punches, 4 hex digits;
// T -> yyyyMMddHHmmss; S<yyyyMMddHHmmss> -> clock set; G<record, 4 upper-case hex digits> ->
// <record>,0,<badge>,<event>,<yyyyMMdd>,<HHmmss>; E -> punches cleared. The search request
// 00 00 00 00 'Q' 00 02 gets a 107-byte reply with 'R' 00 02 at bytes 4-6, a MAC address at
// bytes 27-32 and a description at bytes 96-106.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ClockStandIn
{
    public class LorritorStandIn : StandInClock
    {
        public const string Description = "StandIn";
        private readonly UdpClient m_Socket;
        private readonly int m_nReplyPort;

        public LorritorStandIn(int nPort, int nReplyPort)
        {
            m_Socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, nPort));
            m_nReplyPort = nReplyPort;
        }

        public override void Start()
        {
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public override void Dispose()
        {
            m_Socket.Close();
        }

        private void Loop()
        {
            try
            {
                while (true)
                {
                    IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                    byte[] request = m_Socket.Receive(ref sender);
                    byte[] reply = Answer(request);
                    if (reply != null)
                        m_Socket.Send(reply, reply.Length, new IPEndPoint(sender.Address, m_nReplyPort));
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private byte[] Answer(byte[] request)
        {
            if (request.Length >= 7 && request[4] == (byte)'Q' && request[5] == 0 && request[6] == 2)
            {
                byte[] reply = new byte[107];
                reply[4] = (byte)'R';
                reply[6] = 2;
                for (int i = 0; i < 6; i++)
                    reply[27 + i] = (byte)(i + 1);
                Encoding.ASCII.GetBytes(Description).CopyTo(reply, 96);
                return reply;
            }
            string sText = Encoding.ASCII.GetString(request);
            if (sText.Length < 7 || sText.Substring(4, 2) != "pW" || !sText.EndsWith("~r"))
                return null;
            string sOp = sText.Substring(6, sText.Length - 8);
            return Encoding.ASCII.GetBytes("0000pW" + Reply(sOp));
        }

        private string Reply(string sOp)
        {
            StandInPunch[] punches = Punches;
            if (sOp == "D00")
                return "A" + punches.Length.ToString("X4");
            if (sOp == "T")
                return "A" + ClockTime.ToString("yyyyMMddHHmmss");
            if (sOp == "E")
            {
                ClearPunches();
                return "A";
            }
            if (sOp.StartsWith("S"))
            {
                DateTime? dt = ParseTime(sOp.Substring(1));
                if (dt == null)
                    return "N04";
                ClockTime = dt.Value;
                return "A";
            }
            if (sOp.StartsWith("G") && sOp.Length == 5)
            {
                int nRecord;
                if (!int.TryParse(sOp.Substring(1), System.Globalization.NumberStyles.HexNumber, null, out nRecord))
                    return "N04";
                if (nRecord >= punches.Length)
                    return "N06";
                StandInPunch p = punches[nRecord];
                return "A" + sOp.Substring(1) + ",0," + p.Badge + "," + p.Event + "," + p.Time.ToString("yyyyMMdd") + "," + p.Time.ToString("HHmmss");
            }
            return "N04";
        }
    }
}

// Stand-in for the time clock that the plug-in CipherLabClockSetup (Pelmevia.Common/WaspClockSetup) talks to:
// TCP on 127.0.0.1, one command per connection, ASCII text ended by CR, one reply ended by CR, then
// the clock closes the connection. Commands as the plug-in sends them:
//   TR -> clock time yyyyMMddHHmmss; TW<yyyyMMddHHmmss>, SETIP<ip>, SET12, SET24, UNLOCK -> DONE;
//   DELFILE -> DELETED (punches cleared); READPUNCH -> READY, one line per punch (badge in 30
//   columns, job code in 30, yyyyMMdd, HHmmss), then NoData.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ClockStandIn
{
    public class CipherLabStandIn : StandInClock
    {
        private readonly TcpListener m_Listener;

        public CipherLabStandIn(int nPort)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, nPort);
        }

        public override void Start()
        {
            m_Listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public override void Dispose()
        {
            m_Listener.Stop();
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
                    client.ReceiveTimeout = 10000;
                    string sCmd = ReadLine(ns);
                    foreach (string sReply in Answer(sCmd))
                    {
                        byte[] ba = Encoding.ASCII.GetBytes(sReply + "\r");
                        ns.Write(ba, 0, ba.Length);
                    }
                }
            }
            catch (Exception) { }
        }

        private static string ReadLine(NetworkStream ns)
        {
            StringBuilder sb = new StringBuilder();
            int b;
            while ((b = ns.ReadByte()) >= 0 && b != 13)
                sb.Append((char)b);
            return sb.ToString();
        }

        private string[] Answer(string sCmd)
        {
            if (sCmd == "TR")
                return new[] { ClockTime.ToString("yyyyMMddHHmmss") };
            if (sCmd.StartsWith("TW"))
            {
                DateTime? dt = ParseTime(sCmd.Substring(2));
                if (dt == null)
                    return new[] { "ERROR" };
                ClockTime = dt.Value;
                return new[] { "DONE" };
            }
            if (sCmd.StartsWith("SETIP") || sCmd == "SET12" || sCmd == "SET24" || sCmd == "UNLOCK")
                return new[] { "DONE" };
            if (sCmd == "DELFILE")
            {
                ClearPunches();
                return new[] { "DELETED" };
            }
            if (sCmd == "READPUNCH")
            {
                StandInPunch[] punches = Punches;
                string[] lines = new string[punches.Length + 2];
                lines[0] = "READY";
                for (int i = 0; i < punches.Length; i++)
                    lines[i + 1] = punches[i].Badge.PadRight(30) + punches[i].JobCode.PadRight(30) + punches[i].Time.ToString("yyyyMMddHHmmss");
                lines[lines.Length - 1] = "NoData";
                return lines;
            }
            return new[] { "ERROR" };
        }
    }
}

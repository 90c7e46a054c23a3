using System.Net;
using System.Net.Sockets;

namespace Pelmevia.Utility
{
    /// <summary>
    /// A UdpClient that may send broadcasts, binds where it is told, and waits for a datagram only as
    /// long as the caller says: a Receive that times out throws SocketException 10060.
    /// </summary>
    public class WtUdpClient : UdpClient
    {
        public WtUdpClient()
        {
            EnableBroadcast = true;
        }

        public void WtBind(IPEndPoint localEndPoint)
        {
            Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            Client.Bind(localEndPoint);
        }

        public byte[] Receive(ref IPEndPoint remoteEndPoint, int nTimeoutMs)
        {
            Client.ReceiveTimeout = nTimeoutMs;
            return Receive(ref remoteEndPoint);
        }
    }
}

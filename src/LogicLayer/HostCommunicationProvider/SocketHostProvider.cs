/*
 * Connects a TcpClient and gives its stream to StreamHostProvider; closing the provider closes the
 * client.
 */
using System.Net.Sockets;

namespace p16dbg.LogicLayer.HostCommunicationProvider
{
    /// <summary>
    /// TCP link to the P16 Simulator
    /// </summary>
    public class SocketHostProvider : StreamHostProvider
    {
        private readonly TcpClient client;

        public SocketHostProvider(string ip, string port)
        {
            client = new TcpClient();
            // A port text that is not a number makes int.Parse throw before any connection is
            // tried.
            client.Connect(ip, int.Parse(port));
            Open(client.GetStream());
        }

        protected override void CloseStream()
        {
            client.Close();
        }
    }
}

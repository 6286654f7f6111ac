/*
 * Opens the named serial port with the given line settings and gives its base stream to
 * StreamHostProvider; closing the provider closes the port.
 */
using System.IO.Ports;

namespace p16dbg.LogicLayer.HostCommunicationProvider
{
    /// <summary>
    /// Serial link to the SDP16 board
    /// </summary>
    public class SerialHostProvider : StreamHostProvider
    {
        private readonly SerialPort port;

        public SerialHostProvider(string port, int baud, Parity parity, int dataBits, StopBits stopBits)
        {
            this.port = new SerialPort(port, baud, parity, dataBits, stopBits);
            // SerialPort gives a BaseStream only once the port is open.
            this.port.Open();
            Open(this.port.BaseStream);
        }

        protected override void CloseStream()
        {
            port.Close();
        }
    }
}

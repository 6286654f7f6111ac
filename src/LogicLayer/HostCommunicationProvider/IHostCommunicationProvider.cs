using System;

namespace p16dbg.LogicLayer.HostCommunicationProvider
{
    /// <summary>
    /// The byte link to the target (the P16 Simulator or the SDP16 board)
    /// </summary>
    public interface IHostCommunicationProvider
    {
        event EventHandler ProviderClosed;

        void Send(byte[] data);

        /// <summary>
        /// Reads exactly count bytes, or throws HostCommunicationProviderException
        /// </summary>
        byte[] Receive(int count);

        void Close();
    }
}

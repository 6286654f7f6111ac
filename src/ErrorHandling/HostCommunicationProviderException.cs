using System;

namespace p16dbg.ErrorHandling
{
    /// <summary>
    /// A failed or timed-out transfer, or a closed link to the target
    /// </summary>
    public class HostCommunicationProviderException : Exception
    {
        public HostCommunicationProviderException(string message)
            : base(message)
        {
        }

        public HostCommunicationProviderException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

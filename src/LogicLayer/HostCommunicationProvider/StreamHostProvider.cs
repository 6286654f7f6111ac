/*
 * Wraps a stream opened by a subclass, which must call Open before Send or Receive, and turns its
 * I/O failures into HostCommunicationProviderException. Close works once: it closes the stream
 * through CloseStream, then raises ProviderClosed.
 */
using p16dbg.ErrorHandling;
using System;
using System.IO;

namespace p16dbg.LogicLayer.HostCommunicationProvider
{
    /// <summary>
    /// The transfers shared by the socket and serial providers; they differ only in how the
    /// stream is opened
    /// </summary>
    public abstract class StreamHostProvider : IHostCommunicationProvider
    {
        protected const int READ_TIMEOUT = 3000;

        private Stream stream;
        private bool closed;

        public event EventHandler ProviderClosed;

        protected void Open(Stream stream)
        {
            this.stream = stream;
            // Both timeouts are in milliseconds, so a stalled read or write fails after 3000 ms
            // and is caught below.
            stream.ReadTimeout = READ_TIMEOUT;
            stream.WriteTimeout = READ_TIMEOUT;
        }

        public void Send(byte[] data)
        {
            try
            {
                stream.Write(data, 0, data.Length);
                stream.Flush();
            }
            catch (Exception ex) when (ex is IOException || ex is TimeoutException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
                throw new HostCommunicationProviderException("Could not send to the target: " + ex.Message, ex);
            }
        }

        public byte[] Receive(int count)
        {
            byte[] data = new byte[count];
            int done = 0;
            try
            {
                // Read may return fewer bytes than asked, so the loop reads until count bytes are
                // in; for count 3, a read of 2 and then 1 fills data.
                while (done < count)
                {
                    int n = stream.Read(data, done, count - done);
                    // This type is not in the catch filter, so it leaves unwrapped; a zero read
                    // means the far end closed the stream.
                    if (n <= 0)
                        throw new HostCommunicationProviderException("The target closed the connection");
                    done += n;
                }
            }
            catch (Exception ex) when (ex is IOException || ex is TimeoutException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
                throw new HostCommunicationProviderException("No answer from the target: " + ex.Message, ex);
            }
            return data;
        }

        public void Close()
        {
            // The flag stops a second Close from closing the stream again or raising
            // ProviderClosed twice.
            if (closed)
                return;
            closed = true;
            CloseStream();
            ProviderClosed?.Invoke(this, EventArgs.Empty);
        }

        protected abstract void CloseStream();
    }
}

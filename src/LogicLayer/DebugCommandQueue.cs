/*
 * Runs commands on a background thread in the order Enqueue adds them. Enqueue starts that thread
 * when none is running, and StopWorker cancels it, so the next Enqueue starts a fresh one. A
 * command that throws is reported through LowLevelOperations.OnError, and the worker goes on with
 * the next command.
 */
using p16dbg.Common;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace p16dbg.LogicLayer
{
    /// <summary>
    /// Runs the queued commands in order on one background worker
    /// </summary>
    public class DebugCommandQueue
    {
        private readonly BlockingCollection<DebugCommand> commands = new BlockingCollection<DebugCommand>();
        /// <summary>
        /// Enqueue and StopWorker both lock this, so checking and creating stop happen as one step
        /// and two callers cannot start two workers.
        /// </summary>
        private readonly object sync = new object();
        private CancellationTokenSource stop;

        public void Enqueue(DebugCommand command)
        {
            lock (sync)
            {
                // The worker starts with the first command, and again after StopWorker
                if (stop == null)
                {
                    stop = new CancellationTokenSource();
                    // The token is taken inside the lock, so the thread keeps watching this source
                    // after stop is set to null or replaced.
                    CancellationToken token = stop.Token;
                    new Thread(() => Work(token)) { IsBackground = true, Name = "Command worker" }.Start();
                }
                commands.Add(command);
            }
        }

        public void StopWorker()
        {
            lock (sync)
            {
                if (stop != null)
                    stop.Cancel();
                stop = null;
            }
        }

        private void Work(CancellationToken token)
        {
            try
            {
                foreach (DebugCommand command in commands.GetConsumingEnumerable(token))
                {
                    try
                    {
                        command.Execute();
                    }
                    catch (Exception ex)
                    {
                        LowLevelOperations.OnError(ex.Message);
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
        }
    }
}

using p16dbg.Common;
using p16dbg.ErrorHandling;
using p16dbg.LogicLayer.HostCommunicationProvider;
using System;
using System.Collections.Generic;
using System.Threading;

namespace p16dbg.LogicLayer
{
    /// <summary>
    /// The target commands and the events that report on them.
    ///
    /// Protocol: each request is a command byte followed by its arguments, 16-bit values
    /// little-endian; each reply starts with a status byte (0 = OK) followed by its data.
    ///   0x01 VERSION                               -> u16 version (major in the high byte)
    ///   0x02 READ_MEM  address, count              -> count bytes
    ///   0x03 WRITE_MEM address, count, count bytes -> -
    ///   0x04 READ_REG  index (0-17)                -> u16 value
    ///   0x05 WRITE_REG index, value                -> -
    ///   0x06 STEP                                  -> -  (one instruction)
    ///   0x07 GO                                    -> -  (runs until a breakpoint or HALT)
    ///   0x08 HALT                                  -> -
    ///   0x09 PING                                  -> u8: 1 stopped, 0 running
    ///   0x0A SET_BREAKPOINTS count, count addresses -> -
    ///   0x0B SET_IRQ   pending (1 or 0)            -> -
    ///   0x0C GET_IRQ                               -> u8: 1 pending
    /// Registers: 0-15 are R0-R15 (R15 the PC), 16 SPSR, 17 CPSR.
    /// </summary>
    public static class LowLevelOperations
    {
        public const byte CMD_VERSION = 0x01;
        public const byte CMD_READ_MEM = 0x02;
        public const byte CMD_WRITE_MEM = 0x03;
        public const byte CMD_READ_REG = 0x04;
        public const byte CMD_WRITE_REG = 0x05;
        public const byte CMD_STEP = 0x06;
        public const byte CMD_GO = 0x07;
        public const byte CMD_HALT = 0x08;
        public const byte CMD_PING = 0x09;
        public const byte CMD_SET_BREAKPOINTS = 0x0A;
        public const byte CMD_SET_IRQ = 0x0B;
        public const byte CMD_GET_IRQ = 0x0C;

        private const int PING_INTERVAL = 50;
        private const int DIAGNOSTIC_MESSAGE_TIMEOUT = 5000;

        /// <summary>
        /// The reply to a ping: res is true when the target reports itself stopped
        /// </summary>
        public class CpuStoppedRVal
        {
            public bool res;
            public int timestamp;
        }

        public static event Action ProviderSetUp;
        public static event Action<string> Error;
        public static event Action<string> Warning;
        public static event Action<string, int> DiagnosticMessageReceived;
        public static event Action<int> ProgressChangedEventHandler;
        public static event Action<CpuStoppedRVal> CPUStopped;
        public static event Action<int> WaitingForCPUStopped;

        public static DebugCommandQueue CommandQueue { get; } = new DebugCommandQueue();

        public static volatile bool AbortCurrentCommand;

        public static bool IsCpuStopped { get; private set; } = true;

        // Address ranges (first, last) that the target has; null until a map is made
        private static List<KeyValuePair<int, int>> memoryMap;

        private static IHostCommunicationProvider provider;

        public static IHostCommunicationProvider Provider
        {
            get { return provider; }
            set
            {
                provider = value;
                AbortCurrentCommand = false;
                IsCpuStopped = true;
                ProviderSetUp?.Invoke();
            }
        }

        public static void StopWorkerThread()
        {
            CommandQueue.StopWorker();
        }

        public static void OnError(string message)
        {
            Error?.Invoke(message);
        }

        public static void OnDiagnosticMessageReceived(string message)
        {
            OnDiagnosticMessageReceived(message, DIAGNOSTIC_MESSAGE_TIMEOUT);
        }

        public static void OnDiagnosticMessageReceived(string message, int timeToView)
        {
            DiagnosticMessageReceived?.Invoke(message, timeToView);
        }

        public static void OnProgressChanged(int percentage)
        {
            ProgressChangedEventHandler?.Invoke(percentage);
        }

        public static void OnCPUStopped(CpuStoppedRVal rval)
        {
            IsCpuStopped = true;
            CPUStopped?.Invoke(rval);
        }

        /// <summary>
        /// The ROM16 board: ROM at 0x0000-0x3FFF and RAM at 0x8000-0xFFFF
        /// </summary>
        public static void MakeRom16MemoryMap()
        {
            memoryMap = new List<KeyValuePair<int, int>>
            {
                new KeyValuePair<int, int>(0x0000, 0x3FFF),
                new KeyValuePair<int, int>(0x8000, 0xFFFF)
            };
        }

        private static bool IsMapped(ushort address)
        {
            if (memoryMap == null)
                return true;
            foreach (KeyValuePair<int, int> range in memoryMap)
            {
                if (address >= range.Key && address <= range.Value)
                    return true;
            }
            return false;
        }

        public static ushort ReadCPUVersion()
        {
            return ToUShort(Transfer(Request(CMD_VERSION), 2), 0);
        }

        /// <summary>
        /// Reads count bytes; a byte outside the memory map is not valid and is not asked for
        /// </summary>
        public static List<ValueChecked> ReadMemory(ushort address, int count)
        {
            List<ValueChecked> values = new List<ValueChecked>(count);
            int idx = 0;
            while (idx < count)
            {
                ushort start = (ushort)(address + idx);
                if (!IsMapped(start))
                {
                    values.Add(new ValueChecked(0, false));
                    idx++;
                    continue;
                }
                int length = 1;
                while (idx + length < count && IsMapped((ushort)(start + length)))
                    length++;
                foreach (byte b in Transfer(Request(CMD_READ_MEM, start, (ushort)length), length))
                    values.Add(new ValueChecked(b, true));
                idx += length;
            }
            return values;
        }

        public static void WriteMemory(ushort address, byte[] data)
        {
            byte[] head = Request(CMD_WRITE_MEM, address, (ushort)data.Length);
            byte[] request = new byte[head.Length + data.Length];
            head.CopyTo(request, 0);
            data.CopyTo(request, head.Length);
            Transfer(request, 0);
        }

        public static ushort ReadRegister(int idx)
        {
            return ToUShort(Transfer(Request(CMD_READ_REG, (ushort)idx), 2), 0);
        }

        public static void WriteRegister(int idx, ushort value)
        {
            Transfer(Request(CMD_WRITE_REG, (ushort)idx, value), 0);
        }

        public static void SetBreakpoints(List<ushort> addresses)
        {
            List<ushort> args = new List<ushort> { (ushort)addresses.Count };
            args.AddRange(addresses);
            Transfer(Request(CMD_SET_BREAKPOINTS, args.ToArray()), 0);
        }

        public static void SetExtIrq(bool pending)
        {
            Transfer(Request(CMD_SET_IRQ, (ushort)(pending ? IrqCmdParams.IRQ_SET_PENDING : IrqCmdParams.IRQ_CLEAR_PENDING)), 0);
        }

        public static IrqCmdParams GetExtIrq()
        {
            return Transfer(Request(CMD_GET_IRQ), 1)[0] == 1 ? IrqCmdParams.IRQ_SET_PENDING : IrqCmdParams.IRQ_CLEAR_PENDING;
        }

        /// <summary>
        /// Runs one instruction and waits for the target to stop
        /// </summary>
        public static void Step(int timestamp)
        {
            Run(CMD_STEP, timestamp);
        }

        public static void Go()
        {
            Go(DebugLogic.StepTimestamp);
        }

        /// <summary>
        /// Runs the target and waits until it stops or the command is aborted
        /// </summary>
        public static void Go(int timestamp)
        {
            Run(CMD_GO, timestamp);
        }

        private static void Run(byte command, int timestamp)
        {
            Transfer(Request(command), 0);
            IsCpuStopped = false;
            WaitingForCPUStopped?.Invoke(command);
            while (!AbortCurrentCommand)
            {
                CpuStoppedRVal rval = WaitForPing();
                if (rval.res)
                {
                    rval.timestamp = timestamp;
                    OnCPUStopped(rval);
                    return;
                }
            }
        }

        /// <summary>
        /// Halts the target and waits for it to report itself stopped
        /// </summary>
        public static void WaitForCPUStop()
        {
            Transfer(Request(CMD_HALT), 0);
            CpuStoppedRVal rval;
            while (!(rval = WaitForPing()).res)
            {
            }
            OnCPUStopped(rval);
        }

        /// <summary>
        /// Waits one ping interval, then asks the target whether it has stopped
        /// </summary>
        public static CpuStoppedRVal WaitForPing()
        {
            Thread.Sleep(PING_INTERVAL);
            byte[] reply = Transfer(Request(CMD_PING), 1);
            return new CpuStoppedRVal { res = reply[0] == 1, timestamp = DebugLogic.StepTimestamp };
        }

        private static byte[] Request(byte command, params ushort[] args)
        {
            byte[] request = new byte[1 + 2 * args.Length];
            request[0] = command;
            for (int i = 0; i < args.Length; i++)
            {
                request[1 + 2 * i] = (byte)(args[i] & 0xFF);
                request[2 + 2 * i] = (byte)(args[i] >> 8);
            }
            return request;
        }

        private static byte[] Transfer(byte[] request, int replyLength)
        {
            IHostCommunicationProvider link = provider;
            if (link == null)
                throw new HostCommunicationProviderException("Not connected to a target");
            link.Send(request);
            byte status = link.Receive(1)[0];
            if (status != 0)
                throw new HostCommunicationProviderException("The target refused command 0x" + request[0].ToString("X2") + " (status " + status + ")");
            return link.Receive(replyLength);
        }

        private static ushort ToUShort(byte[] data, int offset)
        {
            return (ushort)(data[offset] | (data[offset + 1] << 8));
        }
    }
}

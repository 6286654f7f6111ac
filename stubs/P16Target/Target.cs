// A plain stand-in for the P16 Simulator / SDP16 board: it speaks the
// debugger's protocol over TCP and keeps memory and registers, but decodes no instructions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace P16Target
{
    public class Target
    {
        public const ushort Version = 0x0102;
        public readonly byte[] Memory = new byte[65536];
        public readonly ushort[] Registers = new ushort[18]; // R0-R15 (R15 = PC), SPSR, CPSR
        public readonly List<ushort> Breakpoints = new List<ushort>();
        public bool IrqPending;
        public bool Running;

        private readonly TcpListener listener;
        private TcpClient client;
        private volatile bool stopped;

        public int Port { get; }

        public Target(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public void Start()
        {
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            stopped = true;
            listener.Stop();
            client?.Close();
        }

        public static void Main(string[] args)
        {
            var target = new Target(args.Length > 0 ? int.Parse(args[0]) : 2018);
            target.Start();
            Console.WriteLine("P16 stand-in target listening on 127.0.0.1:" + target.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        // Serves one connection at a time until stopped.
        private void Serve()
        {
            while (!stopped)
            {
                try
                {
                    client = listener.AcceptTcpClient();
                    client.NoDelay = true;
                    var reader = new BinaryReader(client.GetStream());
                    while (true)
                    {
                        Handle(reader);
                    }
                }
                catch (Exception)
                {
                    // Client gone (end of stream) or target stopped: accept the next one.
                }
                finally
                {
                    client?.Close();
                }
            }
        }

        // Reads one command with all its arguments, runs it under the lock and replies.
        private void Handle(BinaryReader reader)
        {
            byte cmd = reader.ReadByte();
            // Arguments: a = address, index, count or flag; b = count or value; data = bytes or breakpoints.
            ushort a = cmd >= 0x02 && cmd <= 0x05 || cmd == 0x0A || cmd == 0x0B ? reader.ReadUInt16() : (ushort)0;
            ushort b = cmd == 0x02 || cmd == 0x03 || cmd == 0x05 ? reader.ReadUInt16() : (ushort)0;
            int length = cmd == 0x03 ? b : cmd == 0x0A ? a * 2 : 0;
            byte[] data = reader.ReadBytes(length);
            if (data.Length < length)
            {
                throw new EndOfStreamException();
            }
            var reply = new MemoryStream();
            reply.WriteByte(0);
            lock (this)
            {
                byte status = Execute(cmd, a, b, data, new BinaryWriter(reply));
                reply.GetBuffer()[0] = status;
            }
            reader.BaseStream.Write(reply.GetBuffer(), 0, (int)reply.Length);
        }

        // Runs a command, writing its reply payload; returns the status byte.
        private byte Execute(byte cmd, ushort a, ushort b, byte[] data, BinaryWriter writer)
        {
            if ((cmd == 0x04 || cmd == 0x05) && a >= Registers.Length)
            {
                return 1;
            }
            switch (cmd)
            {
                case 0x01:
                    writer.Write(Version);
                    return 0;
                case 0x02:
                    for (int i = 0; i < b; i++)
                    {
                        writer.Write(Memory[(a + i) & 0xFFFF]);
                    }
                    return 0;
                case 0x03:
                    for (int i = 0; i < b; i++)
                    {
                        Memory[(a + i) & 0xFFFF] = data[i];
                    }
                    return 0;
                case 0x04:
                    writer.Write(Registers[a]);
                    return 0;
                case 0x05:
                    Registers[a] = b;
                    return 0;
                case 0x06:
                    Registers[15] += 2;
                    return 0;
                case 0x07:
                    Go();
                    return 0;
                case 0x08:
                    Running = false;
                    return 0;
                case 0x09:
                    writer.Write((byte)(Running ? 0 : 1));
                    return 0;
                case 0x0A:
                    Breakpoints.Clear();
                    for (int i = 0; i < a; i++)
                    {
                        Breakpoints.Add((ushort)(data[2 * i] | data[2 * i + 1] << 8));
                    }
                    return 0;
                case 0x0B:
                    IrqPending = a != 0;
                    return 0;
                case 0x0C:
                    writer.Write((byte)(IrqPending ? 1 : 0));
                    return 0;
                default:
                    return 0xFF;
            }
        }

        // Stops at the nearest breakpoint after the PC (wrapping), or runs until HALT if there is none.
        private void Go()
        {
            ushort pc = Registers[15];
            int best = 0x10001;
            foreach (ushort bp in Breakpoints)
            {
                int distance = ((bp - pc - 1) & 0xFFFF) + 1;
                if (distance < best)
                {
                    best = distance;
                    Registers[15] = bp;
                }
            }
            Running = Breakpoints.Count == 0;
        }
    }
}

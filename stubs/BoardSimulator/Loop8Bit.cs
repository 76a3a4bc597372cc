// Board simulator (stand-in for the devices): the 8-bit loop. The host's bytes go round the
// ring: each board passes them on (the echo the host checks) and the addressed board adds its
// reply. Frames (every 8-bit value sent as two nibble bytes, low nibble first):
//   command  0xC0|address, command, count, data..., checksum (16 bits), 0x80|address
//   reply    0xE0|address, status,  count, data..., checksum (16 bits), 0xA0|(address & 0x0F)
// The checksum is the two's complement of the sum of the decoded bytes between the markers.
// A single start byte to address 0x1E is a trigger. Command 0xC1 switches the echo (kept per host
// connection), 0xC2 to address 0x1F asks the loop for its boards.
using System;
using System.Collections.Generic;

namespace BoardSimulator
{
    public class Loop8Bit
    {
        public const byte TriggerAddress = 0x1E, LoopAddress = 0x1F;

        public readonly List<SimBoard> Boards = new List<SimBoard>();

        /// <summary>The state of one host connection: its echo setting and a frame in progress.</summary>
        public class Connection
        {
            public bool Echo = true;
            internal readonly List<byte> frame = new List<byte>();
        }

        public SimBoard AddBoard(string typeName, byte address)
        {
            SimBoard board = Simulator.CreateBoard(typeName, address);
            lock (Boards) Boards.Add(board);
            return board;
        }

        public SimBoard Board(byte address)
        {
            lock (Boards) return Boards.Find(b => b.Address == address);
        }

        /// <summary>
        /// Takes the bytes the host sent and gives back what returns to it: the echo (when on)
        /// and the replies to the frames these bytes complete.
        /// </summary>
        public byte[] Receive(Connection connection, byte[] input)
        {
            List<byte> output = new List<byte>();
            if (connection.Echo)
                output.AddRange(input);
            lock (Boards)
            {
                foreach (byte b in input)
                {
                    if ((b & 0xE0) == 0xC0)
                    {
                        connection.frame.Clear();
                        if ((b & 0x1F) == TriggerAddress)
                        {
                            foreach (SimBoard board in Boards) board.OnTrigger();
                            continue;
                        }
                        connection.frame.Add(b);
                    }
                    else if (connection.frame.Count > 0 && b < 0x10)
                        connection.frame.Add(b);
                    else if (connection.frame.Count > 0 && (b & 0xE0) == 0x80)
                    {
                        byte[] reply = Process(connection, connection.frame.ToArray());
                        connection.frame.Clear();
                        if (reply != null) output.AddRange(reply);
                    }
                }
            }
            return output.ToArray();
        }

        private byte[] Process(Connection connection, byte[] frame)
        {
            byte address = (byte)(frame[0] & 0x1F);
            byte[] command = Decode(frame, out bool checksumOk);
            SimBoard board = Boards.Find(b => b.Address == address);
            if (command == null || !checksumOk)
                return board == null ? null : Frame(address, board.Status(true), BitConverter.GetBytes((short)(checksumOk ? -917 : -906)));
            byte code = command[0];
            byte[] data = new byte[command.Length - 2];
            Array.Copy(command, 2, data, 0, data.Length);
            if (code == 0xC1)
            {
                connection.Echo = data.Length > 0 && data[0] != 0;
                return null;
            }
            if (code == 0xC2 && address == LoopAddress)
                return Frame(LoopAddress, 0x01, Identity());
            if (board == null)
                return null;
            Reply reply = board.Handle(code, data);
            return reply == null ? null : Frame(address, board.Status(reply.ErrorCode != 0), reply.Data);
        }

        /// <summary>The board count, then per board: address, type and options, version major, minor, hardware.</summary>
        private byte[] Identity()
        {
            List<byte> ids = new List<byte> { (byte)Boards.Count };
            foreach (SimBoard board in Boards)
                ids.AddRange(new byte[] { board.Address, (byte)((board.DeviceType << 4) | board.Options), board.VersionMajor, board.VersionMinor, board.HardwareVersion });
            return ids.ToArray();
        }

        /// <summary>
        /// Decodes a command frame without its end byte into command, count and data; null when the
        /// count does not match the frame.
        /// </summary>
        public static byte[] Decode(byte[] frame, out bool checksumOk)
        {
            checksumOk = false;
            if (frame.Length < 9 || (frame.Length - 1) % 2 != 0)
                return null;
            byte[] bytes = new byte[(frame.Length - 1) / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = (byte)(frame[1 + 2 * i] | (frame[2 + 2 * i] << 4));
            if (bytes[1] != bytes.Length - 4)
                return null;
            byte[] command = new byte[bytes.Length - 2];
            Array.Copy(bytes, command, command.Length);
            short sum = 0;
            foreach (byte b in command) sum += b;
            checksumOk = (short)(bytes[bytes.Length - 2] | (bytes[bytes.Length - 1] << 8)) == (short)-sum;
            return command;
        }

        /// <summary>Builds a reply frame.</summary>
        public static byte[] Frame(byte address, byte status, byte[] data)
        {
            List<byte> bytes = new List<byte> { status, (byte)data.Length };
            bytes.AddRange(data);
            short sum = 0;
            foreach (byte b in bytes) sum += b;
            sum = (short)-sum;
            bytes.Add((byte)sum);
            bytes.Add((byte)(sum >> 8));
            List<byte> frame = new List<byte> { (byte)(0xE0 | address) };
            foreach (byte b in bytes)
            {
                frame.Add((byte)(b & 0x0F));
                frame.Add((byte)(b >> 4));
            }
            frame.Add((byte)(0xA0 | (address & 0x0F)));
            return frame.ToArray();
        }
    }
}

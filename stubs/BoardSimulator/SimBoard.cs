// Board simulator: a stand-in for the loop boards (devices), which can't be had here.
//
// Extension point: one class per board type, in Boards/<Type>.cs, deriving SimBoard and marked
// [SimulatedBoard("<type name as the system XML names it>", <device type code>)]. The simulator
// finds it by that name (Simulator.CreateBoard), so nothing else needs editing. A board class
// overrides only what its type does differently:
//   IoInput(output)          the SENDIO readback (output: the data the host sent with it)
//   BoardSpecific(cmd, data) the board's own commands (codes below 0xC0); the base refuses them
//   OutputData / ValueData / ConfigurationData / CalibrationData(bank)
//                            the GETOUTPUT / GETVALUE / GETCONFIGURATION / GETCALIBRATION replies
//   OnTrigger / Reset        a loop trigger, and RST
// Readbacks come from state the commands set (no fixed answers). State shared with other
// stand-ins (a jig, a bench instrument) goes in a class of its own that both read.
// This base answers the board-level commands every 8-bit board shares (codes 0xC0 and up).
using System;
using System.Collections.Generic;

namespace BoardSimulator
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SimulatedBoardAttribute : Attribute
    {
        public readonly string TypeName;
        public readonly byte DeviceType;

        public SimulatedBoardAttribute(string typeName, byte deviceType)
        {
            TypeName = typeName;
            DeviceType = deviceType;
        }
    }

    /// <summary>
    /// One reply frame: the status flags come from the board, the data from the command.
    /// </summary>
    public class Reply
    {
        public byte[] Data = new byte[0];
        public short ErrorCode;

        public static Reply Ok(byte[] data = null) { return new Reply { Data = data ?? new byte[0] }; }

        public static Reply Error(short code) { return new Reply { ErrorCode = code, Data = BitConverter.GetBytes(code) }; }
    }

    public class SimBoard
    {
        // Error codes of the protocol (the host's SystemError names them).
        public const short UndefinedHeader = -113, UnexpectedNumberOfParameters = -115, NotConnected = -200,
            CommandProtected = -203, DataOutOfRange = -222, IllegalParameterValue = -224, StateConflict = -909;

        public byte Address;
        public string TypeName;
        public byte DeviceType;
        public byte Options;

        public bool Connected;
        public bool Measuring;
        /// <summary>Set by a board-specific setting; reported until the host reads GETOUTPUT.</summary>
        public bool SetupChanged;
        public DateTime PendingUntil = DateTime.MinValue;
        public int EraseMs = 200;

        public ushort Password = 12345;
        public byte PasswordLevel;
        public byte[] SerialNumber = new byte[10];
        public byte TimeoutSec, SafeOnTimeout, Frequency;
        public bool TerminalMode, ChecksumAscii;

        public byte VersionMajor = 1, VersionMinor = 0, VersionDebug = (byte)'a';
        public byte FpgaMajor = 1, FpgaMinor = 0, FpgaBuild = 0, HardwareVersion = 1;
        public byte IoInputLength, IoOutputLength;
        /// <summary>The SENDIO samples the board answered.</summary>
        public uint IoSamples;

        public uint TriggerCount;
        public byte TriggerSource, DataPoints, DataFeed;
        public uint TriggerPoints;
        public bool DataClear;

        public readonly byte[] Program = new byte[0x20000];
        public readonly byte[] Fpga = new byte[0x60000];
        public readonly Dictionary<byte, byte[]> FpgaRegisters = new Dictionary<byte, byte[]>();
        public bool Bootloader;
        private byte uploadMinor, uploadMajor;
        protected DateTime measureStart;

        public bool Pending { get { return DateTime.Now < PendingUntil; } }

        public byte Status(bool error)
        {
            return (byte)((Connected ? 0x01 : 0) | (Pending ? 0x02 : 0) | (error ? 0x04 : 0) | (SetupChanged ? 0x10 : 0));
        }

        /// <summary>
        /// Answers one command; null means the board sends no reply.
        /// </summary>
        public virtual Reply Handle(byte command, byte[] data)
        {
            if (command == 0xF2) // CONNECT
            {
                Connected = true;
                return Reply.Ok(new byte[] { PasswordLevel, DeviceType, VersionMinor, VersionMajor, VersionDebug,
                    FpgaMinor, FpgaMajor, HardwareVersion, IoInputLength, IoOutputLength, FpgaBuild });
            }
            if (command == 0xF5) // DLEND: the new program starts, so the board reconnects
            {
                if (Bootloader)
                {
                    VersionMinor = uploadMinor;
                    VersionMajor = uploadMajor;
                    Bootloader = false;
                    Connected = false;
                }
                return null;
            }
            if (!Connected)
                return Reply.Error(NotConnected);
            if (command < 0xC0)
                return BoardSpecific(command, data);
            switch (command)
            {
                case 0xF0: // SENDIO
                    IoSamples++;
                    return Reply.Ok(IoInput(data));
                case 0xD4: // DATASTREAM: a 12-byte header (time in us, sample counts) and the IO data
                    {
                        List<byte> stream = new List<byte>();
                        stream.AddRange(BitConverter.GetBytes((uint)(DateTime.Now - measureStart).TotalMilliseconds * 1000));
                        stream.AddRange(BitConverter.GetBytes(TriggerCount));
                        stream.AddRange(BitConverter.GetBytes(TriggerCount));
                        stream.AddRange(IoInput(data));
                        return Reply.Ok(stream.ToArray());
                    }
                case 0xF6: return CalibrationData(data.Length > 0 ? data[0] : (byte)0);
                case 0xF7: return Reply.Ok(SystemConfiguration());
                case 0xF8: return ConfigurationData();
                case 0xF9:
                    SetupChanged = false;
                    return OutputData();
                case 0xFA: return Reply.Ok(StatusData());
                case 0xFB: return ValueData();
                case 0xFC: // RESETNOBOOT: wait in the boot loader for a program
                    Bootloader = true;
                    return Reply.Ok();
                case 0xF3: // DLSTART: minor, major of the program that follows
                    if (!Bootloader) return Reply.Error(StateConflict);
                    uploadMinor = data[0];
                    uploadMajor = data[1];
                    return Reply.Ok();
                case 0xF4: // DLDATA: 4-byte address, 64 bytes
                    return Write(Bootloader ? Program : null, data, 4, data.Length - 4);
                case 0xE3: // RST
                    Measuring = false;
                    Reset();
                    return Reply.Ok();
                case 0xE0: case 0xE1: case 0xE2: case 0xE4: // CLS, ESE, RCL, SAV
                    return Reply.Ok();
                case 0xE5: // FPGA_READ_REGISTER: address, size code
                    return Reply.Ok(Register(data[0], data[1], null));
                case 0xE6: // FPGA_WRITE_REGISTER: address, size code, 4-byte value
                    if (data.Length < 6) return Reply.Error(UnexpectedNumberOfParameters);
                    return Reply.Ok(Register(data[0], data[1], new byte[] { data[2], data[3], data[4], data[5] }));
                case 0xE8: // FPGAERASE: busy (pending) while it erases
                    for (int i = 0; i < Fpga.Length; i++) Fpga[i] = 0xFF;
                    PendingUntil = DateTime.Now.AddMilliseconds(EraseMs);
                    return Reply.Ok();
                case 0xE9: // ULFPGADATA: 4-byte address, length; answers those bytes
                    {
                        int address = BitConverter.ToInt32(data, 0);
                        if (address < 0 || address + data[4] > Fpga.Length) return Reply.Error(DataOutOfRange);
                        byte[] block = new byte[data[4]];
                        Array.Copy(Fpga, address, block, 0, block.Length);
                        return Reply.Ok(block);
                    }
                case 0xEA: // DLFPGADATA: 4-byte address, length, data
                    return Write(Fpga, data, 5, data[4]);
                case 0xD0: Measuring = false; return Reply.Ok(); // ABORT
                case 0xD6: // INITIATE
                    Measuring = true;
                    TriggerCount = 0;
                    measureStart = DateTime.Now;
                    return Reply.Ok();
                case 0xD1: DataClear = data[0] != 0; return Reply.Ok();
                case 0xD2: DataFeed = data[0]; return Reply.Ok();
                case 0xD3: DataPoints = data[0]; return Reply.Ok();
                case 0xD9: TriggerPoints = BitConverter.ToUInt32(data, 0); return Reply.Ok();
                case 0xDA: TriggerSource = data[0]; return Reply.Ok();
                case 0xC0: ChecksumAscii = data[0] != 0; return Reply.Ok();
                case 0xC3: TerminalMode = data[0] != 0; return Reply.Ok();
                case 0xC4: TimeoutSec = data[0]; return Reply.Ok();
                case 0xC5: Frequency = data[0]; return Reply.Ok();
                case 0xC6: // SYSTEMPASSWORD
                    if (data.Length < 2) return Reply.Error(UnexpectedNumberOfParameters);
                    PasswordLevel = (byte)(BitConverter.ToUInt16(data, 0) == Password ? 1 : 0);
                    return PasswordLevel == 1 ? Reply.Ok() : Reply.Error(IllegalParameterValue);
                case 0xC7: SafeOnTimeout = data[0]; return Reply.Ok();
                case 0xC8: // SYSTEMSERIALNUMBER: a factory setting
                    if (PasswordLevel == 0) return Reply.Error(CommandProtected);
                    Array.Clear(SerialNumber, 0, SerialNumber.Length);
                    Array.Copy(data, SerialNumber, Math.Min(data.Length, SerialNumber.Length));
                    return Reply.Ok();
                case 0xC9: case 0xCA: return Reply.Ok();
                default:
                    return Reply.Error(UndefinedHeader);
            }
        }

        private Reply Write(byte[] memory, byte[] data, int offset, int length)
        {
            if (memory == null) return Reply.Error(StateConflict);
            int address = BitConverter.ToInt32(data, 0);
            if (address < 0 || address + length > memory.Length || offset + length > data.Length) return Reply.Error(DataOutOfRange);
            Array.Copy(data, offset, memory, address, length);
            return Reply.Ok();
        }

        private byte[] Register(byte address, byte size, byte[] value)
        {
            if (value != null)
            {
                uint mask = size == 1 ? 0xFFu : size == 2 ? 0xFFFFu : 0xFFFFFFFFu;
                FpgaRegisters[address] = BitConverter.GetBytes(BitConverter.ToUInt32(value, 0) & mask);
            }
            byte[] stored;
            if (!FpgaRegisters.TryGetValue(address, out stored)) stored = new byte[4];
            return new byte[] { size, stored[0], stored[1], stored[2], stored[3] };
        }

        /// <summary>Serial number, then timeout, safe state, terminal, checksum, frequency, in 67 bytes.</summary>
        protected byte[] SystemConfiguration()
        {
            byte[] config = new byte[SerialNumber.Length + 57];
            SerialNumber.CopyTo(config, 0);
            int i = SerialNumber.Length;
            config[i++] = TimeoutSec;
            config[i++] = SafeOnTimeout;
            config[i++] = (byte)(TerminalMode ? 1 : 0);
            config[i++] = (byte)(ChecksumAscii ? 1 : 0);
            config[i++] = Frequency;
            return config;
        }

        /// <summary>
        /// 20 bytes: byte 5 the status byte, bytes 6-7 the operation register (bit 4 measuring,
        /// bit 5 waiting for trigger), bytes 12-13 the questionable register, byte 18 the standard
        /// event register.
        /// </summary>
        protected virtual byte[] StatusData()
        {
            byte[] status = new byte[20];
            status[5] = Status(false);
            ushort operation = (ushort)((Measuring ? 0x10 : 0) | (Measuring && TriggerSource != 1 ? 0x20 : 0));
            BitConverter.GetBytes(operation).CopyTo(status, 6);
            return status;
        }

        protected virtual byte[] IoInput(byte[] output) { return new byte[IoInputLength]; }
        protected virtual Reply BoardSpecific(byte command, byte[] data) { return Reply.Error(UndefinedHeader); }
        protected virtual Reply OutputData() { return Reply.Error(UndefinedHeader); }
        protected virtual Reply ValueData() { return Reply.Error(UndefinedHeader); }
        protected virtual Reply ConfigurationData() { return Reply.Error(UndefinedHeader); }
        protected virtual Reply CalibrationData(byte bank) { return Reply.Error(UndefinedHeader); }
        public virtual void OnTrigger() { if (Measuring) TriggerCount++; }
        protected virtual void Reset() { }
    }
}

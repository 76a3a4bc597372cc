// Board simulator (stand-in for the devices): the A300/A500 loop controllers, which reach their
// sub-loops' boards over the 9-bit protocol and talk to the host over UDP. Frames (integers
// little-endian):
//   command  loop, address, command, device type, tag (4), size (4), data..., checksum (2)
//   reply    loop, address, status,  state,       tag (4), size (4), data..., checksum (2)
// The checksum is the 16-bit sum of every byte before it; a reply carries the tag of its command.
// Loop 0 is the controller itself; loops 1 to 5 (10 on an A500 R5T5) hold SimBoards, which answer
// the board commands as on an 8-bit loop; the controller puts its 12-byte header (its time in 100 us
// ticks, its and the board's SENDIO sample counts) in front of each SENDIO answer, and answers the
// DLEND a board leaves unanswered as it restarts. The controller keeps program counters, a scope of
// ten waveform slots (inputs record their board channel, outputs drive it with an uploaded waveform),
// the gate counter of the A500 GC and a flash image for code upload. Started with the simulator:
//   mono BoardSimulator.exe A500:100 1/I400:1 1/M400:2 2/B10:1 A300:101 1/I400:1
// (TYPE:PORT starts a controller on that UDP port of 127.0.0.1, LOOP/TYPE:ADDRESS adds a board).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

namespace BoardSimulator
{
    public class LoopController9Bit
    {
        public const byte TypeA300 = 0xF0, TypeA500 = 0xF1, TypeA500R5T5 = 0xF2, TypeA500T10 = 0xF3, TypeA500GC = 0xF4;
        public const byte ResetState = 0, BootState = 1, IdleState = 2, RunState = 3;
        public const short DataOutOfRange = -222, IllegalParameterValue = -224, DataNotAvailable = -401, StateConflict = -909;

        public readonly byte DeviceType;
        public readonly List<SimBoard>[] Loops;
        public byte State = IdleState;
        public byte PsiMajor = 1, PsiMinor = 0, FpgaMajor = 1, FpgaMinor = 0, FpgaBuild = 0, Hardware = 1, Comm = 0x10;
        public byte[] Ip = { 1, 0, 0, 127 };
        public byte[] SerialNumber = new byte[10];

        // Program counters since the host last read them.
        public uint EthernetMessages, EthernetSyncErrors, EthernetTagErrors;
        public readonly uint[] LoopPollMessages = new uint[10], LoopPollErrors = new uint[10];
        public readonly byte[] LastError = new byte[10];

        // Code upload: the image written between DownloadStart and DownloadStop, and the booted one.
        public readonly List<byte> Image = new List<byte>();
        public byte[] Flash = new byte[0];
        public byte BootedProgram;

        // Scope: ten slots; an input keeps what it recorded, an output the waveform it drives.
        public class Slot
        {
            public bool Assigned, Output;
            public byte Loop, Address, Channel;
            public float[] Waveform = new float[0];
            public float[] Recorded;
        }
        public readonly Slot[] Slots = new Slot[10];
        public short SampleCount = 200, SampleTime;
        public float[] Times;

        // Gate counter.
        public readonly byte[] Gates = new byte[4];
        public uint TriggerPoints = 10;
        public float Period = 0.1f;
        public byte TriggerSource = 1, TriggerPolarity;
        public bool Measuring;
        public uint Cycle;
        private DateTime scalerStart;
        private uint scalerRead;

        private uint lastTag = uint.MaxValue;
        /// <summary>The controller's clock, and the SENDIO samples it took of all its boards.</summary>
        private readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        public uint IoSamples;

        public LoopController9Bit(byte deviceType)
        {
            DeviceType = deviceType;
            Loops = new List<SimBoard>[deviceType == TypeA500R5T5 ? 10 : 5];
            for (int i = 0; i < Loops.Length; i++)
                Loops[i] = new List<SimBoard>();
            for (int i = 0; i < Slots.Length; i++)
                Slots[i] = new Slot();
        }

        public static byte TypeOf(string name)
        {
            switch (name)
            {
                case "A300": return TypeA300;
                case "A500": return TypeA500;
                case "A500R5T5": return TypeA500R5T5;
                case "A500T10": return TypeA500T10;
                case "A500GC": return TypeA500GC;
                default: return 0;
            }
        }

        public SimBoard AddBoard(byte loop, string typeName, byte address)
        {
            SimBoard board = Simulator.CreateBoard(typeName, address);
            lock (this) Loops[loop - 1].Add(board);
            return board;
        }

        public SimBoard Board(byte loop, byte address)
        {
            if (loop < 1 || loop > Loops.Length)
                return null;
            return Loops[loop - 1].Find(b => b.Address == address);
        }

        public static byte[] Frame(byte loop, byte address, byte status, byte state, uint tag, byte[] data)
        {
            byte[] frame = new byte[12 + data.Length + 2];
            frame[0] = loop;
            frame[1] = address;
            frame[2] = status;
            frame[3] = state;
            BitConverter.GetBytes(tag).CopyTo(frame, 4);
            BitConverter.GetBytes((uint)data.Length).CopyTo(frame, 8);
            data.CopyTo(frame, 12);
            ushort sum = 0;
            for (int i = 0; i < frame.Length - 2; i++)
                sum += frame[i];
            BitConverter.GetBytes(sum).CopyTo(frame, frame.Length - 2);
            return frame;
        }

        private byte[] Answer(byte[] frame, byte status, short error, byte[] data)
        {
            if (error != 0)
                data = BitConverter.GetBytes(error);
            return Frame(frame[0], frame[1], (byte)(status | (error != 0 ? 0x04 : 0)), State, BitConverter.ToUInt32(frame, 4), data);
        }

        /// <summary>
        /// Answers one command frame; null means no reply (no board at that address).
        /// </summary>
        public byte[] Receive(byte[] frame)
        {
            lock (this)
            {
                EthernetMessages++;
                if (frame.Length < 14 || BitConverter.ToUInt32(frame, 8) != frame.Length - 14)
                {
                    EthernetSyncErrors++;
                    return null;
                }
                ushort sum = 0;
                for (int i = 0; i < frame.Length - 2; i++)
                    sum += frame[i];
                if (sum != BitConverter.ToUInt16(frame, frame.Length - 2))
                {
                    EthernetSyncErrors++;
                    return Answer(frame, 0x01, -906, null);
                }
                uint tag = BitConverter.ToUInt32(frame, 4);
                if (tag == lastTag)
                    EthernetTagErrors++;
                lastTag = tag;
                byte loop = frame[0], address = frame[1], command = frame[2];
                byte[] data = new byte[frame.Length - 14];
                Array.Copy(frame, 12, data, 0, data.Length);
                if (loop == 0)
                {
                    byte[] reply = null;
                    short error = Controller(command, data, ref reply);
                    return Answer(frame, 0x01, error, reply ?? new byte[0]);
                }
                if (loop > Loops.Length)
                    return null;
                LoopPollMessages[loop - 1]++;
                if (command == 0xC1 && address == 0x1F) // echo broadcast
                    return Answer(frame, 0x01, 0, new byte[0]);
                if (command == 0xC2 && address == 0x1F) // identity broadcast
                {
                    List<byte> ids = new List<byte> { (byte)Loops[loop - 1].Count };
                    foreach (SimBoard b in Loops[loop - 1])
                        ids.AddRange(new byte[] { b.Address, (byte)((b.DeviceType << 4) | b.Options), b.VersionMajor, b.VersionMinor, b.HardwareVersion });
                    return Answer(frame, 0x01, 0, ids.ToArray());
                }
                SimBoard board = Board(loop, address);
                if (board == null)
                {
                    LoopPollErrors[loop - 1]++;
                    return null;
                }
                Reply answer = board.Handle(command, data);
                if (answer == null)
                    return command == 0xF5 ? Frame(loop, address, board.Status(false), State, tag, new byte[0]) : null;
                if (answer.ErrorCode != 0)
                {
                    LoopPollErrors[loop - 1]++;
                    LastError[loop - 1] = (byte)(-answer.ErrorCode);
                }
                else if (command == 0xF0) // SENDIO
                {
                    List<byte> io = new List<byte>(BitConverter.GetBytes((uint)(clock.Elapsed.Ticks / 1000)));
                    io.AddRange(BitConverter.GetBytes(++IoSamples));
                    io.AddRange(BitConverter.GetBytes(board.IoSamples));
                    io.AddRange(answer.Data);
                    answer.Data = io.ToArray();
                }
                return Frame(loop, address, board.Status(answer.ErrorCode != 0), State, tag, answer.Data);
            }
        }

        /// <summary>The controller's own commands; returns the error code, 0 for success.</summary>
        private short Controller(byte command, byte[] data, ref byte[] reply)
        {
            switch (command)
            {
                case 0xF0: return 0; // heartbeat
                case 0xF1: // connect (discovery)
                    reply = new byte[] { DeviceType, PsiMinor, PsiMajor, FpgaMinor, FpgaMajor, Hardware, FpgaBuild, Comm };
                    return 0;
                case 0xF2: // reset
                    State = IdleState;
                    Measuring = false;
                    return 0;
                case 0xF3: return 0; // power-on self test
                case 0xF4: // configuration: IP (low byte first), serial number
                    reply = new byte[14];
                    Ip.CopyTo(reply, 0);
                    SerialNumber.CopyTo(reply, 4);
                    return 0;
                case 0xF5:
                    if (data.Length != 4) return IllegalParameterValue;
                    Ip = data;
                    return 0;
                case 0xF6:
                    if (data.Length != 10) return IllegalParameterValue;
                    SerialNumber = data;
                    return 0;
                case 224: return 0; // create device
                case 225: // boot the flashed program
                    if (State == BootState && Flash.Length == 0) return StateConflict;
                    BootedProgram = data.Length > 0 ? data[0] : (byte)0;
                    State = IdleState;
                    return 0;
                case 226: // download start: erase
                    Image.Clear();
                    State = BootState;
                    return 0;
                case 227: // download data: A300 blocks carry their 4-byte flash address first
                    if (State != BootState) return StateConflict;
                    if (DeviceType == TypeA300)
                        Image.AddRange(new ArraySegment<byte>(data, 4, data.Length - 4));
                    else
                        Image.AddRange(data);
                    return 0;
                case 228: // download stop: the image goes to flash
                    if (State != BootState) return StateConflict;
                    Flash = Image.ToArray();
                    return 0;
                case 229: case 230: case 231: case 232: case 234: return 0;
                case 233: // program counters since the last read
                    {
                        List<byte> counters = new List<byte>();
                        counters.AddRange(BitConverter.GetBytes(EthernetMessages));
                        counters.AddRange(BitConverter.GetBytes(EthernetSyncErrors));
                        counters.AddRange(BitConverter.GetBytes(EthernetTagErrors));
                        foreach (uint count in LoopPollMessages) counters.AddRange(BitConverter.GetBytes(count));
                        foreach (uint count in LoopPollErrors) counters.AddRange(BitConverter.GetBytes(count));
                        counters.AddRange(LastError);
                        reply = counters.ToArray();
                        EthernetMessages = EthernetSyncErrors = EthernetTagErrors = 0;
                        Array.Clear(LoopPollMessages, 0, 10);
                        Array.Clear(LoopPollErrors, 0, 10);
                        Array.Clear(LastError, 0, 10);
                        return 0;
                    }
            }
            if (DeviceType == TypeA300)
                return -113;
            if (command >= 208 && command <= 216)
                return Scope(command, data, ref reply);
            if (command >= 192 && command <= 198)
                return GateCounter(command, data, ref reply);
            return -113;
        }

        private short Scope(byte command, byte[] data, ref byte[] reply)
        {
            switch (command)
            {
                case 208: // assign: slot, loop, address, channel, output; a zero loop unassigns
                    {
                        if (data.Length != 5 || data[0] >= Slots.Length) return IllegalParameterValue;
                        Slot slot = Slots[data[0]];
                        if (data[1] == 0)
                        {
                            slot.Assigned = false;
                            return 0;
                        }
                        if (Board(data[1], data[2]) == null) return IllegalParameterValue;
                        slot.Assigned = true;
                        slot.Loop = data[1];
                        slot.Address = data[2];
                        slot.Channel = data[3];
                        slot.Output = data[4] != 0;
                        slot.Waveform = new float[SampleCount];
                        slot.Recorded = null;
                        return 0;
                    }
                case 209:
                    foreach (Slot slot in Slots) slot.Assigned = false;
                    return 0;
                case 210: // read: slot (255 the times), start, count
                    {
                        uint number = BitConverter.ToUInt32(data, 0);
                        int start = BitConverter.ToInt32(data, 4), count = BitConverter.ToInt32(data, 8);
                        float[] source = number == 255 ? Times : (number < Slots.Length ? Slots[number].Recorded : null);
                        if (source == null) return DataNotAvailable;
                        if (start < 0 || count < 0 || start > source.Length) return DataOutOfRange;
                        count = Math.Min(count, source.Length - start);
                        List<byte> samples = new List<byte>();
                        samples.AddRange(BitConverter.GetBytes(number));
                        samples.AddRange(BitConverter.GetBytes(start));
                        samples.AddRange(BitConverter.GetBytes(count));
                        for (int i = 0; i < count; i++)
                            samples.AddRange(BitConverter.GetBytes(source[start + i]));
                        reply = samples.ToArray();
                        return 0;
                    }
                case 211: // time base: samples per second, 0 the maximum
                    {
                        short rate = BitConverter.ToInt16(data, 0);
                        if (rate < 0) return DataOutOfRange;
                        SampleTime = rate;
                        return 0;
                    }
                case 212: // trigger: every input slot records its channel(s)
                    Trigger();
                    return 0;
                case 213: // waveform segment: slot, start, count, floats
                    {
                        if (data.Length < 5 || data[0] >= Slots.Length) return IllegalParameterValue;
                        Slot slot = Slots[data[0]];
                        if (!slot.Assigned || !slot.Output) return StateConflict;
                        short start = BitConverter.ToInt16(data, 1), count = BitConverter.ToInt16(data, 3);
                        if (start < 0 || start + count > slot.Waveform.Length || data.Length != 5 + 4 * count) return DataOutOfRange;
                        for (int i = 0; i < count; i++)
                            slot.Waveform[start + i] = BitConverter.ToSingle(data, 5 + 4 * i);
                        return 0;
                    }
                case 214: // output: sample count and time, then loop, address, channel, output of slots 0-4
                    {
                        reply = new byte[24];
                        BitConverter.GetBytes(SampleCount).CopyTo(reply, 0);
                        BitConverter.GetBytes(SampleTime).CopyTo(reply, 2);
                        for (int i = 0; i < 5; i++)
                        {
                            Slot slot = Slots[i];
                            reply[4 + i] = slot.Assigned ? slot.Loop : (byte)0;
                            reply[9 + i] = slot.Assigned ? slot.Address : (byte)0;
                            reply[14 + i] = slot.Channel;
                            reply[19 + i] = (byte)(slot.Assigned && slot.Output ? 1 : 0);
                        }
                        return 0;
                    }
                case 215: return 0; // trigger on a device digital
                case 216: // waveform size
                    {
                        uint size = BitConverter.ToUInt32(data, 0);
                        if (size < 1 || size > short.MaxValue) return DataOutOfRange;
                        SampleCount = (short)size;
                        foreach (Slot slot in Slots)
                            Array.Resize(ref slot.Waveform, SampleCount);
                        return 0;
                    }
            }
            return -113;
        }

        /// <summary>
        /// Records every assigned input: a channel some output slot drives reads that waveform; any
        /// other reads the bench state of the board's simulated inputs (see Inputs). Channel 255
        /// records all channels of the board, interleaved.
        /// </summary>
        private void Trigger()
        {
            double rate = SampleTime == 0 ? short.MaxValue : SampleTime;
            Times = new float[SampleCount];
            for (int i = 0; i < SampleCount; i++)
                Times[i] = (float)(i / rate);
            foreach (Slot slot in Slots)
            {
                if (!slot.Assigned || slot.Output)
                    continue;
                SimBoard board = Board(slot.Loop, slot.Address);
                float[] inputs = Inputs(board);
                int channels = slot.Channel == 255 ? inputs.Length : 1;
                slot.Recorded = new float[SampleCount * channels];
                for (int i = 0; i < SampleCount; i++)
                {
                    for (int c = 0; c < channels; c++)
                    {
                        byte channel = slot.Channel == 255 ? (byte)c : slot.Channel;
                        Slot drive = Array.Find(Slots, s => s.Assigned && s.Output && s.Loop == slot.Loop && s.Address == slot.Address && s.Channel == channel);
                        slot.Recorded[i * channels + c] = drive != null && i < drive.Waveform.Length ? drive.Waveform[i] : (channel < inputs.Length ? inputs[channel] : 0);
                    }
                }
            }
        }

        /// <summary>
        /// The board's input channels as its simulator class keeps them: an Input or Inputs array,
        /// encoder positions, or a single Reading; a board with none reads one channel of 0.
        /// </summary>
        private static float[] Inputs(SimBoard board)
        {
            Type type = board.GetType();
            FieldInfo inputs = type.GetField("Input") ?? type.GetField("Inputs");
            if (inputs != null && inputs.FieldType == typeof(float[]))
                return (float[])inputs.GetValue(board);
            FieldInfo positions = type.GetField("EncoderPosition");
            if (positions != null && positions.FieldType == typeof(int[]))
                return Array.ConvertAll((int[])positions.GetValue(board), position => (float)position);
            PropertyInfo reading = type.GetProperty("Reading");
            return new float[] { reading != null && reading.PropertyType == typeof(float) ? (float)reading.GetValue(board, null) : 0 };
        }

        private short GateCounter(byte command, byte[] data, ref byte[] reply)
        {
            if (DeviceType != TypeA500GC)
                return -113;
            switch (command)
            {
                case 192: // scaler configuration: trigger points, period, source, polarity
                    if (data.Length != 10) return IllegalParameterValue;
                    float period = BitConverter.ToSingle(data, 4);
                    if (!(period > 0)) return DataOutOfRange;
                    TriggerPoints = BitConverter.ToUInt32(data, 0);
                    Period = period;
                    TriggerSource = data[8];
                    TriggerPolarity = data[9];
                    return 0;
                case 193: // initiate
                    Cycle = BitConverter.ToUInt32(data, 0);
                    Measuring = true;
                    State = RunState;
                    scalerStart = DateTime.Now;
                    scalerRead = 0;
                    return 0;
                case 194: // abort
                    Measuring = false;
                    State = IdleState;
                    return 0;
                case 195: // read: the samples integrated since the last read
                    reply = ScalerData();
                    return 0;
                case 196: return 0;
                case 197: // gate configuration: bit 0 counter, bits 1-5 fibers
                    if (data.Length != 4) return IllegalParameterValue;
                    Array.Copy(data, Gates, 4);
                    return 0;
                case 198:
                    reply = new byte[14];
                    Gates.CopyTo(reply, 0);
                    BitConverter.GetBytes(TriggerPoints).CopyTo(reply, 4);
                    BitConverter.GetBytes(Period).CopyTo(reply, 8);
                    reply[12] = TriggerSource;
                    reply[13] = TriggerPolarity;
                    return 0;
            }
            return -113;
        }

        /// <summary>
        /// Each integration period gives one sample: counters 1-4 count 1000 per second for every
        /// fiber of their gate (when its counter is on), the others stay at zero.
        /// </summary>
        private byte[] ScalerData()
        {
            uint produced = scalerRead;
            if (Measuring)
            {
                produced = (uint)((DateTime.Now - scalerStart).TotalSeconds / Period);
                if (TriggerPoints != uint.MaxValue && produced >= TriggerPoints)
                {
                    produced = TriggerPoints;
                    Measuring = false;
                    State = IdleState;
                }
            }
            uint count = Math.Min(produced - scalerRead, 20);
            byte digitals = (byte)((Measuring ? 0x01 : 0) | (Measuring && TriggerSource != 1 ? 0x02 : 0));
            for (int g = 0; g < 4; g++)
                if (Measuring && (Gates[g] & 0x01) != 0) digitals |= (byte)(0x04 << g);
            List<byte> bytes = new List<byte> { digitals, 0, 0, 0 };
            bytes.AddRange(BitConverter.GetBytes(TriggerPoints == uint.MaxValue ? uint.MaxValue : TriggerPoints - produced));
            bytes.AddRange(BitConverter.GetBytes(Cycle));
            bytes.AddRange(BitConverter.GetBytes(count));
            for (uint i = scalerRead; i < scalerRead + count; i++)
            {
                bytes.AddRange(BitConverter.GetBytes((i + 1) * Period));
                bytes.AddRange(BitConverter.GetBytes(i + 1));
                for (int j = 0; j < 10; j++)
                {
                    int fibers = 0;
                    for (int bit = 1; j < 4 && (Gates[j] & 0x01) != 0 && bit <= 5; bit++)
                        if ((Gates[j] & (1 << bit)) != 0) fibers++;
                    bytes.AddRange(BitConverter.GetBytes((uint)(fibers * 1000 * Period)));
                }
            }
            scalerRead += count;
            return bytes.ToArray();
        }
    }

    /// <summary>One loop controller on one UDP port of 127.0.0.1 (0: a free one, see Port).</summary>
    public class UdpController : IDisposable
    {
        public readonly LoopController9Bit Controller;
        private readonly UdpClient udp;
        private readonly Thread thread;
        private volatile bool stopped;

        public int Port { get { return ((IPEndPoint)udp.Client.LocalEndPoint).Port; } }

        public UdpController(LoopController9Bit controller, int port)
        {
            Controller = controller;
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            thread = new Thread(Serve) { IsBackground = true, Name = "LoopController " + port };
            thread.Start();
        }

        private void Serve()
        {
            while (!stopped)
            {
                IPEndPoint host = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    byte[] reply = Controller.Receive(udp.Receive(ref host));
                    if (reply != null)
                        udp.Send(reply, reply.Length, host);
                }
                catch (Exception)
                {
                    // a host that went away, or the socket closed by Dispose
                }
            }
        }

        /// <summary>Controllers and their boards from the command line (see the top of this file).</summary>
        public static List<UdpController> FromArguments(string[] args)
        {
            List<UdpController> controllers = new List<UdpController>();
            foreach (string arg in args)
            {
                string[] parts = arg.Split('/', ':');
                if (parts.Length == 2 && LoopController9Bit.TypeOf(parts[0]) != 0)
                    controllers.Add(new UdpController(new LoopController9Bit(LoopController9Bit.TypeOf(parts[0])), int.Parse(parts[1])));
                else
                    controllers[controllers.Count - 1].Controller.AddBoard(byte.Parse(parts[0]), parts[1], byte.Parse(parts[2]));
            }
            return controllers;
        }

        public void Dispose()
        {
            stopped = true;
            udp.Close();
            thread.Join(1000);
        }
    }
}

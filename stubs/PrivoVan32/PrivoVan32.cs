// Stand-in for PrivoVan32, the device library the Interpreter links over (the project's companion
// library, not here). It keeps the called functions and structs only. Devices are plain simulations:
// they keep what they were sent and answer IO requests and commands from it. A started system runs one
// worker thread that carries out the requests in order and calls back from there, as the library's
// replies arrive asynchronously. A device's records are written into its own unmanaged buffers in the
// packed layouts the link classes read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;

namespace PrivoVan32
{
    public enum PTCMessagePriority { Normal, Immediate }

    /// <summary>A reply: its code (nonzero is an error) and the record it carries.</summary>
    public struct PTC_Return
    {
        public short error;
        public IntPtr data;
        public int length;
    }

    public struct PTC_Error
    {
        public short error;
    }

    public delegate void ResponseCallback(PTC_Return ret);
    public delegate void StatusCallback(PTC_Error status);

    // Handles of the library's objects; every one starts with the index of its object.
    public struct VALBEZASystem { internal int handle; }
    public struct PTCHardware { internal int handle; }
    public struct PTCBoard { internal int handle; }
    public struct PTCLoopController { internal int handle; }
    public struct PTCLoopInMessage { internal int handle; }
    public struct A500 { internal int handle; }
    public struct ISeries { internal int handle; }
    public struct I3200 { internal int handle; }
    public struct M10 { internal int handle; public struct PTC_OutputM10 { } }
    public struct F100 { internal int handle; public struct VALBEZA_OutputF100 { } }
    public struct I200 { internal int handle; public struct VALBEZA_OutputI200 { } }

    internal class Device
    {
        internal const short NotConnected = -200;
        internal const short InvalidVersion = 6;
        private static readonly Dictionary<string, int> DeviceTypes = new Dictionary<string, int>
        {
            { "I3200", 5 }, { "F100", 6 }, { "M10", 8 }, { "I200", 9 }, { "A500", 0xF1 }, { "A500_R5T5", 0xF2 },
        };

        internal readonly SystemModel system;
        internal readonly string type;
        internal readonly int address;
        internal bool connected, bufferedMode, queueOnly;
        internal ResponseCallback commandResponse;
        internal StatusCallback status;
        internal uint statusIterations = 1, cycles, ioCount;
        internal byte digOut;
        internal readonly float[] dac = new float[2], rampTarget = new float[2];
        // Records the link reads after a reply; zeroed, so settings nothing sent read as zero.
        internal readonly IntPtr input = System.Runtime.InteropServices.Marshal.AllocHGlobal(512);
        internal readonly IntPtr output = System.Runtime.InteropServices.Marshal.AllocHGlobal(512);

        internal Device(SystemModel system, string type, int address)
        {
            this.system = system;
            this.type = type;
            this.address = address;
            Write(input, new byte[512]);
            Write(output, new byte[512]);
        }

        internal static bool Known(string type) => DeviceTypes.ContainsKey(type);

        /// <summary>Connects unless a loaded version table leaves out this type at version 1.0, FPGA 1.0.</summary>
        internal short Connect()
        {
            XmlDocument table = system.versionTable;
            connected = table == null || table.SelectSingleNode("//board[@boardType='" + DeviceTypes[type]
                + "']/version[device='1.0' and fpga='1.0']") != null;
            return connected ? (short)0 : InvalidVersion;
        }

        /// <summary>One worker cycle: outputs move toward their ramp targets; a loop controller reports its status.</summary>
        internal void Cycle()
        {
            for (int i = 0; i < 2; i++)
                dac[i] += Math.Max(-1f, Math.Min(1f, rampTarget[i] - dac[i]));
            if (status != null && ++cycles % Math.Max(1, statusIterations) == 0)
                status(new PTC_Error { error = connected ? (short)0 : NotConnected });
        }

        /// <summary>Answers an IO request with the inputs, which follow the outputs the device was sent.</summary>
        internal PTC_Return IO()
        {
            if (!connected)
                return new PTC_Return { error = NotConnected };
            ioCount++;
            bool iSeries = type == "I200" || type == "I3200";
            var record = new BinaryWriter(new MemoryStream());
            if (iSeries)
                record.Write(1u);                        // one sample
            record.Write((uint)Environment.TickCount);   // header: a500Time, a500SampleCount, deviceSampleCount
            record.Write(ioCount);
            record.Write(ioCount);
            record.Write(ioCount);                       // triggerCount
            if (iSeries)
            {
                record.Write(0L);                        // digital, overrange
                if (type == "I200")
                    record.Write(0L);                    // reserved
                record.Write(0.001f);                    // integration time
                record.Write(new byte[sizeof(float) * (type == "I200" ? 2 : 32)]);   // nothing is connected to the inputs
            }
            else if (type == "M10")
            {
                record.Write(digOut);                    // digital, digIn (the outputs read back), pulsing, overrange
                record.Write(digOut);
                record.Write((short)0);
                record.Write(dac[0]);
                record.Write(dac[1]);
            }
            else
            {
                record.Write(new byte[3]);               // digital, range, overrange
                record.Write(0f);
            }
            return Reply(input, record);
        }

        /// <summary>The record of the last IO reply.</summary>
        internal PTC_Return Input() => new PTC_Return { data = input, length = 512 };

        /// <summary>The output record: what the device was last told to put out.</summary>
        internal PTC_Return Output()
        {
            var record = new BinaryWriter(new MemoryStream());
            if (type == "M10")
            {
                record.Write(digOut);
                record.Write(rampTarget[0]);
                record.Write(rampTarget[1]);
            }
            return Reply(output, record);
        }

        private static PTC_Return Reply(IntPtr buffer, BinaryWriter record)
        {
            byte[] bytes = ((MemoryStream)record.BaseStream).ToArray();
            Write(buffer, bytes);
            return new PTC_Return { data = buffer, length = bytes.Length };
        }

        private static void Write(IntPtr buffer, byte[] bytes)
        {
            System.Runtime.InteropServices.Marshal.Copy(bytes, 0, buffer, bytes.Length);
        }

        /// <summary>Carries out a command on the worker and answers it on the command response handler.</summary>
        internal void Command(Action change)
        {
            system.Post(() =>
            {
                PTC_Return ret = new PTC_Return { error = NotConnected };
                if (connected)
                {
                    change();
                    ret = Output();
                }
                commandResponse?.Invoke(ret);
            });
        }
    }

    internal class SystemModel
    {
        internal readonly List<Device> devices = new List<Device>();
        internal XmlDocument versionTable;
        private readonly Queue<Action> requests = new Queue<Action>();
        private Thread worker;
        private volatile bool started;

        internal bool Started => started;

        internal void Post(Action request)
        {
            lock (requests)
                requests.Enqueue(request);
        }

        internal bool Start()
        {
            if (started)
                return true;
            started = true;
            foreach (Device device in devices)
                device.Connect();
            worker = new Thread(Run) { IsBackground = true, Name = "PrivoVan32" };
            worker.Start();
            return true;
        }

        internal bool Stop()
        {
            if (!started)
                return false;
            started = false;
            worker.Join();
            lock (requests)
                requests.Clear();
            foreach (Device device in devices)
                device.connected = false;
            return true;
        }

        private void Run()
        {
            while (started)
            {
                Action[] pending;
                lock (requests)
                {
                    pending = requests.ToArray();
                    requests.Clear();
                }
                foreach (Action request in pending)
                    request();
                foreach (Device device in devices)
                    device.Cycle();
                Thread.Sleep(10);
            }
        }
    }

    /// <summary>The library's functions as the link layer calls them.</summary>
    public static unsafe class NET2C
    {
        private static readonly List<object> objects = new List<object>();

        private static int Handle(object o)
        {
            lock (objects)
            {
                objects.Add(o);
                return objects.Count - 1;
            }
        }

        private static T Get<T>(int handle) where T : class
        {
            lock (objects)
                return (T)objects[handle];
        }

        internal static Device Of(void* device) => Get<Device>(*(int*)device);

        private static SystemModel Of(VALBEZASystem* system) => Get<SystemModel>(system->handle);

        private static int* Allocate(object o)
        {
            int* p = (int*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(int));
            *p = Handle(o);
            return p;
        }

        public static VALBEZASystem* NET_VALBEZASystem_Create() => (VALBEZASystem*)Allocate(new SystemModel());

        /// <summary>Adds a device of a known type (M10, F100, I200, I3200, A500, A500_R5T5) to the system, or gives null.</summary>
        public static PTCHardware* NET_VALBEZASystem_AddHardware(VALBEZASystem* system, string type, int address)
        {
            if (!Device.Known(type))
                return null;
            var device = new Device(Of(system), type, address);
            Of(system).devices.Add(device);
            return (PTCHardware*)Allocate(device);
        }

        /// <summary>Loads a version table (the diagnostic's version.xml format); devices not listed in it no longer connect.</summary>
        public static bool VALBEZALoadXMLVersionTable(VALBEZASystem* system, sbyte* file)
        {
            var table = new XmlDocument();
            try
            {
                table.Load(new string(file));
            }
            catch (Exception e) when (e is IOException || e is XmlException || e is UnauthorizedAccessException)
            {
                return false;
            }
            Of(system).versionTable = table;
            return true;
        }

        public static bool VALBEZAExecuteRequest(VALBEZASystem* system) => Of(system).Start();

        public static bool VALBEZAReleaseRequest(VALBEZASystem* system) => Of(system).Stop();

        public static bool VALBEZAIsLogicalControlStarted(VALBEZASystem* system) => Of(system).Started;

        public static bool NET_A500_GetConnectedState(PTCHardware* a500) => Of(a500).connected;

        public static void NET_A500_ProcessQueueOnly(A500* a500, bool state) => Of(a500).queueOnly = state;

        public static void NET_A500_SetStatusIterations(A500* a500, uint iterations) => Of(a500).statusIterations = iterations;

        public static void NET_A500_SetStatusCallback(A500* a500, StatusCallback callback) => Of(a500).status = callback;

        public static void NET_PTCLoopController_BlindConnect(PTCLoopController* loopController, PTCMessagePriority priority, int timeout)
        {
            Device device = Of(loopController);
            device.system.Post(() => device.Connect());
        }

        public static float NET_M10_GetCurrentCommand(M10* m10, byte channel) => Of(m10).dac[channel];

        public static bool NET_M10_GetRamping(M10* m10, byte channel) => Of(m10).dac[channel] != Of(m10).rampTarget[channel];

        public static float NET_M10_GetRampTarget(M10* m10, byte channel) => Of(m10).rampTarget[channel];

        /// <summary>The analog output moves toward the target by one unit a worker cycle.</summary>
        public static void NET_M10_SetRamp(M10* m10, byte channel, float target)
        {
            Device device = Of(m10);
            device.Command(() => device.rampTarget[channel] = target);
        }

        public static void NET_M10_SetDigital(M10* m10, byte channel, bool state)
        {
            Device device = Of(m10);
            device.Command(() => device.digOut = (byte)(state ? device.digOut | (1 << channel) : device.digOut & ~(1 << channel)));
        }

        public static void NET_PTCBoard_SendIO(PTCBoard* board, PTCMessagePriority priority, ResponseCallback callback)
        {
            Device device = Of(board);
            device.system.Post(() => callback(device.IO()));
        }

        public static void NET_PTCBoard_SetCommandResponseHandler(PTCBoard* board, ResponseCallback callback) => Of(board).commandResponse = callback;

        /// <summary>The board's output record: what it was last told to put out.</summary>
        public static PTC_Return NET_PTCBoard_GetOutput(PTCBoard* board) => Of(board).Output();

        /// <summary>The record of the board's last IO reply.</summary>
        public static PTC_Return NET_PTCBoard_GetData(PTCBoard* board) => Of(board).Input();

        /// <summary>The device's pending text message; the stand-in's devices have none.</summary>
        public static sbyte* NET_PTCHardware_SendMessage(PTCHardware* device) => null;

        /// <summary>Frees a record the library handed out (the stand-in hands out none it would free).</summary>
        public static void m10_delete(void* record)
        {
        }
    }

    public static unsafe class NativeMethods
    {
        public static void SetBoardBufferedMode(PTCBoard* board, bool mode) => NET2C.Of(board).bufferedMode = mode;

        /// <summary>Connects the board and answers on its command response handler.</summary>
        public static void ConnectBoard(PTCBoard* board, PTCMessagePriority priority, int timeout)
        {
            Device device = NET2C.Of(board);
            device.system.Post(() =>
            {
                short error = device.Connect();
                device.commandResponse?.Invoke(error == 0 ? device.Output() : new PTC_Return { error = error });
            });
        }

        public static bool GetHardwareConnected(PTCHardware* device) => NET2C.Of(device).connected;
    }
}

/*
 * Connects to a scanning controller through native RPC functions exposed by Module1, sends it pbs
 * layer maps to prepare, issues layer commands, and reads back its state, offsets and beam data.
 * The constructor loads settings from two ini files and allocates unmanaged memory: a tuning time
 * and a layer header whose element pointer refers to one shared element array. Every prepare
 * reuses these buffers. StartClient connects and starts a polling thread. The Prepare variants
 * start worker threads that run ReadInputFile one at a time under mapProcessingLockObject. The
 * command and query methods hold lockObject around their native calls. Prepare results leave
 * through DataEvent and FailureCauseEvent, and most other results are shown in message boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using Module1_Client = Module1;

namespace GatewayClient
{
    public partial class RpcClient
    {
        /// <summary>
        /// Static, so it is shared by all instances. RepeatPrepareDebug sets it, and ClientThread
        /// notices it on its next 10 ms poll, runs two prepares and clears it.
        /// </summary>
        static bool sendRepeatPrepares = false;

        /// <summary>
        /// Returned by ReadGlobals. A field left at -1 means the ini value was not read.
        /// </summary>
        public class Globals
        {
            public float integrationTime;
            public float timesliceDuration;
        }

        /// <summary>
        /// One entry per submap row, filled by ReadInputFile from row columns 1, 3, 4, 5 and 8.
        /// </summary>
        public class CommandEntry
        {
            public byte type;
            public float repeatCount;
            public float xCurrent;
            public float yCurrent;
            public float beamCurrent;
        }

        /// <summary>
        /// Payload of DataEvent. ReadInputFile fills fileName, success, timesliceToSubmap,
        /// dataEntries and totalNumEntries, and leaves the diagnostic and narrow-beam flags at
        /// false.
        /// </summary>
        public class OutputSet
        {
            public bool success;
            public string fileName;
            /// <summary>
            /// Holds the number of timeslices in the map, not the number of rows in dataEntries.
            /// </summary>
            public uint totalNumEntries;
            public bool diagnosticMode;
            public bool narrowBeamEntranceX;
            public bool narrowBeamEntranceY;
            public bool narrowBeamExitX;
            public bool narrowBeamExitY;
            /// <summary>
            /// Maps each timeslice index, counted from 0 across the whole map, to the submap number
            /// in column 0 of the row it belongs to.
            /// </summary>
            public Dictionary<int, int> timesliceToSubmap;
            public CommandEntry[] dataEntries;
        }

        public delegate void DataHandler(OutputSet outputSet);
        public event DataHandler DataEvent;

        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed between the
        /// check and the call cannot leave a null to invoke. Handlers run on the raising thread,
        /// which for ReadInputFile is a worker thread, not the UI thread.
        /// </summary>
        protected void raise_DataEvent(OutputSet outputSet)
        {
            DataHandler handler = DataEvent;
            if (handler != null)
            {
                handler(outputSet);
            }
        }

        public class FailureCause
        {
            public string description;
        }

        public delegate void FailureCauseHandler(FailureCause cause);
        public event FailureCauseHandler FailureCauseEvent;

        /// <summary>
        /// Same copy-then-invoke pattern as raise_DataEvent. The event is raised from
        /// ReadInputFile's worker thread and from GetFailureCause.
        /// </summary>
        protected void raise_FailureCauseEvent(FailureCause cause)
        {
            FailureCauseHandler handler = FailureCauseEvent;
            if (handler != null)
            {
                handler(cause);
            }
        }

        /// <summary>
        /// Filled by GetState from SC_GetFullA500State, one state per unit.
        /// </summary>
        public class PTCControllerStates
        {
            public PTCControllerState scguState;
            public PTCControllerState rcuState;
            public PTCControllerState fcuState;
            public PTCControllerState necuState;
        }

        /// <summary>
        /// GetState's result. success is false when the client was not running or a request status
        /// was not successful.
        /// </summary>
        public class ScanningControllerStatus
        {
            public bool success;
            public FunctionalState functionalState;
            public OperationalState operationalState;
            public AbnormalBeamDetectedState abnormalBeamDetectedState;
            public ScanControllerState state;
            public PTCControllerStates controllerStates;
        }

        /// <summary>
        /// Values arrive as raw numbers cast from the controller's functionalState. The numbering
        /// differs from ScanControllerState: idle is 0 here but IDLE is 1 there, so a value from
        /// one cannot be cast into the other.
        /// </summary>
        public enum FunctionalState { _INITIALIZING = 5, _FINALIZING_LAYER = 4, _PERFORMING_LAYER = 3,
            _LAYER_PREPARED = 2, _PREPARING_LAYER = 1, _IDLE = 0
        }

        public enum OperationalState { _FAILURE = 1, _OPERATIONAL = 0 }

        public enum AbnormalBeamDetectedState { _ABNORMAL = 1, _NORMAL = 0 }

        public enum ScanControllerState { SC_ERROR = 6, FINALIZING_LAYER = 5, PERFORMING_LAYER = 4, LAYER_PREPARED = 3,
            PREPARING_LAYER = 2, IDLE = 1, INITIALIZING = 0
        }

        /// <summary>
        /// There are no members for 12 to 252. Enum.ToObject in GetState still stores such numbers,
        /// so a value may match none of these names.
        /// </summary>
        public enum PTCControllerState { _CommsError = 255, _Spawning = 254, _NotActive = 253, _RoomSwitch = 11,
            _Error = 10, _RawUpdate = 9, _ScanDone = 8, _Stopping = 7, _Scanning = 6, _Ready = 5, _EnablingBeam = 4,
            _TrajectoryAvailable = 3, _LoadingTrajectory = 2, _Initializing = 0, _Idle = 1
        }

        public enum SubmapType { SEGMENT = 2, SPOT = 1, SLEW = 0 }

        /// <summary>
        /// StartClient sets it from SC_Connect's result and StopClient clears it. Most public
        /// methods refuse to call the controller while it is false, and ClientThread exits when it
        /// turns false.
        /// </summary>
        private bool running;
        /// <summary>
        /// Lets the static ClientThread reach an instance. StartClient overwrites it, so the most
        /// recently started client is the one polled.
        /// </summary>
        private static RpcClient globalClient;

        private string host;
        /// <summary>
        /// ANSI copy of host, made once in the constructor after ReadGlobals. A later ReadGlobals
        /// call changes host but not this copy, which SC_Connect uses.
        /// </summary>
        private unsafe sbyte* host_cstr;
        private string caller;
        /// <summary>
        /// Copied into the caller field of every prepare and default-command parameter block.
        /// </summary>
        private unsafe sbyte* caller_cstr;
        private PrivoVan.IniFile ini = null;
        /// <summary>
        /// Directory prefix the controller is given instead of the local directory when linux is
        /// true.
        /// </summary>
        private string linuxPath;
        private bool linux;
        /// <summary>
        /// Passed to MapManager.TimesliceCount to split each row into timeslices.
        /// </summary>
        private float timesliceDuration;
        /// <summary>
        /// Lives in unmanaged memory so that UpdateTuningIntegrationTime can hand its address to
        /// SC_SetIntegrationPeriod.
        /// </summary>
        private unsafe float* tuningIntegrationTime;
        /// <summary>
        /// Serializes the command and query RPCs. ReadInputFile takes it inside
        /// mapProcessingLockObject, and no method here takes the two in the opposite order.
        /// </summary>
        private Object lockObject;
        /// <summary>
        /// Held for a whole ReadInputFile run, because every run writes the same xdrMap,
        /// xdrSubmapArray and readXDRFile.
        /// </summary>
        private Object mapProcessingLockObject;
        /// <summary>
        /// Set by the Prepare variants before their thread starts. ReadInputFile reads it only at
        /// its send step, so the value used is the latest one set by then.
        /// </summary>
        private bool prepareWithXDR;
        /// <summary>
        /// One-shot flag. ReadInputFile copies it and clears it at the start of its map read.
        /// </summary>
        private bool readXDRFile;
        /// <summary>
        /// Layer header sent by SC_Prepare and filled by the XDR decoder. pbsLayerPbsPtr is linked
        /// to xdrSubmapArray in the constructor, and pbsLayerPbsCount is set for each map.
        /// </summary>
        private unsafe ScanningControllerPbsLayer* xdrMap;
        /// <summary>
        /// Element array shared by all prepares. ReadInputFile rejects maps over 30000 rows, and
        /// ReadXDRLayer passes 30000 as the decoder's limit.
        /// </summary>
        private unsafe ScanningControllerPbsLayerElement* xdrSubmapArray;
        private SaveFileDialog dialog;

        public unsafe RpcClient(string caller)
        {
            // The constructor sets timesliceDuration to 250 here, before ReadGlobals, so the ini
            // value that ReadGlobals loads replaces it.
            this.timesliceDuration = 250;
            // Default kept only when ReadGlobals fails before it reads linuxMapPath.
            this.linuxPath = "/home/scanuser/maps/";
            this.linux = false;

            // Must come before ReadGlobals, which writes the ini value through this pointer.
            this.tuningIntegrationTime = (float*)Marshal.AllocHGlobal(4).ToPointer();
            *this.tuningIntegrationTime = 0;

            // Fills host, linuxPath, linux, timesliceDuration and the tuning time. If a read
            // throws, the values read before it stay and the rest keep their defaults.
            this.ReadGlobals();

            IntPtr caller_cstr_ptr;
            // Made after ReadGlobals because host comes from the ini file.
            IntPtr host_cstr_ptr = Marshal.StringToHGlobalAnsi(host);
            host_cstr = (sbyte*)host_cstr_ptr.ToPointer();

            caller_cstr_ptr = Marshal.StringToHGlobalAnsi(caller);
            caller_cstr = (sbyte*)caller_cstr_ptr.ToPointer();

            running = false;

            lockObject = new Object();
            mapProcessingLockObject = new Object();
            // Both buffers are allocated once and reused by every prepare. Linking the header to
            // the array lets decoding and sending share the same elements.
            this.xdrMap = (ScanningControllerPbsLayer*)Marshal.AllocHGlobal(64).ToPointer();
            this.xdrSubmapArray = (ScanningControllerPbsLayerElement*)Marshal.AllocHGlobal(1040 * 30000).ToPointer();
            this.xdrMap->pbsLayerPbsPtr = xdrSubmapArray;
            this.prepareWithXDR = false;

            // One dialog is reused by each GetLastSpotInfo save and offers csv files first.
            dialog = new SaveFileDialog();
            dialog.DefaultExt = "csv";
            dialog.AddExtension = true;
            dialog.Filter = "CSV file (*.csv)|*.csv|All files (*.*)|*.*";
        }

        ~RpcClient()
        {
            // Finalizer path: Dispose(false) releases the unmanaged buffers through Free.
            Dispose(false);
        }

        /// <summary>
        /// Frees the tuning-time float, the layer header and the element array.
        /// </summary>
        private unsafe void Free()
        {
            IntPtr tmp;

            tmp = new IntPtr(this.tuningIntegrationTime);
            Marshal.FreeHGlobal(tmp);

            tmp = new IntPtr(this.xdrMap);
            Marshal.FreeHGlobal(tmp);

            tmp = new IntPtr(this.xdrSubmapArray);
            Marshal.FreeHGlobal(tmp);
        }

        /// <summary>
        /// SC_Connect returning 1 counts as connected, and any other value leaves running false.
        /// Each successful call starts another ClientThread.
        /// </summary>
        public unsafe bool StartClient()
        {
            Thread thread = null;

            if (Module1_Client.SC_Connect(this.host_cstr) == 1)
            {
                running = true;
            }
            else
            {
                running = false;
            }

            if (running)
            {
                // Must be assigned before the thread starts, because ClientThread reads
                // globalClient at once.
                globalClient = this;
                thread = new Thread(ClientThread);
                thread.Start();
            }

            return (running);
        }

        public void StopClient()
        {
            // Clears running after the native shutdown, so ClientThread leaves its loop within one
            // 10 ms poll.
            Module1_Client.SC_Shutdown();
            running = false;
        }

        public bool IsRunning()
        {
            return (running);
        }

        public void Kill()
        {
            // Ends the whole process with exit code 0, with no native shutdown call first.
            Environment.Exit(0);
        }

        /// <summary>
        /// Polls every 10 ms while globalClient is running, and runs the debug prepares when the
        /// flag is set.
        /// </summary>
        public static void ClientThread()
        {
            while (globalClient.IsRunning())
            {
                if (RpcClient.sendRepeatPrepares)
                {
                    // Each Prepare starts its own thread. mapProcessingLockObject makes the two
                    // run one at a time, in no fixed order. The second path, trailing space
                    // included, is passed as written.
                    globalClient.Prepare("Y:\\Slew60sec.csv");
                    globalClient.Prepare("Y:\\CycleTest-Diag.csv ");
                    RpcClient.sendRepeatPrepares = false;
                }
                Thread.Sleep(10);
            }
        }

        public void RepeatPrepareDebug()
        {
            RpcClient.sendRepeatPrepares = true;
        }

        /// <summary>
        /// Prepare hands the path to a new ReadInputFile thread, so a second call made before that
        /// thread has read its map does not change the map it reads.
        /// </summary>
        public void Prepare(string filePath)
        {
            Thread thread = null;

            if (!running)
            {
                MessageBox.Show("RPC Communications Error");
            }
            else
            {
                // Both flags are set on the calling thread before the worker starts.
                prepareWithXDR = true;
                // The lambda captures this call's filePath, so each worker reads its own path.
                thread = new Thread(() => ReadInputFile(filePath));
                thread.Start();
            }
        }

        /// <summary>
        /// PrepareWithFile works as Prepare, but the controller is given the map's file name and reads the map
        /// itself; the map is still read here to plot its command points.
        /// </summary>
        public void PrepareWithFile(string filePath)
        {
            Thread thread = null;

            if (!running)
            {
                MessageBox.Show("RPC Communications Error");
            }
            else
            {
                // False makes ReadInputFile send the file name through SC_PrepareWithFile instead
                // of the element buffer.
                prepareWithXDR = false;
                thread = new Thread(() => ReadInputFile(filePath));
                thread.Start();
            }
        }

        /// <summary>
        /// PrepareXDRFile prepares a layer stored as XDR (an element count, then each element) and sends it as
        /// Prepare does.
        /// </summary>
        public void PrepareXDRFile(string filePath)
        {
            Thread thread = null;

            if (!running)
            {
                MessageBox.Show("RPC Communications Error");
            }
            else
            {
                prepareWithXDR = true;
                // Makes the next ReadInputFile to take the map lock decode an XDR layer instead of
                // a map file.
                readXDRFile = true;
                thread = new Thread(() => ReadInputFile(filePath));
                thread.Start();
            }
        }

        /// <summary>
        /// Reads the map at filePath into its submap rows (see MapManager.ReadSubmaps, or an XDR layer file), raises
        /// DataEvent with the command points once the controller has accepted the layer, and sends the layer: as
        /// XDR elements (Prepare, PrepareXDRFile) or by file name (PrepareWithFile). A map that cannot be read or a
        /// refused layer raises DataEvent without success and FailureCauseEvent with the reason.
        /// </summary>
        private unsafe void ReadInputFile(string filePath)
        {
            OutputSet outputSet = new OutputSet();
            ScanningControllerRpcStatusMD5* status = null;
            string error = null;

            // The shared buffers are filled and sent under one lock, so another map cannot
            // overwrite them in between.
            lock (mapProcessingLockObject)
            {
                outputSet.fileName = filePath;
                outputSet.timesliceToSubmap = new Dictionary<int, int>();
                try
                {
                    // Copied and cleared at once, so only this run reads the file as XDR.
                    bool xdrFile = readXDRFile;
                    readXDRFile = false;
                    List<float[]> rows = xdrFile ? ReadXDRLayer(filePath) : MapManager.ReadSubmaps(filePath);
                    // Checked before any row is written, so xdrSubmapArray is never written past
                    // 30000 elements.
                    if (rows.Count > 30000)
                        throw new InvalidDataException("The map has more than 30000 submaps");
                    outputSet.dataEntries = new CommandEntry[rows.Count];
                    int slice = 0;
                    for (int i = 0; i < rows.Count; i++)
                    {
                        float[] row = rows[i];
                        CommandEntry entry = new CommandEntry();
                        // Each row needs at least 79 columns: column 0 is the submap number, 1 the
                        // type, 3 the beam current, 4 and 5 the x and y currents, 8 the repeat
                        // count. Columns 2 to 78 are also copied below.
                        entry.type = (byte)row[1];
                        entry.beamCurrent = row[3];
                        entry.xCurrent = row[4];
                        entry.yCurrent = row[5];
                        entry.repeatCount = row[8];
                        outputSet.dataEntries[i] = entry;
                        // The slice counter runs across rows. Example: rows numbered 7 and 8
                        // giving 2 and 3 timeslices yield {0:7, 1:7, 2:8, 3:8, 4:8} and
                        // totalNumEntries 5.
                        for (int n = MapManager.TimesliceCount(row, timesliceDuration); n > 0; n--)
                            outputSet.timesliceToSubmap[slice++] = (int)row[0];
                        // Goes from float through int to the native element type enum.
                        xdrSubmapArray[i].type = (PBS_ELEMENT_TYPE)(int)row[1];
                        // Copies columns 2 to 78 into values[0] to values[76].
                        for (int k = 0; k < 77; k++)
                            xdrSubmapArray[i].values[k] = row[k + 2];
                    }
                    outputSet.totalNumEntries = (uint)slice;
                    // For a map file, the count is written only after every element is, so a
                    // failed read leaves the previous count.
                    xdrMap->pbsLayerPbsCount = (uint)rows.Count;
                }
                catch (Exception e)
                {
                    // Any exception, including a short row or the size guard, becomes the failure
                    // text. DataEvent is still raised, with success false.
                    error = "Map file " + filePath + " could not be read: " + e.Message;
                }

                if (error == null)
                {
                    lock (lockObject)
                    {
                        // Reads prepareWithXDR here rather than at thread start.
                        if (prepareWithXDR)
                        {
                            ScanningControllerRpcPrepareLayer_in parameters;
                            parameters.caller = caller_cstr;
                            parameters.layer = xdrMap;
                            status = Module1_Client.SC_Prepare(&parameters);
                        }
                        else
                        {
                            ScanningControllerRpcPrepareLayerWithFile_in parameters;
                            // On linux the controller gets linuxPath plus the bare file name:
                            // "C:\maps\a.csv" becomes linuxPath + "a.csv". The ANSI copy is freed
                            // after the call returns.
                            IntPtr fileName = Marshal.StringToHGlobalAnsi(linux ? linuxPath + Path.GetFileName(filePath) : filePath);
                            parameters.caller = caller_cstr;
                            parameters.fileName = (sbyte*)fileName.ToPointer();
                            status = Module1_Client.SC_PrepareWithFile(&parameters);
                            Marshal.FreeHGlobal(fileName);
                        }
                    }
                    // A null status is reported as a communications error. Otherwise a non-success
                    // status yields its message, messageSize characters long.
                    if (status == null)
                        error = "RPC Communications Error";
                    else if (status->status.rpcSuccess != SC_CTRL_RPC_STATUS.SC_CTRL_RPC_SUCCESS)
                        error = new string(status->status.message, 0, status->status.messageSize);
                }
            }

            // Both events are raised after the locks are released, on this worker thread.
            outputSet.success = error == null;
            raise_DataEvent(outputSet);
            if (error != null)
            {
                FailureCause cause = new FailureCause();
                cause.description = error;
                raise_FailureCauseEvent(cause);
            }
        }

        /// <summary>
        /// Decodes an XDR layer file into the element buffer and returns its rows as a map file's would read,
        /// numbering the submaps in file order.
        /// </summary>
        private unsafe List<float[]> ReadXDRLayer(string path)
        {
            // The whole file is read into memory and pinned while the native decoder reads it.
            byte[] bytes = File.ReadAllBytes(path);
            List<float[]> rows = new List<float[]>();
            XDR xdrs;
            fixed (byte* buffer = bytes)
            {
                Module1.xdrmem_create(&xdrs, buffer, (uint)bytes.Length, 1);
                // Decodes the header and, through pbsLayerPbsPtr, the elements into the shared
                // buffers, with 30000 as the decoder's limit. A return of 0 is treated as a failed
                // decode.
                if (Module1.xdr_ScanningControllerPbsLayer(&xdrs, xdrMap, 30000) == 0)
                    throw new InvalidDataException("not an XDR layer");
            }
            // The decoder set pbsLayerPbsCount, so the loop covers exactly the decoded elements.
            for (int i = 0; i < xdrMap->pbsLayerPbsCount; i++)
            {
                // 79 columns match the map rows: column 0 is the element's position, column 1 the
                // type, and values[k] goes to column k + 2. So values[1] becomes the beam current
                // and values[6] the repeat count.
                float[] row = new float[79];
                row[0] = i;
                row[1] = (float)xdrSubmapArray[i].type;
                for (int k = 0; k < 77; k++)
                    row[k + 2] = xdrSubmapArray[i].values[k];
                rows.Add(row);
            }
            return rows;
        }

        public unsafe void Start()
        {
            // Start, Cancel and ClearErrors differ only in the native function passed to
            // SendDefault.
            SendDefault(Module1_Client.SC_Start);
        }

        public unsafe void Cancel()
        {
            SendDefault(Module1_Client.SC_Cancel);
        }

        public unsafe void ClearErrors()
        {
            SendDefault(Module1_Client.SC_ClearOperationalState);
        }

        /// <summary>
        /// Shape shared by the native functions that take only a caller.
        /// </summary>
        private unsafe delegate ScanningControllerRpcStatus* DefaultCall(ScanningControllerRpcDefault_in* parameters);

        /// <summary>
        /// Sends a layer command (start, cancel, clear errors) with this client as the caller. As with the other
        /// commands, only a call that does not reach the controller is shown.
        /// </summary>
        private unsafe void SendDefault(DefaultCall call)
        {
            if (!running)
            {
                MessageBox.Show("RPC Communications Error");
                return;
            }

            lock (lockObject)
            {
                ScanningControllerRpcDefault_in parameters;
                parameters.caller = caller_cstr;
                // Only a null return is reported. A status returned with a failure code is not
                // shown.
                if (call(&parameters) == null)
                    MessageBox.Show("RPC Communications Error");
            }
        }

        /// <summary>
        /// response gets the tick difference measured around SC_GetState alone. It is left
        /// unchanged when the client is not running or SC_GetState returns null.
        /// </summary>
        public unsafe ScanningControllerStatus GetState(ref uint response)
        {
            bool b = false;
            ScanningControllerStatus result = null;
            ScanningControllerRpcGetState_out* state;
            ScanningControllerRpcGetFullA500State_out* cstate;
            uint before;

            lock (lockObject)
            {
                result = new ScanningControllerStatus();
                result.success = false;

                if (!running)
                {
                    // Tries to reconnect and returns a result with success false. A later call
                    // sees the new running state.
                    StartClient();
                    return (result);
                }

                result.success = true;

                before = Module1_Client.sbinectl_aux_get_tick();
                state = Module1_Client.SC_GetState();
                if (state == null)
                {
                    // A null from either native call makes the method return null instead of a
                    // status object.
                    return (null);
                }

                response = Module1_Client.sbinectl_aux_get_tick() - before;

                if (state != null && state->requestStatus.rpcSuccess == SC_CTRL_RPC_STATUS.SC_CTRL_RPC_SUCCESS)
                {
                    result.abnormalBeamDetectedState = (AbnormalBeamDetectedState)state->globalBeamDataStatus;

                    result.functionalState = (FunctionalState)state->functionalState;

                    result.operationalState = (OperationalState)state->operationalState;
                }
                else
                {
                    // b is never set true, so a non-successful request status sets success to
                    // false.
                    result.success = result.success && b;
                }

                cstate = Module1_Client.SC_GetFullA500State();
                if (cstate == null)
                {
                    return (null);
                }

                if (cstate != null && cstate->requestStatus.rpcSuccess == SC_CTRL_RPC_STATUS.SC_CTRL_RPC_SUCCESS)
                {
                    result.controllerStates = new PTCControllerStates();

                    // Enum.ToObject keeps numbers that have no named member, where a failed lookup
                    // would not.
                    result.controllerStates.scguState =
                        (PTCControllerState)Enum.ToObject(typeof(PTCControllerState), cstate->scguState);
                    result.controllerStates.rcuState =
                        (PTCControllerState)Enum.ToObject(typeof(PTCControllerState), cstate->rcuState);
                    result.controllerStates.fcuState =
                        (PTCControllerState)Enum.ToObject(typeof(PTCControllerState), cstate->fcuState);
                    result.controllerStates.necuState =
                        (PTCControllerState)Enum.ToObject(typeof(PTCControllerState), cstate->necuState);

                    // This comes from the full state reply, not from SC_GetState, and uses
                    // ScanControllerState's own numbering.
                    result.state = (ScanControllerState)Enum.ToObject(typeof(ScanControllerState), cstate->state);
                }
                else
                {
                    result.success = result.success && b;
                }

                return (result);
            }
        }

        public unsafe void GetFailureCause()
        {
            ScanningControllerRpcGetFailureCause_out* cause;
            FailureCause failureCause;
            IntPtr tmp;

            failureCause = null;
            if (!running)
            {

                MessageBox.Show("RPC Communications Error");
                return;
            }

            // The lock keeps native RPC calls from different threads from running at the same
            // time. Every method that talks to the controller uses the same lockObject.
            lock (lockObject)
            {
                cause = Module1_Client.SC_GetFailureCause();

                if (cause == null)
                {
                    return;
                }

                // With no description, nothing is raised and no message is shown.
                if (cause->description == null)
                {
                    return;
                }

                failureCause = new FailureCause();
                tmp = new IntPtr(cause->description);
                // Reads exactly descriptionSize characters. The event is raised while lockObject
                // is held, so handlers finish before another thread can make an RPC.
                failureCause.description = Marshal.PtrToStringAnsi(tmp, cause->descriptionSize);
                this.raise_FailureCauseEvent(failureCause);
            }
        }

        public unsafe void UpdateTuningIntegrationTime()
        {
            if (!running)
            {
                MessageBox.Show("RPC Communications Error"); return;
            }

            lock (lockObject)
            {
                // Sends the address of the value that ReadGlobals loaded. The returned status is
                // not checked.
                ScanningControllerRpcStatus* status = Module1_Client.SC_SetIntegrationPeriod(this.tuningIntegrationTime);
            }
        }

        public unsafe void GetLastSpotInfo()
        {
            int j;
            int i;
            string str = null;
            StreamWriter sw = null;
            ScanningControllerBeamDataMulti* beamData;
            ScanningControllerBeamDataAtNozzleEntranceMulti* spotSpotData;

            if (!running)
            {
                MessageBox.Show("RPC Communications Error");
                return;
            }

            lock (lockObject)
            {
                beamData = Module1_Client.SC_GetLastElementSpotData();
                spotSpotData = Module1_Client.SC_GetLastSpotDataAtNozzleEntrance();

                str = "";
                // Each source writes two entries of 32 channel pairs. A null source is skipped,
                // and if both are null an empty text is still offered for saving.
                if (beamData != null)
                {
                    for (i = 0; i < 2; i++)
                    {
                        str += "\n";
                        str += "FCU Last Spot Data: \n\n";
                        str += "layerId, " + Convert.ToString(beamData[i].layerId) + "\n";
                        str += "elementId, " + Convert.ToString(beamData[i].elementId) + "\n";
                        str += "xDose, " + Convert.ToString(beamData[i].xDose) + "\n";
                        str += "yDose, " + Convert.ToString(beamData[i].yDose) + "\n";
                        // Positions and widths use four decimals, for example 1.5 becomes
                        // "1.5000".
                        str += "xPosition, " + string.Format("{0:F4}", beamData[i].xPosition) + "\n";
                        str += "yPosition, " + string.Format("{0:F4}", beamData[i].yPosition) + "\n";
                        str += "xWidth, " + string.Format("{0:F4}", beamData[i].xWidth) + "\n";
                        str += "yWidth, " + string.Format("{0:F4}", beamData[i].yWidth) + "\n\n";

                        str += "xChannels, yChannels\n";
                        for (j = 0; j < 32; j++)
                        {
                            str += Convert.ToString(beamData[i].xChannels[j]) + ", " + Convert.ToString(beamData[i].yChannels[j]) + "\n";
                        }
                        str += "xValid, " + Convert.ToString(beamData[i].xValid) + "\n";
                        str += "yValid, " + Convert.ToString(beamData[i].yValid) + "\n";
                        str += "\n";
                    }
                }

                if (spotSpotData != null)
                {
                    for (i = 0; i < 2; i++)
                    {
                        str += "\n";
                        str += "NECU Last Spot Data: \n\n";
                        str += "layerId, " + Convert.ToString(spotSpotData[i].layerId) + "\n";
                        str += "elementId, " + Convert.ToString(spotSpotData[i].elementId) + "\n";
                        str += "xDose, " + Convert.ToString(spotSpotData[i].atNozzleEntranceData.xDose) + "\n";
                        str += "yDose, " + Convert.ToString(spotSpotData[i].atNozzleEntranceData.yDose) + "\n";
                        str += "xPosition, " + string.Format("{0:F4}", spotSpotData[i].atNozzleEntranceData.xPosition) + "\n";
                        str += "yPosition, " + string.Format("{0:F4}", spotSpotData[i].atNozzleEntranceData.yPosition) + "\n";
                        str += "xWidth, " + string.Format("{0:F4}", spotSpotData[i].atNozzleEntranceData.xWidth) + "\n";
                        str += "yWidth, " + string.Format("{0:F4}", spotSpotData[i].atNozzleEntranceData.yWidth) + "\n\n";
                        str += "xChannels, yChannels\n";
                        for (j = 0; j < 32; j++)
                        {
                            str += Convert.ToString(spotSpotData[i].atNozzleEntranceData.xChannels[j]) + ", " + Convert.ToString(spotSpotData[i].atNozzleEntranceData.yChannels[j]) + "\n";
                        }
                        str += "xValid, " + Convert.ToString(spotSpotData[i].atNozzleEntranceData.xValid) + "\n";
                        str += "yValid, " + Convert.ToString(spotSpotData[i].atNozzleEntranceData.yValid) + "\n";
                        str += "\n";
                    }
                }

                try
                {
                    // The dialog is shown while lockObject is held, so RPCs from other threads
                    // wait until it closes.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        sw = new StreamWriter(dialog.FileName);
                        sw.Write(str);
                        sw.Close();
                    }
                }
                catch (Exception)
                {
                    // The message names a fixed file name, whatever name was chosen.
                    MessageBox.Show("Could not save file lastspotdata.csv");
                }
            }
        }

        public unsafe void GetVersion()
        {
            sbyte** result = null;
            sbyte* result_;

            if (!running)
            {
                MessageBox.Show("RPC Communications Error");
                return;
            }

            lock (lockObject)
            {
                result = Module1_Client.SC_GetVersion();

                if (result != null)
                {
                    // Only the first string of the returned array is shown.
                    result_ = result[0];
                    MessageBox.Show(new string(result_));
                }
                else
                {
                    MessageBox.Show("RPC Communications Error");
                }
            }
        }

        public unsafe void Shutdown()
        {
            if (!running)
            {
                MessageBox.Show("RPC Communications Error");
                return;
            }

            lock (lockObject)
            {
                // Only a null return is reported, and running stays true after a server shutdown.
                var result = Module1_Client.SC_ShutdownServer();
                if (result == null)
                    MessageBox.Show("RPC Communications Error");
            }
        }

        public unsafe void SelectBeamline(int beamline)
        {
            if (!running)
            {
                MessageBox.Show("RPC Communications Error");
                return;
            }

            lock (lockObject)
            {
                // The beamline number is passed through unchecked.
                var result = Module1_Client.SC_SelectBeamline(beamline);
                if (result == null)
                    MessageBox.Show("RPC Communications Error");
            }
        }

        public unsafe void ResetFilterAccumulators()
        {
            if (!running)
            {
                MessageBox.Show("RPC Communications Error");
                return;
            }

            lock (lockObject)
            {
                // The returned status is not checked.
                ScanningControllerRpcStatus* status = Module1_Client.SC_ResetFilterAccumulators();
            }
        }

        public unsafe void WriteOffsets(int selection)
        {
            ScanningControllerRpcStatus* status = null;
            sbyte* str;

            if (!running)
            {
                MessageBox.Show("RPC Communications Error"); return;
            }

            lock (lockObject)
            {
                // selection is cast straight to the write-offset action enum. The returned message
                // is shown whether the status reports success or failure.
                status = Module1_Client.SC_WriteOffsets((SC_CTRL_RPC_WRITE_OFFSET_ACTIONS)selection);

                if (status != null)
                {
                    str = status->message;
                    MessageBox.Show(new string(str, 0, status->messageSize));
                }
                else
                {
                    MessageBox.Show("RPC Communications Error");
                }
            }
        }

        public unsafe void ReadFCUOffsets()
        {
            ScanningControllerRpcFcuOffsets_out* result = null;
            string dummy = null;

            if (!running)
            {
                MessageBox.Show("RPC Communications Error");
                return;
            }

            lock (lockObject)
            {
                result = Module1_Client.SC_ReadFcuOffsets();

                if (result != null)
                {
                    if (result->rpcSuccess == SC_CTRL_RPC_STATUS.SC_CTRL_RPC_SUCCESS)
                    {
                        dummy = "FCU Offsets\n\n";
                        // Builds 32 lines such as "X[0]=0.5", a tab, then "Y[0]=-0.2", using
                        // default float formatting.
                        for (int i = 0; i < 32; i++)
                        {
                            float yOff = result->FCU_Y_Off[i];
                            float xOff = result->FCU_X_Off[i];
                            dummy += "X[" + i + "]=" + xOff + "\t" + "Y[" + i + "]=" + yOff + "\n";
                        }
                        MessageBox.Show(dummy);
                    }
                    else
                    {
                        // On a non-success reply, the controller's message of messageSize
                        // characters is shown instead.
                        MessageBox.Show(new string(result->message, 0, result->messageSize));
                    }
                }
                else
                {
                    MessageBox.Show("RPC Communications Error");
                }
            }
        }

        public unsafe void ReadNECUOffsets()
        {
            ScanningControllerRpcNecuOffsets_out* result = null;
            string dummy = null;

            if (!running)
            {
                MessageBox.Show("RPC Communications Error");
                return;
            }

            lock (lockObject)
            {
                result = Module1_Client.SC_ReadNecuOffsets();

                if (result != null)
                {
                    if (result->rpcSuccess == SC_CTRL_RPC_STATUS.SC_CTRL_RPC_SUCCESS)
                    {
                        dummy = "NECU Offsets\n\n";
                        // Same 32-line X/Y layout as ReadFCUOffsets, using the NECU arrays.
                        for (int i = 0; i < 32; i++)
                        {
                            float yOff = result->NECU_Y_Off[i];
                            float xOff = result->NECU_X_Off[i];
                            dummy += "X[" + i + "]=" + xOff + "\t" + "Y[" + i + "]=" + yOff + "\n";
                        }
                        MessageBox.Show(dummy);
                    }
                    else
                    {
                        MessageBox.Show(new string(result->message, 0, result->messageSize));
                    }
                }
                else
                {
                    MessageBox.Show("RPC Communications Error");
                }
            }
        }

        public unsafe void ReadSGCURCUOffsets()
        {
            ScanningControllerRpcSgcuRcuOffsets_out* result = null;
            string dummy = null;

            if (!running)
            {
                MessageBox.Show("RPC Communications Error");
                return;
            }

            lock (lockObject)
            {
                result = Module1_Client.SC_ReadSgcuRcuOffsets();

                if (result != null)
                {
                    if (result->rpcSuccess == SC_CTRL_RPC_STATUS.SC_CTRL_RPC_SUCCESS)
                    {
                        // Two values, one per line.
                        dummy = "SGCU Offset: " + result->SGCU_Off + "\n";
                        dummy += "RCU Offset: " + result->RCU_Off;
                        MessageBox.Show(dummy);
                    }
                    else
                    {
                        MessageBox.Show(new string(result->message, 0, result->messageSize));
                    }
                }
                else
                {
                    MessageBox.Show("RPC Communications Error");
                }
            }
        }

        public unsafe void WriteCalibrationFile()
        {
            ScanningControllerRpcStatus* status = null;
            sbyte* str;

            if (!running)
            {
                MessageBox.Show("RPC Communications Error"); return;
            }

            lock (lockObject)
            {
                status = Module1_Client.SC_WriteCalibrationFile();

                if (status != null)
                {
                    str = status->message;
                    // The message is shown whether the status reports success or failure.
                    MessageBox.Show(new string(str, 0, status->messageSize));
                }
                else
                {
                    MessageBox.Show("RPC Communications Error");
                }
            }
        }

        /// <summary>
        /// Reads globals.ini, then sc_setup.ini, from the startup directory. Besides the returned
        /// values, it sets host, linuxPath, linux, the tuning time and timesliceDuration. Any
        /// exception returns the result as far as it was filled.
        /// </summary>
        public unsafe Globals ReadGlobals()
        {
            Globals result = null;

            result = new Globals();
            result.integrationTime = -1;
            result.timesliceDuration = -1;

            try
            {
                ini = new PrivoVan.IniFile(Application.StartupPath + "\\globals.ini");
                // The host address is empty or missing if the key is absent, and both Ping and
                // SC_Connect then use it as it stands.
                host = ini.IniReadValue("ScanningController", "IP");

                var strOS = ini.IniReadValue("ScanningController", "OS");
                linuxPath = ini.IniReadValue("ScanningController", "linuxMapPath");

                *this.tuningIntegrationTime = Convert.ToSingle(ini.IniReadValue("ScanningController", "tuningIntegrationTime"));

                ini = new PrivoVan.IniFile(Application.StartupPath + "\\sc_setup.ini");
                // Convert.ToUInt32 throws on fractional or negative text such as "250.5", which
                // leaves timesliceDuration at 250 and both result fields at -1.
                this.timesliceDuration = Convert.ToUInt32(ini.IniReadValue("GlobalParameters", "timesliceDuration"));
                result.timesliceDuration = Convert.ToUInt32(ini.IniReadValue("GlobalParameters", "timesliceDuration"));
                result.integrationTime = Convert.ToUInt32(ini.IniReadValue("GlobalParameters", "integrationTime"));

                // The comparison is exact and case-sensitive. linux stays false if any earlier
                // read threw.
                if (strOS == "linux")
                {
                    linux = true;
                }
            }
            catch (Exception)
            { return (result); }

            return (result);
        }

        public bool SaveGlobals()
        {
            // Returns true without writing anything.
            return (true);
        }

        public unsafe string CheckIfSCExists()
        {
            PingReply reply = null;
            Ping ping = null;

            try
            {
                ping = new Ping();
                // Ping with a 10 ms timeout. Returns host when the ping fails, throws, or succeeds
                // but SC_Connect returns 0. Returns null when the ping succeeds and SC_Connect
                // returns nonzero. It does not take lockObject or change running.
                reply = ping.Send(this.host, 10);

                if (reply.Status == IPStatus.Success)
                {

                    if (Module1_Client.SC_Connect(host_cstr) == 0)
                    {
                        return (host);
                    }
                }
                else
                {
                    return (host);
                }
            }
            catch (Exception)
            {
                return (host);
            }

            return (null);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the finalizer path (disposing false) calls Free, so a call with true releases
            // nothing.
            if (!disposing)
            {
                Free();
            }
        }
    }
}

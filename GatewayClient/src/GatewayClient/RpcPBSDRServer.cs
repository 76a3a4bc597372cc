/*
 * Hosts the data-recorder side of the gateway's RPC service through native Module1 calls.
 * Initialize must run first: it allocates the shared reply status, a 1000 ms watchdog timer and
 * the lock, then registers three dispatch delegates. StartServer starts a service thread and a
 * monitor thread that share the running flag, and the monitor appends update gaps to a log file
 * under that lock. NormalUpdate and FactoryUpdate feed the watchdog, and FactoryUpdate also raises
 * PBSDRUpdateEvent with a managed copy of the set. SaveLayerRecord turns each native layer sample
 * into a DatabaseEntry and raises DataEvent with the whole array.
 */
using System.Threading;
using System.IO;
using System;
using System.Runtime.InteropServices;

namespace GatewayClient
{
    public partial class RpcPBSDRServer
    {
        /// <summary>
        /// Read by StartServer and by the monitor loop. It is set before the threads start, and
        /// cleared by StopServer or a failed service start.
        /// </summary>
        static bool running = false;
        static FullUpdateSetManaged updateSet = default(FullUpdateSetManaged);
        public delegate void DataHandler(DatabaseEntry[] dataEntries);
        public static event DataHandler DataEvent;
        public delegate void UpdateHandler();
        public static event UpdateHandler UpdateEvent;
        public delegate void PBSDRUpdateHandler(FullUpdateSetManaged updateSet);
        public static event PBSDRUpdateHandler PBSDRUpdateEvent;
        /// <summary>
        /// Points to one unmanaged block from Initialize, returned by every handler, and is null
        /// until then.
        /// </summary>
        public unsafe static PbsDataRecorderRpcStatus* status;
        unsafe static PrivoVan32.PTCTimer *updateTimer;
        /// <summary>
        /// Serialises appends to the log file in WriteFile.
        /// </summary>
        unsafe static PrivoVan32.SynchronizationLock *updateLock;

        static void ServerThread()
        {
            // A zero result clears running, so StartServer reports failure and the monitor loop
            // ends.
            if (Module1.PBS_StartService() == 0)
            {
                running = false;
            }
        }

        private unsafe static void WriteFile(sbyte *Event)
        {
            string sEvent;
            // The lock is taken before the file opens and released in finally, so an exception
            // while writing cannot leave it held.
            Module1.LockSynchLock(updateLock);
            try
            {
            // Append mode creates the file if it is missing and otherwise adds to its end. The
            // relative name resolves against the process's working directory.
            using (StreamWriter sw = new StreamWriter("updatelog.log", true))
            {
                // Reads the bytes up to the null terminator that StringToHGlobalAnsi wrote.
                sEvent = new string(Event);
                sw.WriteLine(sEvent);
                sw.Close();
            }
            }
            finally
            {
                Module1.UnlockSynchLock(updateLock);
            }
        }

        public static bool IsRunning()
        {
            return running;
        }

        public static bool StartServer()
        {
            Thread server = null;
            Thread monitor = null;
            running = true;

            server = new Thread(ServerThread);
            server.Start();
            monitor = new Thread(MonitorThread);
            monitor.Start();
            // The 500 ms wait lets a failed start clear running before it is returned; a later
            // failure is not seen.
            Module1.Sleep(500);

            return running;
        }

        public static bool StopServer()
        {
            // A stopped server returns false without calling the service; clearing running first
            // lets the monitor exit.
            if (running)
            {
                running = false;
                return Module1.PBS_StopService() != 0 ? true : false;
            }
            else
            {
                return false;
            }
        }

        public unsafe static PbsDataRecorderRpcStatus* NormalUpdate(PbsDataRecorderRpcCurrentData *arg)
        {
            // Only feeds the watchdog: the current data is not copied or forwarded.
            Module1.ResetTimer(updateTimer);
            return status;
        }

        /// <summary>
        /// Readies the server before StartServer: its reply status, watchdog and lock, and the dispatch functions
        /// the gateway service calls with each call it receives (kept here so they stay alive while it runs).
        /// </summary>
        public unsafe static void Initialize()
        {
            status = (PbsDataRecorderRpcStatus*)Marshal.AllocHGlobal(sizeof(PbsDataRecorderRpcStatus)).ToPointer();
            status->rpcSuccess = 0;
            // This 1000 ms period is the silence reported as a gap.
            updateTimer = Module1.CreateTimer(1000);
            updateLock = Module1.CreateSynchLock();
            // Each lambda casts the untyped argument to the structure its Module1 handler takes.
            dispatch = new Module1.Dispatch[] {
                arg => Module1.pbsdatarecorderrpcfactoryupdate_1((PbsDataRecorderRpcFullUpdateSet*)arg),
                arg => Module1.pbsdatarecorderrpcsavelayerrecord_1((PbsDataRecorderRpcLayerRecord*)arg),
                arg => Module1.pbsdatarecorderrpcupdate_1((PbsDataRecorderRpcCurrentData*)arg) };
            Module1.PBS_RegisterDispatch(dispatch[0], dispatch[1], dispatch[2]);
        }

        static Module1.Dispatch[] dispatch;

        /// <summary>
        /// Runs on its own thread while the server runs: once updates have stopped for the watchdog's period, the
        /// gap is written to updatelog.log.
        /// </summary>
        static unsafe void MonitorThread()
        {
            // A gap is logged once, on the first expired poll after an unexpired one; updating
            // then turns false until the timer is reset. It starts false, so no gap is logged
            // before the first update.
            bool updating = false;
            while (running)
            {
                bool expired = Module1.TimerExpired(updateTimer);
                if (updating && expired)
                {
                    // Marshalled to ANSI unmanaged memory for WriteFile and freed right after.
                    IntPtr text = Marshal.StringToHGlobalAnsi(DateTime.Now + " no update for " + updateTimer->periodMs + " ms");
                    WriteFile((sbyte*)text.ToPointer());
                    Marshal.FreeHGlobal(text);
                }
                updating = !expired;
                Module1.Sleep(100);
            }
        }

        /// <summary>
        /// A full set of live readbacks: kept as the latest set and handed to PBSDRUpdateEvent.
        /// </summary>
        public unsafe static PbsDataRecorderRpcStatus* FactoryUpdate(PbsDataRecorderRpcFullUpdateSet *arg)
        {
            Module1.ResetTimer(updateTimer);
            // Copies the native set into managed memory, so subscribers never see the native
            // pointer.
            updateSet = (FullUpdateSetManaged)Marshal.PtrToStructure(new IntPtr(arg), typeof(FullUpdateSetManaged));
            PBSDRUpdateHandler handler = PBSDRUpdateEvent;
            if (handler != null)
            {
                handler(updateSet);
            }
            return status;
        }

        /// <summary>
        /// The record of a layer, one entry per timeslice (-10000 from where the layer stopped), handed to
        /// DataEvent as database entries.
        /// </summary>
        public unsafe static PbsDataRecorderRpcStatus* SaveLayerRecord(PbsDataRecorderRpcLayerRecord *arg)
        {
            // One entry per native sample: a data_len of zero still raises DataEvent with an empty
            // array.
            DatabaseEntry[] entries = new DatabaseEntry[arg->data_len];
            for (int i = 0; i < entries.Length; i++)
            {
                // Pointer arithmetic steps by the size of one layer-data struct, so this is
                // element i of data_val.
                PbsDataRecorderRpcLayerData* data = arg->data_val + i;
                // Each field is read as a run of floats by index. For example, smps gives x then
                // y, each as primary current and voltage, then secondary current and voltage.
                float* smps = (float*)&data->smps_data;
                float* quad = (float*)&data->quad_data;
                float* dose = (float*)&data->dose_data;
                float* beam = (float*)&data->beam_profile_data;
                float* ter = (float*)&data->feedback_axis_data;
                float* ic1 = (float*)&data->factory_axis_data;
                // The beamline comes from the record and is repeated in every entry; the layer
                // index and timestamp come from each sample.
                entries[i].beamlineId = arg->beamline;
                entries[i].elementId = data->layer_index;
                entries[i].seconds = data->time.sec;
                entries[i].microseconds = data->time.usec;
                entries[i].xSmpsCurrentPrim = smps[0];
                entries[i].xSmpsVoltagePrim = smps[1];
                entries[i].xSmpsCurrentSec = smps[2];
                entries[i].xSmpsVoltageSec = smps[3];
                entries[i].ySmpsCurrentPrim = smps[4];
                entries[i].ySmpsVoltagePrim = smps[5];
                entries[i].ySmpsCurrentSec = smps[6];
                entries[i].ySmpsVoltageSec = smps[7];
                entries[i].xQuadCurrentPrim = quad[0];
                entries[i].xQuadVoltagePrim = quad[1];
                entries[i].xQuadCurrentSec = quad[2];
                entries[i].xQuadVoltageSec = quad[3];
                entries[i].yQuadCurrentPrim = quad[4];
                entries[i].yQuadVoltagePrim = quad[5];
                entries[i].yQuadCurrentSec = quad[6];
                entries[i].yQuadVoltageSec = quad[7];
                entries[i].doseRatePrim = dose[0];
                entries[i].doseRateSec = dose[1];
                entries[i].dosePrim = dose[2];
                entries[i].doseSec = dose[3];
                entries[i].beamCurrent = beam[0];
                entries[i].xField = beam[1];
                entries[i].yField = beam[2];
                // Elements 2 and 3 of ter are not copied.
                entries[i].doseRateTerx = ter[0];
                entries[i].doseRateTery = ter[1];
                entries[i].xWidth = ter[4];
                entries[i].yWidth = ter[5];
                entries[i].xPos = ter[6];
                entries[i].yPos = ter[7];
                entries[i].doseRateIC1x = ic1[0];
                entries[i].doseRateIC1y = ic1[1];
                entries[i].doseIC1x = ic1[2];
                entries[i].doseIC1y = ic1[3];
                entries[i].widthIC1x = ic1[4];
                entries[i].widthIC1y = ic1[5];
                entries[i].positionIC1x = ic1[6];
                entries[i].positionIC1y = ic1[7];
            }
            // The local copy keeps the call safe if subscribers change between the check and the
            // call.
            DataHandler handler = DataEvent;
            if (handler != null)
            {
                handler(entries);
            }
            return status;
        }
    }
}

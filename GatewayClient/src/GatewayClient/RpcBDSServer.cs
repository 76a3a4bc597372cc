/*
 * Hosts the scanning-controller side of the gateway's RPC service through native Module1 calls.
 * Initialize must run first: it allocates the status block that every handler returns, creates a
 * 1000 ms watchdog timer and a lock, and registers three dispatch delegates. StartServer then
 * launches a service thread and a monitor thread that share the static running flag, which a
 * failed service start or StopServer clears. FactoryUpdate feeds the watchdog, copies the native
 * update set into a managed struct and raises BDSUpdateEvent.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace GatewayClient
{
    public partial class RpcBDSServer
    {
        /// <summary>
        /// Read by StartServer and by the monitor loop. It is set true before either thread starts,
        /// and cleared by StopServer or a failed service start, which ends the monitor loop.
        /// </summary>
        static bool running = false;
        /// <summary>
        /// Holds the latest set copied in FactoryUpdate, and stays default until the first one
        /// arrives.
        /// </summary>
        static FullUpdateSetManaged updateSet = default(FullUpdateSetManaged);
        public delegate void UpdateHandler();
        public static event UpdateHandler UpdateEvent;
        public delegate void BDSUpdateHandler(FullUpdateSetManaged updateSet);
        public static event BDSUpdateHandler BDSUpdateEvent;
        /// <summary>
        /// Points to one unmanaged block from Initialize, so every reply shares it. It is null
        /// until Initialize runs.
        /// </summary>
        public unsafe static ScanningControllerRpcStatus* status;
        private unsafe static PrivoVan32.PTCTimer *updateTimer;
        private unsafe static PrivoVan32.SynchronizationLock *updateLock;

        static void ServerThread()
        {
            // A zero result clears running, so StartServer can report the failure and the monitor
            // loop ends.
            if (Module1.BDS_StartService() == 0)
            {
                running = false;
            }
        }

        private unsafe static void WriteFile(sbyte *Event)
        {
        }

        private unsafe static void SCEventHandler(sbyte *Event)
        {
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
            // The 500 ms wait gives ServerThread time to clear running on a failed start; a
            // failure after that still returns true here.
            Module1.Sleep(500);

            return running;
        }

        public static bool StopServer()
        {
            // Only a running server is stopped, so a second call returns false without calling the
            // service; clearing running first lets the monitor thread exit within about one 100 ms
            // poll.
            if (running)
            {
                running = false;
                return Module1.BDS_StopService() != 0 ? true : false;
            }
            else
            {
                return false;
            }
        }

        public unsafe static ScanningControllerRpcStatus* NotifyState(CurrentState *arg)
        {
            return status;
        }

        public unsafe static ScanningControllerRpcStatus* Update(UpdateSet *arg)
        {
            return status;
        }

        /// <summary>
        /// Readies the server before StartServer: its reply status, watchdog and lock, and the dispatch functions
        /// the gateway service calls with each call it receives (kept here so they stay alive while it runs).
        /// </summary>
        public unsafe static void Initialize()
        {
            // The status block is set to success with an empty message, so each reply reports
            // success.
            status = (ScanningControllerRpcStatus*)Marshal.AllocHGlobal(sizeof(ScanningControllerRpcStatus)).ToPointer();
            status->rpcSuccess = SC_CTRL_RPC_STATUS.SC_CTRL_RPC_SUCCESS;
            status->messageSize = 0;
            status->message = null;
            // This 1000 ms period is the silence MonitorThread reports as a gap.
            updateTimer = Module1.CreateTimer(1000);
            updateLock = Module1.CreateSynchLock();
            // Each lambda casts the untyped argument to the structure its Module1 handler takes.
            dispatch = new Module1.Dispatch[] {
                arg => Module1.notifystate_1((CurrentState*)arg),
                arg => Module1.update_1((UpdateSet*)arg),
                arg => Module1.factoryupdate_1((FullUpdateSet*)arg) };
            Module1.BDS_RegisterDispatch(dispatch[0], dispatch[1], dispatch[2]);
        }

        static Module1.Dispatch[] dispatch;

        /// <summary>
        /// Runs on its own thread while the server runs: once updates have stopped for the watchdog's period, the
        /// gap is written to the log.
        /// </summary>
        static unsafe void MonitorThread()
        {
            bool updating = false;
            while (running)
            {
                bool expired = Module1.TimerExpired(updateTimer);
                // One line is logged per gap: updating is true only if the previous 100 ms poll
                // saw the timer unexpired. For example, with a reset at 0 ms, the first poll after
                // 1000 ms logs and sets updating false, so later polls stay silent until a reset.
                // No gap is logged at startup.
                if (updating && expired)
                {
                    // The text is marshalled to ANSI unmanaged memory for WriteFile's sbyte
                    // pointer and freed straight after.
                    IntPtr text = Marshal.StringToHGlobalAnsi(DateTime.Now + " no update for " + updateTimer->periodMs + " ms");
                    WriteFile((sbyte*)text.ToPointer());
                    Marshal.FreeHGlobal(text);
                }
                updating = !expired;
                Module1.Sleep(100);
            }
        }

        /// <summary>
        /// A full set of live readbacks: kept as the latest set and handed to BDSUpdateEvent.
        /// </summary>
        public unsafe static ScanningControllerRpcStatus* FactoryUpdate(FullUpdateSet *arg)
        {
            Module1.ResetTimer(updateTimer);
            // PtrToStructure copies the native set into the managed layout, so handlers never hold
            // the native pointer.
            updateSet = (FullUpdateSetManaged)Marshal.PtrToStructure(new IntPtr(arg), typeof(FullUpdateSetManaged));
            // The local copy keeps the call safe if the last subscriber leaves between the null
            // check and the call.
            BDSUpdateHandler handler = BDSUpdateEvent;
            if (handler != null)
            {
                handler(updateSet);
            }
            return status;
        }
    }
}

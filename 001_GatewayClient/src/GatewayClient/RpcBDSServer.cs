using System.Threading;

namespace GatewayClient
{
    public partial class RpcBDSServer
    {
        static bool running = false;
        static FullUpdateSetManaged updateSet = default(FullUpdateSetManaged);
        public delegate void UpdateHandler();
        public static event UpdateHandler UpdateEvent;
        public delegate void BDSUpdateHandler(FullUpdateSetManaged updateSet);
        public static event BDSUpdateHandler BDSUpdateEvent;
        public unsafe static ScanningControllerRpcStatus* status;
        private unsafe static PrivoVan32.PTCTimer *updateTimer;
        private unsafe static PrivoVan32.SynchronizationLock *updateLock;

        /// <summary>
        /// Runs on its own thread. A zero result from the service start clears running so that
        /// StartServer can report the failure.
        /// </summary>
        static void ServerThread()
        {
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
            // Set before the threads start so that ServerThread can clear it on a failed start.
            running = true;

            server = new Thread(ServerThread);
            server.Start();
            monitor = new Thread(MonitorThread);
            monitor.Start();
            // This pause lets ServerThread clear running before the flag is returned.
            Module1.Sleep(500);

            return running;
        }

        public static bool StopServer()
        {
            if (running)
            {
                running = false;
                // running is cleared before the stop call. The method returns true only if that
                // call returns nonzero.
                return Module1.BDS_StopService() != 0 ? true : false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// arg is not read, and the timer is not reset here. Every caller gets the same shared
        /// status pointer.
        /// </summary>
        public unsafe static ScanningControllerRpcStatus* NotifyState(CurrentState *arg)
        {
            return status;
        }

        public unsafe static ScanningControllerRpcStatus* Update(UpdateSet *arg)
        {
            return status;
        }
    }
}

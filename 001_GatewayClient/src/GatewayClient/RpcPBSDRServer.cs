using System.Threading;
using System.IO;

namespace GatewayClient
{
    public partial class RpcPBSDRServer
    {
        static bool running = false;
        static FullUpdateSetManaged updateSet = default(FullUpdateSetManaged);
        public delegate void DataHandler(DatabaseEntry[] dataEntries);
        public static event DataHandler DataEvent;
        public delegate void UpdateHandler();
        public static event UpdateHandler UpdateEvent;
        public delegate void PBSDRUpdateHandler(FullUpdateSetManaged updateSet);
        public static event PBSDRUpdateHandler PBSDRUpdateEvent;
        public unsafe static PbsDataRecorderRpcStatus* status;
        unsafe static PrivoVan32.PTCTimer *updateTimer;
        unsafe static PrivoVan32.SynchronizationLock *updateLock;

        /// <summary>
        /// Runs on its own thread. A zero result from the service start clears running, which is
        /// how StartServer learns that the start failed.
        /// </summary>
        static void ServerThread()
        {
            if (Module1.PBS_StartService() == 0)
            {
                running = false;
            }
        }

        private unsafe static void WriteFile(sbyte *Event)
        {
            string sEvent;
            // The lock serialises appends to the shared log file, since events may arrive on more
            // than one thread.
            Module1.LockSynchLock(updateLock);
            using (StreamWriter sw = new StreamWriter("updatelog.log", true))
            {
                sEvent = new string(Event);
                sw.WriteLine(sEvent);
                sw.Close();
            }
            Module1.UnlockSynchLock(updateLock);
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
            // This pause gives ServerThread time to clear running before the flag is returned.
            Module1.Sleep(500);

            return running;
        }

        public static bool StopServer()
        {
            if (running)
            {
                running = false;
                // True only when the service stop call returns nonzero. running is cleared before
                // the call, whatever the call returns.
                return Module1.PBS_StopService() != 0 ? true : false;
            }
            else
            {
                return false;
            }
        }

        public unsafe static PbsDataRecorderRpcStatus* NormalUpdate(PbsDataRecorderRpcCurrentData *arg)
        {
            // Each incoming update call keeps the watchdog timer from expiring. arg is not read,
            // and every caller gets the same shared status pointer.
            Module1.ResetTimer(updateTimer);
            return status;
        }
    }
}

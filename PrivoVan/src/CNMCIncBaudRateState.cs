using System.Threading;

namespace PrivoVan
{
    /// <summary>
    /// 
    /// Sets the baudrate to 9600 on the hardware.
    /// This is the default state of the CNMC.  When it receives
    /// a return signal, it forwards to the next state.
    /// 
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class CNMCIncBaudRateState : CNMCState
    {

        /// <summary>
        /// 
        /// Inits the state with the CNMC in question
        /// 
        /// </summary>
        /// <param name="cnmc">CNMCReference</param>
        public CNMCIncBaudRateState(CNMC_PWS cnmc)
            : base(cnmc)
        {
            sendNext = true;
            sending = true;//Needed or its an infinite queue state 
        }

        //Take stuff off queue and send it back up to the electrometer class
        private void processFullInitMessage()
        {
            //If a response is received the baudrate is at 9600 but set it anyway no threads running yet, and punt state back to WOISTate
            cnmc.ChangeBaudRate(9600);//Set it to 9600 for default case
            CNMCWOIState cnmcWOI = new CNMCWOIState(cnmc);
            cnmc.changeState(cnmcWOI);
            cnmcWOI.sendInit();
        }

        /// <summary>
        /// 
        /// Responds to incoming messages of the electrometer, virtual class
        /// 
        /// </summary>
        public override void messageBack(string message)
        {
            // Any reply advances the state, whatever its content.
            processFullInitMessage();
        }

        /// <summary>
        /// 
        /// Queues and sends the command that sets the baudrate
        /// of the electrometer to 9600.
        /// 
        /// </summary>
        public void sendInit()
        {
            sending = false;//Stop the queue until the other block finishes
            Thread.Sleep(100);//Wait for the previous thread to finish if there is another
            outBuffer.Clear();

            // Uses the {0} prefix, unlike the {1} used by every later command.
            outBuffer.Enqueue("{0}B96\r");

            // This single command is handed over directly on the calling thread, with no polling
            // thread.
            sendMessages();

        }

        private void sendMessages()
        {
            string outMessage = (string)outBuffer.Dequeue();
            cnmcCommState.loadOutBuffer(outMessage);

            sendNext = false;
        }
    }
}

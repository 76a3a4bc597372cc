using System;
using System.Threading;

namespace PrivoVan
{
    /// <summary>
    /// 
    /// Finds the HV value, queries it, and makes sure the
    /// hardware will work. If it doesn't the VALBEZABoard app needs
    /// to be restarted.
    /// 
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class CNMCCheckHVState : CNMCState
    {

        /// <summary>
        /// 
        /// Inits the state with the CNMC in question
        /// 
        /// </summary>
        /// <param name="cnmc">CNMCReference</param>
        public CNMCCheckHVState(CNMC_PWS cnmc)
            : base(cnmc)
        {
            sendNext = true;
            sending = true;
        }

        //Take stuff off queue and send it back up to the electrometer class
        private void processFullInitMessage()
        {
            // Nine commands are queued. The first eight replies are discarded and the ninth, the
            // reply to R6, carries the HV reading.
            for (int i = 0; i < 8; i++)
                inBuffer.Dequeue();

            // Drops the first five characters and parses the rest as a hex Int16. More than four
            // hex digits throw, and values of 0x8000 or above come out negative.
            string msgA = ((string)inBuffer.Dequeue()).Substring(5);

            // Example: HVCal 100 and a raw value of 0x012C (300) give 300 V.
            double measuredHV = (cnmc.electrometerEEPROM.HVCal / 100.0) * Convert.ToInt16(msgA, 16);

            //HV should read 300 volts if it is significantly off the
            //device is faulty

            if (measuredHV < 275.0 || measuredHV > 325.0)
            {
                valbezaForm.processException(new BririMexException("Unexpected CNMC HV Reading...Please Reset"), false);
            }
            else
            {
                CNMCCheckOffsetState checkOffsetState = new CNMCCheckOffsetState(cnmc);
                cnmc.changeState(checkOffsetState);
                checkOffsetState.sendInit();
            }
        }

        /// <summary>
        /// 
        /// Responds to incoming messages of the electrometer, virtual class
        /// 
        /// </summary>
        public override void messageBack(string message)
        {
            inBuffer.Enqueue(message);

            if (outBuffer.Count == 0)
            {
                sending = false;
                sendThread.Abort();
                processFullInitMessage();
            }
            else
            {
                CNMCCommState.resetBuffers();
                Thread.Sleep(200);
                sendNext = true;
            }

        }

        /// <summary>
        /// 
        /// Changes the state to a measure acquisition state, and
        /// queues the commands necessary to setup and retrieve HV readings..
        /// 
        /// </summary>
        public void sendInit()
        {
            sending = false;
            Thread.Sleep(100);
            outBuffer.Clear();

            // There must remain exactly nine commands here to match the eight replies discarded in
            // processFullInitMessage.
            outBuffer.Enqueue("{1}PU\r");
            outBuffer.Enqueue("{1}S\r");
            outBuffer.Enqueue("{1}V\r");
            outBuffer.Enqueue("{1}HN30\r");
            outBuffer.Enqueue("{1}R2\r");
            outBuffer.Enqueue("{1}R3\r");
            outBuffer.Enqueue("{1}R4\r");
            outBuffer.Enqueue("{1}R5\r");
            outBuffer.Enqueue("{1}R6\r");

            sending = true;
            sendThread = new Thread(new ThreadStart(sendMessages));
            sendThread.Start();

        }

        private void sendMessages()
        {
            while (sending)
            {
                if (sendNext)
                {
                    string outMessage = (string)outBuffer.Dequeue();
                    cnmcCommState.loadOutBuffer(outMessage);

                    sendNext = false;
                }
                Thread.Sleep(25);
            }
        }
    }
}

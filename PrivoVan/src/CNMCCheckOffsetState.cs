using System;
using System.Threading;

namespace PrivoVan
{
    /// <summary>
    /// 
    /// Configures the CNMC to measure the current offsets, and will punt back
    /// to CNMC measure state
    /// 
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class CNMCCheckOffsetState : CNMCState
    {

        /// <summary>
        /// 
        /// Inits the state with the CNMC in question
        /// 
        /// </summary>
        /// <param name="cnmc">CNMCReference</param>
        public CNMCCheckOffsetState(CNMC_PWS cnmc)
            : base(cnmc)
        {
            sendNext = true;
            sending = true;
        }

        //Take stuff off queue and send it back up to the electrometer class
        private void processFullInitMessage()
        {

            /*
             * Structure of offset response
             * 
             * {0}:CH1Dose(24Bits):CH2Dose(24 Bits)
             * 
             * */

            for (int i = 0; i < 5; i++)//Dump junk at start
                inBuffer.Dequeue();

            Int32 incomingOffsetA, incomingOffsetB;
            double mean_incomingOffsetA = 0, mean_incomingOffsetB = 0;

            for (int i = 0; i < 10; i++)
            {

                // Each round is M, B1, B2. The M reply is skipped, and the B1 and B2 replies are
                // taken for channel A and channel B.
                inBuffer.Dequeue();
                string msgA = (string)inBuffer.Dequeue();
                string msgB = (string)inBuffer.Dequeue();
                try
                {
                    msgA = msgA.Substring(4, 6);
                    msgB = msgB.Substring(4, 6);
                }
                catch (Exception)
                {
                    valbezaForm.processException(new BririMexException("Corrupted CNMC message (offset)"), false);
                    return;
                }
                incomingOffsetA = nBitTwosComp(Convert.ToInt32(msgA, 16), 24);
                incomingOffsetB = nBitTwosComp(Convert.ToInt32(msgB, 16), 24);
                mean_incomingOffsetA += incomingOffsetA;
                mean_incomingOffsetB += incomingOffsetB;
            }
            // Mean of the ten readings. Example: readings summing to 120 give an offset of 12.0.
            // receiveDose subtracts it once per short.
            mean_incomingOffsetA /= 10.0;
            mean_incomingOffsetB /= 10.0;

            cnmc.offsetA = mean_incomingOffsetA;
            cnmc.offsetB = mean_incomingOffsetB;

            // Offsets are stored before measuring starts, so the first dose already has them
            // subtracted.
            CNMCMeasureState cnmcMeasure = new CNMCMeasureState(cnmc);
            cnmc.changeState(cnmcMeasure);
            cnmcMeasure.sendInit();
        }

        /// <summary>
        /// 
        /// Changes the state to a measure acquisition state, and
        /// queues the commands necessary to measure offsets. Flushes once
        /// and then measures 10 times.  Uses mean for offset.
        /// 
        /// </summary>
        public void sendInit()
        {
            sending = false;
            Thread.Sleep(100);
            outBuffer.Clear();

            //Flush once and then 10 times
            outBuffer.Enqueue("{1}M\r");
            outBuffer.Enqueue("{1}B1\r");
            outBuffer.Enqueue("{1}B2\r");
            outBuffer.Enqueue("{1}B1\r");
            outBuffer.Enqueue("{1}B2\r");

            for (int i = 0; i < 10; i++)
            {

                outBuffer.Enqueue("{1}M\r");
                outBuffer.Enqueue("{1}B1\r");
                outBuffer.Enqueue("{1}B2\r");

            }

            sending = true;
            sendThread = new Thread(new ThreadStart(sendMessages));
            sendThread.Start();
        }

        /// <summary>
        /// 
        /// Responds to incoming messages of the electrometer, virtual class
        /// 
        /// </summary>
        public override void messageBack(string message)
        {
            inBuffer.Enqueue(message);

            // The reply to the last queued command has arrived, so the sender is stopped before
            // the collected replies are parsed.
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

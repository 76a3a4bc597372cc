using System;
using System.Threading;

namespace PrivoVan
{
    /// <summary>
    /// 
    /// This State controls the CNMC while in measure acquisition
    /// state, it retreives measured values and handles the required queries
    /// 
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class CNMCMeasureState : CNMCState
    {

        /// <summary>
        /// 
        /// Inits the state with the CNMC in question
        /// 
        /// </summary>
        /// <param name="cnmc">CNMCReference</param>
        public CNMCMeasureState(CNMC_PWS cnmc) : base(cnmc)
        {
            sendNext = true;
            sending = true;
        }

        //Take stuff off queue and send it back up to the electrometer class
        private void processFullInitMessage()
        {

            /*
             * Structure of measure data response
             * 
             * {1}B1:CH1Dose(24 Bits)NumIntegrations(8 bits)NumShorts(8 bits)
             * 
             * */

            string msgA = (string)inBuffer.Dequeue();
            // The first queued reply is taken as the B1 reply (channel A) and the second as the B2
            // reply (channel B), relying on replies arriving in send order.
            string msgB = (string)inBuffer.Dequeue();

            //Has to be modified if B1,B2 message format changes
            String hexStr1 = msgA.Substring(4, 6);
            // Characters 4 to 9 hold six hex digits (24 bits). Characters 10 and 11 hold
            // integrations, 12 and 13 hold shorts. A reply shorter than 14 characters makes
            // Substring throw.
            String hexStr2 = msgB.Substring(4, 6);

            String hexStr3 = msgA.Substring(10, 2);
            String hexStr4 = msgB.Substring(10, 2);

            String hexStr5 = msgA.Substring(12, 2);
            String hexStr6 = msgB.Substring(12, 2);

            Int32 incomingDoseA = nBitTwosComp(Convert.ToInt32(hexStr1, 16), 24);
            Int32 incomingDoseB = nBitTwosComp(Convert.ToInt32(hexStr2, 16), 24);

            byte incomingIntegrationsA = Convert.ToByte(hexStr3, 16);
            byte incomingIntegrationsB = Convert.ToByte(hexStr4, 16);

            byte incomingNumShortsA = Convert.ToByte(hexStr5, 16);
            byte incomingNumShortsB = Convert.ToByte(hexStr6, 16);

            cnmc.receiveDose(incomingDoseA, incomingDoseB, incomingIntegrationsA, incomingIntegrationsB,
                             incomingNumShortsA, incomingNumShortsB);

            //Start the cycle again
            getDose();


        }

        private void getDose()
        {
            outBuffer.Enqueue("{1}B1\r");
            outBuffer.Enqueue("{1}B2\r");
            Thread.Sleep(500);
            sendNext = true;
        }

        /// <summary>
        /// 
        /// Changes the state to a measure acquisition state, and
        /// queues the commands necessary to retrieve doses.
        /// 
        /// </summary>
        public void sendInit()
        {

            // Stops any earlier loop and gives it 100 ms to exit before the queue is cleared and
            // refilled.
            sending = false;
            Thread.Sleep(100);
            outBuffer.Clear();

            outBuffer.Enqueue("{1}B1\r");
            outBuffer.Enqueue("{1}B2\r");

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

            // The send thread is kept alive rather than aborted, because getDose refills the queue
            // and raises sendNext again.
            if (outBuffer.Count == 0)
            {
                sendNext = false;
                processFullInitMessage();
            }
            else
            {
                // Between the commands of one batch, the shared comm buffers are cleared and the
                // line gets 200 ms before the next command is released.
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
                    // Queue.Dequeue throws on an empty queue, so sendNext must be raised only
                    // while a command is waiting.
                    string outMessage = (string)outBuffer.Dequeue();
                    cnmcCommState.loadOutBuffer(outMessage);
                    sendNext = false;
                }
                Thread.Sleep(25);
            }
        }
    }
}

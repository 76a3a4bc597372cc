using System;
using System.Collections.Generic;
using System.Threading;

namespace PrivoVan
{
    /// <summary>
    /// 
    /// This class controls the state of the CNMC Class at the highest level
    /// controlling the configuration and putting the CNMC into the correct state
    /// 
    /// </summary>
    /// 
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public abstract class CNMCState
    {
        /// <summary>
        /// Contains the CNMC with which to communicate
        /// </summary>
        protected CNMC_PWS cnmc;

        /// <summary>
        /// Every state creates its own CNMCCommSending here, and that starts a send thread as soon
        /// as the state is constructed.
        /// </summary>
        protected CNMCCommState cnmcCommState;

        protected Thread sendThread;

        /// <summary>
        /// Per-state flags polled by the sendMessages loops in the subclasses. sending ends the
        /// loop; sendNext releases one queued command.
        /// </summary>
        protected bool sendNext;
        protected bool sending;

        /// <summary>
        /// Non-synchronized queues. sendInit fills outBuffer and the send thread drains it.
        /// inBuffer collects one complete reply per sent command.
        /// </summary>
        protected System.Collections.Queue outBuffer = new System.Collections.Queue();
        protected System.Collections.Queue inBuffer = new System.Collections.Queue();

        /// <summary>
        /// 
        /// Inits the state with the CNMC in question
        /// 
        /// </summary>
        /// <param name="cnmc">CNMCReference</param>
        public CNMCState(CNMC_PWS cnmc)
        {

            this.cnmc = cnmc;
            cnmcCommState = new CNMCCommSending(this, cnmc);

        }

        /// <summary>
        /// 
        /// Changes the state for communiation
        /// 
        /// </summary>
        /// <param name="cnmcCommState">The communication state to be in</param>
        public void changeCommState(CNMCCommState cnmcCommState)
        {
            this.cnmcCommState = cnmcCommState;
        }

        /// <summary>
        /// Furworded function, just passes on received messages
        /// </summary>
        /// <param name="inChar"></param>
        public void receive(string inChar)
        {
            cnmcCommState.receive(inChar);
        }

        /// <summary>
        /// 
        /// This function initalizes the CNMC state machinery at its
        /// initial CNMCIncBaudRateState
        /// 
        /// </summary>
        public void initializeCNMC()
        {
            //Start at default this should be a repetitive init just to be sure
            CNMCIncBaudRateState cnmcIncBaud = new CNMCIncBaudRateState(cnmc);
            cnmc.changeState(cnmcIncBaud);
            cnmcIncBaud.sendInit();

        }

        /// <summary>
        /// 
        /// Responds to incoming messages of the electrometer, virtual class
        /// 
        /// </summary>
        public virtual void messageBack(string message) { }

        /// <summary>
        /// 
        /// Converts a n bit twos complement value to a c# Int32 value
        /// expected to be used when calculating offset and receiving a dose
        /// 
        /// </summary>
        /// <param name="data">The n bit twos complement value expressed as an Int32</param>
        /// <param name="numBits">Number of bits in width</param>
        /// <returns></returns>
        protected int nBitTwosComp(Int32 data, Int32 numBits)
        {
            // Because << binds looser than -, this is 1 << (numBits - 1). Example with 24 bits:
            // 0xFFFFFF gives -1, 0x000010 gives 16. Bits above numBits are ignored.
            Int32 returnValue = (-(data & (1 << numBits - 1)));

            for (Int32 i = numBits - 2; i >= 0; i--)
            {
                returnValue |= (data & (1 << i));
            }

            return returnValue;
        }
    }
}

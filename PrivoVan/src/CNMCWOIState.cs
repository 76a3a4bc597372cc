using System;
using System.Threading;

namespace PrivoVan
{
    /// <summary>
    /// 
    /// Reads in the special data out of the EEPROM of Electrometer
    /// 
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class CNMCWOIState : CNMCState
    {

        /// <summary>
        /// 
        /// Inits the state with the CNMC in question
        /// 
        /// </summary>
        /// <param name="cnmc">CNMCReference</param>
        public CNMCWOIState(CNMC_PWS cnmc)
            : base(cnmc)
        {
            sendNext = true;
            sending = true;
        }

        //Take stuff off queue and send it back up to the electrometer class
        private void processFullInitMessage()
        {

            /*
             * 
             * Structure of eeprom response:
             * 
             * {0}:ControlLUPC Appl:Electrometer:ControlLUPC-205-0023:000450:08.12.16.25:07.03.14.24:20080311:10000006:10000006:090314:2894722560:3214:42240:100:101
             * 
             * */

            string message = "";

            // All sixteen EEPROM replies are concatenated in arrival order, each without its first
            // five characters, before the text is split.
            while (inBuffer.Count > 0)
            {
                message += ((((string)inBuffer.Dequeue()).Substring(5)));
            }

            string[] parts = message.Split(':');

            CNMC_PWS.ElectrometerEEPROM data = new CNMC_PWS.ElectrometerEEPROM();
            data.model = parts[1];	//Model of electromenter
            data.description = parts[2];	//60 char description (user settable)
            data.serial = parts[3];		//Serial number char(10)
            data.date1 = parts[4];		//YYMMDD
            data.date2 = parts[5];		//YYMMDD_1
            data.date3 = parts[6];		//YYYYMMDD
            data.CH1FactoryCal = Convert.ToDouble(parts[7]);   //4bytes uint32(10e6 nominal for .9 mR/Pulse, 10e4 for 90 mR/Pulse) Factory Calibration
            data.CH2FactoryCal = Convert.ToDouble(parts[8]);
            data.ADCLCalDate = parts[9];	//YYMMDD
            data.CH1ADCLCal = Convert.ToDouble(parts[10]);	//4bytes uint32 (use factory calibration if it's zero) ADCL Calibration
            data.CH2ADCLCal = Convert.ToDouble(parts[11]);

            data.HVCal = Convert.ToDouble(parts[12]);   	 //4bytes float   HV calibration (0-1000 vdc) (Actual = (HVCal/100.0)*read_hv_raw)
            data.Cal12Volt = Convert.ToDouble(parts[13]);	//4bytes float   +12V reference calibration (ignore) 
            data.Cal5Volt = Convert.ToDouble(parts[14]);	//4bytes float   5.12V reference calibration (ignore)
            data.CH1DTCorrection = Convert.ToDouble(parts[15]);
            data.CH2DTCorrection = Convert.ToDouble(parts[16]);

            // The whole struct is replaced in one assignment, so readers see either the old set of
            // values or the complete new set.
            cnmc.electrometerEEPROM = data;

            //Go on to the HV check
            CNMCCheckHVState cnmcCheckHV = new CNMCCheckHVState(cnmc);
            cnmc.changeState(cnmcCheckHV);
            cnmcCheckHV.sendInit();
        }


        /// <summary>
        /// 
        /// Responds to incoming messages of the electrometer, virtual class
        /// 
        /// </summary>
        public override void messageBack(string message)
        {
            inBuffer.Enqueue(message);

            // Reached when the reply to the last of the sixteen reads arrives.
            if (outBuffer.Count <= 0)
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
        /// queues the commands necessary to write of information from EEPROM
        /// 
        /// </summary>
        public void sendInit()
        {

            sending = false;
            Thread.Sleep(100);
            outBuffer.Clear();

            // Reads are queued in ascending order. Their replies are concatenated in that order,
            // so the field positions used above depend on it.
            outBuffer.Enqueue("{1}ER00\r");
            outBuffer.Enqueue("{1}ER10\r");
            outBuffer.Enqueue("{1}ER20\r");
            outBuffer.Enqueue("{1}ER30\r");
            outBuffer.Enqueue("{1}ER40\r");
            outBuffer.Enqueue("{1}ER50\r");
            outBuffer.Enqueue("{1}ER60\r");
            outBuffer.Enqueue("{1}ER70\r");
            outBuffer.Enqueue("{1}ER80\r");
            outBuffer.Enqueue("{1}ER90\r");
            outBuffer.Enqueue("{1}ERA0\r");
            outBuffer.Enqueue("{1}ERB0\r");
            outBuffer.Enqueue("{1}ERC0\r");
            outBuffer.Enqueue("{1}ERD0\r");
            outBuffer.Enqueue("{1}ERE0\r");
            outBuffer.Enqueue("{1}ERF0\r");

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

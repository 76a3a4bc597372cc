namespace PrivoVan
{
    /// <summary>
    /// A control hardware that interfaces the CNMC_PWS class of surface monitors
    /// with the VALBEZABoard architecture
    /// </summary>

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class CNMC_PWS : PhysicalHardware
    {
        //EEPROM data recived from electrometer
        public struct ElectrometerEEPROM
        {
            public string 	address;		//binary address, converted to web address prefix, RFU
            public string 	model;		//Model of electromenter
            public string description;	//60 char description (user settable)
            public string serial;		//Serial number char(10)
            public string date1;		//YYMMDD
            public string date2;		//YYMMDD_1
            public string date3;		//YYYYMMDD
            public double CH1FactoryCal;   //4bytes uint32(10e6 nominal for .9 mR/Pulse, 10e4 for 90 mR/Pulse) Factory Calibration
            public double CH2FactoryCal;
            public string ADCLCalDate;	//YYMMDD
            public double CH1ADCLCal;	//4bytes uint32 (use factory calibration if it's zero) ADCL Calibration
            public double CH2ADCLCal;

            public double 	HVCal;   	 //4bytes float   HV calibration (0-1000 vdc) (Actual = (HVCal/100.0)*read_hv_raw)
            public double 	Cal12Volt;	//4bytes float   +12V reference calibration (ignore) 
            public double 	Cal5Volt;	//4bytes float   5.12V reference calibration (ignore)
            public double 	CH1DTCorrection;
            public double 	CH2DTCorrection;
        }
        /// <summary>
        /// Stays at its default until the EEPROM state assigns it, so every calibration factor
        /// reads zero before that step finishes.
        /// </summary>
        ElectrometerEEPROM _electrometerEEPROM;

        private SerialReadbackChannel _ReceiveChannel;
        private SerialCommandChannel _TransmitChannel;

        //The main state machine for the CNMC communication
        CNMCState cnmcState;

        private ReadbackChannel _CurrentA;
        private ReadbackChannel _CurrentB;

        private double _offsetA = 0.0;				//Cache of most recent offset measurement for A
        private double _offsetB = 0.0;				//Cache of most recent offset measurement for B

        /// <summary>
        /// Raw dose counts are cumulative, so only the difference between two consecutive readings
        /// is used. The first reading only sets the baseline.
        /// </summary>
        bool haveAccum = false;
        double lastAccumA;						//Cache of measurement for storing present and next measurement
        double lastAccumB;						//Used to find dose between measurements

        double presentAccumA;
        double presentAccumB;

        [System.ComponentModel.Browsable(false)]
        public double offsetA
        {
            get => _offsetA;
            set => _offsetA = value;
        }

        [System.ComponentModel.Browsable(false)]
        public double offsetB
        {
            get => _offsetB;
            set => _offsetB = value;
        }

        [System.ComponentModel.Browsable(false)]
        public ElectrometerEEPROM electrometerEEPROM
        {
            get => _electrometerEEPROM;
            set => _electrometerEEPROM = value;
        }

        [System.ComponentModel.Category("VALBEZA Screen Control Channels")]
        public ReadbackChannel CurrentA
        {
            get => _CurrentA;
            set => _CurrentA = value;
            //Current value of the information from electrometer A
        }

        [System.ComponentModel.Category("VALBEZA Screen Control Channels")]
        public ReadbackChannel CurrentB
        {
            get => _CurrentB;
            set => _CurrentB = value;
            //Current value of the information from electrometer B
        }

        [System.ComponentModel.Category("VALBEZA Control Hardware Connection Channels")]
        public SerialReadbackChannel ReceiveChannel
        {
            get => _ReceiveChannel;
            set => _ReceiveChannel = value;
            //Receive channel for serial comunications of the CNMC
        }

        [System.ComponentModel.Category("VALBEZA Control Hardware Connection Channels")]
        public SerialCommandChannel TransmitChannel
        {
            get => _TransmitChannel;
            set => _TransmitChannel = value;
            //Transmit channel for serial communications of the CNMC
        }

        bool connectedToUserChannel = false;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CNMC_PWS()
            : base(5)
        {
            connectedToUserChannel = false;
            // Starts idle, so nothing is sent to the electrometer until initalizeCNMC is called.
            cnmcState = new CNMCIdleState(this);
        }

        // updates cache and calculates the real doses
        public void receiveDose(int rawDoseA, int rawDoseB, byte numIntA, byte numIntB, byte numShortsA, byte numShortsB)
        {
            // The previous reading must be moved out before the new one is stored. Swapping these
            // two steps would make every delta zero.
            lastAccumA = presentAccumA;
            lastAccumB = presentAccumB;

            presentAccumA = rawDoseA;
            presentAccumB = rawDoseB;

            if (!haveAccum)
            {
                lastAccumA = presentAccumA;
                lastAccumB = presentAccumB;
                haveAccum = true;
            }

            //From the Raw dose find the net dose between measurements
            double deltaA = presentAccumA - lastAccumA;
            double deltaB = presentAccumB - lastAccumB;

            //The amount to subtract for the number of offsets received
            double shortsA = numShortsA * offsetA;
            double shortsB = numShortsB * offsetB;

            //Integration time of the measurement, 50 per integration
            double intTimeA = numIntA * 50.0;
            double intTimeB = numIntB * 50.0;

            double doseRateA = deltaA / intTimeA;
            double doseRateB = deltaB / intTimeB;

            //Correct for Deadtime
            double deadTimeA = electrometerEEPROM.CH1DTCorrection * doseRateA * numShortsA;
            double deadTimeB = electrometerEEPROM.CH2DTCorrection * doseRateB * numShortsB;

            //Correct for factory and ADCL Calibrations
            double finalDoseA = (deltaA - shortsA + deadTimeA) * electrometerEEPROM.CH1FactoryCal * (electrometerEEPROM.CH1ADCLCal == 0 ? 1.0 : electrometerEEPROM.CH1ADCLCal);
            double finalDoseB = (deltaB - shortsB + deadTimeB) * electrometerEEPROM.CH2FactoryCal * (electrometerEEPROM.CH2ADCLCal == 0 ? 1.0 : electrometerEEPROM.CH2ADCLCal);

            double rateA = finalDoseA / intTimeA;
            double rateB = finalDoseB / intTimeB;

            //If the user has tied the CNMC to readback channels update these readback channels
            if (connectedToUserChannel)
            {
                if (_CurrentA != null)
                    _CurrentA.updateChannel(new AnalogData(rateA));
                if (_CurrentB != null)
                    _CurrentB.updateChannel(new AnalogData(rateB));
            }
        }

        private void receiveReply(DataType data)
        {
            // The receive channel must deliver string data. Any other payload type makes this cast
            // throw InvalidCastException.
            cnmcState.receive((string)data.data);
        }

        /// <summary>
        /// 
        /// Send a raw command directly to the electrometer
        /// 
        /// </summary>
        /// <param name="raw">
        /// Command to send directly to the electrometer
        /// </param>
        /// 
        public void sendRaw(string raw)
        {
            _TransmitChannel.setValue(new StringData(raw));
        }

        public void ChangeBaudRate(int baudRate)
        {
            // The transmit channel's controlHardware must be an RS232SerialPort, or this cast
            // throws.
            RS232SerialPort serialPort = (RS232SerialPort)_TransmitChannel.controlHardware;
            // BaudRate is set before ResetPort so that the reset runs with the new speed.
            serialPort.BaudRate = baudRate;
            serialPort.ResetPort();
        }

        /// <summary>
        /// 
        /// Initializes the connection channels to the physical CNMC_PWS Electrometer
        /// 
        /// </summary>
        /// 
        public override void InitializeHardware()
        {

            // Both channels are required before hooking up. Each call adds another receive
            // handler, so run this once per instance or every reply is handled twice.
            if (_ReceiveChannel == null || _TransmitChannel == null)
            {
                throw new BririMexException(uniqueID + " Control Hardware Channels Not Set");
            }

            //Hook to receive channel update to get measured data from CNMC
            _ReceiveChannel.updateControls += new controlUpdate(receiveReply);

            _ReceiveChannel.connectedToControl = true;

            //Update the status of the hardware based on the UI readback channels
            if (_CurrentA != null || _CurrentB != null)
                connectedToUserChannel = true;
        }

        public override void assignChannels()
        {

        }

        public override void startAcquisition()
        {

        }

        public override void stopAcquisition()
        {

        }

        /// <summary>
        /// Irrelevant to this piece of hardware
        /// </summary>
        /// <param name="wire"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool setValue(int wire, DataType data)
        {
            return true;
        }

        public override void shutdownHardware()
        {

        }

        /// <summary>
        /// 
        /// Changes the state of the CNMC object to what is passed in
        /// 
        /// </summary>
        /// <param name="cnmcState">The Commuincation state to assume</param>
        public void changeState(CNMCState cnmcState)
        {
            // A state calls this to hand over to its successor and then calls the successor's
            // sendInit. The old state's threads are not stopped here.
            this.cnmcState = cnmcState;
        }

        /// <summary>
        /// 
        /// Initiates the state machine process that retrieves eeprom data
        /// 
        /// </summary>
        public void initalizeCNMC()
        {
            // Whatever the current state is, this restarts the whole sequence at the baud-rate
            // step, and the next reading sets the baseline again.
            haveAccum = false;
            cnmcState.initializeCNMC();
        }
    }
}

using System;
using System.Threading;
using System.ComponentModel;
using System.Timers;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Boolean = System.Boolean;

namespace PrivoVan
{
    /// <summary>
    /// Type of data being exchanged over communication channels
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class DataType {
        /// <summary>
        /// Copy of data field to be overiden by the implementing derived class
        /// </summary>
        public abstract System.Object data { get;}
    }
    /// <summary>
    /// Analog (double) data type
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class AnalogData : DataType {
        override public System.Object data { get { return _data; } }
        protected Double _data;

        /// <summary>
        /// Value is stored unchanged; the data property returns it boxed as Object.
        /// </summary>
        public AnalogData(Double data) {
            _data = data;
        }
    }
    /// <summary>
    /// Digital (boolean) data type
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DigitalData : DataType {
        override public System.Object data { get { return _data; } }
        private Boolean _data;

        public DigitalData(Boolean data) {
            _data = data;
        }
    }
    /// <summary>
    /// String data type
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class StringData : DataType {
        override public System.Object data { get { return _data; } }
        private String _data;

        public StringData(String data) {
            _data = data;
        }
    }
    /// <summary>
    /// Array of bytes data type
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ByteArrayData : DataType {
        override public System.Object data { get { return _data; } }
        private Byte[] _data;

        public ByteArrayData(Byte[] data) {
            _data = data; 
        }
    }
    
    /// <summary>
    /// Subclass of physical hardware instruments used for the Keithley 2000 DMM
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Keithley2000DMM : PhysicalHardware
    {
        /// <summary>
        /// expecting_reading makes receiveReply act on a reply; replies that arrive in idle are
        /// ignored.
        /// </summary>
        private enum Keithley_States {idle, expecting_reading};

        private Keithley_States state;
        private Boolean connectedToUserChannel;
        private Boolean _integrate = false;
        private SerialReadbackChannel _ReceiveChannel;
        private SerialCommandChannel _TransmitChannel;
        private ReadbackChannel _readValue;               // User channels 
        private ReadbackChannel _avgValue;
        private ReadbackChannel _integratedValue;
        private int _UpdatesPerSecond;
        private double pauseMs, interval, charge;           // Timing and integration
        private int integrationTime = 0;
        private Boolean updateControls;
        private Thread updateThread; 
        private Boolean _DC_Current;
        private System.Timers.Timer timer;
        private int _Timeout;
        private Boolean _useTimeouts;
        /// <summary>
        /// Starts true so the first good reading lights the LED; a timeout sets it again.
        /// </summary>
        private Boolean stateChanged = true;
        private Boolean receivedRange = false;
        private Led _ConnectedLED;
        private Boolean softZero = false;
        /// <summary>
        /// Running sum and count of readings taken while software zero is active.
        /// </summary>
        private double ZeroSum, ZeroCounter;
        private double Zero = 0;
        /// <summary>
        /// With 5 samples the zero is the mean of the first 5 readings, and the sixth reading is
        /// discarded when the mean is computed.
        /// </summary>
        private double ZeroSamples = 5; // Samples for software zero

        /// <summary>
        /// Update range level trigger delegate.  Updates GUI range setting when called.
        /// </summary>
        /// <param name="range">New range level on DMM</param>
        public delegate void rangeUpdate(Keithley_Ranges range);
        public event rangeUpdate updateRange;
        
            /// <summary>
        /// Specific channels of Keithley 2000 Digital Multi Meter.
        /// </summary>
        public enum Keithley_Ranges {
            /// <summary>
            /// Current range set to current limit on power supply
            /// </summary>
            rangeAuto,
            /// <summary>
            /// Manual current range onto 10 mA
            /// </summary>
            range10mA,
            /// <summary>
            /// Manual current range onto 100 mA
            /// </summary>
            range100mA,
            /// <summary>
            /// Manual current range onto 1 A
            /// </summary>
            range1A,
            /// <summary>
            /// Manual current range onto 3 A
            /// </summary>
            range3A,
            /// <summary>
            /// Clears range indicator
            /// </summary>
            clear
            };

        /// <summary>
        /// Base is given 5; the timer starts disabled at 300 ms and is enabled only by readValue
        /// when useTimeouts is set.
        /// </summary>
        public Keithley2000DMM()
            : base(5) {
            state = Keithley_States.idle;
            connectedToUserChannel = false;
            updateControls = false;
            _DC_Current = true;
            timer = new System.Timers.Timer(300);
            timer.Enabled = false;
            timer.Elapsed += new ElapsedEventHandler(timeout_Elapsed);
            _useTimeouts = false;
            _Timeout = 300;
        }

        /// <summary>
        /// Set mode to integrate and disable software zero if enabled
        /// </summary>
        [Browsable(false)]
        public Boolean integrate
        {
            get { return _integrate; }
            set { _integrate = value; }
        }
        /// <summary>
        /// LED to indicate connectivity to DMM 
        /// </summary>
        [Category("Keithley 2000 Settings")]
        public Led ConnectedLED
        {
            get { return _ConnectedLED; }
            set { _ConnectedLED = value; }
        }
        /// <summary>
        /// Set to true for DMM timeouts
        /// </summary>
        [Category("Keithley 2000 Settings")]
        public Boolean useTimeouts { get { return _useTimeouts; } set { _useTimeouts = value; } }
        /// <summary>
        /// Time to wait for reply from DMM before setting connected status indicator LED to not connected
        /// </summary>
        [Category("Keithley 2000 Settings")]
        public int Timeout_ms { get { return _Timeout; } set { _Timeout = value; } }
        /// <summary>
        /// Set to true for DC current measurements, set to false for AC current measurements
        /// </summary>
        [Category("Keithley 2000 Settings")]
        public Boolean DC_Current { get { return _DC_Current; } set { _DC_Current = value; } }
        /// <summary>
        /// Number of measurement updates per second
        /// </summary>
        [Category("Keithley 2000 Settings")]
        public int UpdatesPerSecond { get { return _UpdatesPerSecond; } set { _UpdatesPerSecond = value; } }
        
        /// <summary>
        /// Electrical current reading in amps
        /// </summary>
        [Category("VALBEZA Screen Control Channels")]
        public ReadbackChannel ReadValue { get { return _readValue; } set { _readValue = value; } }
        /// <summary>
        /// Continuous average of electrical current reading in mA
        /// </summary>
        [Category("VALBEZA Screen Control Channels")]
        public ReadbackChannel AverageValue { get { return _avgValue; } set { _avgValue = value; } }
        /// <summary>
        /// Accumulated trapped charge amount measured in micro-Coulombs
        /// </summary>
        [Category("VALBEZA Screen Control Channels")]
        public ReadbackChannel IntegratedValue { get { return _integratedValue; } set { _integratedValue = value; } } 

        /// <summary>
        /// Received data (responses) over serial RS-232 interface
        /// </summary>
        [Category("VALBEZA Control Hardware Connection Channels")]
        public SerialReadbackChannel ReceiveChannel { get { return _ReceiveChannel; } set { _ReceiveChannel = value; } }
        /// <summary>
        /// Transmitted data (commands) over serial RS-232 interface
        /// </summary>
        [Category("VALBEZA Control Hardware Connection Channels")]
        public SerialCommandChannel TransmitChannel { get { return _TransmitChannel; } set { _TransmitChannel = value; } }

        /// <summary>
        /// Enable software zero.
        /// </summary>
        public void SoftZero() {
            // Only sets the flag; the offset is built from the next readings in receiveReply and
            // stays until the next call.
            softZero = true;
        }

        /// <summary>
        /// Task to execute when hardware "timeouts" occur.  Turns off update task and sets status LED
        /// to not connected status.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timeout_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Runs on a timer pool thread; updateThread must already exist, otherwise this throws.
            timer.Enabled = false;
            updateThread.Suspend();
            stateChanged = true;
            ConnectedLED.Value = false;
            valbezaForm.processException(new BririMexException("Keithley 2000 DMM Timeout"), false);
        }
        //// <summary>
        /// Resets the hardware to begin a new acquisition task
        /// </summary>
        public void resetAcquisition() {
            // Clearing updateControls before currentRange stops it from resuming the old thread,
            // which is ended before a new one starts.
            updateControls = false;
            updateThread.Suspend();
            currentRange(0);
            endUpdateThread();
            updateControls = true;
            updateThread = new Thread(new ThreadStart(updateValueChannel));
            updateThread.Start();                                           
        }
        /// <summary>
        /// Set measurement mode to DC or AC current.
        /// </summary>
        /// <param name="DC">True for DC current, false for AC Current</param>
        public void currentMode(Boolean DC) {
            String mode = ":conf:curr:";
            if (DC) {
                mode += "dc";
            } else {
                mode += "ac";
            }
            sendMessage(mode);
        }

        /// <summary>
        /// Set measurement mode to range to auto (range = 0) or manual (range = 1 - 4)
        /// </summary>
        /// <param name="range">Mode: 0=Auto, 1 = 10 mA, 2 = 100 mA, 3 = 1 A, 4 = 3 A Max</param>
        public void currentRange(int range) {
            // An out-of-range value matches no case, so the bare ":curr:rang" is sent.
            String set_curr_mode = ":curr:rang";
            String get_curr_mode = ":curr:rang?";
            switch (range)
            {
                case 0:
                    set_curr_mode += ":auto 1";
                    // In auto mode the query asks for the auto flag, whose one-character reply
                    // receiveReply reads as auto.
                    get_curr_mode = "curr:rang:auto?";
                    break;
                case 1:
                    set_curr_mode += " 0.01";
                    break;
                case 2:
                    set_curr_mode += " 0.1";
                    break;
                case 3:
                    set_curr_mode += " 1";
                    break;
                case 4:
                    set_curr_mode += " 3";
                    break;
            }
            if (updateThread != null) {
                // Polling is paused so ":read?" traffic does not mix with the range query replies.
                updateThread.Suspend();
            }
            sendMessage(set_curr_mode);
            state = Keithley_States.expecting_reading;
            if (updateRange != null) {
                receivedRange = false;
                updateRange(Keithley_Ranges.clear);
                sendMessage(get_curr_mode);
                // Waits 250 ms for the first reply, then re-sends the query up to 10 more times
                // with no wait, stopping once receiveReply sets receivedRange.
                System.Threading.Thread.Sleep(250);
                int i = 0;
                while (receivedRange == false && i++ < 10) {
                    sendMessage(get_curr_mode);
                }
            }
            // Polling resumes only if updateControls is still set, so a stop during this call
            // stays in force.
            if (updateThread != null && updateControls == true) {
                updateThread.Resume();
            }
        }
        /// <summary>
        /// Reads electrical current from hardware configured in active measurement mode
        /// </summary>
        public void readValue() {
            state = Keithley_States.expecting_reading;
            sendMessage(":read?");
            if (_useTimeouts) {
                timer.Enabled = true;
            }
        }
        /// <summary>
        /// Receive data from hardware on RS-232 serial interface
        /// </summary>
        /// <param name="data">Data (string) to receive</param>
        public void receiveReply(DataType data) {
            String inString = (String)(data.data);
            // Removes trailing carriage returns and nulls so the length checks below match.
            inString = inString.Trim('\r', '\0');
            if (state == Keithley_States.expecting_reading) {
                // Reply type is known only from its trimmed length: 1 for the auto flag, 6 for a
                // fixed range, 15 for a current reading.
                if (inString.Length == 1) {         // Range on auto
                    if (updateRange != null) {
                        updateRange(Keithley_Ranges.rangeAuto);
                        receivedRange = true;
                    }
                }
                else if (inString.Length == 6) {     // Range selected
                    if (updateRange != null) {
                        // Any other six-character reply is shown as the 3 A range.
                        if (inString == "0.0100")
                            updateRange(Keithley_Ranges.range10mA);
                        else if (inString == "0.1000")
                            updateRange(Keithley_Ranges.range100mA);
                        else if (inString == "1.0000")
                            updateRange(Keithley_Ranges.range1A);
                        else
                            updateRange(Keithley_Ranges.range3A);
                        receivedRange = true;
                    }
                }
                else if (inString.Length == 15) {   // Current
                    if (_useTimeouts) {
                        timer.Enabled = false;
                    }
                    if (connectedToUserChannel) {
                        try {
                            // A parse failure is caught below and the reading is dropped with
                            // state left unchanged.
                            Double readVal = System.Double.Parse(inString);      // Convert to micro-Amps
                            if (softZero) {
                                if (ZeroCounter < ZeroSamples) {
                                    ZeroSum += readVal;
                                    ZeroCounter++;
                                } else {
                                    // Reached on the reading after ZeroSamples are collected; that
                                    // reading is used only to end zeroing and is not shown.
                                    Zero = ZeroSum / ZeroCounter;
                                    ZeroCounter = 0;
                                    ZeroSum = 0;
                                    softZero = false;
                                }
                                return;
                            } else {
                                readVal -= Zero;
                                // Offset is taken off in amps before the change to micro-amps,
                                // e.g. 0.0000125 A minus a 0.0000005 A zero gives 12 µA.
                                readVal *= 1e6;
                                _readValue.updateChannel(new AnalogData(readVal));
                                if (_integratedValue != null && integrate) {
                                    // Rectangle sum: micro-amps times seconds gives
                                    // micro-coulombs, e.g. 12 µA at 10 updates per second adds 1.2
                                    // µC.
                                    charge += readVal * interval;
                                    _integratedValue.updateChannel(new AnalogData(charge));
                                    if (_avgValue != null && integrationTime > 0) {
                                        // integrationTime counts polling cycles, so it is scaled
                                        // by interval to give the elapsed seconds.
                                        _avgValue.updateChannel(new AnalogData(charge / (integrationTime * interval)));
                                    }
                                }
                            }
                            // Stays expecting_reading during zeroing, since the return above skips
                            // this line.
                            state = Keithley_States.idle;
                        }
                        catch (Exception) { }
                    }
                    // The LED is set only on the first good reply after start or timeout, not on
                    // every reading.
                    if (_ConnectedLED != null && stateChanged == true) {
                        _ConnectedLED.Value = true;
                        stateChanged = false;
                    }
                }
                else {
                    // Raised only for replies arriving while a reply is expected.
                    valbezaForm.processException(new BririMexException("Bad received message"), false);
                }
            }
        }
        /// <summary>
        /// Clears the accumulated charge and cycle count and shows zero on both user channels.
        /// </summary>
        public void ResetCharge() {
            charge = 0;
            integrationTime = 0;
            if (_integratedValue != null)
                _integratedValue.updateChannel(new AnalogData(charge));
            if (_avgValue != null)
                _avgValue.updateChannel(new AnalogData(charge));
        }
        /// <summary>
        /// Send a command over RS-232 serial interface
        /// </summary>
        /// <param name="message">Command to send</param>
        public void sendMessage(String message) {
            try {
                // The meter acts on a command only once its terminator (carriage return) arrives.
                _TransmitChannel.setValue(new StringData(message + "\r"));
            }
            catch (BririMexException ex) {
                valbezaForm.processException(ex, false);
            }
        }
        /// <summary>
        /// Initialize the hardware
        /// </summary>
        public override void InitializeHardware() {
            // Both serial channels must be set first; replies come in only through the handler
            // added below.
            if (_ReceiveChannel == null || _TransmitChannel == null) {
                throw new BririMexException(uniqueID + " Control Hardware Channels Not Set");
            }
            ReceiveChannel.updateControls += new controlUpdate(receiveReply);
            ReceiveChannel.connectedToControl = true;
            if (_readValue != null) {
                connectedToUserChannel = true;
            }
            // Timeout_ms is applied here, so changing it later has no effect until the next
            // initialization.
            timer.Interval = _Timeout;
        }
        /// <summary>
        /// Update the value on the display
        /// </summary>
        private void updateValueChannel() {
            // pauseMs is set in startAcquisition; this thread reads it once at start.
            int timeout = (int)pauseMs;
            currentMode(_DC_Current);
            // Gives the meter one second to take the mode command before polling starts.
            System.Threading.Thread.Sleep(1000);
            while (updateControls) {
                if (integrate) {
                    integrationTime++;
                }
                readValue();
                // Sleep length ignores time spent sending, so the real rate is a little below
                // UpdatesPerSecond while interval still uses the nominal value.
                System.Threading.Thread.Sleep(timeout);
            }
        }
        /// <summary>
        /// If this device has user channels, assigns them to the VALBEZA screen user channels
        /// </summary>
        public override void assignChannels() { }
        /// <summary>
        /// Disables updating when new configurations are applied
        /// </summary>
        public override void shutdownHardware() {
            updateControls = false;
            endUpdateThread();
        }

        /// <summary>
        /// Begin the data acquisition task.  Assumes default configurations are desired settings.
        /// </summary>
        public override void startAcquisition() {
            // With zero or a negative rate no thread is created, and shutdown or stop would then
            // dereference a null thread.
            if (_UpdatesPerSecond > 0) {
                interval = 1.0 / _UpdatesPerSecond;           // Interval in seconds between updates
                pauseMs = interval * 1000.0;
                updateControls = true;
                updateThread = new Thread(new ThreadStart(updateValueChannel));
                updateThread.Start();
                // Waits 500 ms so the new thread is running before currentRange suspends it.
                System.Threading.Thread.Sleep(500);
                currentRange(0);
            }
        }
        /// <summary>
        /// Stops the acquisition task to allow new configurations
        /// </summary>
        public override void stopAcquisition() {
            updateControls = false;
            endUpdateThread();
        }

        /// <summary>
        /// Resumes the polling thread if it is suspended, then aborts it.
        /// </summary>
        private void endUpdateThread() {
            if ((updateThread.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) != 0) {
                updateThread.Resume();
            }
            updateThread.Abort();
        }

        /// <summary>
        /// Writes from other channels are accepted and ignored.
        /// </summary>
        public override bool setValue(int wire, DataType data) {
            return true;
        }
    }
}

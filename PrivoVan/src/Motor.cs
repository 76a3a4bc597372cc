/*
 * Drives one servo motor by feeding the position readings from an IO board channel into a
 * MotionControl loop and sending the result back out as a DAC value. InitializeHardware requires
 * the Position, Enable and DacOutput channels and subscribes positionUpdate to Position. Each
 * reading is scaled to a position, passed to UpdateServo, and the result is written to DacOutput.
 * startAcquisition runs a second thread that copies the latest servo state into the optional
 * screen channels until stopAcquisition. currentPosition and dataServo are written by the position
 * callback and read by that thread. InitializeHardware must run before startAcquisition, because
 * only InitializeHardware sets the flag the thread checks.
 */
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using GrayIris.Utilities;

namespace PrivoVan
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Motor : PhysicalHardware
        {
        private ReadbackChannel _LowLimit;
        private ReadbackChannel _HighLimit;
        private ReadbackChannel _Enabled;
        /// <summary>
        /// The hardware side uses three of these channels: Position readings drive the servo,
        /// Enable switches the amplifier and DacOutput receives the drive value.
        /// </summary>
        private ReadbackChannel _Position;

        private CommandChannel _Enable;
        private CommandChannel _DacOutput;

        /// <summary>
        /// These are optional screen channels, and the display loop skips each one that is null.
        /// </summary>
        private ReadbackChannel _ActualPosition;
        private ReadbackChannel _DacOut;
        private ReadbackChannel _SoftEnabled;
        private ReadbackChannel _VelocityActual;
        private ReadbackChannel _FollowingError;
        private ReadbackChannel _LowLimitHit;
        private ReadbackChannel _HighLimitHit;
        private ReadbackChannel _InPosition;
        private ReadbackChannel _FFLExceeded;
        private ReadbackChannel _TargetPositionScreen;

        /// <summary>
        /// This holds the last measured position after scaling and offset, and it stays 0 until the
        /// first reading arrives.
        /// </summary>
        private double currentPosition;
        /// <summary>
        /// With a value of zero or less, startAcquisition starts no display thread.
        /// </summary>
        private int _UpdatesPerSecond;
        public override void InitializeHardware()
        {
            // All three are required: positionUpdate writes to _DacOutput on every reading, and
            // EnableAmp drives _Enable.
            if (_Position == null || _Enable == null || _DacOutput == null)
            {
                throw new BririMexException(uniqueID + " Control Hardware Channels Not Set");
            }
            
            _Position.updateControls += new controlUpdate(positionUpdate);
            _Position.connectedToControl = true;

            // Any single display channel is enough to enable the display loop. The flag is set
            // only here, so channels assigned after this call do not start it. HighLimitHit and
            // the other property reads return the same fields.
            if (_ActualPosition != null || _DacOut != null || _SoftEnabled != null || _VelocityActual != null || _FollowingError != null 
                || _LowLimitHit != null || HighLimitHit != null || InPosition != null || FFLExceeded != null || _TargetPositionScreen != null) 
            {
                connectedToUserChannel = true;
            }
        }

        bool _EnableAmp = false;
        bool _EnableServo = false;
        bool connectedToUserChannel = false;

        /// <summary>
        /// motionControl keeps the servo state between readings, and dataServo is the result of its
        /// most recent UpdateServo call.
        /// </summary>
        MotionControl motionControl = new MotionControl();
        MotionControl.DataServo dataServo = new MotionControl.DataServo();
        /// <summary>
        /// With the defaults of 1 and 0, positions equal the measured volts until these are
        /// changed.
        /// </summary>
        double _cmPerVolt = 1;
        double _zeroOffset = 0;

        [Browsable(false)]
        public double PositionTarget { get { return dataServo.positionTarget; } }
        public double positionTolerance
        {
            get { return motionControl.positionTolerance; }
            set { motionControl.positionTolerance = value; }
        }
        [Browsable(false)]
        public MotionControl.HistoryData HistoryData { get { return motionControl.History; } }
        [Browsable(false)]
        public double kDeriv
        {
            get { return motionControl.kDerivIn; }
            set { motionControl.kDerivIn = value; }
        }
        [Browsable(false)]
        public double kIntLimit
        {
            get { return motionControl.kIntLimitIn; }
            set { motionControl.kIntLimitIn = value; }
        }
        [Browsable(false)]
        public double kInt
        {
            get { return motionControl.kIntIn; }
            set { motionControl.kIntIn = value; }
        }
        [Browsable(false)]
        public double kProp
        {
            get { return motionControl.kPropIn; }
            set { motionControl.kPropIn = value; }
        }
        [Browsable(false)]
        public double kVel
        {
            get { return motionControl.kVel; }
            set { motionControl.kVel = value; }
        }
        [Browsable(false)]
        public double kVelFF
        {
            get { return motionControl.kVelFF; }
            set { motionControl.kVelFF = value; }
        }
        [Browsable(false)]
        bool EnableServo
        {
            get { return _EnableServo; }
            set {
                // The state change is passed currentPosition, so switching the servo on before any
                // reading has arrived passes 0.
                motionControl.SetServoState(value, currentPosition);
                _EnableServo = value;
            }
        }
        [Browsable(false)]
        bool EnableAmp
        {
            get{ return _EnableAmp; }
            set{
                _EnableAmp = value;
                // Without a connected Enable channel only the flag changes, and neither the enable
                // output nor the DAC is touched.
                if (_Enable != null && _Enable.controlHardware != null) { 
                    _Enable.setValue(new DigitalData(value));
                    // Every change of the amplifier state, whether on or off, resets the drive
                    // output to 0.
                    zeroDAC();
                }
            }
        }
        [Browsable(false)]
        public double fatalFollowingError
        {
            get { return motionControl.fatalFollowingError; }
            set { motionControl.fatalFollowingError = value; }
        }
        [Category("MotorParams")]
        public double cmPerVolt
        {
            get { return _cmPerVolt; }
            set { _cmPerVolt = value; }
        }
        [Category("MotorParams")]
        public double zeroOffset
        {
            get { return _zeroOffset; }
            set { _zeroOffset = value; }
        }

        [Category("VALBEZA Screen Control Channels")]
        public ReadbackChannel TargetPositionScreen
        {
            get { return _TargetPositionScreen; }
            set { _TargetPositionScreen = value; }
        }

        [Category("VALBEZA Screen Control Channels")]
        public ReadbackChannel LowLimitHit
        {
            get { return _LowLimitHit; }
            set { _LowLimitHit = value; }
        }

        [Category("VALBEZA Screen Control Channels")]
        public ReadbackChannel HighLimitHit
        {
            get { return _HighLimitHit; }
            set { _HighLimitHit = value; }
        }

        [Category("VALBEZA Screen Control Channels")]
        public ReadbackChannel InPosition
        {
            get { return _InPosition; }
            set { _InPosition = value; }
        }

        [Category("VALBEZA Screen Control Channels")]
        public ReadbackChannel FFLExceeded
        {
            get { return _FFLExceeded; }
            set { _FFLExceeded = value; }
        }
        [Category("VALBEZA Screen Control Channels")]
        public ReadbackChannel ActualPosition
        {
            get { return _ActualPosition; }
            set { _ActualPosition = value; }
        }

        [Category("VALBEZA Screen Control Channels")]
        public ReadbackChannel DacOut
        {
            get { return _DacOut; }
            set { _DacOut = value; }
        }

        [Category("VALBEZA Screen Control Channels")]
        public ReadbackChannel SoftEnabled
        {
            get { return _SoftEnabled; }
            set { _SoftEnabled = value; }
        }

        [Category("VALBEZA Screen Control Channels")]
        public ReadbackChannel VelocityActual
        {
            get { return _VelocityActual; }
            set { _VelocityActual = value; }
        }

        [Category("VALBEZA Screen Control Channels")]
        public ReadbackChannel FollowingError
        {
            get { return _FollowingError; }
            set { _FollowingError = value; }
        }

        [Category("VALBEZA Screen Control Channels")]
        public int UpdatesPerSecond
        {
            get { return _UpdatesPerSecond; }
            set { _UpdatesPerSecond = value; }
        }

        [Category("VALBEZA Control Hardware Connection Channels")]
        public ReadbackChannel LowLimit
        {
            get { return _LowLimit; }
            set { _LowLimit = value; }
        }

        [Category("VALBEZA Control Hardware Connection Channels")]
        public ReadbackChannel HighLimit
        {
            get { return _HighLimit; }
            set { _HighLimit = value; }
        }

        [Category("VALBEZA Control Hardware Connection Channels")]
        public ReadbackChannel Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }

        [Category("VALBEZA Control Hardware Connection Channels")]
        public ReadbackChannel Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        [Category("VALBEZA Control Hardware Connection Channels")]
        public CommandChannel Enable
        {
            get { return _Enable; }
            set { _Enable = value; }
        }

        [Category("VALBEZA Control Hardware Connection Channels")]
        public CommandChannel DacOutput
        {
            get { return _DacOutput; }
            set { _DacOutput = value; }
        }

        bool simulationMode = false;

        /// <summary>
        /// In simulation the raw reading is taken as volts and the DAC receives positionTarget
        /// instead of dacOutput. With cmPerVolt 1 and offset 0, readings pass through unscaled.
        /// </summary>
        public void SimulationMode()
        {
            fatalFollowingError = 50;
            SetSpeed(9);
            SetAccel(10);
            SetDecel(10);
            SetDacLimit(100);
            cmPerVolt = 1;
            _zeroOffset = 0;
            simulationMode = true;
        }
        public void EnableAll(bool onoroff)
        {
            // The amplifier is switched first, which zeroes the DAC, and only then is the servo
            // state changed.
            EnableAmp = onoroff;
            EnableServo = onoroff;
        }
        /// <summary>
        /// These setters forward to MotionControl and return its bool result unchanged.
        /// </summary>
        public bool SetDecel(double decelIn)
        {
            return motionControl.SetDecel(decelIn);
        }
        public bool Abort()
        {
            return motionControl.Abort();
        }
        public bool SetAccel(double accelIn)
        {
            return motionControl.SetAccel(accelIn);
        }
        public bool SetDacLimit(double dacLimitIn)
        {
            return motionControl.SetDacLimit(dacLimitIn);
        }
        public bool   SetSpeed(double speedIn)
        {
            return motionControl.SetSpeed(speedIn);
        }
        public bool SetLimits(double reverseLimitIn, double forwardLimitIn)
        {
            return motionControl.SetLimits(reverseLimitIn, forwardLimitIn);
        }
        public bool SetPosition(double positionTargetIn)
        {
            return motionControl.SetPosition(positionTargetIn);
        }

        /// <summary>
        /// Both fields are static, so they are shared by every Motor. hertz counts readings from
        /// all motors while collecting is true, and nothing here resets it.
        /// </summary>
        public static bool collecting = false;
        public static int hertz = 0;

        //this takes the position value of the motor that is coming from the IO board and uses it to update the servo
        //see motionControl.cs for documentation.  After a new position is calculated using this function, let the function setValue
        //do its job
        void positionUpdate(DataType data)
        {
            if (collecting) hertz++;

            // For example, a raw reading of 16000 gives (16000/32000)*10 = 5 V, and with cmPerVolt
            // 2 and zeroOffset 1 that becomes 5*2-1 = 9. In simulation the same reading gives
            // 16000.
            currentPosition = getVoltsFromBin((double)data.data) * cmPerVolt - _zeroOffset;

            dataServo = motionControl.UpdateServo(currentPosition);
            // When UpdateServo reports the servo as inactive, both the amplifier and the servo are
            // switched off through the same path as EnableAll(false).
            if (!dataServo.active) EnableAll(false);

            if (simulationMode)
            {
                _DacOutput.setValue(new AnalogData(dataServo.positionTarget));
            }
            else _DacOutput.setValue(new AnalogData(getBinFromVolts(dataServo.dacOutput)));
        }

        void zeroDAC()
        {
            _DacOutput.setValue(new AnalogData(0.0));
        }

        double getBinFromVolts(double volts)
        {
            // The scale is 8000 counts per 5 V, so -5 V maps to -8000.
            return (volts / 5.0) * 8000.0;
        }

        double getVoltsFromBin(double bin)
        {
            // The scale is 32000 counts per 10 V, so 8000 counts read as 2.5 V.
            if(simulationMode) return bin;
            else return (bin / 32000) * 10.0;
        }

        /// <summary>
        /// Motor declares zero wires of its own, and all its I/O goes through the assigned
        /// channels.
        /// </summary>
        public Motor() :
            base(0)
        {

        }

        void lowLimitHit(DataType data)
        {

        }


        void highLimitHit(DataType data)
        {

        }

        void enabled(DataType data)
        {

        }

        /// <summary>
        /// interval is the display period in seconds, and pauseMs is the same period in
        /// milliseconds.
        /// </summary>
        double interval;
        bool updateControls;
        Thread updateThread;

        double pauseMs;

        public override void assignChannels()
        {

        }

        //This is where the main update loop is started
        public override void startAcquisition()
        {
            if (_UpdatesPerSecond > 0)
            {
                // For example, 20 updates per second gives 0.05 s, which is a 50 ms pause.
                interval = 1.0 / _UpdatesPerSecond;
                pauseMs = interval * 1000;
                updateControls = true;
                // A foreground thread; stopAcquisition clears updateControls, which ends the
                // loop.
                updateThread = new Thread(new ThreadStart(updateValueChannel));
                updateThread.Start();
            }
        }

        
        void updateValueChannel()
        {
            
            // The pause is truncated to whole milliseconds, so 3 per second gives 333.33 ms and
            // sleeps 333.
            int pauseTime = (int)pauseMs;
            
            // When InitializeHardware found no display channel, the thread returns at once.
            if (connectedToUserChannel)
            {
                // The flag is read once per pass, so after stopAcquisition the thread may still
                // finish one pass and its sleep.
                while (updateControls)
                {
                    if (_ActualPosition != null)
                    {
                        _ActualPosition.updateChannel(new AnalogData(currentPosition));
                    }
                    if (_DacOut != null)
                    {
                        _DacOut.updateChannel(new AnalogData(dataServo.dacOutput));
                    }
                    if (_SoftEnabled != null)
                    {
                        // This reports enabled only when both the amplifier and the servo flags
                        // are set.
                        _SoftEnabled.updateChannel(new DigitalData(_EnableAmp & _EnableServo));
                    }
                    if (_VelocityActual != null)
                    {
                        _VelocityActual.updateChannel(new AnalogData(dataServo.velocityActual)); 
                    }
                    if (_FollowingError != null)
                    {
                        _FollowingError.updateChannel(new AnalogData(dataServo.followingError));
                    }
                    if (_LowLimitHit != null)
                    {
                        _LowLimitHit.updateChannel(new DigitalData(dataServo.flagReverseLimit));
                    }
                    if (_HighLimitHit != null)
                    {
                        _HighLimitHit.updateChannel(new DigitalData(dataServo.flagForwardLimit));
                    }
                    if (_InPosition != null)
                    {
                        _InPosition.updateChannel(new DigitalData(dataServo.inPosition));
                    }
                    if (_FFLExceeded != null)
                    {
                        _FFLExceeded.updateChannel(new DigitalData(dataServo.flagFollowingError));
                    }
                    if (_TargetPositionScreen != null)
                    {
                        _TargetPositionScreen.updateChannel(new AnalogData(dataServo.positionTarget));
                    }
                    Thread.Sleep(pauseTime); // must be non-zero or application will be very unstable 
                }
            }
        }


        public override void stopAcquisition()
        {
            updateControls = false;
        }

        /// <summary>
        /// Any wire and any value are accepted and reported as success, and nothing is written.
        /// </summary>
        public override bool setValue(int wire, DataType data)
        {
            return true;
        }

        public override void shutdownHardware()
        {
            
        }
    }
}

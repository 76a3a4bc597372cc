using System;
using System.Runtime.InteropServices;

namespace PrivoVan
{
	/// <summary>
	/// Sets up a custom Motion Axis. This motion control's input command signal
	/// is a velocity command signal. Therefore, the motion control instantiates
	/// a velocity feedback loop to control motion.
	/// </summary>
	[ComVisible(false)]
    public class MotionControl
	{
		/// <summary>
		/// Data associated with the software servo
		/// </summary>
		[ComVisible(false)]
		public class DataServo
		{
			/// <summary>
			/// Indicates if the software servo is active
			/// </summary>
			public bool active;

			/// <summary>
			/// Output to DAC
			/// </summary>
            public double dacOutput;
			/// <summary>
			/// Total acceleration
			/// </summary>
            public double acceleration;
			/// <summary>
			/// Difference between measured and target position
			/// </summary>
            public double followingError;
			/// <summary>
			/// Measured position
			/// </summary>
            public double positionActual;
			/// <summary>
			/// Measured position last cycle
			/// </summary>
            public double positionActualLast;
			/// <summary>
			/// Requested position
			/// </summary>
            public double positionDemand;
			/// <summary>
			/// Requested position last cycle
			/// </summary>
            public double positionDemandLast;
			/// <summary>
			/// Demanded position
			/// </summary>
            public double positionTarget;
			/// <summary>
			/// Speed magnitude
			/// </summary>
            public double speedDemand;
			/// <summary>
			/// Target speed magnitude
			/// </summary>
            public double speedTarget;
			/// <summary>
			/// Velocity demand
			/// </summary>
			public double velocityDemand;
			/// <summary>
			/// Velocity (measured at the DAC)
			/// </summary>
			public double velocityActual;
			/// <summary>
			/// Velocity last scan
			/// </summary>
			public double velocityActualLast;
			/// <summary>
			/// Sum of following errors
			/// </summary>
			public double fSumOfErrors;
			/// <summary>
			/// Difference in following error from last time step
			/// </summary>
			public double fDeltaError;
			/// <summary>
			/// Following error last scan
			/// </summary>
            public double followingErrorLast;
			/// <summary>
			/// Time from last scan.
			/// </summary>
			public double timeDelta;
			/// <summary>
			/// Time of last scan. This number is provided by QueryPerformanceCounter
			/// </summary>
            public double timeLast;
			/// <summary>
			/// Main direction of motion, in ether 1 or -1
			/// </summary>
            public int direction;
			/// <summary>
			/// Reverse Limit Switch
			/// </summary>
            public bool flagReverseLimit;
			/// <summary>
			/// Forward Limit Switch
			/// </summary>
            public bool flagForwardLimit;
			/// <summary>
			/// Indicates if Following Error exceeds limits
			/// </summary>
			public bool flagFollowingError;

			/// <summary>
			/// Indicates if the Position Error is small enough
			/// </summary>
			public bool inPosition;
		}

		/// <summary>
		/// Stores the Configuration data
		/// </summary>
		[ComVisible(false)]
		public class Configuration
		{
			/// <summary>
			/// Servo kInt parameter
			/// </summary>
			public double kInt;
			/// <summary>
			/// Servo kIntLimit parameter
			/// </summary>
			public double kIntLimit;
			/// <summary>
			/// Servo kDeriv parameter
			/// </summary>
			public double kDeriv;
			/// <summary>
			/// Servo kProp parameter
			/// </summary>
            public double kProp;
			/// <summary>
			/// Servo kVel parameter
			/// </summary>
			public double kVel;
			/// <summary>
			/// Servo kVelFF parameter
			/// </summary>
			public double kVelFF;
			/// <summary>
			/// Reverse limit
			/// </summary>
			public double reverseLimit;
			/// <summary>
			/// Forward limit
			/// </summary>
			public double forwardLimit;
			/// <summary>
			/// The DAC voltage limit.
			/// </summary>
			public double dacLimit;
			/// <summary>
			/// Acceleration required to sustain derminded move
			/// </summary>
			public double acceleration;
			/// <summary>
			/// Deceleration required to sustain derminded move
			/// </summary>
			public double deceleration;
			/// <summary>
			/// The value of the following error that will trigger the motion control to kill the servo output
			/// </summary>
			public double fatalFollowingError;
			/// <summary>
			/// The closest that the actual position can get to the demanded position before InPosition flag is high
			/// </summary>
			public double positionTolerance;
		}

		/// <summary>
		/// A structure used to store data that was captured during a move.
		/// This structure is initialized to have room for HistorySize data
		/// entries.  Data is added to this structure when the DataServo
		/// is active.
		/// </summary>
		[ComVisible(false)]
		public class HistoryData
		{
			/// <summary>
			/// Max number of history entries.  This does not need to be read by the diagnostic, but is necessary.
			/// Change this number and you will also be changing the lengths of the below arrays.
			/// </summary>
			public const int HistorySize = 500;
			/// <summary>
			/// Actual number of entries currently in the history buffer
			/// </summary>
			public int count;
			/// <summary>
			/// The time at which the move began.
			/// </summary>
			public double timeStart;
			/// <summary>
			/// Time at data update
			/// </summary>
            public double[] time = new double[HistorySize];
			/// <summary>
			/// Actual position at data update
			/// </summary>
            public double[] positionActual = new double[HistorySize];
			/// <summary>
			/// Demanded position at data update
			/// </summary>
            public double[] positionDemand = new double[HistorySize];
			/// <summary>
			/// Actual velocity at data update
			/// </summary>
            public double[] velocityActual = new double[HistorySize];
			/// <summary>
			/// Demanded Velocity at data update
			/// </summary>
            public double[] velocityDemand = new double[HistorySize];
			/// <summary>
			/// DAC utput at data update
			/// </summary>
            public double[] dacOutput = new double[HistorySize];
		}

		/// <summary>
		/// The history object is accessed as a property by the diagnostic.
		/// </summary>
		public HistoryData History
		{
			get
			{
				return _History;
			}
		}

		/// <summary>
		/// Configuration data instance
		/// </summary>
        private Configuration configuration;
		/// <summary>
		/// Servo data for calculations
		/// </summary>
        private DataServo dataServo;
		/// <summary>
		/// Indicates if the main move has been aborted
		/// </summary>
        private bool abortMove;
		/// <summary>
		/// Used to get high resolution timing information.
		/// </summary>
		/// <param name="x">The number of clock ticks between calls</param>
		/// <returns>0 is failed.  Anything else is successful</returns>
        [DllImport("kernel32.dll")] 
        private static extern Int16 QueryPerformanceCounter (ref Int64 x);
		/// <summary>
		/// Used to get high resolution timing information.
		/// </summary>
		/// <param name="x">The timing frequency in clock ticks per second.</param>
		/// <returns>0 is failed.  Anything else is successful</returns>
        [DllImport("kernel32.dll")] 
       private static extern Int16 QueryPerformanceFrequency (ref Int64 x);

		/// <summary>
		/// The history object.  Because this is a public property, the history object
		/// is directly available to the diagnostic.  
		/// </summary>
		public HistoryData _History = new HistoryData();

		/// <summary>
		/// Constructor for the DotNET Motion Controller.
		/// </summary>
		public MotionControl()
		{
			// Initialize Servo
			configuration = new Configuration();
			dataServo = new DataServo();
			dataServo.active = false;
			configuration.kInt = 0.0;
			configuration.kIntLimit = 0.0;
			configuration.kDeriv = 0.0;
			configuration.kProp = 0.0;
			// Both limits default to 0, so SetPosition rejects every target until SetLimits widens
			// the range.
			configuration.dacLimit = 5.0;
			configuration.reverseLimit = 0.0;
			configuration.forwardLimit = 0.0;
			configuration.acceleration = 0.0;
			configuration.deceleration = 0.0;
			configuration.fatalFollowingError = 0.0;
			configuration.positionTolerance = 0.0;

			// Initialize history
			_History.count = 0;
		}

		/// <summary>
		/// Set the acceleration rate for a profiled move.  Acceleration rate is in user units / second ^ 2
		/// </summary>
		/// <param name="accelIn">The rate of acceleration in user units / second ^ 2</param>
		/// <returns>True if successful, False if failed.</returns>
		public bool SetAccel(double accelIn)
		{
			// Zero is accepted; with zero acceleration the speed demand never rises.
			if (accelIn >= 0.0)
			{
				configuration.acceleration = accelIn;
				return true;
			}
			else
			{
				return false;
			}

		}
		/// <summary>
		/// Set the maximum allowable DAC voltage for the servo
		/// </summary>
		/// <param name="dacLimitIn">Maximum DAC voltage</param>
		/// <returns>True if successful, False if failed.</returns>
		public bool SetDacLimit(double dacLimitIn)
		{
			if (dacLimitIn >= 0.0)
			{
				configuration.dacLimit = dacLimitIn;
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Set the deceleration rate for a profiled move.  Acceleration rate is in user units / second ^ 2
		/// </summary>
		/// <param name="decelIn">The rate of deceleration in user units / second ^ 2</param>
		/// <returns>True if successful, False if failed.</returns>
		public bool SetDecel(double decelIn)
		{
			if (decelIn >= 0.0)
			{
				configuration.deceleration = decelIn;
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Set the travel limits for the axis.  Make sure to specify the reverse limit first and the forward limit second.
		/// </summary>
		/// <param name="reverseLimitIn">Reverse Limit, for example -5</param>
		/// <param name="forwardLimitIn">Forward Limit, for example 10</param>
		/// <returns>True if successful, False if failed.</returns>
		public bool SetLimits(double reverseLimitIn, double forwardLimitIn)
		{
			// Set the limits
			configuration.reverseLimit = reverseLimitIn;
			// The limits are stored even when the call returns false. With forward not above
			// reverse, SetPosition rejects every target.
			configuration.forwardLimit = forwardLimitIn;

			// Return true if the forward limit is greater than the reverse limit, otherwise, returns false
			return (configuration.forwardLimit > configuration.reverseLimit);
		}

		/// <summary>
		/// Set the target position of the axis.  This target position can is limited to 
		/// fall inside the travel limits set by SetLimits.  
		/// 
		/// This function also resets the data history of the move and clears
		/// any previous abort.
		/// </summary>
		/// <param name="positionTargetIn">Target position for the move.</param>
		/// <returns></returns>
		public bool SetPosition(double positionTargetIn)
		{
			// Position must fall between limits
			if (positionTargetIn > configuration.reverseLimit && positionTargetIn < configuration.forwardLimit)
			{
				// Reset History buffer
				_History.count = 0;
				// Fresh arrays are allocated rather than cleared, so an array reference taken
				// earlier keeps the previous move's samples.
				_History.time = new double[HistoryData.HistorySize];
				_History.positionActual = new double[HistoryData.HistorySize];
				_History.positionDemand = new double[HistoryData.HistorySize];
				_History.velocityActual = new double[HistoryData.HistorySize];
				_History.velocityDemand = new double[HistoryData.HistorySize];
				_History.dacOutput = new double[HistoryData.HistorySize];

				// Clear a previous abort
				abortMove = false;

				// Set target position
				dataServo.positionTarget = positionTargetIn;
				return true;
			}
			// A target at or beyond either limit is rejected with no change: history, target and
			// abort state are kept. The bounds are strict because the limit flags include the
			// limit itself.
			return false;
		}

		/// <summary>
		/// Set the state of the servo, either on or off.
		/// </summary>
		/// <param name="stateIn">true enables the servo, false disables it</param>
		/// <param name="positionActualIn">the current positon supplied by UpdateServo</param>
		/// <returns></returns>
		public bool SetServoState(bool stateIn, double positionActualIn)
		{
			// Set the target position to the current position so that the servo does not move
			dataServo.positionActual = positionActualIn;
			dataServo.positionTarget = dataServo.positionActual;
			if (stateIn)
			{
				// Reset appropriate data
				dataServo.positionActualLast = positionActualIn;
				dataServo.positionDemand = positionActualIn;
				dataServo.fSumOfErrors = 0.0;
				// Clearing the integral and last-cycle values makes the first cycle's integral and
				// derivative start from zero.
				dataServo.velocityActualLast = 0.0;
				dataServo.followingErrorLast = 0.0;
				// Starting the clock now makes the first timeDelta measure from enabling, not from
				// the last active period.
				dataServo.timeLast = GetTimeInSeconds();
				// Direction restarts at 1; the profile flips it on the first cycle if the target
				// lies behind and the speed is zero.
				dataServo.direction = 1;

				// Save the state of the servo for future use
				dataServo.active = stateIn;
				return true;
			}
			else
			{
				// Disable the servo
				dataServo.active = false;
				// The result mirrors the requested state, so switching off always returns false.
				return false;
			}

		}
		/// <summary>
		/// Sets the PID parameters.
		/// </summary>
		/// <param name="kIntIn">The integral coefficient. Usually 0.</param>
		/// <param name="kIntLimitIn">The integral limit.  Used to prevent integral windup.  Usually, set this parameter to 0.</param>
		/// <param name="kDerivIn">The derivative coefficient.  Usually 0</param>
		/// <param name="kPropIn">The proportional coefficient.  Set this parameter to be non-zero to add some stiffness to the axis.</param>
		public bool SetServoParameters(double kIntIn, double kIntLimitIn, double kDerivIn, double kPropIn)
		{
			// Save parameters
			configuration.kInt = kIntIn;
			configuration.kIntLimit = kIntLimitIn;
			configuration.kDeriv = kDerivIn;
			configuration.kProp = kPropIn;
            return true;
		}
		/// <summary>
		/// Sets the the speed that the profiled move uses to 
		/// </summary>
		/// <param name="speedIn">Speed in user units / second</param>
		/// <returns></returns>
		public bool SetSpeed(double speedIn)
		{
			// Zero is accepted and leaves the profile at rest. A change mid-move is reached by
			// ramping at the acceleration or deceleration.
			if (speedIn >= 0.0)
			{
				// set speed
				dataServo.speedTarget = speedIn;
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Abort the current profiled move.  The position set with SetPosion will no longer
		/// be valid; the position will be measured from the stopping position of the
		/// aborted move.
		/// </summary>
		/// <returns>This routine always returns TRUE</returns>
		public bool Abort()
		{
			// The flag stays set until the next successful SetPosition.
			abortMove = true;
			return true;
		}

		/// <summary>
		/// Divert motion from the original target position
		/// </summary>
		/// <returns></returns>
		private bool UpdateTargetProfile()
		{
			// Initialize
			dataServo.positionDemandLast = dataServo.positionDemand;
			double tempAcceleration;
			double tempVelocityTarget;
			double tempSpeedDemand;
			double tempDeltaPosition;
			double tempDistanceToStop;

			// Determine if motion should be initiated in the reverse direction
			tempDeltaPosition = dataServo.positionTarget - dataServo.positionDemandLast;
			// Direction only flips once the speed demand has reached zero. A target behind a
			// moving axis therefore first ramps the speed down to rest, and reverses on a later
			// cycle.
			if (((tempDeltaPosition * dataServo.direction) < 0.0) && (dataServo.speedDemand == 0.0))
			{
				dataServo.direction = -dataServo.direction;
			}

			// Determine if this is a normal motion, or an axis stop
			if ((tempDeltaPosition * dataServo.direction) > 0.0)
			{
				tempVelocityTarget = dataServo.speedTarget;
			}
			else
			{
				tempVelocityTarget = 0.0;
			}

			// From here only the distance is used. It caps the step so the demand cannot pass the
			// target.
			tempDeltaPosition = System.Math.Abs(tempDeltaPosition);

			// The abortMove flag shuts off movement even if the distance is greater than the stopping distance.
			if (abortMove)
			{
				tempVelocityTarget = 0.0;
			}

			// Determine which deceleration rate to use during ramp down
			tempDistanceToStop = ((dataServo.speedDemand * dataServo.speedDemand) * .5) * (1.0 / configuration.deceleration);
			// The configured deceleration is the default ramp-down rate. It is replaced only in
			// the branch that stops exactly on the target.
			tempAcceleration = configuration.deceleration;
			tempSpeedDemand = (double)dataServo.speedDemand;
			// Once the distance to stop at the configured deceleration reaches the remaining
			// distance, the speed ramps down at the exact rate that lands on the target, a = v² /
			// (2·s). For example, at 10 units/s with 0.8 units left, 10² / (2·0.8) = 62.5
			// units/s². This only applies while still moving toward the target; a stop or an abort
			// uses the configured deceleration in the branch below.
			if ((tempDistanceToStop >= tempDeltaPosition) && (tempVelocityTarget > 0.0))
			{
				tempAcceleration = ((dataServo.speedDemand * dataServo.speedDemand)) / (2.0 * (tempDeltaPosition));
				dataServo.speedDemand -= (tempAcceleration) * dataServo.timeDelta;
				// The speed demand is a magnitude and never goes negative; the sign lives in
				// direction.
				if (dataServo.speedDemand <= 0.0)
				{
					dataServo.speedDemand = 0.0;
				}
			}
			else
			{
				// Apply ramping algorithm - control speed demand
				if (tempSpeedDemand < tempVelocityTarget)
				{
					dataServo.speedDemand += configuration.acceleration * dataServo.timeDelta;
					// Clamp so acceleration never overshoots the target speed within one cycle.
					if (dataServo.speedDemand > tempVelocityTarget)
					{
						dataServo.speedDemand = (double)tempVelocityTarget;
					}
				}
				else if (tempSpeedDemand > tempVelocityTarget)
				{
					// In this branch tempAcceleration still equals the configured deceleration.
					dataServo.speedDemand -= tempAcceleration * dataServo.timeDelta;
					if (dataServo.speedDemand < tempVelocityTarget)
					{
						dataServo.speedDemand = (double)tempVelocityTarget;
					}
				}
			}

			// Calculate the distance moved and make sure it is in bounds
			tempSpeedDemand = dataServo.timeDelta * ((tempSpeedDemand + dataServo.speedDemand) * .5);
			tempSpeedDemand = System.Math.Max(tempSpeedDemand, 0.0);
			// Capping the step at the remaining distance means the demand never passes the target.
			// The floor at zero keeps the step from going against the direction.
			tempSpeedDemand = System.Math.Min(tempSpeedDemand, tempDeltaPosition);

			// Calculate body of this function
			dataServo.positionDemand = (double)dataServo.positionDemandLast +
				(tempSpeedDemand * dataServo.direction);
			// The velocity demand is signed; speedDemand stays a magnitude.
			dataServo.velocityDemand = dataServo.speedDemand * dataServo.direction;
			return true;
		}


		/// <summary>
		/// This function is always called by the diagnostic. 
		/// </summary>
		/// <param name="positionActualIn">The ADC reads from the motion stage, this is the raw value from the ADC</param>
		/// <returns>An object that contains servo data</returns>
		public MotionControl.DataServo UpdateServo(double positionActualIn)
		{
			// Save the position into the servo object
			dataServo.positionActual = positionActualIn;

			// Update Limit Switch Readings
			dataServo.flagForwardLimit = (dataServo.positionActual >= configuration.forwardLimit);
			// Limit flags are updated on every call, even with the servo off, and include the
			// limit itself. With both limits at their default of 0, every position sets at least
			// one flag. An enabled servo then shuts off on its first timed cycle unless SetLimits
			// was called.
			dataServo.flagReverseLimit = (dataServo.positionActual <= configuration.reverseLimit);

			// Update Tolerance Check
			dataServo.inPosition =
				(System.Math.Abs(dataServo.positionActual - dataServo.positionTarget) <= configuration.positionTolerance);

			// If the Servo Button is ON, execute the servo calculations
			if (dataServo.active)
			{
				// Save the time
                double tempTimeThis = GetTimeInSeconds();

				// Find time delta
                dataServo.timeDelta = tempTimeThis - dataServo.timeLast;

				// Save time
				dataServo.timeLast = tempTimeThis;
				// A cycle with no timer advance is skipped entirely, because the velocity would
				// divide by zero. The first delta after enabling is measured from the time saved
				// in SetServoState.
				if (dataServo.timeDelta > 0)
				{
					// Update the position and velocity demands
					UpdateTargetProfile();

					// Calculate velocity actual
					dataServo.velocityActual = (dataServo.positionActual - dataServo.positionActualLast) /
						dataServo.timeDelta;

					// For DATA only, calculate acceleration for this instance (not at the DAC)
					dataServo.acceleration = (dataServo.velocityActualLast - dataServo.velocityActual) / dataServo.timeDelta;

					// Calculate following error
					dataServo.followingError = dataServo.positionDemand - dataServo.positionActual;

					// Save state var
					dataServo.positionActualLast = dataServo.positionActual;
					// Saved after use, so the next cycle differences against this cycle's values.
					dataServo.velocityActualLast = dataServo.velocityActual;

					////////////////////////////////////////////////////////////////////////////////////
					// Save history
					if (_History.count < HistoryData.HistorySize)
					{
						// Times are relative to the first sample after the last SetPosition. Once
						// 500 entries are stored, later samples are dropped, not overwritten. At
						// 100 calls per second that covers five seconds.
						if (_History.count == 0)
							_History.timeStart = tempTimeThis;
	
						_History.time[_History.count] = tempTimeThis - _History.timeStart;
						_History.positionActual[_History.count] = dataServo.positionActual;
						_History.positionDemand[_History.count] = dataServo.positionDemand;
						_History.velocityActual[_History.count] = dataServo.velocityActual;
						_History.velocityDemand[_History.count] = dataServo.velocityDemand;
						// dacOutput is computed further down, so this entry records the previous
						// cycle's output.
						_History.dacOutput[_History.count] = dataServo.dacOutput;

						_History.count += 1;
					}
					////////////////////////////////////////////////////////////////////////////////////

					// Ensure that the integration always occurs
					dataServo.fSumOfErrors += dataServo.followingError;

					// Ensure that the Integrator Windup Limit is respected
					if (System.Math.Abs(dataServo.fSumOfErrors) > configuration.kIntLimit)
					{
						// The integral sum is clamped symmetrically. With kIntLimit left at 0 it
						// is held at zero, so the kInt term contributes nothing.
						dataServo.fSumOfErrors =
							dataServo.fSumOfErrors > 0.0 ? configuration.kIntLimit : -configuration.kIntLimit;
					}

					// Update derivative error
					dataServo.fDeltaError = dataServo.followingError - dataServo.followingErrorLast;
					// The error difference and the error sum are per cycle, not per second. The
					// effect of kDeriv and kInt therefore changes with the call rate.
					dataServo.followingErrorLast = dataServo.followingError;

					// Update FLAG: Following Error
					dataServo.flagFollowingError =
						(Math.Abs(dataServo.followingError) > configuration.fatalFollowingError);

					// Calculate Servo signal
					dataServo.dacOutput = configuration.kProp * dataServo.followingError +
						configuration.kDeriv * dataServo.fDeltaError +
						configuration.kInt * dataServo.fSumOfErrors -
						.01 * configuration.kVel * dataServo.velocityActual +
						.01 * configuration.kVelFF * dataServo.velocityDemand;

					// Dac limit before sending to DAC
					if (dataServo.dacOutput < -configuration.dacLimit)
					{
						// dacLimit is kept non-negative by SetDacLimit, so the output stays within
						// [-dacLimit, dacLimit]; the default is 5.
						dataServo.dacOutput = -configuration.dacLimit;
					}
					else if (dataServo.dacOutput > configuration.dacLimit)
					{
						dataServo.dacOutput = configuration.dacLimit;
					}

					// Shut off servo if a Hard Limit is reached,or if the jerk creates a FATAL FOLLOWING ERROR
					if ((dataServo.flagFollowingError) ||
						(dataServo.flagReverseLimit) ||
						(dataServo.flagForwardLimit))
					{
						// Shut-off comes after the DAC clamp, so the zero output always wins. With
						// fatalFollowingError left at 0, any nonzero following error trips it. The
						// servo stays off until SetServoState(true).
						dataServo.active = false;
						dataServo.dacOutput = 0.0;
					}

					// Reset the servo command position after an abort
					if (abortMove)
					{
						// While abortMove is set, the target follows the measured position every
						// cycle. The ramp-down therefore ends where the axis actually is. Only a
						// successful SetPosition clears the flag.
						dataServo.positionTarget = dataServo.positionActual;
					}
				}
			}
			else  // Servo is off
			{
				// With the servo off, target and demand track the measured position, so enabling
				// starts from zero following error instead of jumping.
				dataServo.positionTarget = dataServo.positionActual;
				dataServo.positionDemand = dataServo.positionActual;
				dataServo.dacOutput = 0.0;
				dataServo.fSumOfErrors = 0.0;
				dataServo.followingError = dataServo.positionDemand - dataServo.positionActual;
				dataServo.followingErrorLast = 0.0;
			}
			return dataServo;
		}
        
		/// <summary>
		/// This routine is used internally to obtain higher resolution timing information.
		/// </summary>
		/// <returns>Time in seconds</returns>
		private double GetTimeInSeconds()
        {
            Int64 x = 0;
            Int64 freq = 0;
            QueryPerformanceFrequency(ref freq);
            QueryPerformanceCounter(ref x);
            // Only differences between calls are used, so the counter's origin does not matter.
            // For example, 30,000,000 ticks at 10,000,000 ticks/s gives 3.0 s.
            double timeInSeconds = (double)((double)x / (double)freq);
            return timeInSeconds;
		}


        /// <summary>
        /// Sets the proportional coefficiant at runtime
        /// </summary>
        public double kPropIn
        {
            set
            {
                configuration.kProp = value;
            }
            get
            {
                return configuration.kProp;
            }
        }

        /// <summary>
        /// Sets the integral coefficent at runtime
        /// </summary>
        public double kIntIn
        {
            set
            {
                configuration.kInt = value;
            }
            get
            {
                return configuration.kInt;
            }
        }
        
        /// <summary>
        /// Sets the integral limit at runtime.  
        /// This should always be 0.0 unless you are adding velocity compensation for stiffness.
        /// </summary>
        /// <seealso cref="SetServoParameters">SetServoParameters</seealso>
        public double kIntLimitIn
        {
            set
            {
                configuration.kIntLimit = value;
            }
            get
            {
                return configuration.kIntLimit;
            }
        }

        /// <summary>
        /// Sets the derivative coefficeint at runtime.
        /// This should be 0.0 unless you are trying to add damping.
        /// </summary>
        /// <seealso cref="SetServoParameters">SetServoParameters</seealso>
        public double kDerivIn
        {
            set
            {
                configuration.kDeriv = value;
            }
            get
            {
                return configuration.kDeriv;
            }
        }
        
        /// <summary>
        /// This is an older velocity feedback gain, used to increase stiffness of a position loop.
        /// For the new design, just increase the proportional coefficient.  Keep this to 0.0.
        /// </summary>
        /// <seealso cref="SetServoParameters">SetServoParameters</seealso>
        public double kVel
        {
            // kVel enters the DAC output scaled by 0.01 and subtracted. For example, 100 units/s
            // measured with kVel 1 takes 1 off the output.
            set
            {
                configuration.kVel = value;
            }
            get
            {
                return configuration.kVel;
            }
        }

        /// <summary>
        /// This sets velocity feedforward to the servo input.  It is used on some
        /// profiled moves to eliminate following error.  Known problems with this parameter 
        /// are only inconsistent results.  If you set it to a positive value, you'll see very
        /// good results in some conditions, but inconsistent results otherwise.
        /// </summary>
        /// <seealso cref="SetServoParameters">SetServoParameters</seealso>
        public double kVelFF
        {
            // kVelFF is added scaled by 0.01 against the signed velocity demand, so it pushes in
            // the direction of motion.
            set
            {
                configuration.kVelFF = value;
            }
            get
            {
                return configuration.kVelFF;
            }
        }

		/// <summary>
		/// The following error that will cause the servo to turn off.
		/// </summary>
		/// <remarks>
		/// Make sure you set setting this parameter to a value that is larger
		/// than the maximum following error you expect to see during normal
		/// operation of the axis.
		/// 
		/// The following error is defined as (Demanded Position - Actual Position)
		/// and should be non-negative.
		/// </remarks>
		public double fatalFollowingError
		{
			// Compared against the absolute following error with a strict greater-than, so an
			// error equal to this value does not trip.
			set
			{
				configuration.fatalFollowingError = value;
			}
			get
			{
				return configuration.fatalFollowingError;
			}
			
		}

		/// <summary>
		/// The position tolerance for InPosition flag.  This relates to when the axis is considered to have completed motion.
		/// When the axis enters the tolerance zone, the InPosition flag goes high.  (Demanded Position - Actual Position)
		/// </summary>
		public double positionTolerance
		{
			// InPosition compares the measured position with the target, not the profiled demand,
			// inclusively and on every call. With the default of 0 it holds only on exact
			// equality.
			set
			{
				configuration.positionTolerance = value;
			}
			get
			{
				return configuration.positionTolerance;
			}
		}

	}
}

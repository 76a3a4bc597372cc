/*
 * Talks to one D100 board over a message loop: it polls the board for spectrum data in fixed-size
 * blocks, assembles them into a 1024-bin histogram, and raises events for spectra,
 * region-of-interest counts, counters, temperatures and device settings. GetIORequest issues a
 * READDATA request for the block in SpectrumIndex and sets ProcessingData so that no second read
 * goes out. ProcessIOResponse decodes the reply, advances SpectrumIndex and clears ProcessingData.
 * After the last block it folds the pass into Spectrum, then queues GETROI and READCOUNTERS, whose
 * replies are decoded in ProcessExplicitBSResponse. The setter methods pack their arguments into
 * small byte payloads for SendExplicitMessageBS. The calibration methods edit a local point table
 * and refit a quadratic.
 */
namespace PrivoVan
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using NationalInstruments.UI;

    [System.Runtime.InteropServices.ComVisible(false)]
    public class VALBEZA_D100Board : VALBEZABoard
    {
        /// <summary>
        /// The numeric values are sent as the first payload byte of ACQUIRE and read back as the
        /// first byte of the output record, so they must match the board's numbering.
        /// </summary>
        public enum AcquistionModes
        {
            SPECTRUM = 1,
            ROI = 2,
            WIDTH = 3,
            RAW = 4,
            RAWH = 5
        }

        /// <summary>
        /// Members after ACQUIRE take consecutive values starting at 1, and each is cast to byte as
        /// the command number. Inserting or reordering a member renumbers every member after it.
        /// </summary>
        public enum StandardBSMessageCodes
        {
            ACQUIRE = 1,
            CALIBRATE,
            CLEARSPECTRUM,
            CONFIGUREBIAS,
            CONFIGUREBIASMAX,
            CONFIGUREBIASSCALE,
            CONFIGUREKDD,
            CONFIGUREKDT,
            CONFIGUREKOA,
            CONFIGUREKOG,
            CONFIGUREKPD,
            CONFIGUREKPU,
            CONFIGUREKPW,
            CONFIGUREKPT,
            CONFIGUREKST,
            FETCHTEMPERATURE,
            GATE,
            GETROI,
            PULSELED,
            READCOUNTERS,
            READDATA,
            SETROI,
            CONFIGUREKCD,
            CONFIGUREKCT,
            CONFIGURECURRENTSCALE
        }
        /// <summary>
        /// 22 blocks of 48 values give 1056 slots, which covers the 1024 bins. The last block is
        /// cut short by the SpectrumSize bound in ProcessIOResponse.
        /// </summary>
        public const int SpectrumSize = 1024;
        public const int Blocks = 22;
        public const int BlockSize = 48;
        public const int RoiSize = 50;
        /// <summary>
        /// Scale used by ConvertTimeToUs and ConvertTimeToBinary: a raw count of 80 gives 80 * 12.5
        /// / 1000 = 1.0.
        /// </summary>
        public const double BinaryToUs = 12.5;
        public const int CHANNEL_COUNT = 1;
        public const int RANGE_COUNT = 16;
        /// <summary>
        /// Sets the capacity of the bin and energy point tables, and fixes the 40-byte size of each
        /// table in the 100-byte calibration record.
        /// </summary>
        public const int CalibrationCount = 10;

		#region Complex Type Definitions

		public struct DeviceDataIn
		{
			public byte reserved1;
			public byte reserved2;
		};

		public struct DeviceDataOut
		{
			public byte[] reserved;
		};

		public struct DeviceDigital
		{
			public bool measuring;
			public bool triggering;
			public bool calibrated;
		};

		public struct DeviceValue
		{
			public UInt16 reserved;
		};

		public struct DeviceConfiguration
		{
			public float biasMax;
			public float biasScale;
			public float currentScale;
		};

		/// <summary>
		/// ProcessBoardCalibration fills this in the same field order it is declared in. count is
		/// the number of leading bin/energy pairs in use. valid and apply hold 0 or 1.
		/// </summary>
		public struct DeviceCalibration
		{
			public byte valid;
			public byte apply;
			public byte count;
			public byte unused;
			public float bias;
			public float offset;
			public float linear;
			public float quadratic;
			public float[] bin;
			public float[] energy;
		};

		public struct DeviceJumper
		{
			public byte reserved;
		};

		/// <summary>
		/// Decoded field by field from the 28-byte output record. acquireMode decides how
		/// ProcessIOResponse reads each data block.
		/// </summary>
		public struct DeviceOutput
		{
            public AcquistionModes acquireMode;
            public float bias;
            public bool pulseLed;
            public bool gate;
            public int decayTime;
			public byte derivativeDiscriminator;
            public ushort gain;
            public ushort offset;
            public ushort offsetAverage;
            public byte peakWidthMinimum;
            public byte peakWidthMaximum;
			public byte pileUpTime;
			public byte pulseDiscriminator;
            public byte peakThreshold;
            public byte shapingTimeConstant;
            public ushort currentDenominator;
            public ushort currentTime;
		};

        /// <summary>
        /// Valid through SaturatedRejection hold the most recent READCOUNTERS reply. The rates and
        /// percentages are derived from that reply. Total, TotalInput, TotalOutput and the *Total
        /// fields accumulate across replies.
        /// </summary>
        public struct Counters
        {
            public UInt32 Valid;
            public UInt32 CloseRejection;
            public UInt32 NarrowRejection;
            public UInt32 WideRejection;
            public UInt32 Timer;
            public UInt32 SaturatedRejection;
            public UInt32 Total;
            public UInt32 TotalInput;
            public UInt32 TotalOutput;
            public double InputRate;
            public double OutputRate;
            public double LivePct;
            public double SaturatedPct;
            public UInt32 ValidTotal;
            public UInt32 CloseRejectionTotal;
            public UInt32 NarrowRejectionTotal;
            public UInt32 WideRejectionTotal;
            public UInt32 SaturatedRejectionTotal;
        };

		#endregion //Complex Type Definitions

		/// <summary>
		/// event delegates
		/// </summary>
		#region Delegates

		///<summary>
		///counters data
		///</summary>
		///
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate void GetCountersDelegate(Counters counters);

        ///<summary>
        ///device value event delegate
        ///</summary>
        ///
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate void GetValueDelegate(DeviceValue value);

		///<summary>
		///device configuration event delegate
		///</summary>
		///
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate void GetConfigurationDelegate(DeviceConfiguration configuration);

        ///<summary>
        ///device calibration event delegate
        ///</summary>
        ///
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate void GetCalibrationDelegate(DeviceCalibration calibration);

		///<summary>
		///device output event delegate
		///</summary>
		///
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate void GetOutputDelegate(DeviceOutput output);

		///<summary>
		///spectrum event delegate
		///</summary>
		///
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate void SpectrumInDelegate(ErrorCodes errorCode, double[] spectrum, Counters counters, float averageCurrent);

		///<summary>
		///board temperature event delegate
		///</summary>
		///
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate void TemperatureInDelegate(ErrorCodes errorCode, float boardTemp, float pmtTemp);

		///<summary>
		///get ROI event delegate
		///</summary>
		///
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate void ROIInDelegate(ErrorCodes errorCode, UInt32[] data, float averageCurrent);

        #endregion //Delegates


        /// <summary>
        /// event definitions
        /// </summary>
		#region Events

		///<summary>
		///counters
		///</summary>
		public event GetCountersDelegate CountersIn;

		///<summary>
		///device value
		///</summary>
		public event GetValueDelegate DeviceValueIn;

		///<summary>
		///device configuration
		///</summary>
		public event GetConfigurationDelegate DeviceConfigurationIn;

		///<summary>
		///device calibration
		///</summary>
		public event GetCalibrationDelegate DeviceCalibrationIn;

		///<summary>
		///device output
		///</summary>
		public event GetOutputDelegate DeviceOutputIn;

		///<summary>
		///spectrum data
		///</summary>
		public event SpectrumInDelegate SpectrumIn;

		///<summary>
		///board temperature
		///</summary>
		public event TemperatureInDelegate TemperatureIn;

		///<summary>
		///get ROI event
		///</summary>
		public event ROIInDelegate GetROIIn;

        ///<summary>
        ///set ROI event
        ///</summary>
        public event PSIElement.CommandReceived	SetROIIn;

        ///<summary>
        ///set KOG event
        ///</summary>
        public event PSIElement.CommandReceived SetOffsetGainIn;

        ///<summary>
        ///set Bias event
        ///</summary>
        public event PSIElement.CommandReceived SetBiasIn;

        ///<summary>
        ///set Bias max event
        ///</summary>
        public event PSIElement.CommandReceived SetBiasMaxIn;

        ///<summary>
        ///set Bias scale event
        ///</summary>
        public event PSIElement.CommandReceived SetBiasScaleIn;

        ///<summary>
        ///set Current scale event
        ///</summary>
        public event PSIElement.CommandReceived SetCurrentScaleIn;

        ///<summary>
        ///setcalibration event
        ///</summary>
        public event PSIElement.CommandReceived SetCalibrationIn;

		#endregion //Events

		#region Spectrum Public Read/Write Properties and Data

		/// <summary>
		/// Running histogram. In every mode except RAW, each completed pass of blocks is added into
		/// it, and it is zeroed only by ClearSpectrum.
		/// </summary>
		double[] Spectrum = new double[SpectrumSize];
        /// <summary>
        /// Holds the bins of the pass in progress. Each block overwrites its own slice, and the
        /// whole buffer is folded into Spectrum when the last block arrives.
        /// </summary>
        double[] SpectrumBuffer = new double[SpectrumSize];
        /// <summary>
        /// Raw mode stores the two signed 16-bit samples of each 4-byte slot here and in
        /// RawBuffer2, indexed by the same bin position.
        /// </summary>
        public double[] RawBuffer1 = new double[SpectrumSize];
        public double[] RawBuffer2 = new double[SpectrumSize];
        /// <summary>
        /// Block number the next READDATA request asks for. It is set from the block number the
        /// board reports, not counted locally.
        /// </summary>
        byte SpectrumIndex = 0;
        /// <summary>
        /// True while a READDATA request is outstanding. GetIORequest sends nothing while it is
        /// set, and ProcessIOResponse clears it on every reply, including bad ones.
        /// </summary>
        bool ProcessingData = false;
        int SpectrumTimeout = 0;
        /// <summary>
        /// Set once block 0 is seen. Blocks are stored only while it is set, so a pass never starts
        /// in the middle of the histogram.
        /// </summary>
        bool SpectrumSync = false;
        public Counters counters;
        float AverageCurrent = 0;
        bool StopHistogram = false;
        bool HistogramStopped = false;

		[System.ComponentModel.Browsable(false)]
		public double[] Histogram
		{
			get
			{
				// Returns a copy, so callers cannot change the running histogram through the
				// returned array.
				double[] cpy = new double[SpectrumSize];
				Spectrum.CopyTo(cpy, 0);
				return cpy;
			}
			set
			{
				// Copies into the existing fixed-size array. A value longer than SpectrumSize
				// makes CopyTo throw, and a shorter one leaves the upper bins unchanged.
				value.CopyTo(Spectrum, 0);
			}
		}

        public UInt32[] HistogramRoi
        {
            get
            {
                // ROIData stays null until the first ROI is set or received, so the getter returns
                // an empty array in that case.
                UInt32[] src = ROIData ?? new UInt32[0];
                UInt32[] cpy = new UInt32[src.Length];
                src.CopyTo(cpy, 0);
                return cpy;
            }
            set
            {
                // The array is sized from the first value assigned. A later, longer value makes
                // CopyTo throw because the array is not regrown here.
                if (ROIData == null) ROIData = new UInt32[value.Length];
                value.CopyTo(ROIData, 0);
            }
        }

		#endregion //Spectrum Public Read/Write Properties and Data


		#region Read/Write Properties and Data

		public DeviceCalibration _calibration;
		/// <summary>
		/// Snapshot used by CalibratePush and CalibratePop. Assigning the struct copies its scalar
		/// fields, but the bin and energy array references are shared with _calibration.
		/// </summary>
		public DeviceCalibration _calibrationSave;

		DeviceConfiguration _configuration;

		DeviceOutput _output;

		DeviceValue _value;
		bool _Calibrated = false;

		[System.ComponentModel.Browsable(false)]
		public DeviceCalibration calibration
		{
			get { return _calibration; }
		}
		[System.ComponentModel.Browsable(false)]
		public DeviceOutput output
		{
			get { return _output; }
		}
		[System.ComponentModel.Browsable(false)]
		public DeviceConfiguration configuration
		{
			get { return _configuration; }
		}
		[System.ComponentModel.Browsable(false)]
		public DeviceValue value
		{
			get { return _value; }
		}
        [System.ComponentModel.Browsable(false)]
        public bool Calibrated
        {
            get { return _Calibrated; }
        }
		#endregion //Properties and Data

		#region Constructor

		/// <summary>
		/// The base constructor argument is passed through unchanged. The rest of the construction
		/// runs after it.
		/// </summary>
		public VALBEZA_D100Board() 
            : base(9)
		{
			DeviceType = PSIDeviceTypes.DEVICE_TYPE_D100;
			// The struct's arrays start out null, and CalibrateAdd and ProcessBoardCalibration
			// write into them by index, so they are allocated once here at full capacity.
			_calibration.bin = new float[CalibrationCount];
			_calibration.energy = new float[CalibrationCount];

			//Turn on Diag mode
			if (VALBEZABoard.DiagnosticMode == true)
			{
				// A diagnostic window is created only when the static diagnostic flag is already
				// set when the board is constructed.
				UI = new VALBEZA_D100BoardUI(this);
			}
		}
		#endregion //Constructor

		#region Measurement Specific Data and Methods


        private UInt32[] ROIData;

        private System.Threading.Thread CalibrationManagerThread;


		#endregion //Measurement Specific Data and Methods

		#region Protocol Implementation

		/// <summary>
		/// Called repeatedly by the loop. It returns a READDATA request or null, and null means
		/// nothing is sent this time.
		/// </summary>
		public override VALBEZALoopOutMessage GetIORequest()
		{
            VALBEZALoopOutMessage IOmessage = null;

            if (!ProcessingData)
            {
                SpectrumTimeout = 0;
                // The payload is the wanted block number followed by a zero byte.
                IOmessage = Loop.GetLoopOutMessage
                    ( 
                    this,
                    PSIMessagePriority.MEDIUM,
                    VALBEZALoopOutMessage.MessageType.IO,
                    (byte)StandardBSMessageCodes.READDATA,
                    new byte[] { SpectrumIndex, 0 },
                    StandardBSMessageCodes.READDATA.ToString()
                    );
                ProcessingData = true;
            }
            else
            {
                // The watchdog counts calls made while a reply is outstanding. Calls that see 0
                // through 100 return null. The call that sees 101 clears ProcessingData, so the
                // call after it sends a fresh request.
                if (SpectrumTimeout++ > 100)
                {
                    SpectrumTimeout = 0;
                    ProcessingData = false;
                }
            }
            return IOmessage;
		}


		/// <summary>
		/// processes a device response to an IO request
		/// </summary>
		protected override void ProcessIOResponse(VALBEZALoopInMessage IOmessage)
		{
			// Losing the connection forces a resync, so the next accepted block must again be
			// block 0.
			if (_Connected == false)
			{
				SpectrumSync = false;
			}
			// 198 bytes: a status byte, a block-number byte, a 4-byte float current, then 48
			// four-byte slots. Replies of any other size are dropped, but ProcessingData is still
			// cleared below.
			if (IOmessage.Error == false && IOmessage.Data.Length == (BlockSize * 4 + 6))
			{
				int i = 0;
				// Bits 0, 1 and 2 of the status byte give the measuring, triggering and calibrated
				// flags. For example, a status byte of 0x05 means measuring and calibrated but not
				// triggering.
				_Measuring = (IOmessage.Data[i] & (1 << 0)) == (1 << 0);
				_Triggering = (IOmessage.Data[i] & (1 << 1)) == (1 << 1);
				_Calibrated = (IOmessage.Data[i] & (1 << 2)) == (1 << 2);
				++i;
				byte block = IOmessage.Data[i++];
				AverageCurrent = BitConverter.ToSingle(IOmessage.Data, i);
				i += 4;

				// Blocks are stored only when already in sync, or when this is block 0, which
				// starts a new pass.
				if (SpectrumSync == true || block == 0)
				{
					SpectrumSync = true;
					int j = i + BlockSize * 4;
					// Each block fills 48 consecutive bins starting at its index times 48. Block
					// 21 starts at bin 1008, so only 16 of its slots fit before the k <
					// SpectrumSize bound stops the loop.
					int k = SpectrumIndex * BlockSize;
					switch (_output.acquireMode)
					{
						case AcquistionModes.SPECTRUM:
						case AcquistionModes.ROI:
						case AcquistionModes.WIDTH:
                        case AcquistionModes.RAWH:
							for (; i < j && k < SpectrumSize; i += 4)
							{
								// Each slot is read as a 24-bit little-endian count from its first
								// three bytes, and the fourth byte is ignored. For example, bytes
								// 0x10, 0x00, 0x01 give 0x010010 = 65552.
								UInt32 temp = (UInt32)(IOmessage.Data[i + 2] << 16) + (UInt32)(IOmessage.Data[i + 1] << 8) + (UInt32)(IOmessage.Data[i + 0]);
								SpectrumBuffer[k++] = temp;
							}
							break;
						case AcquistionModes.RAW:
							// Raw samples are stored only while the board reports that it is
							// measuring.
							if (_Measuring == true)
							{
								for (; i < j && k < SpectrumSize; i += 4)
								{
                                    // Each pair of bytes is read as an unsigned 16-bit value and
                                    // then reinterpreted as signed, so 0xFFFF is stored as -1.
                                    UInt16 temp = (UInt16)((IOmessage.Data[i + 1] << 8) + IOmessage.Data[i + 0]);
                                    RawBuffer1[k] = (Int16)temp;

									temp = (UInt16)((IOmessage.Data[i + 3] << 8) + IOmessage.Data[i + 2]);
									RawBuffer2[k++] = (Int16)temp;
								}
							}
							break;
					}
					// The next request asks for the block after the one just received. This keeps
					// the host aligned with the board even if a block is repeated.
					SpectrumIndex = (byte)(block + 1);
					if (SpectrumIndex == Blocks)
					{
						switch (_output.acquireMode)
						{
							case AcquistionModes.SPECTRUM:
							case AcquistionModes.ROI:
							case AcquistionModes.WIDTH:
                            case AcquistionModes.RAWH:
								// A completed pass is added into the running histogram, and its
								// bin sum is added to counters.Total.
								for (int m = 0; m < SpectrumSize; ++m)
								{
									Spectrum[m] += SpectrumBuffer[m];
									counters.Total += (UInt32)SpectrumBuffer[m];
								}
								break;
							case AcquistionModes.RAW:
								// RAW replaces Spectrum with the buffer contents instead of adding
								// to them.
								for (int m = 0; m < SpectrumSize; ++m)
								{
									Spectrum[m] = SpectrumBuffer[m];
								}
								break;
						}
                        // The ROI and counter reads are queued as background messages. Their
                        // replies arrive later through ProcessExplicitBSResponse, so the
                        // SpectrumIn call below still carries the counters from the previous read.
                        GetROI(true, PSIMessagePriority.MEDIUM);
                        ReadCounters(true, PSIMessagePriority.MEDIUM);

						if (SpectrumIn != null)
						{
							SpectrumIn(ErrorCodes.None, Spectrum, counters, AverageCurrent);
						}
						SpectrumIndex = 0;
					}
				}
				else
				{
					// A block other than 0 arriving before sync is discarded, and the next request
					// asks for block 0 again.
					SpectrumIndex = 0;
				}
			}
			ProcessingData = false;
		}

		public void SetROI(UInt16[] ROI, bool background, PSIMessagePriority priority)
		{
			List<byte> list = new List<byte>();
			// The payload starts with the entry count as a single byte, so only the low 8 bits of
			// ROI.Length are sent. Each entry follows as two bytes in machine byte order. On a
			// little-endian machine, {10, 20} becomes [2, 10, 0, 20, 0].
			list.Add((byte)ROI.Length);
			for (int i = 0; i < ROI.Length; ++i)
			{
				list.AddRange(BitConverter.GetBytes(ROI[i]));
			}
			SendExplicitMessageBS((byte)StandardBSMessageCodes.SETROI, list.ToArray(), background, StandardBSMessageCodes.SETROI.ToString(), priority);
		}

		public void GetROI(bool background, PSIMessagePriority priority)
		{
			// Request-only command. It sends two zero bytes, and the reply is decoded in the
			// GETROI case of ProcessExplicitBSResponse.
			byte[] list = new byte[2];
            SendExplicitMessageBS((byte)StandardBSMessageCodes.GETROI, list, background, StandardBSMessageCodes.GETROI.ToString(), priority);
		}

        public void GetTemperature(bool background, PSIMessagePriority priority)
        {
            byte[] list = new byte[2];
            SendExplicitMessageBS((byte)StandardBSMessageCodes.FETCHTEMPERATURE, list, background, StandardBSMessageCodes.FETCHTEMPERATURE.ToString(), priority);
        }

        /// <summary>
        /// set the acquisition mode
        /// </summary>
        /// <param name="mode">mode</param>
		public void SetAcquistionMode(AcquistionModes mode, bool background, PSIMessagePriority priority)
		{
			byte[] data = new byte[2];
			// The mode goes in the first byte, and the second byte stays zero.
			data[0] = (byte)mode;
            SendExplicitMessageBS((byte)StandardBSMessageCodes.ACQUIRE, data, background, StandardBSMessageCodes.ACQUIRE.ToString(), priority);
		}

		public void SetBias(float bias, bool background, PSIMessagePriority priority)
		{
			// The float is sent as its 4 raw bytes in machine byte order. SetBiasMax, SetBiasScale
			// and SetCurrentScale use the same encoding.
			SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREBIAS, BitConverter.GetBytes(bias), background, StandardBSMessageCodes.CONFIGUREBIAS.ToString(), priority);
		}

		public void SetBiasMax(float biasMax, bool background, PSIMessagePriority priority)
		{
			SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREBIASMAX, BitConverter.GetBytes(biasMax), background, StandardBSMessageCodes.CONFIGUREBIASMAX.ToString(), priority);
		}

		public void SetBiasScale(float scale, bool background, PSIMessagePriority priority)
		{
			SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREBIASSCALE, BitConverter.GetBytes(scale), background, StandardBSMessageCodes.CONFIGUREBIASSCALE.ToString(), priority);
		}

        public void SetCurrentScale(float scale, bool background, PSIMessagePriority priority)
        {
            SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGURECURRENTSCALE, BitConverter.GetBytes(scale), background, StandardBSMessageCodes.CONFIGURECURRENTSCALE.ToString(), priority);
        }

        public void SetKCD(UInt16 kcd, bool background, PSIMessagePriority priority)
		{
            SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREKCD,
				BitConverter.GetBytes(kcd),
				background,
                StandardBSMessageCodes.CONFIGUREKCD.ToString(),
				priority
				);
		}

        public void SetKCT(UInt16 kct, bool background, PSIMessagePriority priority)
        {
            SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREKCT,
                BitConverter.GetBytes(kct),
                background,
                StandardBSMessageCodes.CONFIGUREKCT.ToString(),
                priority
                );
        }

        /// <summary>
        /// The decay value goes out as 4 bytes. ConvertDecayTimeToBinary produces values in the
        /// range this accepts.
        /// </summary>
        public void SetKDT(Int32 kdt, bool background, PSIMessagePriority priority)
        {
            SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREKDT,
                BitConverter.GetBytes(kdt),
                background,
                StandardBSMessageCodes.CONFIGUREKDT.ToString(),
                priority
                );
        }

        public void SetKDD(byte kdd, bool background, PSIMessagePriority priority)
		{
            // Single-byte parameters are padded to a two-byte payload with a trailing zero, as are
            // SetKPD, SetKPT, SetKPU and SetKST.
            SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREKDD,
				new byte[] { kdd, 0 },
				background,
                StandardBSMessageCodes.CONFIGUREKDD.ToString(),
				priority
				);
		}

		public void SetKOA(UInt16 koa, bool background, PSIMessagePriority priority)
		{
            SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREKOA,
				BitConverter.GetBytes(koa),
				background,
                StandardBSMessageCodes.CONFIGUREKOA.ToString(),
				priority
				);
		}

		public void SetKOG(Int16 offset, Int16 gain, bool background, PSIMessagePriority priority)
		{
			List<byte> list = new List<byte>();
			// The payload is the offset and then the gain, each 2 bytes, 4 bytes in total.
			list.AddRange(BitConverter.GetBytes(offset));
			list.AddRange(BitConverter.GetBytes(gain));
            SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREKOG,
				list.ToArray(),
				background,
                StandardBSMessageCodes.CONFIGUREKOG.ToString(),
				priority
				);
		}

		public void SetKPD(byte kpd, bool background, PSIMessagePriority priority)
		{
            SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREKPD,
				new byte[] { kpd, 0 },
				background,
                StandardBSMessageCodes.CONFIGUREKPD.ToString(),
				priority
				);
		}

		public void SetKPT(byte kpt, bool background, PSIMessagePriority priority)
		{
            SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREKPT,
				new byte[] { kpt, 0 },
				background,
                StandardBSMessageCodes.CONFIGUREKPT.ToString(),
				priority
				);
		}

		public void SetKPU(byte kpu, bool background, PSIMessagePriority priority)
		{
            SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREKPU,
				new byte[] { kpu, 0 },
				background,
                StandardBSMessageCodes.CONFIGUREKPU.ToString(),
				priority
				);
		}

        public void SetKPW(byte kpwMin, byte kpwMax, bool background, PSIMessagePriority priority)
        {
            // The minimum and maximum widths share the two-byte payload, minimum first.
            SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREKPW,
                new byte[] { kpwMin, kpwMax },
                background,
                StandardBSMessageCodes.CONFIGUREKPW.ToString(),
                priority
                );
        }

		public void SetKST(byte kst, bool background, PSIMessagePriority priority)
		{
            SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREKST,
				new byte[] { kst, 0 },
				background,
                StandardBSMessageCodes.CONFIGUREKST.ToString(),
				priority
				);
		}

		public void ReadCounters(bool background, PSIMessagePriority priority)
		{
			byte[] list = new byte[2];
            SendExplicitMessageBS((byte)StandardBSMessageCodes.READCOUNTERS,
				list,
				background,
                StandardBSMessageCodes.READCOUNTERS.ToString(),
				priority
				);
		}

        /// <summary>
        /// Local state is reset before the board is told to clear. Subscribers are sent an all-zero
        /// spectrum with zero current straight away, without waiting for the board's reply.
        /// </summary>
        public void ClearSpectrum(bool background, PSIMessagePriority priority)
        {
			byte[] list = new byte[2];
            if (Spectrum != null)
            {
                for (int i = 0; i < SpectrumSize; ++i)
                {
                    Spectrum[i] = 0;
                    SpectrumBuffer[i] = 0;
                }
            }
            // Only Total, TotalInput and TotalOutput are reset here. ValidTotal and the other
            // rejection totals keep accumulating.
            counters.Total = 0;
            if (ROIData != null)
            {
                for (int i = 0; i < ROIData.Length; ++i)
                {
                    ROIData[i] = 0;
                }
            }
            SpectrumIndex = 0;
            // Clearing sync means the next pass is stored only from block 0 onward.
            SpectrumSync = false;
            counters.TotalInput = 0;
            counters.TotalOutput = 0;
            if (SpectrumIn != null)
            {
                SpectrumIn(ErrorCodes.None, Spectrum, counters, 0);
            }
            SendExplicitMessageBS((byte)StandardBSMessageCodes.CLEARSPECTRUM,
				list,
				background,
                StandardBSMessageCodes.CLEARSPECTRUM.ToString(),
				priority
				);
        }

		public void PulseLED(bool pulse, bool background, PSIMessagePriority priority)
		{
			byte[] list = new byte[2];
			// BitConverter turns a bool into one byte, 1 for true and 0 for false, which goes in
			// the first payload byte. SetGate uses the same encoding.
			list[0] = BitConverter.GetBytes(pulse)[0];
            SendExplicitMessageBS((byte)StandardBSMessageCodes.PULSELED,
				list,
				background,
                StandardBSMessageCodes.PULSELED.ToString(),
				priority
				);
		}

		public void SetGate(bool gate, bool background, PSIMessagePriority priority)
		{
			byte[] list = new byte[2];
			list[0] = BitConverter.GetBytes(gate)[0];
            SendExplicitMessageBS((byte)StandardBSMessageCodes.GATE,
				list,
				background,
                StandardBSMessageCodes.GATE.ToString(),
				priority
				);
		}

        protected override void ProcessBoardValue(VALBEZALoopInMessage value)
		{
		}

        protected override void ProcessBoardOutput(VALBEZALoopInMessage output)
		{
			// Replies must be exactly 28 bytes: mode 1, bias 4, led 1, gate 1, decay time 4,
			// derivative discriminator 1, three ushorts 6, six single bytes 6, and two ushorts 4.
			// Other lengths leave _output unchanged and raise no event.
			if (output.Error == false && output.Data.Length == 28)
			{
				int i = 0;
                // acquireMode is updated here, and this changes how later data blocks are decoded
                // in ProcessIOResponse.
                _output.acquireMode = (AcquistionModes)output.Data[i++];
                _output.bias = BitConverter.ToSingle(output.Data, i);
				i += 4;
				_output.pulseLed = Convert.ToBoolean(output.Data[i++]);
				_output.gate = Convert.ToBoolean(output.Data[i++]);
                _output.decayTime = BitConverter.ToInt32(output.Data, i);
                i += 4;
                _output.derivativeDiscriminator = output.Data[i++];
                _output.gain = BitConverter.ToUInt16(output.Data, i);
                i += 2;
                _output.offset = BitConverter.ToUInt16(output.Data, i);
                i += 2;
                _output.offsetAverage = BitConverter.ToUInt16(output.Data, i);
                i += 2;
                _output.peakWidthMinimum = output.Data[i++];
                _output.peakWidthMaximum = output.Data[i++];
				_output.pileUpTime = output.Data[i++];
				_output.pulseDiscriminator = output.Data[i++];
                _output.peakThreshold = output.Data[i++];
                _output.shapingTimeConstant = output.Data[i++];
                _output.currentDenominator = BitConverter.ToUInt16(output.Data, i);
                i += 2;
                _output.currentTime = BitConverter.ToUInt16(output.Data, i);
                i += 2;

				if (DeviceOutputIn != null)
				{
					DeviceOutputIn(_output);
				}
			}
		}

		protected override void  ProcessBoardCalibration(VALBEZALoopInMessage calibration)
		{
			int i = 0;
			// 100 bytes: four header bytes, four 4-byte coefficients, ten bin floats and ten
			// energy floats.
			if (calibration.Error == false && calibration.Data.Length == 100)
			{ 
				_calibration.valid = calibration.Data[i++];
				_calibration.apply = calibration.Data[i++];
				_calibration.count = calibration.Data[i++];
				// The count byte from the board is overwritten with zero, so the loaded points are
				// not counted, and CalibrateAdd writes from index 0 afterward.
				_calibration.count = 0;
				// Skips the unused header byte.
				i++;
				_calibration.bias = BitConverter.ToSingle(calibration.Data, i);
				i += 4;
				_calibration.offset = BitConverter.ToSingle(calibration.Data, i);
				i += 4;
				_calibration.linear = BitConverter.ToSingle(calibration.Data, i);
				i += 4;
				_calibration.quadratic = BitConverter.ToSingle(calibration.Data, i);
				i += 4;
				for (int j = 0; j < CalibrationCount; ++j)
				{
					// Points are written into the arrays already allocated by the constructor, and
					// not into new ones.
					_calibration.bin[j] = BitConverter.ToSingle(calibration.Data, i);
					i += 4;
				}
				for (int j = 0; j < CalibrationCount; ++j)
				{
					_calibration.energy[j] = BitConverter.ToSingle(calibration.Data, i);
					i += 4;
				}

				if (DeviceCalibrationIn != null)
				{
					DeviceCalibrationIn(_calibration);
				}
			}
		}

        protected override void ProcessBoardConfiguration(VALBEZALoopInMessage configuration)
		{
			int i = 0;
			// Only a 12-byte reply holding three floats is accepted. The order is bias maximum,
			// bias scale, then current scale.
			if (configuration.Error == false && configuration.Data.Length == 12)
			{
				_configuration.biasMax = BitConverter.ToSingle(configuration.Data, i);
				i += 4;
				_configuration.biasScale = BitConverter.ToSingle(configuration.Data, i);
				i += 4;
                _configuration.currentScale = BitConverter.ToSingle(configuration.Data, i);
                i += 4;

				if (DeviceConfigurationIn != null)
				{
					DeviceConfigurationIn(_configuration);
				}
			}
		}

		protected override void ProcessExplicitBSResponse(VALBEZALoopInMessage BSmessage)
		{
			// Replies are routed by the command byte they echo. Commands that need no decoding
			// only raise their status event, or do nothing.
			switch (BSmessage.Command)
			{
                case (byte)StandardBSMessageCodes.SETROI:
                    if (SetROIIn != null)
                    {
                        SetROIIn((ErrorCodes)BSmessage.ErrorCode);
                    }
                    break;

                case (byte)StandardBSMessageCodes.GETROI:
                    {
                        if (GetROIIn != null)
                        {
                            UInt32[] tmp = null;
                            ErrorCodes error = (ErrorCodes)BSmessage.ErrorCode;
                            if (BSmessage.Error == false)
                            {
                                int i = 0;
                                // The layout is a count byte n, a 4-byte float current, then n
                                // four-byte values, so the length must be 4n + 5. With n = 50, a
                                // valid reply is 205 bytes.
                                if (BSmessage.Data.Length == (BSmessage.Data[0] * 4) + 5)
                                {
                                    tmp = new UInt32[BSmessage.Data[0]];
                                    i = 1;
                                    AverageCurrent = BitConverter.ToSingle(BSmessage.Data, i);
                                    i += 4;
                                    // The array is replaced only when the entry count changes,
                                    // which restarts accumulation. Otherwise each reply adds into
                                    // the existing totals.
                                    if (ROIData == null || ROIData.Length != tmp.Length)
                                    {
                                        ROIData = new UInt32[tmp.Length];
                                    }
                                    for (int j = 0; j < BSmessage.Data[0]; ++j)
                                    {
                                        tmp[j] = BitConverter.ToUInt32(BSmessage.Data, i);
                                        i += 4;
                                        // Received values are added to ROIData rather than copied,
                                        // so the event reports accumulated sums until
                                        // ClearSpectrum zeroes them.
                                        ROIData[j] += tmp[j];
                                    }
                                }
                                else
                                {
                                    // On a length mismatch, ROIData is left unchanged and the
                                    // event still fires, with this error and ROIData possibly
                                    // null.
                                    error = ErrorCodes.NumericDataError;
                                }
                            }
                            GetROIIn(error, ROIData, AverageCurrent);
                        }
                    }
					break;
				case (byte)StandardBSMessageCodes.CONFIGUREKOG:
                    if (SetOffsetGainIn != null)
                    {
                        SetOffsetGainIn((ErrorCodes)BSmessage.ErrorCode);
                    }
                    break;
				case (byte)StandardBSMessageCodes.CALIBRATE:
                    if (SetCalibrationIn != null)
                    {
                        SetCalibrationIn((ErrorCodes)BSmessage.ErrorCode);
                    }
                    break;
                case (byte)StandardBSMessageCodes.FETCHTEMPERATURE:
                    // Two floats are expected, board temperature first. Any other length raises no
                    // event.
                    if (TemperatureIn != null && BSmessage.Data != null && BSmessage.Data.Length == 8)
                    {
                        int i = 0;
                        float boardTemp = BitConverter.ToSingle(BSmessage.Data, i);
                        i += 4;
                        float pmtTemp = BitConverter.ToSingle(BSmessage.Data, i);
                        i += 4;
                        TemperatureIn((ErrorCodes)BSmessage.ErrorCode, boardTemp, pmtTemp);
                    }
                    break;
                case (byte)StandardBSMessageCodes.CONFIGUREBIAS:
                    if (SetBiasIn != null)
                    {
                        SetBiasIn((ErrorCodes)BSmessage.ErrorCode);
                    }
                    break;
                case (byte)StandardBSMessageCodes.CONFIGUREBIASMAX:
                    if (SetBiasMaxIn != null)
                    {
                        SetBiasMaxIn((ErrorCodes)BSmessage.ErrorCode);
                    }
                    break;
                case (byte)StandardBSMessageCodes.CONFIGUREBIASSCALE:
                    if (SetBiasScaleIn != null)
                    {
                        SetBiasScaleIn((ErrorCodes)BSmessage.ErrorCode);
                    }
                    break;
                case (byte)StandardBSMessageCodes.CONFIGURECURRENTSCALE:
                    if (SetCurrentScaleIn != null)
                    {
                        SetCurrentScaleIn((ErrorCodes)BSmessage.ErrorCode);
                    }
                    break;
                case (byte)StandardBSMessageCodes.READCOUNTERS:
					// The reply is decoded only when a counters subscriber exists and the board is
					// measuring. Otherwise the reply is dropped, and neither the derived values
					// nor the totals change.
					if (CountersIn != null && BSmessage.Data != null && BSmessage.Data.Length == 24 && _Measuring == true)
					{
						int i = 0;
						counters.Valid = BitConverter.ToUInt32(BSmessage.Data, i);
						i += 4;
						counters.CloseRejection = BitConverter.ToUInt32(BSmessage.Data, i);
						i += 4;
						counters.NarrowRejection = BitConverter.ToUInt32(BSmessage.Data, i);
						i += 4;
						counters.WideRejection = BitConverter.ToUInt32(BSmessage.Data, i);
						i += 4;
						counters.Timer = BitConverter.ToUInt32(BSmessage.Data, i);
						i += 4;
						counters.SaturatedRejection = BitConverter.ToUInt32(BSmessage.Data, i);
						i += 4;
						// Input counts valid events plus close, narrow and wide rejections.
						// Saturated rejections are kept out of input and appear only in
						// SaturatedPct.
						UInt32 total = counters.CloseRejection + counters.NarrowRejection + counters.WideRejection;
						UInt32 input = total + counters.Valid;
						// The live percentage is valid over input. For example, 900 valid and 100
						// rejected give input 1000 and 90 percent, and zero input gives 0.
						counters.LivePct = input > 0 ? ((100.0 * counters.Valid) / (input)) : 0.0;
						UInt32 tempTimer = counters.Timer * 100 * 80;
						counters.SaturatedPct = tempTimer > 0 ? ((100.0 * counters.SaturatedRejection) / tempTimer) : 0.0;
						if (counters.Timer != 0)
						{
							// Rates scale counts by 10000 / Timer. With Timer 5000 and input 1000,
							// the scale is 2, so InputRate is 2000. A zero timer gives zero rates
							// and avoids dividing by zero.
							double rateScale = 10000.0 / counters.Timer;
							counters.InputRate = rateScale * input;
							counters.OutputRate = rateScale * counters.Valid;
						}
						else
						{
							counters.InputRate = 0;
							counters.OutputRate = 0;
						}
						// Running totals are added in unsigned 32-bit arithmetic.
						counters.TotalInput += input;
						counters.TotalOutput += counters.Valid;

						//Summation Counters
						counters.ValidTotal += counters.Valid;
						counters.CloseRejectionTotal += counters.CloseRejection;
						counters.NarrowRejectionTotal += counters.NarrowRejection;
						counters.WideRejectionTotal += counters.WideRejection;
						counters.SaturatedRejectionTotal += counters.SaturatedRejection;
						
						CountersIn(counters);
					}
					break;
                case (byte)StandardBSMessageCodes.CLEARSPECTRUM:
                    break;
                case (byte)StandardBSMessageCodes.CONFIGUREKDD:
                    break;
                case (byte)StandardBSMessageCodes.CONFIGUREKDT:
                    break;
                case (byte)StandardBSMessageCodes.CONFIGUREKOA:
                    break;
                case (byte)StandardBSMessageCodes.GATE:
                    break;
                case (byte)StandardBSMessageCodes.PULSELED:
                    break;
                case (byte)StandardBSMessageCodes.READDATA:
                    break;
           }
		}


		#endregion //Protocol Implementation

		public override void LoadXML(XmlNode loopNode)
		{
		}
		public override string SaveXML()
		{
			// Emits a board fragment holding the type, the name with XML special characters
			// escaped, and the address. LoadXML reads nothing back.
			string board = "\t<board>\n";
			board += "\t<type>D100</type>\n";
			board += "\t<name>" + System.Security.SecurityElement.Escape(Name.ToString()) + "</name>\n";
			board += "\t<address>" + Address.ToString() + "</address>\n";
			board += "\t</board>\n";
			return board;
		}


		#region Loop Protocol - Event handler for key events

		/// <summary>
		/// The loop's error and success hooks are left empty for this board.
		/// </summary>
		protected override void TimeoutErrorBS()
		{
		}
		protected override void EchoErrorBS()
		{
		}
		protected override void ChecksumErrorBS()
		{
		}
		protected override void MessageSuccessBS()
		{
		}

		#endregion //Loop Protocol - Event handler for key events


		#region ISignal Implementation
		public override bool setValue(int wire, DataType data)
		{
			// Ignores its arguments and always reports success.
			return true;
		}
		#endregion

        #region Calibration methods

        public void CalibrateAdd(float bin, float energy)
        {
            // Once all 10 slots are full, further points are dropped, but the fit is still
            // recomputed.
            if (_calibration.count < CalibrationCount)
            {
                _calibration.bin[_calibration.count] = bin;
                _calibration.energy[_calibration.count] = energy;
                _calibration.count++;
            }
            CalibrateCompute();
        }

        public void CalibrateApply(bool apply)
        {
            _calibration.apply = (byte)(apply ? 1 : 0);
        }

        public void CalibrateDelete(int index)
        {
            // Removing a point shifts every later pair down by one. For example, deleting index 1
            // of three points moves point 2 into slot 1 and leaves count at 2.
            if (index >= 0 && index < (int)_calibration.count)
            {
                for (int i = index; i < (int)_calibration.count - 1; ++i)
                {
                    _calibration.bin[i] = _calibration.bin[i + 1];
                    _calibration.energy[i] = _calibration.energy[i + 1];
                }
                _calibration.count--;
            }
            else if (index == -1)
            {
                for (int i = 0; i < CalibrationCount; ++i)
                {
                    _calibration.bin[i] = 0;
                    _calibration.energy[i] = 0;
                }
                _calibration.count = 0;
            }
            CalibrateCompute();
        }


        private void CalibrateCompute()
        {
            float[] fitCoeffs = new float[3];
            	
			// Only the first count pairs take part in the fit.
			float[] xs = new float[_calibration.count];
			float[] ys = new float[_calibration.count];
			for (int i = 0; i < _calibration.count; ++i)
			{
				xs[i] = (float)_calibration.bin[i];
				ys[i] = (float)_calibration.energy[i];
			}
			_calibration.valid = 0;
			// Three coefficients are requested, and valid becomes 1 only when the fit reports
			// success.
			if (PrivoVan.Utilities.Fit.ComputePolynomialCoeff(xs, ys, _calibration.count, fitCoeffs, 3))
			{
				_calibration.valid = 1;
			}
            // The coefficients are stored whether or not the fit succeeded, in order: constant,
            // linear, quadratic.
            _calibration.offset = fitCoeffs[0];
            _calibration.linear = fitCoeffs[1];
            _calibration.quadratic = fitCoeffs[2];

             // With no points left, the calibration is marked invalid and is no longer applied.
             if (_calibration.count == 0)
			{
                _calibration.valid = 0;
                _calibration.apply = 0;
			}
        }

        public void CalibratePop()
        {
            // Restores the scalar fields saved by CalibratePush. The bin and energy arrays are the
            // same objects in both structs, so edits made to them after the push remain.
            _calibration = _calibrationSave;
        }

        public void CalibratePush()
        {
            _calibrationSave = _calibration;
        }
        #endregion

         
        #region Formatting Methods


        /// <summary>
        /// Values above one million are divided by 1e6 and suffixed M, and values above 1000 are
        /// divided by 1000 and suffixed K. With decimals 1, 2500000 gives "2.5M", 1500 gives
        /// "1.5K", and exactly 1000 stays "1000.0". The decimal separator follows the current
        /// culture.
        /// </summary>
        public static string FormatNumber(double data, int decimals)
        {
            string result;
            string format = "{0:f" + decimals.ToString() + "}";
            if (data> 1e6)
            {
                result = string.Format(format + "M", (data / 1e6));
            }
            else if (data > 1000)
            {
                result = string.Format(format + "K", (data / 1000));
            }
            else
            {
                result = string.Format(format, data);
            }
            return result;
        }

        public static string FormatNumber(UInt32 data, int decimals)
        {
            string result;
            string format = "{0:f" + decimals.ToString() + "}";
            if (data > 1000000)
            {
                // Dividing by 1e6 or 1000.0 makes the result a double, so fractional parts are
                // kept, for example 1500 becomes 1.5K.
                result = string.Format(format + "M", (data / 1e6));
            }
            else if (data > 1000)
            {
                result = string.Format(format + "K", (data / 1000.0));
            }
            else
            {
                result = string.Format(format, data);
            }
            return result;
        }

        public static double ConvertTimeToUs(byte value)
        {
            // Converts a raw time count to microseconds. For example, 80 * 12.5 / 1000 = 1.0.
            return (value * BinaryToUs) / 1000.0;
        }

        public static double ConvertTimeToUs(ushort value)
        {
            return (value * BinaryToUs) / 1000.0;
        }

        public static byte ConvertTimeToBinary(double value)
        {
            // Adding 0.5 before truncating rounds to the nearest count. For example, 1.0 becomes
            // 80, and 4.0 becomes 320, which is clamped to 255.
            UInt32 result = (UInt32)(.5 + (value * 1000) / BinaryToUs);
            return (byte)Math.Min(255, result);
        }

        public static UInt16 ConvertTimeToBinary16(double value)
        {
            // Uses the same rounding as ConvertTimeToBinary, but clamps to the 16-bit maximum of
            // 65535.
            UInt32 result = (UInt32)(.5 + (value * 1000) / BinaryToUs);
            return (UInt16)Math.Min(65535, result);
        }

        public static double ConvertDecayTimeToPct(int value)
        {
            // 131072 is 2^17, which maps to 100 percent. For example, 65536 gives 50, and results
            // are clamped to the range -100 to 100.
            double result = 100.0 * value / 131072.0;
            result = Math.Max(-100, result);
            result = Math.Min(100, result);
            return result;
        }

        public static Int32 ConvertDecayTimeToBinary(double value)
        {
            Int32 result;
            // Rounds half away from zero. For example, 50 percent gives 65536.5, which becomes
            // 65536, and -50 gives -65536.
            if (value > 0)
                result = (Int32)(.5 + value * .01 * 131072);
            else
                result = (Int32)(-.5 + value * .01 * 131072);
            // The result is clamped to the range -131072 to 131071, so 100 percent gives 131072.5
            // and ends up as 131071.
            result = Math.Max(-131072, result);
            result = Math.Min(131071, result);
            return result;
        }
        #endregion
   }
   
}

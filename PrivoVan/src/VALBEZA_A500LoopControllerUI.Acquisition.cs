/*
 * Connects a VALBEZA A500 loop controller to its form. The constructor subscribes handlers to the
 * controller's reply events, and each handler does one of two things: it copies reply data into
 * controls through Invoke, or it raises a flag field that a waiting loop polls. Initialize creates
 * the scope channels, sends the first requests and starts UpdateLoop, which polls scaler data and
 * program counters until Shutdown clears update. RunLoop triggers the scope, waits out the
 * acquisition time, then reads the time axis and each assigned input channel in chunks and plots
 * them. Output waveforms are assigned and then uploaded in segments on their own thread.
 */
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using PrivoVan.Screen_Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using GrayIris.Utilities;



namespace PrivoVan
{
	public partial class VALBEZA_A500LoopControllerUI : VALBEZALoopUI
	{

		/// <summary>
		/// RunLoop keeps cycling while this is true; AcquisitionOff clears it, and so does the end
		/// of a single-shot or TC cycle.
		/// </summary>
		private bool run = false;

		/// <summary>
		/// Raised by A500_ScopeReadIn for every read reply, error or not; RunLoop clears it before
		/// each ScopeRead and polls it against a timeout.
		/// </summary>
		private bool scopeReadIn = false;

		/// <summary>
		/// True only when the last read reply had no error; only then does scopeReadData hold that
		/// reply.
		/// </summary>
		private bool scopeReadSuccess = false;

		/// <summary>
		/// Raised by A500_ScopeTriggerIn whatever the error code; RunLoop clears it before sending
		/// ScopeTrigger.
		/// </summary>
		private bool scopeTriggerIn = false;

		/// <summary>
		/// Raised by every upload reply; UploadWaveform clears it before each segment and waits on
		/// it.
		/// </summary>
		private bool scopeUploadWaveformIn = false;

		/// <summary>
		/// Tells UploadWaveform whether the segment it waited for was accepted; it is only
		/// meaningful once scopeUploadWaveformIn is set.
		/// </summary>
		private bool scopeUploadSuccess = false;

		/// <summary>
		/// Raised only by A500_ScopeAssignIn for an error-free output assignment; UploadWaveform
		/// clears it, sends the assignment and waits on it.
		/// </summary>
		private bool scopeAssignOutputSuccess = false;

		/// <summary>
		/// When set, RunLoop stops after one full cycle, or at once if the trigger reply times out.
		/// </summary>
		private bool singleShot = false;

		private bool acquiring = false;

		/// <summary>
		/// The channel index, assigned state and input state recorded by
		/// ScopeChannel_ParametersChanged. The assign reply carries only an error code, so
		/// A500_ScopeAssignIn uses these to decide which outcome it is reporting.
		/// </summary>
		private byte selectedWaveformNumber = 0;

		/// <summary>
		/// Sum of channelCount over assigned channels, set by GetAssignedWaveforms and zeroed by
		/// ClearScopeChannels; RunLoop plots only when it is above zero.
		/// </summary>
		private byte assignedWaveforms = 0;

		private bool selectedAssign = false;

		private bool selectedInput = false;

		/// <summary>
		/// Indexed by scope channel number 0 to 9. Entries stay null until InitializeScopeChannels
		/// runs, so ClearScopeChannels and RunLoop need Initialize to have run first.
		/// </summary>
		private ScopeChannel[] scopeChannels = new ScopeChannel[10];

		/// <summary>
		/// Filled by InitializeScopeLabels, in step with scopeSwitches.
		/// </summary>
		private RichTextBox[] switchLabels = new RichTextBox[10];

		private Switch[] scopeSwitches = new Switch[10];

		private List<OutputWaveform> outputWaveforms = new List<OutputWaveform>();

		/// <summary>
		/// X value of the next plotted sample. In Scope plot mode RunLoop resets it to 1.0 every
		/// cycle; in other modes it keeps growing across cycles.
		/// </summary>
		private double runningTime = 1.0;

		public VALBEZA_A500LoopControllerUI(VALBEZALoop loop) : base(loop)
		{
			this.InitializeComponent();
			this.InitializeScopeLabels();
			this.PagesTabControl.SelectedIndex = 0;
			// UpdateState lights the LED whose index equals the state byte, so this order maps
			// state 0 to the reset LED and state 5 to the fatal LED.
			this.StateLEDs = new Led[] { this.ResetStateLED, this.BootStateLED, this.IdleStateLED, this.RunStateLED, this.ErrorStateLED, this.FatalStateLED };
			// The cast throws InvalidCastException for any other loop type. A500 must be set
			// before the editor and the subscriptions below use it.
			this.A500 = (VALBEZA_A500LoopController)loop;
			this.waveFormEdit = new WaveformEditor(this.A500);
			// Replies come back through these events; the handlers check InvokeRequired or call
			// Invoke because they may be raised off the UI thread.
			this.A500.DeviceScopeOutputIn += new VALBEZA_A500LoopController.DeviceScopeOutputInDelegate(this.A500_DeviceOutputIn);
			this.A500.ScopeReadIn += new VALBEZA_A500LoopController.ScopeReadDelegate(this.A500_ScopeReadIn);
			this.A500.ScopeTriggerIn += new PSIElement.CommandReceived(this.A500_ScopeTriggerIn);
			this.A500.ScopeUploadWaveformIn += new PSIElement.CommandReceived(this.A500_ScopeUploadWaveformIn);
			this.A500.ScopeAssignIn += new PSIElement.CommandReceived(this.A500_ScopeAssignIn);
			this.A500.ScopeTimeBaseIn += new PSIElement.CommandReceived(this.A500_ScopeTimeBaseIn);
			this.A500.ScopeSetWaveformSizeIn += new PSIElement.CommandReceived(this.A500_ScopeSetWaveformSizeIn);
			this.A500.GetProgramCountersIn += new VALBEZA_A500LoopController.GetProgramCountersDelegate(this.A500_GetProgramCountersIn);
			// Rows of GCConfigControls are gates 1 to 4, and their columns are read by
			// A500_DeviceGCOutputIn; ScalerEdits are the ten displays written by
			// A500_ScalerDataIn. Both are set only for the GC type, the same case in which the
			// handlers that use them are subscribed.
			if (this.A500.Type == VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A500_GC)
			{
				this.GCConfigControls = new List<CheckBox[]>();
				this.GCConfigControls.Add(new CheckBox[] { this.GCCounterRadio_1, this.GCFiber1Radio_1, this.GCFiber2Radio_1, this.GCFiber3Radio_1, this.GCFiber4Radio_1, this.GCFiber5Radio_1 });
				this.GCConfigControls.Add(new CheckBox[] { this.GCCounterRadio_2, this.GCFiber1Radio_2, this.GCFiber2Radio_2, this.GCFiber3Radio_2, this.GCFiber4Radio_2, this.GCFiber5Radio_2 });
				this.GCConfigControls.Add(new CheckBox[] { this.GCCounterRadio_3, this.GCFiber1Radio_3, this.GCFiber2Radio_3, this.GCFiber3Radio_3, this.GCFiber4Radio_3, this.GCFiber5Radio_3 });
				this.GCConfigControls.Add(new CheckBox[] { this.GCCounterRadio_4, this.GCFiber1Radio_4, this.GCFiber2Radio_4, this.GCFiber3Radio_4, this.GCFiber4Radio_4, this.GCFiber5Radio_4 });
				this.ScalerEdits = new NumericEdit[] { this.ScalerData1Edit, this.ScalerData2Edit, this.ScalerData3Edit, this.ScalerData4Edit, this.ScalerData5Edit, this.ScalerData6Edit, this.ScalerData7Edit, this.ScalerData8Edit, this.ScalerData9Edit, this.ScalerData10Edit };
				this.A500.DeviceGCOutputIn += new VALBEZA_A500LoopController.DeviceGCOutputInDelegate(this.A500_DeviceGCOutputIn);
				this.A500.SetGCConfigurationIn += new PSIElement.CommandReceived(this.A500_SetGCConfigurationIn);
				this.A500.ScalerDataIn += new VALBEZA_A500LoopController.ScalerDataInDelegate(this.A500_ScalerDataIn);
				this.GateCounterPlot.Initialize(10, valbezaScope.PlotMode.Strip);
			}
			this.PagesTabControl.SelectedIndex = 0;
			// The TC tab stays only when PSILib.TCMode is set.
			if (!PSILib.TCMode)
			{
				this.PagesTabControl.Controls.Remove(this.TCTab);
			}
		}

		private void ResetErrors_Click(object sender, EventArgs e)
		{
			this.Invoke((MethodInvoker)delegate
			{
				this.A500.ResetProgramErrors();
			});
		}

		/// <summary>
		/// Replies with an error are dropped, so the displayed counters keep their last values.
		/// </summary>
		private void A500_GetProgramCountersIn(VALBEZABoard.ErrorCodes error, VALBEZA_A500LoopController.ProgramCountersData data)
		{
			if (error == VALBEZABoard.ErrorCodes.None)
			{
				this.Invoke((MethodInvoker)delegate
				{
					// UpdateLoop requests counters only while _setupPage and RunCounters.Checked
					// are both true. A reply arriving while off the setup page therefore unchecks
					// the box, which stops further polling.
					if (!(this._setupPage && this.RunCounters.Checked))
					{
						this.RunCounters.Checked = false;
					}
					// Index i is loop i for all three arrays, so the reply's three arrays need at
					// least ten entries or the loop throws IndexOutOfRangeException.
					NumericEdit[] messages = { Loop1Messages, Loop2Messages, Loop3Messages, Loop4Messages, Loop5Messages, Loop6Messages, Loop7Messages, Loop8Messages, Loop9Messages, Loop10Messages };
					NumericEdit[] errors = { Loop1Errors, Loop2Errors, Loop3Errors, Loop4Errors, Loop5Errors, Loop6Errors, Loop7Errors, Loop8Errors, Loop9Errors, Loop10Errors };
					NumericEdit[] lastErrors = { ErrorLoop0, ErrorLoop1, ErrorLoop2, ErrorLoop3, ErrorLoop4, ErrorLoop5, ErrorLoop6, ErrorLoop7, ErrorLoop8, ErrorLoop9 };
					this.EthernetMessages.Value = data.ethernetMessages;
					this.EthernetSyncErrors.Value = data.ethernetSyncErrors;
					this.EthernetTagErrors.Value = data.ethernetTagErrors;
					for (int i = 0; i < 10; i++)
					{
						messages[i].Value = data.loopPollMessages[i];
						errors[i].Value = data.loopPollErrors[i];
						lastErrors[i].Value = data.lastError[i];
					}
				});
			}
		}

		/// <summary>
		/// The LEDs take the digitals of every reply; the scaler edits end up showing the last
		/// sample of the reply, while the plot receives every sample.
		/// </summary>
		private void A500_ScalerDataIn(VALBEZA_A500LoopController.ScalerDataArray scalerDataArray)
		{
			MethodInvoker method = delegate
			{
				this.MeasuringLED.Value = scalerDataArray.digitals.measuring;
				this.TriggeringLED.Value = scalerDataArray.digitals.triggering;
				this.Gate1TriggerLED.Value = scalerDataArray.digitals.gate1Triggering;
				this.Gate2TriggerLED.Value = scalerDataArray.digitals.gate2Triggering;
				this.Gate3TriggerLED.Value = scalerDataArray.digitals.gate3Triggering;
				this.Gate4TriggerLED.Value = scalerDataArray.digitals.gate4Triggering;
				// Only the samples of this reply are shown; a reply without samples keeps the
				// previous values.
				float divisor = (this.GCRateCheck.Checked && this.A500.gcOutput.period > 0) ? this.A500.gcOutput.period : 1;
				// The loop is bounded by both dataCount and the array length, and stops at once if
				// scalers is null.
				for (int i = 0; i < scalerDataArray.dataCount && scalerDataArray.scalers != null && i < scalerDataArray.scalers.Length; i++)
				{
					VALBEZA_A500LoopController.ScalerData scalerData = scalerDataArray.scalers[i];
					float[] counts = new float[10];
					for (int j = 0; j < 10; j++)
					{
						this.ScalerEdits[j].Value = scalerData.data[j];
						counts[j] = scalerData.data[j];
					}
					this.ScalerTriggerNumberEdit.Value = scalerData.integrationNumber;
					this.ScalerTimeSinceStartEdit.Value = scalerData.timeSinceStart;
					this.GateCounterPlot.Add(scalerData.timeSinceStart, divisor, counts);
				}
			};
			// These run before the UI update. Raising sendGCRequest makes UpdateLoop send the next
			// ReadScaler on its next pass instead of after one second, and gcCounter is the value
			// it passes.
			this.gcCounter++;
			this.sendGCRequest = true;
			if (this.InvokeRequired)
			{
				this.Invoke(method);
			}
			else
			{
				method();
			}
		}

		/// <summary>
		/// Whatever the error code, this asks for the GC output again so the controls show what the
		/// device now holds.
		/// </summary>
		private void A500_SetGCConfigurationIn(VALBEZABoard.ErrorCodes errorCode)
		{
			this.A500.GetGCOutput(true, PSIMessagePriority.MEDIUM);
		}

		private void A500_DeviceGCOutputIn(VALBEZA_A500LoopController.DeviceGCOutput output)
		{
			MethodInvoker method = delegate
			{
				// SettingValues stays true while the controls are written and is cleared after all
				// of them.
				this.SettingValues = true;
				for (int i = 0; i < 4; i++)
				{
					// Column 0 is the counter and columns 1 to 5 the fibers of each gate.
					this.GCConfigControls[i][0].Checked = output.gateConfiguration[i].counter;
					for (int j = 0; j < 5; j++)
					{
						this.GCConfigControls[i][j + 1].Checked = output.gateConfiguration[i].fiber[j];
					}
				}
				// triggerPolarity false selects rising edge and true selects falling edge.
				this.RisingEdgeRadioButton.Checked = !output.triggerPolarity;
				this.FallingEdgeRadioButton.Checked = output.triggerPolarity;
				// E3 formatting shows, for example, a period of 0.001 as "1.000E-003".
				this.IntegrationPeriodCombo.Text = string.Format("{0:E3}", output.period);
				// The combo lists the sources that SetGCConfiguration sends as 1, 3 and 5.
				this.TriggerSourceCombo.SelectedIndex = Array.IndexOf(new VALBEZA_A500LoopController.TriggerSources[] { VALBEZA_A500LoopController.TriggerSources.TRIGGER_SOURCE_INTERNAL, VALBEZA_A500LoopController.TriggerSources.TRIGGER_SOURCE_EXTERNAL_GATED, VALBEZA_A500LoopController.TriggerSources.TRIGGER_SOURCE_EXTERNAL_START_STOP }, output.triggerSource);
				// uint.MaxValue in points is shown as an infinite count rather than a number.
				if (output.points == uint.MaxValue)
				{
					this.TriggerPointsInput.SetInfinite();
				}
				else
				{
					this.TriggerPointsInput.Value = output.points;
				}
				this.SettingValues = false;
				// In an active test, a reply with none of the three TC start flags set starts
				// acquisition through TC_Acquire. Otherwise it clears all four TC flags and does
				// not start.
				if (base.TestRunning && this.testOption == PSITestOption.ON)
				{
					if (!this._tcStarted && !this._tcAutoStart && !this._tcAutoStartEnabled)
					{
						this.TC_Acquire.Value = true;
					}
					else
					{
						this._tcStarted = false;
						this._tcAutoStart = false;
						this._tcAutoStartEnabled = false;
						this._tcAutoStartLow = false;
					}
				}
			};
			if (this.InvokeRequired)
			{
				this.Invoke(method);
				return;
			}
			method();
		}

		public void EnableGC(bool enable)
		{
			MethodInvoker method = delegate
			{
				// The gate-counter page is shown only for the GC board type.
				if (!enable)
				{
					this.PagesTabControl.Controls.Remove(this.GCTab);
				}
			};
			if (this.InvokeRequired)
			{
				this.Invoke(method);
			}
			else
			{
				method();
			}
			// The request is sent on the calling thread after the tab change has been made.
			if (enable)
			{
				this.A500.GetGCOutput(true, PSIMessagePriority.MEDIUM);
			}
		}

		/// <summary>
		/// Invoke is synchronous, so the captured loop variable i still holds the current
		/// iteration's value when each delegate runs.
		/// </summary>
		private void ClearScopeChannels()
		{
			for (int i = 0; i < this.scopeChannels.Length; i++)
			{
				this.Invoke((MethodInvoker)delegate
				{
					this.switchLabels[i].Text = "UNASSIGNED";
					this.scopeSwitches[i].Value = false;
					this.scopeChannels[i].Clear();
				});
			}
			this.assignedWaveforms = 0;
		}

		/// <summary>
		/// If the device accepts the new size, the editor takes the edit's value; if it refuses,
		/// the edit reverts to the editor's current NumSamples.
		/// </summary>
		private void A500_ScopeSetWaveformSizeIn(VALBEZABoard.ErrorCodes errorCode)
		{
			if (errorCode == VALBEZABoard.ErrorCodes.None)
			{
				this.Invoke((MethodInvoker)delegate
				{
					WaveformEditor.SetWaveformSize((short)this.ScopeNumberSamplesEdit.Value);
				});
			}
			else
			{
				this.Invoke((MethodInvoker)delegate
				{
					this.ScopeNumberSamplesEdit.Value = WaveformEditor.NumSamples;
				});
			}
		}

		/// <summary>
		/// Builds only the designer controls; A500, the control arrays and the event subscriptions
		/// stay unset.
		/// </summary>
		public VALBEZA_A500LoopControllerUI()
		{
			this.InitializeComponent();
		}
		/************************************************* Waveform Capture ***************************************************/

		private void A500_ScopeTimeBaseIn(VALBEZABoard.ErrorCodes errorCode)
		{
			// A rejected time base leads to a fresh output request. An accepted one changes
			// nothing here.
			if (errorCode != VALBEZABoard.ErrorCodes.None)
			{
				this.Invoke((MethodInvoker)delegate
				{
					this.A500.GetOutput(true, PSIMessagePriority.MEDIUM);
				});
			}
		}

		/// <summary>
		/// Load Settings
		/// </summary>
		private void A500_DeviceOutputIn(VALBEZA_A500LoopController.DeviceScopeOutput output)
		{

			// SettingValues is raised before the controls are written and cleared only after the
			// editor and plot also take the new time base.
			this.SettingValues = true;
			this.Invoke((MethodInvoker)delegate
			{
				ScopeNumberSamplesEdit.Value = output.sampleCount;
				// A time base of 0 is the maximum sample rate.
				ScopeSampleRateMaxCheck.Checked = (output.sampleTime == 0);
				ScopeSamplingRateEditCheck.Checked = (output.sampleTime != 0);
				if (output.sampleTime != 0)
				{
					ScopeSampleRateEdit.Value = output.sampleTime;
				}
			});
			// The waveform editor and the scope plot are sized to sampleCount, outside the UI
			// delegate.
			this.waveFormEdit.SetTimeBase(output.sampleCount, output.sampleTime);
			this.valbezaScope1.SetPlotXCount(output.sampleCount);
			this.SettingValues = false;
		}

		private void A500_ScopeAssignIn(VALBEZABoard.ErrorCodes errorCode)
		{
			// Input assignments and all unassignments report through SetInputSuccess. An output
			// assignment only raises scopeAssignOutputSuccess on success; on failure the flag
			// stays false and UploadWaveform gives up after 3 × MasterTimeout.
			if (this.selectedInput || !this.selectedAssign)
			{
				this.SetInputSuccess(errorCode == VALBEZABoard.ErrorCodes.None, this.selectedWaveformNumber, this.selectedAssign);
			}
			else
			{
				if (errorCode == VALBEZABoard.ErrorCodes.None)
				{
					this.scopeAssignOutputSuccess = true;
				}
			}
		}

		private void A500_ScopeUploadWaveformIn(VALBEZABoard.ErrorCodes errorCode)
		{
			// The success value is written before the reply flag, so a waiter that sees the flag
			// reads this reply's outcome.
			this.scopeUploadSuccess = (errorCode == VALBEZABoard.ErrorCodes.None);
			this.scopeUploadWaveformIn = true;
		}

		private void A500_ScopeTriggerIn(VALBEZABoard.ErrorCodes errorCode)
		{
			this.scopeTriggerIn = true;
		}

		private void A500_ScopeReadIn(VALBEZABoard.ErrorCodes errorCode, VALBEZA_A500LoopController.ScopeReadData data)
		{
			if (errorCode == VALBEZABoard.ErrorCodes.None)
			{
				// On error, scopeReadData keeps the previous reply, which is why RunLoop checks
				// scopeReadSuccess first. _errorCode lets RunLoop tell a timeout apart from other
				// errors.
				this.scopeReadSuccess = true;
				this.scopeReadData = data;
				this._errorCode = VALBEZABoard.ErrorCodes.None;
			}
			else
			{
				this.scopeReadSuccess = false;
				this._errorCode = errorCode;
			}
			// Set last, after the data and outcome fields are written.
			this.scopeReadIn = true;
		}

		public override void Initialize()
		{
			base.Initialize();
			this.InitializeScopeChannels();
			this.A500.ScopeOutput(true, PSIMessagePriority.HIGH);
			this.A500.GetConfiguration(true, PSIMessagePriority.MEDIUM);
			// update must be true before the thread starts, or UpdateLoop would exit on its first
			// check.
			this.update = true;
			this.UpdateThread = new System.Threading.Thread(this.UpdateLoop);
			this.UpdateThread.Start();
		}

		public override void Shutdown()
		{
			base.Shutdown();
			// UpdateLoop stops after finishing its current pass; this method does not wait for it.
			this.update = false;
		}
		/// <summary>
		/// If any of _tcStarted, _tcAutoStart or _tcAutoStartEnabled is set, A500_DeviceGCOutputIn
		/// clears all four TC flags instead of starting acquisition. _tcStarted also makes RunLoop
		/// stop after one cycle and run CalculateTC.
		/// </summary>
		private bool _tcStarted = false;
		private bool _tcAutoStart = false;
		/// <summary>
		/// UpdateLoop consumes this flag: it clears it on the UI thread and turns TC_Acquire on.
		/// </summary>
		private bool _tcAutoStartEnabled = false;
		private bool _tcAutoStartLow = false;
		/// <summary>
		/// UpdateLoop runs while this is true; Initialize sets it and Shutdown clears it.
		/// </summary>
		private bool update = false;
		private bool fastGCRead = false;
		private uint GCIntegrationNumber = uint.MaxValue;
		/// <summary>
		/// Counts scaler replies; UpdateLoop passes it to ReadScaler.
		/// </summary>
		private uint gcCounter = 0u;
		/// <summary>
		/// Together with RunCounters.Checked, this gates program counter polling in UpdateLoop.
		/// </summary>
		private bool _setupPage = true;
		/// <summary>
		/// Time-axis samples read from waveform 255; RunLoop reallocates them to sampleCount
		/// entries every cycle.
		/// </summary>
		private float[] scopeAcquisitionTime = null;
		/// <summary>
		/// Starts true so the first UpdateLoop pass polls at once; each scaler reply raises it
		/// again.
		/// </summary>
		private bool sendGCRequest = true;
		/// <summary>
		/// When set, the next poll passes uint.MaxValue instead of gcCounter, and then the flag is
		/// cleared.
		/// </summary>
		private bool gcStopReading = false;
		/// <summary>
		/// One array per plotted trace, in the order the SetColor calls assign them.
		/// </summary>
		private List<float[]> scopeData = new List<float[]>();
		/// <summary>
		/// Guards UploadWaveform: a call made while an upload is running returns at once.
		/// </summary>
		private bool inUploadWaveform = false;
		private void UpdateLoop()
		{
			if (this.A500.Type == VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A500_GC)
			{
				this.A500.GetGCOutput(true, PSIMessagePriority.MEDIUM);
			}
			MethodInvoker method;
			long num = 0L;
			while (this.update)
			{
				// A poll goes out when a scaler reply has raised sendGCRequest, or when more than
				// 1000 ms have passed since the last poll. With num starting at 0, the first pass
				// always polls. If no reply arrives, requests repeat about once a second.
				if (this.sendGCRequest || HighResClock.TicksToMs(HighResClock.NowTicks) - num > 1000L)
				{
					this.sendGCRequest = false;
					if (this.A500.Type == VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A500_GC)
					{
						if (this.gcStopReading)
						{
							this.A500.ReadScaler(4294967295u, true, PSIMessagePriority.LOW);
							this.gcStopReading = false;
						}
						else
						{
							this.A500.ReadScaler(this.gcCounter, true, PSIMessagePriority.LOW);
						}
					}
					if (this._setupPage && this.RunCounters.Checked)
					{
						this.A500.GetProgramCounters(true, PSIMessagePriority.LOW);
					}
					num = HighResClock.TicksToMs(HighResClock.NowTicks);
				}
				// The auto-start is done on the UI thread because it changes TC_Acquire.
				if (this._tcAutoStartEnabled)
				{
					method = delegate
					{
						this._tcAutoStartEnabled = false;
						this.TC_Acquire.Value = true;
					};
					if (this.InvokeRequired)
					{
						this.Invoke(method);
					}
					else
					{
						method();
					}
				}
				System.Threading.Thread.Sleep(1);
			}
		}

		public void InitializeScopeChannels()
		{
			for (int i = 0; i < this.scopeChannels.Length; i++)
			{
				// Each channel form keeps its index, which it passes back through
				// ParametersChanged. The UpdateWaveform subscription keeps its waveform list in
				// step with the editor.
				this.scopeChannels[i] = new ScopeChannel();
				this.scopeChannels[i].SetBoards(this.A500.VALBEZABoardCollection.GetValues());
				this.scopeChannels[i].InitializeBoards();
				this.scopeChannels[i].MdiParent = base.MdiParent;
				this.scopeChannels[i].Text = "Scope Channel #" + (i + 1);
				this.scopeChannels[i].index = i;
				this.scopeChannels[i].ParametersChanged += new ScopeChannel.ParametersChangedDelegate(this.ScopeChannel_ParametersChanged);
				this.scopeChannels[i].UpdateAvailableWaveforms(this.waveFormEdit.GetWaveformList());
				this.waveFormEdit.UpdateWaveform += new WaveformEditor.UpdateWaveformListDelegate(this.scopeChannels[i].UpdateAvailableWaveforms);
			}
			this.waveFormEdit.MdiParent = base.MdiParent;
		}

		private void RunLoop()
		{
			// Channel editing stays disabled until AcquisitionOff re-enables it.
			this.EnableScopeChannels(false);
			this.A500.operatingMode = VALBEZALoop.OperatingMode.HighPriority;
			int num = VALBEZALoop.MasterTimeout;
			this.acquiring = true;
			// Acquisition time in ms, used below for the progress wait after the trigger.
			int num2 = (int)this.GetAcquisitionTimeMs();
			this.A500.ScopeOutput(true, PSIMessagePriority.HIGH);
			this.scopeData.Clear();
			while (this.run)
			{
				if (this.valbezaScope1.PlottingMode == valbezaScope.PlotMode.Scope)
				{
					this.runningTime = 1.0;
				}
				// Cleared before sending, so a reply left over from an earlier request is not
				// counted.
				this.scopeTriggerIn = false;
				this.A500.ScopeTrigger(true, PSIMessagePriority.HIGH);
				long ticks = HighResClock.TicksToMs(HighResClock.NowTicks);
				while (!this.scopeTriggerIn && HighResClock.TicksToMs(HighResClock.NowTicks) - ticks < (long)VALBEZALoop.MasterTimeout)
				{
					System.Threading.Thread.Sleep(1);
				}
				// If the trigger reply times out, a single-shot run ends; a continuous run loops
				// and triggers again.
				if (!this.scopeTriggerIn)
				{
					if (this.singleShot)
					{
						this.AcquisitionOff(true);
						return;
					}
				}
				else
				{
					this.AcquistionStatusState(true);
					this.AcquistionStatusProgressBar(0);
					this.AcquisitionStatusVisible(true);
					ticks = HighResClock.TicksToMs(HighResClock.NowTicks);
					long num3;
					while ((num3 = HighResClock.TicksToMs(HighResClock.NowTicks)) - ticks < (long)num2)
					{
						// For example, with num2 at 2000 and 500 ms elapsed, the bar shows 25.
						double num4 = ((double)num3 - (double)ticks) / (double)num2 * 100.0;
						num4 = Math.Min(num4, 100.0);
						this.AcquistionStatusProgressBar((int)num4);
						System.Threading.Thread.Sleep(1);
					}
					System.Threading.Thread.Sleep(1000);
					System.Threading.Thread.Sleep(100);
					this.AcquistionStatusProgressBar(0);
					this.AcquistionStatusWaveformNumber(255);
					this.AcquistionStatusState(false);
					// Reads the time axis in chunks of at most 350. For a sampleCount of 1000,
					// requests start at 0, 350 and 700, the last one for 300 samples. Each next
					// start comes from the reply's startIndex plus numSamples.
					int i = 0;
					int sampleCount = (int)this.A500.scopeOutput.sampleCount;
					this.scopeAcquisitionTime = new float[sampleCount];
					int num5 = 0;
					while (i < sampleCount)
					{
						double num4 = (double)i / (double)sampleCount * 100.0;
						num4 = Math.Min(num4, 100.0);
						this.AcquistionStatusProgressBar((int)num4);
						int numSamples = Math.Min(350, sampleCount - i);
						this.scopeReadIn = false;
						this.scopeReadSuccess = false;
						this.A500.ScopeRead(255, i, numSamples, true, PSIMessagePriority.HIGH);
						ticks = HighResClock.TicksToMs(HighResClock.NowTicks);
						while (!this.scopeReadIn && HighResClock.TicksToMs(HighResClock.NowTicks) - ticks < (long)num)
						{
							System.Threading.Thread.Sleep(1);
						}
						if (this.scopeReadSuccess && this.scopeReadData.waveformNumber == 255)
						{
							if (num5 > 3)
							{
								this.AcquisitionOff(true);
								return;
							}
							Array.Copy(this.scopeReadData.data, 0, this.scopeAcquisitionTime, i, numSamples);
							i = (int)this.scopeReadData.startIndex + (int)this.scopeReadData.numSamples;
						}
						else
						{
							// After a timeout error, this waits one more timeout period for a late
							// reply before counting a failure.
							if (this._errorCode == (VALBEZABoard.ErrorCodes)SystemError.Error.Timeout)
							{
								ticks = HighResClock.TicksToMs(HighResClock.NowTicks);
								while (!this.scopeReadIn && HighResClock.TicksToMs(HighResClock.NowTicks) - ticks < (long)num)
								{
									System.Threading.Thread.Sleep(1);
								}
							}
							// num5 counts failed replies over the whole time-axis read and is not
							// reset on success. The fourth failure ends the acquisition.
							num5++;
							if (num5 > 3)
							{
								this.AcquisitionOff(true);
								return;
							}
						}
						System.Threading.Thread.Sleep(1);
					}
					// Only assigned input channels are read from the device. Each channel holds
					// sampleCount × channelCount interleaved values, and num5 restarts at zero for
					// each channel.
					for (i = 0; i < this.scopeChannels.Length; i++)
					{
						if (this.scopeChannels[i].assigned && this.scopeChannels[i].input)
						{
							this.AcquistionStatusProgressBar(0);
							this.AcquistionStatusWaveformNumber(i + 1);
							this.AcquistionStatusState(false);
							int sampleCount2 = 0;
							int num6 = (int)this.A500.scopeOutput.sampleCount * (int)this.scopeChannels[i].channelCount;
							this.scopeChannels[i].InitializeScopeData(num6);
							num5 = 0;
							while (sampleCount2 < num6)
							{
								double num7 = (double)sampleCount2 / (double)num6 * 100.0;
								num7 = Math.Min(num7, 100.0);
								this.AcquistionStatusProgressBar((int)num7);
								int numSamples = Math.Min(350, num6 - sampleCount2);
								this.scopeReadIn = false;
								this.scopeReadSuccess = false;
								this.A500.ScopeRead((byte)i, sampleCount2, numSamples, true, PSIMessagePriority.HIGH);
								ticks = HighResClock.TicksToMs(HighResClock.NowTicks);
								while (!this.scopeReadIn && HighResClock.TicksToMs(HighResClock.NowTicks) - ticks < (long)num)
								{
									System.Threading.Thread.Sleep(1);
								}
								if (this.scopeReadSuccess && this.scopeReadData.waveformNumber == (byte)i)
								{
									if (num5 > 3)
									{
										this.AcquisitionOff(true);
										return;
									}
									this.scopeChannels[i].SetInputWaveformSegment(this.scopeReadData.startIndex, this.scopeReadData.data);
									sampleCount2 = (int)this.scopeReadData.startIndex + (int)this.scopeReadData.numSamples;
								}
								else
								{
									if (this._errorCode == (VALBEZABoard.ErrorCodes)SystemError.Error.Timeout)
									{
										ticks = HighResClock.TicksToMs(HighResClock.NowTicks);
										while (!this.scopeReadIn && HighResClock.TicksToMs(HighResClock.NowTicks) - ticks < (long)num)
										{
											System.Threading.Thread.Sleep(1);
										}
									}
									num5++;
									if (num5 > 3)
									{
										this.AcquisitionOff(true);
										return;
									}
								}
								System.Threading.Thread.Sleep(1);
							}
						}
					}
					if (this.assignedWaveforms > 0)
					{
						int num8 = 0;
						int num9 = 0;
						for (int j = 0; j < this.scopeChannels.Length; j++)
						{
							if (this.scopeChannels[j].assigned)
							{
								if (this.scopeChannels[j].input)
								{
									int channelCount = (int)this.scopeChannels[j].channelCount;
									// De-interleaves the channel data: sub-channel k takes indices
									// k, k+channelCount, k+2·channelCount and so on. With
									// channelCount 3 and k = 1, that is 1, 4, 7.
									if (channelCount > 1)
									{
										float[] inputWaveformData = this.scopeChannels[j].GetInputWaveformData();
										for (int k = 0; k < channelCount; k++)
										{
											float[] array = new float[(int)this.A500.scopeOutput.sampleCount];
											int num11 = k;
											for (int l = 0; l < (int)this.A500.scopeOutput.sampleCount; l++)
											{
												array[l] = inputWaveformData[num11];
												num11 += channelCount;
											}
											// The first SetColor argument counts traces, and the
											// second counts scope channels, so every sub-channel
											// trace of one channel gets the same second argument.
											this.valbezaScope1.SetColor(num8++, num9);
											this.scopeData.Add(array);
										}
										num9++;
									}
									else
									{
										this.valbezaScope1.SetColor(num8++, num9++);
										this.scopeData.Add(this.scopeChannels[j].GetInputWaveformData());
									}
								}
								else
								{
									// Output channels are plotted from their own waveform data,
									// not read back from the device.
									this.valbezaScope1.SetColor(num8++, num9++);
									this.scopeData.Add(this.scopeChannels[j].GetOutputWaveformData());
								}
							}
						}
						// The x axis takes the length of the first trace. In Scope mode with 500
						// samples it runs 1 to 500; in other modes the next cycle continues from
						// 501.
						double[] array2 = new double[this.scopeData[0].Length];
						for (int m = 0; m < array2.Length; m++)
						{
							double[] array3 = array2;
							int num12 = m;
							double num13 = this.runningTime;
							this.runningTime = num13 + 1.0;
							array3[num12] = num13;
						}
						this.valbezaScope1.AddList(array2, this.scopeData);
					}
					System.Threading.Thread.Sleep(1);
					// Single-shot and TC runs keep scopeData and end after this cycle; continuous
					// runs clear it for the next cycle.
					if (this.singleShot || this._tcStarted)
					{
						this.run = false;
					}
					else
					{
						this.scopeData.Clear();
					}
				}
			}
			// Calling with false keeps _tcStarted, so CalculateTC still runs after a normal end.
			// Any exception it throws is discarded.
			this.AcquisitionOff(false);
			if (this._tcStarted)
			{
				this._tcStarted = false;
				try
				{
					this.CalculateTC();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Error exits pass true, which clears _tcStarted so that CalculateTC is skipped. The UI
		/// part runs through a synchronous Invoke and also turns both the run switch and TC_Acquire
		/// off.
		/// </summary>
		private void AcquisitionOff(bool tcOff)
		{
			this.A500.operatingMode = VALBEZALoop.OperatingMode.Normal;
			this.acquiring = false;
			this.singleShot = false;
			this.run = false;
			if (tcOff)
			{
				this._tcStarted = false;
			}
			this.Invoke((MethodInvoker)delegate
			{
				this.AcquisitionStatusVisible(false);
				this.EnableScopeChannels(true);
				this.RunStopSwitch.Value = (this.TC_Acquire.Value = false);
			});
		}

		private void UploadWaveform(byte number, float[] waveform)
		{
			if (this.inUploadWaveform)
			{
				return;
			}
			this.inUploadWaveform = true;
			this.scopeAssignOutputSuccess = false;
			// Multi-channel slots are assigned with byte.MaxValue as the channel, as in
			// ScopeChannel_ParametersChanged.
			byte channel = (this.scopeChannels[(int)number].channelCount > 1) ? byte.MaxValue : this.scopeChannels[(int)number].channel;
			this.A500.ScopeAssignWaveform(number, (byte)this.scopeChannels[(int)number].loopNumber, (byte)this.scopeChannels[(int)number].address, channel, true, true, PSIMessagePriority.HIGH);
			long ticks = HighResClock.TicksToMs(HighResClock.NowTicks);
			// The assign reply is routed here through scopeAssignOutputSuccess, because
			// selectedAssign is true and selectedInput is false for an output channel.
			while (!this.scopeAssignOutputSuccess && HighResClock.TicksToMs(HighResClock.NowTicks) - ticks < (long)(VALBEZALoop.MasterTimeout * 3))
			{
				System.Threading.Thread.Sleep(1);
			}
			if (!this.scopeAssignOutputSuccess)
			{
				this.Invoke((MethodInvoker)delegate
				{
					MessageBox.Show(this, "Could not assign output.", "Error");
				});
				this.scopeChannels[(int)number].UnassignWaveform();
				this.scopeChannels[(int)number].TriggerUpdate();
				this.inUploadWaveform = false;
				return;
			}
			short num = 0;
			byte b = 0;
			while (true)
			{
				short num2 = (short)waveform.Length;
				if ((short)num >= (short)num2)
				{
					break;
				}
				// Sends segments of at most 50 values. A 120-sample waveform goes out at offsets
				// 0, 50 and 100, the last with 20 values.
				short num3 = (short)Math.Min(50, (int)num2 - (int)num);
				float[] array = new float[(int)num3];
				Array.Copy(waveform, (int)num, array, 0, (int)num3);
				this.scopeUploadSuccess = false;
				this.scopeUploadWaveformIn = false;
				this.A500.ScopeUploadWaveformSegment(number, (short)num, num3, array, true, PSIMessagePriority.HIGH);
				ticks = HighResClock.TicksToMs(HighResClock.NowTicks);
				while (!this.scopeUploadWaveformIn && HighResClock.TicksToMs(HighResClock.NowTicks) - ticks < (long)(VALBEZALoop.MasterTimeout * 3))
				{
					System.Threading.Thread.Sleep(1);
				}
				// A missing reply fails the upload at once. A rejected segment is resent at the
				// same offset, and the sixth rejection fails the upload.
				if (!this.scopeUploadWaveformIn)
				{
					this.SetOutputSuccess(false, number);
					this.inUploadWaveform = false;
					return;
				}
				if (this.scopeUploadSuccess)
				{
					num += (short)num3;
				}
				else
				{
					b++;
					if (b > 5)
					{
						this.SetOutputSuccess(false, number);
						this.inUploadWaveform = false;
						return;
					}
				}
				System.Threading.Thread.Sleep(1);
			}
			this.SetOutputSuccess(true, number);
			this.inUploadWaveform = false;
		}

		private byte GetAssignedWaveforms()
		{
			byte b = 0;
			for (int i = 0; i < this.scopeChannels.Length; i++)
			{
				if (this.scopeChannels[i].assigned)
				{
					// For example, assigned channels with counts 1 and 3 give 4.
					b += this.scopeChannels[i].channelCount;
				}
			}
			this.assignedWaveforms = b;
			return b;
		}

		private void SetOutputSuccess(bool success, byte index)
		{
			if (success)
            {
				this.Invoke((MethodInvoker)delegate
				{
					this.scopeChannels[(int)index].LoadSuccess();
				});
			}
			else
			{
				this.Invoke((MethodInvoker)delegate
				{
					MessageBox.Show(this, "Could not upload waveform.", "Error");
				});
				// The message box is shown first through Invoke; the unassignment and update then
				// run on the calling thread.
				this.scopeChannels[(int)index].UnassignWaveform();
				this.scopeChannels[(int)index].TriggerUpdate();
			}
		}

		private void SetInputSuccess(bool success, byte index, bool assign)
		{
			// On success, assign reports LoadSuccess and unassign reports UnloadSuccess; any
			// failure unassigns the channel in the UI.
			if (success)
			{
				if (assign)
				{
					this.Invoke((MethodInvoker)delegate
					{
						this.scopeChannels[(int)index].LoadSuccess();
					});
				}
				else
				{
					this.Invoke((MethodInvoker)delegate
					{
						this.scopeChannels[(int)index].UnloadSuccess();
					});
				}
			}
			else
			{
				this.Invoke((MethodInvoker)delegate
				{
					this.scopeChannels[(int)index].UnassignWaveform();
				});
			}
		}

		private void ScopeChannel_ParametersChanged(int index)
		{
			// Recorded before any command is sent, so that A500_ScopeAssignIn can route the reply.
			this.selectedWaveformNumber = (byte)index;
			this.selectedAssign = this.scopeChannels[index].assigned;
			this.selectedInput = this.scopeChannels[index].input;
			if (!this.scopeChannels[index].assigned)
			{
				this.A500.ScopeUnassignWaveform((byte)index, true, PSIMessagePriority.HIGH);
			}
			else
			{
				if (this.scopeChannels[index].input)
				{
					byte channel = (this.scopeChannels[index].channelCount > 1) ? byte.MaxValue : this.scopeChannels[(int)this.selectedWaveformNumber].channel;
					// The fifth argument is false for input assignment; UploadWaveform passes true
					// for output assignment.
					this.A500.ScopeAssignWaveform((byte)index, (byte)this.scopeChannels[index].loopNumber, (byte)this.scopeChannels[index].address, channel, false, true, PSIMessagePriority.HIGH);
				}
				else
				{
					if (this.scopeChannels[index].GetOutputWaveform() != null)
					{
						this.selectedWaveform = this.scopeChannels[index].GetOutputWaveformData();
						// Each upload keeps its own slot and waveform, and starts once the upload
						// before it has ended.
						byte number = this.selectedWaveformNumber;
						float[] waveform = this.selectedWaveform;
						System.Threading.Thread previous = this.UploadWaveformThread;
						this.UploadWaveformThread = new System.Threading.Thread(delegate () { if (previous != null) previous.Join(); this.UploadWaveform(number, waveform); });
						this.UploadWaveformThread.Start();
					}
				}
			}
			// The plot channel follows the assigned state whatever command was sent.
			this.valbezaScope1.SetChannel(index, this.scopeChannels[index].assigned);
		}

		public void InitializeScopeLabels()
		{
			// Must run before ClearScopeChannels, which writes through these arrays.
			MethodInvoker method = delegate
			{
				this.switchLabels[0] = this.Switch0Label;
				this.switchLabels[1] = this.Switch1Label;
				this.switchLabels[2] = this.Switch2Label;
				this.switchLabels[3] = this.Switch3Label;
				this.switchLabels[4] = this.Switch4Label;
				this.switchLabels[5] = this.Switch5Label;
				this.switchLabels[6] = this.Switch6Label;
				this.switchLabels[7] = this.Switch7Label;
				this.switchLabels[8] = this.Switch8Label;
				this.switchLabels[9] = this.Switch9Label;
				this.scopeSwitches[0] = this.ScopeSwitch0;
				this.scopeSwitches[1] = this.ScopeSwitch1;
				this.scopeSwitches[2] = this.ScopeSwitch2;
				this.scopeSwitches[3] = this.ScopeSwitch3;
				this.scopeSwitches[4] = this.ScopeSwitch4;
				this.scopeSwitches[5] = this.ScopeSwitch5;
				this.scopeSwitches[6] = this.ScopeSwitch6;
				this.scopeSwitches[7] = this.ScopeSwitch7;
				this.scopeSwitches[8] = this.ScopeSwitch8;
				this.scopeSwitches[9] = this.ScopeSwitch9;
				for (int i = 0; i < this.switchLabels.Length; i++)
				{
					this.switchLabels[i].Text = "UNASSIGNED";
				}
			};
			if (this.InvokeRequired)
			{
				this.Invoke(method);
				return;
			}
			method();
		}

		public override void UpdateState(byte state)
		{
			this.Invoke((MethodInvoker)delegate
			{
				base.UpdateState(state);
				// Only the LED at the state index is lit; a state of 6 or more turns every LED
				// off.
				for (int i = 0; i < this.StateLEDs.Length; i++)
				{
					if (i == (int)state)
					{
						this.StateLEDs[i].Value = true;
					}
					else
					{
						this.StateLEDs[i].Value = false;
					}
				}
			});
		}

		public void ErrorDialog(string message)
		{
			// Invoke is synchronous, so the caller waits until the dialog is closed.
			this.Invoke((MethodInvoker)delegate
			{
				MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			});
		}

		public void FileUploadActive(bool active)
		{
			// While active, the progress bar and label show and the upload button hides; inactive
			// reverses all three.
			MethodInvoker method = delegate
			{
				Console.WriteLine(" Get File UploadActive ");
				this.FileUploadProgressBar.Visible = active;
				this.FileUploadProgressLabel.Visible = active;
				this.UploadCodeButton.Visible = !active;
			};
			this.Invoke(method);
		}
	}
}

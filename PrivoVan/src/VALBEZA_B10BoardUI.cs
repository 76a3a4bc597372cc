/*
 * Shows the state of one B10 digital I/O board in a Windows Forms window and sends the user's
 * edits back to the board as commands. The constructor hooks handlers onto the board's events.
 * Each handler writes its controls through Invoke, so the writes run on the UI thread. While a
 * handler writes, it sets SettingValues, and the change handlers check that flag so they do not
 * send the written values back to the board as commands. Initialize starts a background loop that
 * asks for the temperature about once a second, and Shutdown ends it. Readbacks are filtered by
 * trigger count, using _LastTriggerCount, which the Initiate button resets.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GrayIris.Utilities;
using NationalInstruments.UI;
using System.Runtime.InteropServices;
using NationalInstruments.UI.WindowsForms;

namespace PrivoVan
{
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class VALBEZA_B10BoardUI : VALBEZABoardUI
	{
		private System.Windows.Forms.Label label6;
		private NationalInstruments.UI.WindowsForms.NumericEdit Temperature;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.GroupBox groupBox27;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox Polarity3;
		private System.Windows.Forms.CheckBox Polarity2;
		private System.Windows.Forms.CheckBox Polarity0;
		private System.Windows.Forms.CheckBox Polarity1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox Polarity7;
		private System.Windows.Forms.CheckBox Polarity6;
		private System.Windows.Forms.CheckBox Polarity4;
		private System.Windows.Forms.CheckBox Polarity5;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label15;
		/// <summary>
		/// Index i holds input channel i. The readback and visibility loops depend on this order
		/// matching the board's channel numbering.
		/// </summary>
		private NationalInstruments.UI.WindowsForms.Led[] DigIns;
		private System.Windows.Forms.CheckBox[] DigInPolarities;
		/// <summary>
		/// True only while a board handler is writing controls on the UI thread. Every change
		/// handler that sends a command first checks that it is false.
		/// </summary>
		private bool SettingValues = false;
		private VALBEZA_B10Board B10 = null;
		private NationalInstruments.UI.WindowsForms.Switch[] DigOuts;
		/// <summary>
		/// Read by the UpdateLoop thread on each pass. Initialize sets it and Shutdown clears it.
		/// </summary>
		private bool update = false;
		private System.Windows.Forms.Label TypeInput;
		private System.Windows.Forms.Label TypeOutput;
		private System.Windows.Forms.GroupBox groupBox22;
		private NationalInstruments.UI.WindowsForms.Switch Output7;
		private NationalInstruments.UI.WindowsForms.Led Input7;
		private System.Windows.Forms.GroupBox groupBox21;
		private NationalInstruments.UI.WindowsForms.Switch Output3;
		private NationalInstruments.UI.WindowsForms.Led Input3;
		private System.Windows.Forms.GroupBox groupBox23;
		private NationalInstruments.UI.WindowsForms.Switch Output6;
		private NationalInstruments.UI.WindowsForms.Led Input6;
		private System.Windows.Forms.GroupBox groupBox20;
		private NationalInstruments.UI.WindowsForms.Switch Output2;
		private NationalInstruments.UI.WindowsForms.Led Input2;
		private System.Windows.Forms.GroupBox groupBox24;
		private NationalInstruments.UI.WindowsForms.Switch Output5;
		private NationalInstruments.UI.WindowsForms.Led Input5;
		private System.Windows.Forms.GroupBox groupBox19;
		private NationalInstruments.UI.WindowsForms.Switch Output1;
		private NationalInstruments.UI.WindowsForms.Led Input1;
		private System.Windows.Forms.GroupBox groupBox25;
		private NationalInstruments.UI.WindowsForms.Switch Output4;
		private NationalInstruments.UI.WindowsForms.Led Input4;
		private System.Windows.Forms.GroupBox groupBox13;
		private NationalInstruments.UI.WindowsForms.Switch Output0;
		private NationalInstruments.UI.WindowsForms.Led Input0;
		private System.Windows.Forms.GroupBox Encoders;
		private System.Windows.Forms.GroupBox DigitalIO;
		private NationalInstruments.UI.WindowsForms.NumericEdit EncoderA;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label17;
		private NationalInstruments.UI.WindowsForms.NumericEdit EncoderB;
		private System.Windows.Forms.GroupBox groupBox26;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.CheckBox InvertIndexA;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.CheckBox EnableIndexA;
		private System.Windows.Forms.GroupBox groupBox18;
		private System.Windows.Forms.CheckBox InvertIndexB;
		private System.Windows.Forms.CheckBox EnableIndexB;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Button Zero2;
		private System.Windows.Forms.Button Zero1;
		private NationalInstruments.UI.WindowsForms.NumericEdit FullScaleA;
		private System.Windows.Forms.Label label22;
		private NationalInstruments.UI.WindowsForms.NumericEdit FullScaleB;
		private System.Windows.Forms.GroupBox groupBox28;
		private System.Windows.Forms.Button TriggerPointsInfiniteButton;
		private PrivoVan.Screen_Controls.InfiniteUINT32Input TriggerPointsInput;
		private NationalInstruments.UI.WindowsForms.Led TriggeringLED;
		private NationalInstruments.UI.WindowsForms.Led MeasuringLED;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label61;
		private System.Windows.Forms.Button InitiateButton;
		private System.Windows.Forms.Button AbortButton;
		private System.Windows.Forms.Label label35;
		private NationalInstruments.UI.WindowsForms.NumericEdit TriggerCount;
		private System.Threading.Thread UpdateThread = null;
		/// <summary>
		/// Trigger count of the last readback shown, starting at 0. ChannelReadback compares
		/// against it, and InitiateButton_Click sets it to uint.MaxValue.
		/// </summary>
		private uint _LastTriggerCount = 0;
		private System.Windows.Forms.Label TypeInput2;
		private System.Windows.Forms.Label TypeOutput2;
		private System.Windows.Forms.GroupBox groupBox29;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.CheckBox Counter4;
		private System.Windows.Forms.CheckBox Counter3;
		private System.Windows.Forms.CheckBox Counter1;
		private System.Windows.Forms.CheckBox Counter2;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.GroupBox groupBox30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private NationalInstruments.UI.WindowsForms.NumericEdit CounterVallue4;
		private NationalInstruments.UI.WindowsForms.NumericEdit CounterVallue3;
		private NationalInstruments.UI.WindowsForms.NumericEdit CounterVallue2;
		private NationalInstruments.UI.WindowsForms.NumericEdit CounterVallue1;

		/// <summary>
		/// The arrays must be built after InitializeComponent, because the controls they collect
		/// exist only once it has run.
		/// </summary>
		public VALBEZA_B10BoardUI(VALBEZA_B10Board B10) : base((VALBEZABoard) B10)
		{
			InitializeComponent();

			this.B10 = B10;
			// Array position is the channel number, so DigOuts[i] pairs with output.digOut[i] and
			// DigIns[i] with io.digIn[i].
			DigOuts = new NationalInstruments.UI.WindowsForms.Switch[8] {Output0, Output1, Output2, Output3, Output4, Output5, Output6, Output7};
			DigIns = new NationalInstruments.UI.WindowsForms.Led[8] {Input0, Input1, Input2, Input3, Input4, Input5, Input6, Input7};
			DigInPolarities = new System.Windows.Forms.CheckBox[8]  { Polarity0, Polarity1, Polarity2, Polarity3, Polarity4, Polarity5, Polarity6, Polarity7};

			B10.DeviceStatusIn += new VALBEZA_B10Board.DeviceStatusInDelegate(B10_StatusIn);
			B10.DeviceIOIn += new VALBEZA_B10Board.DeviceIOInDelegate(ChannelReadback);
			B10.DeviceCalibrationIn += new VALBEZA_B10Board.GetCalibrationDelegate(B10_DeviceCalibrationIn);
			B10.DeviceConfigurationIn += new VALBEZA_B10Board.GetConfigurationDelegate(B10_DeviceConfigurationIn);
			B10.DeviceOutputIn += new VALBEZA_B10Board.GetOutputDelegate(B10_DeviceOutputIn);
			B10.DeviceValueIn += new VALBEZA_B10Board.GetValueDelegate(B10_DeviceValueIn);
			B10.GetTemperatureIn += new PSIElement.DataIn(B10_GetTemperatureIn);
			_LastTriggerCount = 0;
		}

		public override void Initialize()
		{
			base.Initialize ();
			// A new thread is created on every Initialize call, and each one polls while update is
			// true.
			UpdateThread = new System.Threading.Thread(new System.Threading.ThreadStart(UpdateLoop));
			// Shutdown clears update when the board stops; until then the poll must not keep the
			// program running.
			UpdateThread.IsBackground = true;
			// Set before Start, so the loop's first check of update does not end the thread at
			// once.
			update = true;
			UpdateThread.Start();

			// The replies arrive through B10_DeviceValueIn and B10_DeviceConfigurationIn, which
			// fill in the model labels, channel visibility and configuration controls.
			B10.GetValue(true, PSIMessagePriority.MEDIUM);
			B10.GetConfiguration(true, PSIMessagePriority.MEDIUM);
		}

		/// <summary>
		/// Ends this window's polls when the board stops; Initialize starts them again.
		/// </summary>
		public override void Shutdown()
		{
			base.Shutdown();
			// The poll thread notices this only after its current sleep, so it may issue one more
			// request and exits up to a second later.
			update = false;
		}

		/// <summary>
		/// Any error code other than None leaves the last temperature shown.
		/// </summary>
		private void B10_GetTemperatureIn(VALBEZABoard.ErrorCodes errorCode, float data)
		{
			if (errorCode == VALBEZABoard.ErrorCodes.None)
				this.Invoke(new System.Windows.Forms.MethodInvoker(delegate{Temperature.Value = data;}));
		}

		/// <summary>
		/// Relabels the window for the reported model and shows only as many channels as the board
		/// has. A model other than 'A', 'B' or 'C' leaves the type labels unchanged.
		/// </summary>
		void B10_DeviceValueIn(VALBEZA_B10Board.DeviceValue value)
		{
			this.Invoke(new System.Windows.Forms.MethodInvoker(delegate
				{ 
					SettingValues = true;
					DeviceLabel.Text = "B10-" + value.model + " Digital I/O";
					switch(value.model)
					{
						case 'A':
							TypeInput.Text = "TTL";
							TypeOutput.Text = "TTL";
							TypeInput2.Text = "TTL";
							TypeOutput2.Text = "TTL";
							break;
						case 'B':
							TypeInput.Text = "Opto";
							TypeOutput.Text = "Opto";
							TypeInput2.Text = "Opto";
							TypeOutput2.Text = "Opto";
							break;
						case 'C':
							TypeInput.Text = "TTL";
							TypeOutput.Text = "Relay";
							TypeInput2.Text = "TTL";
							TypeOutput2.Text = "Relay";
							break;
					}
					// The index carries over from the first loop into the second, so the channels
					// below the count are shown and the rest are hidden. For example, inputCount 4
					// shows inputs 0–3 and hides 4–7, and a count above 8 is capped at 8.
					int i = 0;
					for (; i < value.inputCount && i < 8; i++)
						DigIns[i].Visible = true;
					for (; i < 8; i++)
						DigIns[i].Visible = false;
					i = 0;
					for (; i < value.outputCount && i < 8; i++)
						DigOuts[i].Visible = true;
					for (; i < 8; i++)
						DigOuts[i].Visible = false;
					// Only model 'A' keeps the encoder group, and nothing in this window shows it
					// again once hidden.
					if (value.model != 'A')
						Encoders.Visible = false;
					
					SettingValues = false;
				}
			));
		}

		/// <summary>
		/// These controls have no change handlers that send commands, so SettingValues is not
		/// needed here.
		/// </summary>
		public void B10_StatusIn(uint triggerCount, VALBEZA_B10Board.DeviceDigital digital)
		{
			this.Invoke(new System.Windows.Forms.MethodInvoker(delegate
			{ 
				TriggerCount.Value = triggerCount;
				TriggeringLED.Value = digital.triggering;
				MeasuringLED.Value = digital.measuring;
			}
			));
		}

		public void ChannelReadback(VALBEZA_B10Board.DeviceDataOut io)
		{
			// A readback with a zero trigger count, or the count already shown, is dropped
			// entirely, so inputs, encoders and counters keep their last shown values until the
			// next trigger arrives.
			if (io.triggerCount == 0 || io.triggerCount == _LastTriggerCount)
				return;
			// Updated on the calling thread before the Invoke. For example, counts arriving as 3,
			// 3, 4 show 3, drop the repeated 3, then show 4.
			_LastTriggerCount = io.triggerCount;
			this.Invoke(new System.Windows.Forms.MethodInvoker(delegate
				{
					SettingValues = true;
					// io.digIn must hold at least eight entries and io.counters at least four,
					// since all of them are read.
					for (int i = 0; i < DigIns.Length; i++)
						if (DigIns[i].Value != io.digIn[i])
							DigIns[i].Value = io.digIn[i];
					EncoderA.Value = io.encoderA;
					EncoderB.Value = io.encoderB;
					CounterVallue1.Value = io.counters[0];
					CounterVallue2.Value = io.counters[1];
					CounterVallue3.Value = io.counters[2];
					CounterVallue4.Value = io.counters[3];
					SettingValues = false;
				}));
			
		}

		/// <summary>
		/// uint.MaxValue is shown as "INFINITE", the same state the INF button sets.
		/// </summary>
		private void B10_DeviceOutputIn(VALBEZA_B10Board.DeviceOutput output)
		{
			this.Invoke(new System.Windows.Forms.MethodInvoker(delegate
				{
					SettingValues = true;
					if (output.triggerPoints == uint.MaxValue)
						TriggerPointsInput.Text = "INFINITE";
					else
						TriggerPointsInput.Text = output.triggerPoints.ToString();
					// The caption turns LimeGreen for an output that is on and Gray for one that
					// is off. Because SettingValues is set, the switch's StateChanged does not
					// send SetDigital back.
					for (int i = 0; i < DigOuts.Length; i++)
					{
						DigOuts[i].Value = output.digOut[i];
						DigOuts[i].CaptionBackColor = output.digOut[i] ? Color.LimeGreen : Color.Gray;
					}
					SettingValues = false;
				}));
		}

		/// <summary>
		/// Requires eight digitalPolarity entries, two entries in each encoder array and four
		/// counterChannels. With SettingValues set, none of these writes triggers SetInputPolarity,
		/// SetEncoderConfiguration or SetCounterChannel.
		/// </summary>
		private void B10_DeviceConfigurationIn(VALBEZA_B10Board.DeviceConfiguration configuration)
		{
			this.Invoke(new System.Windows.Forms.MethodInvoker(delegate
			{
				SettingValues = true;
				for (int i = 0; i < DigInPolarities.Length; i++)
					DigInPolarities[i].Checked = configuration.digitalPolarity[i];
				EnableIndexA.Checked = configuration.encoderIndexEnable[0];
				EnableIndexB.Checked = configuration.encoderIndexEnable[1];
				InvertIndexA.Checked = configuration.encoderIndexInvert[0];
				InvertIndexB.Checked = configuration.encoderIndexInvert[1];
				FullScaleA.Value = configuration.encoderFullScale[0];
				FullScaleB.Value = configuration.encoderFullScale[1];
				Counter1.Checked = configuration.counterChannels[0];
				Counter2.Checked = configuration.counterChannels[1];
				Counter3.Checked = configuration.counterChannels[2];
				Counter4.Checked = configuration.counterChannels[3];
				SettingValues = false;
			}));
		}

		private void B10_DeviceCalibrationIn(VALBEZA_B10Board.DeviceCalibration calibration)
		{

		}

		/// <summary>
		/// A request is sent only when sendIO is set, the board is connected and nothing is
		/// pending. Otherwise the loop just waits a second and checks again. The reply arrives
		/// through B10_GetTemperatureIn.
		/// </summary>
		private void UpdateLoop()
		{
			while (update)
			{
				if (B10.sendIO && B10.Connected && !B10.Pending)
				{
					B10.GetTemperature(true, PSIMessagePriority.LOW);
				}
				System.Threading.Thread.Sleep (1000);
			}
		}

		/// <summary>
		/// Builds and places the controls, adjusts the size and position of controls inherited from
		/// the base window, and wires each channel control to a shared handler. The
		/// AccessibleDescription of each channel control holds its zero-based channel number, while
		/// the visible labels are one-based.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VALBEZA_B10BoardUI));
			this.label6 = new System.Windows.Forms.Label();
			this.Temperature = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.panel3 = new System.Windows.Forms.Panel();
			this.groupBox29 = new System.Windows.Forms.GroupBox();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.Counter4 = new System.Windows.Forms.CheckBox();
			this.Counter3 = new System.Windows.Forms.CheckBox();
			this.Counter1 = new System.Windows.Forms.CheckBox();
			this.Counter2 = new System.Windows.Forms.CheckBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.groupBox27 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.Polarity7 = new System.Windows.Forms.CheckBox();
			this.Polarity6 = new System.Windows.Forms.CheckBox();
			this.Polarity4 = new System.Windows.Forms.CheckBox();
			this.Polarity5 = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.Polarity3 = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.Polarity2 = new System.Windows.Forms.CheckBox();
			this.Polarity0 = new System.Windows.Forms.CheckBox();
			this.Polarity1 = new System.Windows.Forms.CheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.groupBox28 = new System.Windows.Forms.GroupBox();
			this.TriggerPointsInfiniteButton = new System.Windows.Forms.Button();
			this.TriggerPointsInput = new PrivoVan.Screen_Controls.InfiniteUINT32Input();
			this.label16 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox26 = new System.Windows.Forms.GroupBox();
			this.FullScaleB = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.FullScaleA = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label22 = new System.Windows.Forms.Label();
			this.InvertIndexB = new System.Windows.Forms.CheckBox();
			this.EnableIndexB = new System.Windows.Forms.CheckBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.InvertIndexA = new System.Windows.Forms.CheckBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.EnableIndexA = new System.Windows.Forms.CheckBox();
			this.groupBox23 = new System.Windows.Forms.GroupBox();
			this.Output6 = new NationalInstruments.UI.WindowsForms.Switch();
			this.Input6 = new NationalInstruments.UI.WindowsForms.Led();
			this.groupBox22 = new System.Windows.Forms.GroupBox();
			this.Output7 = new NationalInstruments.UI.WindowsForms.Switch();
			this.Input7 = new NationalInstruments.UI.WindowsForms.Led();
			this.groupBox20 = new System.Windows.Forms.GroupBox();
			this.Output2 = new NationalInstruments.UI.WindowsForms.Switch();
			this.Input2 = new NationalInstruments.UI.WindowsForms.Led();
			this.groupBox24 = new System.Windows.Forms.GroupBox();
			this.Output5 = new NationalInstruments.UI.WindowsForms.Switch();
			this.Input5 = new NationalInstruments.UI.WindowsForms.Led();
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.Output1 = new NationalInstruments.UI.WindowsForms.Switch();
			this.Input1 = new NationalInstruments.UI.WindowsForms.Led();
			this.groupBox25 = new System.Windows.Forms.GroupBox();
			this.Output4 = new NationalInstruments.UI.WindowsForms.Switch();
			this.Input4 = new NationalInstruments.UI.WindowsForms.Led();
			this.TypeOutput = new System.Windows.Forms.Label();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.Output0 = new NationalInstruments.UI.WindowsForms.Switch();
			this.Input0 = new NationalInstruments.UI.WindowsForms.Led();
			this.TypeInput = new System.Windows.Forms.Label();
			this.groupBox21 = new System.Windows.Forms.GroupBox();
			this.Output3 = new NationalInstruments.UI.WindowsForms.Switch();
			this.Input3 = new NationalInstruments.UI.WindowsForms.Led();
			this.DigitalIO = new System.Windows.Forms.GroupBox();
			this.TypeInput2 = new System.Windows.Forms.Label();
			this.TypeOutput2 = new System.Windows.Forms.Label();
			this.Encoders = new System.Windows.Forms.GroupBox();
			this.Zero2 = new System.Windows.Forms.Button();
			this.Zero1 = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.EncoderB = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.EncoderA = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.TriggeringLED = new NationalInstruments.UI.WindowsForms.Led();
			this.MeasuringLED = new NationalInstruments.UI.WindowsForms.Led();
			this.label33 = new System.Windows.Forms.Label();
			this.label61 = new System.Windows.Forms.Label();
			this.InitiateButton = new System.Windows.Forms.Button();
			this.AbortButton = new System.Windows.Forms.Button();
			this.label35 = new System.Windows.Forms.Label();
			this.TriggerCount = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.groupBox30 = new System.Windows.Forms.GroupBox();
			this.CounterVallue1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.CounterVallue2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.CounterVallue3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.CounterVallue4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.PagesTabControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorLED)).BeginInit();
			this.MainTabPage.SuspendLayout();
			this.DiagnosticTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ChecksumErrorCounter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EchoErrorCounter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorCounter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MessagesSentCounter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusConnectedLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusPendingLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusEAVLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQSBLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusMAVLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusESBLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusRQSLED)).BeginInit();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SafeOnTimeoutLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TerminalLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PendingLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ConnectedLED)).BeginInit();
			this.groupBox8.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox17.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ChecksumASCIILED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeoutSecInput)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandQELED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandDDELED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandOCLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandEELED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandCELED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandURLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandPOLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesTempLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesZLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesCalLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesPowLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesTimeLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesCurLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesVoltLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperCalLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperSetLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperRangLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperMeasLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperWFTLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperSaveLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesOverLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesEEPROMLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandRCLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperReadLED)).BeginInit();
			this.FactoryTab.SuspendLayout();
			this.SESGroupBox.SuspendLayout();
			this.UtilitiesPanel.SuspendLayout();
			this.SystemPanel.SuspendLayout();
			this.PropertiesPanel.SuspendLayout();
			this.CommunicationPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AutoRecoverLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Temperature)).BeginInit();
			this.panel3.SuspendLayout();
			this.groupBox29.SuspendLayout();
			this.groupBox27.SuspendLayout();
			this.groupBox28.SuspendLayout();
			this.groupBox26.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.FullScaleB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FullScaleA)).BeginInit();
			this.groupBox23.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Output6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Input6)).BeginInit();
			this.groupBox22.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Output7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Input7)).BeginInit();
			this.groupBox20.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Output2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Input2)).BeginInit();
			this.groupBox24.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Output5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Input5)).BeginInit();
			this.groupBox19.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Output1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Input1)).BeginInit();
			this.groupBox25.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Output4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Input4)).BeginInit();
			this.groupBox13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Output0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Input0)).BeginInit();
			this.groupBox21.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Output3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Input3)).BeginInit();
			this.DigitalIO.SuspendLayout();
			this.Encoders.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.EncoderB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EncoderA)).BeginInit();
			this.groupBox18.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TriggeringLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TriggerCount)).BeginInit();
			this.groupBox30.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CounterVallue1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CounterVallue2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CounterVallue3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CounterVallue4)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Size = new System.Drawing.Size(854, 44);
			// 
			// CommunicationBar
			// 
			this.CommunicationBar.BackColor = System.Drawing.Color.White;
			this.CommunicationBar.BarColor = System.Drawing.Color.LightBlue;
			this.CommunicationBar.BorderColor = System.Drawing.Color.White;
			this.CommunicationBar.FillStyle = ColorProgressBar.FillStyles.Dashed;
			this.CommunicationBar.ForeColor = System.Drawing.Color.White;
			this.CommunicationBar.Location = new System.Drawing.Point(454, 10);
			this.CommunicationBar.Maximum = 500;
			this.CommunicationBar.Minimum = 0;
			this.CommunicationBar.Name = "CommunicationBar";
			this.CommunicationBar.Size = new System.Drawing.Size(144, 16);
			this.CommunicationBar.Step = 10;
			this.CommunicationBar.TabIndex = 15;
			this.CommunicationBar.Value = 0;
			// 
			// label42
			// 
			this.label42.Location = new System.Drawing.Point(382, 10);
			// 
			// JaggedEdgePanel
			// 
			this.JaggedEdgePanel.Size = new System.Drawing.Size(518, 14);
			// 
			// PagesTabControl
			// 
			this.PagesTabControl.Size = new System.Drawing.Size(854, 461);
			// 
			// TimeoutErrorLED
			// 
			this.TimeoutErrorLED.Location = new System.Drawing.Point(766, 7);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(795, 7);
			// 
			// DeviceLabel
			// 
			this.DeviceLabel.Text = "B10-X Digital I/O";
			// 
			// MainTabPage
			// 
			this.MainTabPage.Controls.Add(this.groupBox30);
			this.MainTabPage.Controls.Add(this.label35);
			this.MainTabPage.Controls.Add(this.TriggerCount);
			this.MainTabPage.Controls.Add(this.TriggeringLED);
			this.MainTabPage.Controls.Add(this.MeasuringLED);
			this.MainTabPage.Controls.Add(this.label33);
			this.MainTabPage.Controls.Add(this.label61);
			this.MainTabPage.Controls.Add(this.InitiateButton);
			this.MainTabPage.Controls.Add(this.AbortButton);
			this.MainTabPage.Controls.Add(this.groupBox18);
			this.MainTabPage.Controls.Add(this.Encoders);
			this.MainTabPage.Controls.Add(this.DigitalIO);
			this.MainTabPage.Size = new System.Drawing.Size(846, 425);
			// 
			// DiagnosticTabPage
			// 
			this.DiagnosticTabPage.Controls.Add(this.groupBox26);
			this.DiagnosticTabPage.Controls.Add(this.panel3);
			this.DiagnosticTabPage.Size = new System.Drawing.Size(846, 425);
			// 
			// tabPage1
			// 
			this.tabPage1.Size = new System.Drawing.Size(846, 425);
			// 
			// tabPage2
			// 
			this.tabPage2.Size = new System.Drawing.Size(846, 425);
			// 
			// ErrorLabel
			// 
			this.ErrorLabel.Location = new System.Drawing.Point(7, 512);
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(721, 6);
			// 
			// PendingLED
			// 
			this.PendingLED.Location = new System.Drawing.Point(692, 6);
			// 
			// ConnectedLED
			// 
			this.ConnectedLED.Location = new System.Drawing.Point(606, 6);
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(635, 6);
			// 
			// FactoryTab
			// 
			this.FactoryTab.Size = new System.Drawing.Size(846, 425);
			// 
			// TestTab
			// 
			this.TestTab.Size = new System.Drawing.Size(846, 425);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(89, 21);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(16, 24);
			this.label6.TabIndex = 10;
			this.label6.Text = "C";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Temperature
			// 
			this.Temperature.BackColor = System.Drawing.Color.Black;
			this.Temperature.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Temperature.ForeColor = System.Drawing.Color.Lime;
			this.Temperature.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Temperature.Location = new System.Drawing.Point(12, 21);
			this.Temperature.Name = "Temperature";
			this.Temperature.Size = new System.Drawing.Size(72, 26);
			this.Temperature.TabIndex = 1;
			this.Temperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.groupBox29);
			this.panel3.Controls.Add(this.groupBox27);
			this.panel3.Controls.Add(this.groupBox28);
			this.panel3.Controls.Add(this.label16);
			this.panel3.Location = new System.Drawing.Point(10, 12);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(817, 408);
			this.panel3.TabIndex = 25;
			// 
			// groupBox29
			// 
			this.groupBox29.Controls.Add(this.label26);
			this.groupBox29.Controls.Add(this.label27);
			this.groupBox29.Controls.Add(this.Counter4);
			this.groupBox29.Controls.Add(this.Counter3);
			this.groupBox29.Controls.Add(this.Counter1);
			this.groupBox29.Controls.Add(this.Counter2);
			this.groupBox29.Controls.Add(this.label28);
			this.groupBox29.Controls.Add(this.label29);
			this.groupBox29.Controls.Add(this.label30);
			this.groupBox29.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox29.Location = new System.Drawing.Point(7, 220);
			this.groupBox29.Name = "groupBox29";
			this.groupBox29.Size = new System.Drawing.Size(316, 133);
			this.groupBox29.TabIndex = 27;
			this.groupBox29.TabStop = false;
			this.groupBox29.Text = "Counters";
			// 
			// label26
			// 
			this.label26.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label26.Location = new System.Drawing.Point(36, 44);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(80, 28);
			this.label26.TabIndex = 91;
			this.label26.Text = "active";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label27
			// 
			this.label27.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label27.Location = new System.Drawing.Point(145, 33);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(24, 24);
			this.label27.TabIndex = 72;
			this.label27.Text = "1";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Counter4
			// 
			this.Counter4.AccessibleDescription = "3";
			this.Counter4.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.Counter4.Location = new System.Drawing.Point(285, 63);
			this.Counter4.Name = "Counter4";
			this.Counter4.Size = new System.Drawing.Size(16, 24);
			this.Counter4.TabIndex = 78;
			this.Counter4.UseVisualStyleBackColor = false;
			this.Counter4.CheckedChanged += new System.EventHandler(this.Counter_CheckedChanged);
			// 
			// Counter3
			// 
			this.Counter3.AccessibleDescription = "2";
			this.Counter3.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.Counter3.Location = new System.Drawing.Point(244, 63);
			this.Counter3.Name = "Counter3";
			this.Counter3.Size = new System.Drawing.Size(16, 24);
			this.Counter3.TabIndex = 77;
			this.Counter3.UseVisualStyleBackColor = false;
			this.Counter3.CheckedChanged += new System.EventHandler(this.Counter_CheckedChanged);
			// 
			// Counter1
			// 
			this.Counter1.AccessibleDescription = "0";
			this.Counter1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.Counter1.Location = new System.Drawing.Point(149, 63);
			this.Counter1.Name = "Counter1";
			this.Counter1.Size = new System.Drawing.Size(16, 24);
			this.Counter1.TabIndex = 21;
			this.Counter1.UseVisualStyleBackColor = false;
			this.Counter1.CheckedChanged += new System.EventHandler(this.Counter_CheckedChanged);
			// 
			// Counter2
			// 
			this.Counter2.AccessibleDescription = "1";
			this.Counter2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.Counter2.Location = new System.Drawing.Point(197, 63);
			this.Counter2.Name = "Counter2";
			this.Counter2.Size = new System.Drawing.Size(16, 24);
			this.Counter2.TabIndex = 76;
			this.Counter2.UseVisualStyleBackColor = false;
			this.Counter2.CheckedChanged += new System.EventHandler(this.Counter_CheckedChanged);
			// 
			// label28
			// 
			this.label28.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label28.Location = new System.Drawing.Point(281, 33);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(24, 24);
			this.label28.TabIndex = 75;
			this.label28.Text = "4";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label29
			// 
			this.label29.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label29.Location = new System.Drawing.Point(193, 33);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(24, 24);
			this.label29.TabIndex = 73;
			this.label29.Text = "2";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label30
			// 
			this.label30.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label30.Location = new System.Drawing.Point(241, 33);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(24, 24);
			this.label30.TabIndex = 74;
			this.label30.Text = "3";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox27
			// 
			this.groupBox27.Controls.Add(this.label2);
			this.groupBox27.Controls.Add(this.Polarity7);
			this.groupBox27.Controls.Add(this.Polarity6);
			this.groupBox27.Controls.Add(this.Polarity4);
			this.groupBox27.Controls.Add(this.Polarity5);
			this.groupBox27.Controls.Add(this.label10);
			this.groupBox27.Controls.Add(this.label15);
			this.groupBox27.Controls.Add(this.label8);
			this.groupBox27.Controls.Add(this.Polarity3);
			this.groupBox27.Controls.Add(this.label7);
			this.groupBox27.Controls.Add(this.Polarity2);
			this.groupBox27.Controls.Add(this.Polarity0);
			this.groupBox27.Controls.Add(this.Polarity1);
			this.groupBox27.Controls.Add(this.label12);
			this.groupBox27.Controls.Add(this.label13);
			this.groupBox27.Controls.Add(this.label14);
			this.groupBox27.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox27.Location = new System.Drawing.Point(3, 36);
			this.groupBox27.Name = "groupBox27";
			this.groupBox27.Size = new System.Drawing.Size(316, 178);
			this.groupBox27.TabIndex = 23;
			this.groupBox27.TabStop = false;
			this.groupBox27.Text = "Digital Input Polarity";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(144, 103);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(24, 24);
			this.label2.TabIndex = 93;
			this.label2.Text = "5";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Polarity7
			// 
			this.Polarity7.AccessibleDescription = "7";
			this.Polarity7.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.Polarity7.Location = new System.Drawing.Point(284, 133);
			this.Polarity7.Name = "Polarity7";
			this.Polarity7.Size = new System.Drawing.Size(16, 24);
			this.Polarity7.TabIndex = 99;
			this.Polarity7.UseVisualStyleBackColor = false;
			this.Polarity7.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
			// 
			// Polarity6
			// 
			this.Polarity6.AccessibleDescription = "6";
			this.Polarity6.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.Polarity6.Location = new System.Drawing.Point(243, 133);
			this.Polarity6.Name = "Polarity6";
			this.Polarity6.Size = new System.Drawing.Size(16, 24);
			this.Polarity6.TabIndex = 98;
			this.Polarity6.UseVisualStyleBackColor = false;
			this.Polarity6.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
			// 
			// Polarity4
			// 
			this.Polarity4.AccessibleDescription = "4";
			this.Polarity4.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.Polarity4.Location = new System.Drawing.Point(148, 133);
			this.Polarity4.Name = "Polarity4";
			this.Polarity4.Size = new System.Drawing.Size(16, 24);
			this.Polarity4.TabIndex = 92;
			this.Polarity4.UseVisualStyleBackColor = false;
			this.Polarity4.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
			// 
			// Polarity5
			// 
			this.Polarity5.AccessibleDescription = "5";
			this.Polarity5.AccessibleName = "";
			this.Polarity5.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.Polarity5.Location = new System.Drawing.Point(196, 133);
			this.Polarity5.Name = "Polarity5";
			this.Polarity5.Size = new System.Drawing.Size(16, 24);
			this.Polarity5.TabIndex = 97;
			this.Polarity5.UseVisualStyleBackColor = false;
			this.Polarity5.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(192, 103);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(24, 24);
			this.label10.TabIndex = 94;
			this.label10.Text = "6";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.Location = new System.Drawing.Point(240, 103);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(24, 24);
			this.label15.TabIndex = 95;
			this.label15.Text = "7";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(145, 33);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(24, 24);
			this.label8.TabIndex = 72;
			this.label8.Text = "1";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Polarity3
			// 
			this.Polarity3.AccessibleDescription = "3";
			this.Polarity3.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.Polarity3.Location = new System.Drawing.Point(285, 63);
			this.Polarity3.Name = "Polarity3";
			this.Polarity3.Size = new System.Drawing.Size(16, 24);
			this.Polarity3.TabIndex = 78;
			this.Polarity3.UseVisualStyleBackColor = false;
			this.Polarity3.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(31, 62);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(80, 28);
			this.label7.TabIndex = 91;
			this.label7.Text = "active high";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Polarity2
			// 
			this.Polarity2.AccessibleDescription = "2";
			this.Polarity2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.Polarity2.Location = new System.Drawing.Point(244, 63);
			this.Polarity2.Name = "Polarity2";
			this.Polarity2.Size = new System.Drawing.Size(16, 24);
			this.Polarity2.TabIndex = 77;
			this.Polarity2.UseVisualStyleBackColor = false;
			this.Polarity2.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
			// 
			// Polarity0
			// 
			this.Polarity0.AccessibleDescription = "0";
			this.Polarity0.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.Polarity0.Location = new System.Drawing.Point(149, 63);
			this.Polarity0.Name = "Polarity0";
			this.Polarity0.Size = new System.Drawing.Size(16, 24);
			this.Polarity0.TabIndex = 21;
			this.Polarity0.UseVisualStyleBackColor = false;
			this.Polarity0.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
			// 
			// Polarity1
			// 
			this.Polarity1.AccessibleDescription = "1";
			this.Polarity1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.Polarity1.Location = new System.Drawing.Point(197, 63);
			this.Polarity1.Name = "Polarity1";
			this.Polarity1.Size = new System.Drawing.Size(16, 24);
			this.Polarity1.TabIndex = 76;
			this.Polarity1.UseVisualStyleBackColor = false;
			this.Polarity1.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(281, 33);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(24, 24);
			this.label12.TabIndex = 75;
			this.label12.Text = "4";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(193, 33);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(24, 24);
			this.label13.TabIndex = 73;
			this.label13.Text = "2";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(241, 33);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(24, 24);
			this.label14.TabIndex = 74;
			this.label14.Text = "3";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox28
			// 
			this.groupBox28.Controls.Add(this.TriggerPointsInfiniteButton);
			this.groupBox28.Controls.Add(this.TriggerPointsInput);
			this.groupBox28.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox28.Location = new System.Drawing.Point(655, 37);
			this.groupBox28.Name = "groupBox28";
			this.groupBox28.Size = new System.Drawing.Size(147, 62);
			this.groupBox28.TabIndex = 26;
			this.groupBox28.TabStop = false;
			this.groupBox28.Text = "Trigger Points";
			// 
			// TriggerPointsInfiniteButton
			// 
			this.TriggerPointsInfiniteButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.TriggerPointsInfiniteButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TriggerPointsInfiniteButton.Location = new System.Drawing.Point(102, 27);
			this.TriggerPointsInfiniteButton.Name = "TriggerPointsInfiniteButton";
			this.TriggerPointsInfiniteButton.Size = new System.Drawing.Size(40, 24);
			this.TriggerPointsInfiniteButton.TabIndex = 45;
			this.TriggerPointsInfiniteButton.Text = "INF";
			this.TriggerPointsInfiniteButton.Click += new System.EventHandler(this.TriggerPointsInfiniteButton_Click);
			// 
			// TriggerPointsInput
			// 
			this.TriggerPointsInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TriggerPointsInput.Location = new System.Drawing.Point(6, 28);
			this.TriggerPointsInput.Name = "TriggerPointsInput";
			this.TriggerPointsInput.Size = new System.Drawing.Size(96, 22);
			this.TriggerPointsInput.TabIndex = 44;
			this.TriggerPointsInput.Text = "0";
			this.TriggerPointsInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TriggerPointsInput.Value = ((uint)(0));
			this.TriggerPointsInput.UserChangeEvent += new PrivoVan.Screen_Controls.InfiniteUINT32Input.UserChange(this.TriggerPointsInput_UserChangeEvent);
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label16.Location = new System.Drawing.Point(3, 3);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(152, 23);
			this.label16.TabIndex = 22;
			this.label16.Text = "CONFiguration";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(282, 103);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(24, 24);
			this.label5.TabIndex = 96;
			this.label5.Text = "8";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox26
			// 
			this.groupBox26.Controls.Add(this.FullScaleB);
			this.groupBox26.Controls.Add(this.FullScaleA);
			this.groupBox26.Controls.Add(this.label22);
			this.groupBox26.Controls.Add(this.InvertIndexB);
			this.groupBox26.Controls.Add(this.EnableIndexB);
			this.groupBox26.Controls.Add(this.label21);
			this.groupBox26.Controls.Add(this.label20);
			this.groupBox26.Controls.Add(this.InvertIndexA);
			this.groupBox26.Controls.Add(this.label19);
			this.groupBox26.Controls.Add(this.label18);
			this.groupBox26.Controls.Add(this.EnableIndexA);
			this.groupBox26.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox26.Location = new System.Drawing.Point(344, 49);
			this.groupBox26.Name = "groupBox26";
			this.groupBox26.Size = new System.Drawing.Size(312, 178);
			this.groupBox26.TabIndex = 24;
			this.groupBox26.TabStop = false;
			this.groupBox26.Text = "Encoders";
			// 
			// FullScaleB
			// 
			this.FullScaleB.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.FullScaleB.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FullScaleB.ForeColor = System.Drawing.Color.Black;
			this.FullScaleB.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.FullScaleB.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
			this.FullScaleB.Location = new System.Drawing.Point(183, 112);
			this.FullScaleB.Name = "FullScaleB";
			this.FullScaleB.Size = new System.Drawing.Size(120, 26);
			this.FullScaleB.TabIndex = 98;
			this.FullScaleB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.FullScaleB.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.FullScaleB_AfterChangeValue);
			// 
			// FullScaleA
			// 
			this.FullScaleA.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.FullScaleA.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FullScaleA.ForeColor = System.Drawing.Color.Black;
			this.FullScaleA.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.FullScaleA.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
			this.FullScaleA.Location = new System.Drawing.Point(183, 74);
			this.FullScaleA.Name = "FullScaleA";
			this.FullScaleA.Size = new System.Drawing.Size(120, 26);
			this.FullScaleA.TabIndex = 97;
			this.FullScaleA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.FullScaleA.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.FullScaleA_AfterChangeValue);
			// 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label22.Location = new System.Drawing.Point(211, 31);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(81, 35);
			this.label22.TabIndex = 96;
			this.label22.Text = "Full Scale for Plots";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// InvertIndexB
			// 
			this.InvertIndexB.AccessibleDescription = "0";
			this.InvertIndexB.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InvertIndexB.Location = new System.Drawing.Point(139, 113);
			this.InvertIndexB.Name = "InvertIndexB";
			this.InvertIndexB.Size = new System.Drawing.Size(16, 24);
			this.InvertIndexB.TabIndex = 95;
			this.InvertIndexB.UseVisualStyleBackColor = false;
			this.InvertIndexB.CheckedChanged += new System.EventHandler(this.InvertIndexB_CheckedChanged);
			// 
			// EnableIndexB
			// 
			this.EnableIndexB.AccessibleDescription = "0";
			this.EnableIndexB.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.EnableIndexB.Location = new System.Drawing.Point(75, 113);
			this.EnableIndexB.Name = "EnableIndexB";
			this.EnableIndexB.Size = new System.Drawing.Size(16, 24);
			this.EnableIndexB.TabIndex = 94;
			this.EnableIndexB.UseVisualStyleBackColor = false;
			this.EnableIndexB.CheckedChanged += new System.EventHandler(this.EnableIndexB_CheckedChanged);
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label21.Location = new System.Drawing.Point(126, 31);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(47, 35);
			this.label21.TabIndex = 93;
			this.label21.Text = "Invert Index";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label20.Location = new System.Drawing.Point(59, 28);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(58, 40);
			this.label20.TabIndex = 92;
			this.label20.Text = "Enable Index";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// InvertIndexA
			// 
			this.InvertIndexA.AccessibleDescription = "0";
			this.InvertIndexA.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InvertIndexA.Location = new System.Drawing.Point(139, 77);
			this.InvertIndexA.Name = "InvertIndexA";
			this.InvertIndexA.Size = new System.Drawing.Size(16, 24);
			this.InvertIndexA.TabIndex = 75;
			this.InvertIndexA.UseVisualStyleBackColor = false;
			this.InvertIndexA.CheckedChanged += new System.EventHandler(this.InvertIndexA_CheckedChanged);
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label19.Location = new System.Drawing.Point(15, 112);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(24, 24);
			this.label19.TabIndex = 74;
			this.label19.Text = "2";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label18.Location = new System.Drawing.Point(15, 76);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(24, 24);
			this.label18.TabIndex = 73;
			this.label18.Text = "1";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EnableIndexA
			// 
			this.EnableIndexA.AccessibleDescription = "0";
			this.EnableIndexA.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.EnableIndexA.Location = new System.Drawing.Point(75, 77);
			this.EnableIndexA.Name = "EnableIndexA";
			this.EnableIndexA.Size = new System.Drawing.Size(16, 24);
			this.EnableIndexA.TabIndex = 22;
			this.EnableIndexA.UseVisualStyleBackColor = false;
			this.EnableIndexA.CheckedChanged += new System.EventHandler(this.EnableIndexA_CheckedChanged);
			// 
			// groupBox23
			// 
			this.groupBox23.Controls.Add(this.Output6);
			this.groupBox23.Controls.Add(this.Input6);
			this.groupBox23.Location = new System.Drawing.Point(271, 215);
			this.groupBox23.Name = "groupBox23";
			this.groupBox23.Size = new System.Drawing.Size(84, 169);
			this.groupBox23.TabIndex = 15;
			this.groupBox23.TabStop = false;
			this.groupBox23.Text = "CH-7";
			// 
			// Output6
			// 
			this.Output6.AccessibleDescription = "6";
			this.Output6.Caption = "ON";
			this.Output6.CaptionBackColor = System.Drawing.SystemColors.ActiveBorder;
			this.Output6.Location = new System.Drawing.Point(10, 25);
			this.Output6.Name = "Output6";
			this.Output6.Size = new System.Drawing.Size(64, 91);
			this.Output6.SwitchStyle = NationalInstruments.UI.SwitchStyle.VerticalToggle3D;
			this.Output6.TabIndex = 8;
			this.Output6.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.DigOutCheck_CheckedChanged);
			// 
			// Input6
			// 
			this.Input6.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Input6.Location = new System.Drawing.Point(21, 115);
			this.Input6.Name = "Input6";
			this.Input6.OffColor = System.Drawing.Color.DarkGray;
			this.Input6.Size = new System.Drawing.Size(45, 46);
			this.Input6.TabIndex = 0;
			// 
			// groupBox22
			// 
			this.groupBox22.Controls.Add(this.Output7);
			this.groupBox22.Controls.Add(this.Input7);
			this.groupBox22.Location = new System.Drawing.Point(365, 215);
			this.groupBox22.Name = "groupBox22";
			this.groupBox22.Size = new System.Drawing.Size(84, 169);
			this.groupBox22.TabIndex = 16;
			this.groupBox22.TabStop = false;
			this.groupBox22.Text = "CH-8";
			// 
			// Output7
			// 
			this.Output7.AccessibleDescription = "7";
			this.Output7.Caption = "ON";
			this.Output7.CaptionBackColor = System.Drawing.SystemColors.ActiveBorder;
			this.Output7.Location = new System.Drawing.Point(10, 25);
			this.Output7.Name = "Output7";
			this.Output7.Size = new System.Drawing.Size(64, 91);
			this.Output7.SwitchStyle = NationalInstruments.UI.SwitchStyle.VerticalToggle3D;
			this.Output7.TabIndex = 8;
			this.Output7.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.DigOutCheck_CheckedChanged);
			// 
			// Input7
			// 
			this.Input7.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Input7.Location = new System.Drawing.Point(21, 115);
			this.Input7.Name = "Input7";
			this.Input7.OffColor = System.Drawing.Color.DarkGray;
			this.Input7.Size = new System.Drawing.Size(45, 46);
			this.Input7.TabIndex = 0;
			// 
			// groupBox20
			// 
			this.groupBox20.Controls.Add(this.Output2);
			this.groupBox20.Controls.Add(this.Input2);
			this.groupBox20.Location = new System.Drawing.Point(271, 34);
			this.groupBox20.Name = "groupBox20";
			this.groupBox20.Size = new System.Drawing.Size(84, 167);
			this.groupBox20.TabIndex = 11;
			this.groupBox20.TabStop = false;
			this.groupBox20.Text = "CH-3";
			// 
			// Output2
			// 
			this.Output2.AccessibleDescription = "2";
			this.Output2.Caption = "ON";
			this.Output2.CaptionBackColor = System.Drawing.SystemColors.ActiveBorder;
			this.Output2.Location = new System.Drawing.Point(10, 25);
			this.Output2.Name = "Output2";
			this.Output2.Size = new System.Drawing.Size(64, 91);
			this.Output2.SwitchStyle = NationalInstruments.UI.SwitchStyle.VerticalToggle3D;
			this.Output2.TabIndex = 8;
			this.Output2.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.DigOutCheck_CheckedChanged);
			// 
			// Input2
			// 
			this.Input2.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Input2.Location = new System.Drawing.Point(21, 115);
			this.Input2.Name = "Input2";
			this.Input2.OffColor = System.Drawing.Color.DarkGray;
			this.Input2.Size = new System.Drawing.Size(45, 46);
			this.Input2.TabIndex = 0;
			// 
			// groupBox24
			// 
			this.groupBox24.Controls.Add(this.Output5);
			this.groupBox24.Controls.Add(this.Input5);
			this.groupBox24.Location = new System.Drawing.Point(177, 215);
			this.groupBox24.Name = "groupBox24";
			this.groupBox24.Size = new System.Drawing.Size(84, 169);
			this.groupBox24.TabIndex = 14;
			this.groupBox24.TabStop = false;
			this.groupBox24.Text = "CH-6";
			// 
			// Output5
			// 
			this.Output5.AccessibleDescription = "5";
			this.Output5.Caption = "ON";
			this.Output5.CaptionBackColor = System.Drawing.SystemColors.ActiveBorder;
			this.Output5.Location = new System.Drawing.Point(10, 25);
			this.Output5.Name = "Output5";
			this.Output5.Size = new System.Drawing.Size(64, 91);
			this.Output5.SwitchStyle = NationalInstruments.UI.SwitchStyle.VerticalToggle3D;
			this.Output5.TabIndex = 8;
			this.Output5.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.DigOutCheck_CheckedChanged);
			// 
			// Input5
			// 
			this.Input5.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Input5.Location = new System.Drawing.Point(21, 115);
			this.Input5.Name = "Input5";
			this.Input5.OffColor = System.Drawing.Color.DarkGray;
			this.Input5.Size = new System.Drawing.Size(45, 46);
			this.Input5.TabIndex = 0;
			// 
			// groupBox19
			// 
			this.groupBox19.Controls.Add(this.Output1);
			this.groupBox19.Controls.Add(this.Input1);
			this.groupBox19.Location = new System.Drawing.Point(177, 34);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(84, 169);
			this.groupBox19.TabIndex = 10;
			this.groupBox19.TabStop = false;
			this.groupBox19.Text = "CH-2";
			// 
			// Output1
			// 
			this.Output1.AccessibleDescription = "1";
			this.Output1.Caption = "ON";
			this.Output1.CaptionBackColor = System.Drawing.SystemColors.ActiveBorder;
			this.Output1.Location = new System.Drawing.Point(10, 25);
			this.Output1.Name = "Output1";
			this.Output1.Size = new System.Drawing.Size(64, 91);
			this.Output1.SwitchStyle = NationalInstruments.UI.SwitchStyle.VerticalToggle3D;
			this.Output1.TabIndex = 8;
			this.Output1.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.DigOutCheck_CheckedChanged);
			// 
			// Input1
			// 
			this.Input1.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Input1.Location = new System.Drawing.Point(21, 115);
			this.Input1.Name = "Input1";
			this.Input1.OffColor = System.Drawing.Color.DarkGray;
			this.Input1.Size = new System.Drawing.Size(45, 46);
			this.Input1.TabIndex = 0;
			// 
			// groupBox25
			// 
			this.groupBox25.AccessibleDescription = "4";
			this.groupBox25.Controls.Add(this.Output4);
			this.groupBox25.Controls.Add(this.Input4);
			this.groupBox25.Location = new System.Drawing.Point(84, 215);
			this.groupBox25.Name = "groupBox25";
			this.groupBox25.Size = new System.Drawing.Size(84, 169);
			this.groupBox25.TabIndex = 13;
			this.groupBox25.TabStop = false;
			this.groupBox25.Text = "CH-5";
			// 
			// Output4
			// 
			this.Output4.AccessibleDescription = "4";
			this.Output4.Caption = "ON";
			this.Output4.CaptionBackColor = System.Drawing.SystemColors.ActiveBorder;
			this.Output4.Location = new System.Drawing.Point(10, 25);
			this.Output4.Name = "Output4";
			this.Output4.Size = new System.Drawing.Size(64, 91);
			this.Output4.SwitchStyle = NationalInstruments.UI.SwitchStyle.VerticalToggle3D;
			this.Output4.TabIndex = 8;
			this.Output4.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.DigOutCheck_CheckedChanged);
			// 
			// Input4
			// 
			this.Input4.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Input4.Location = new System.Drawing.Point(21, 115);
			this.Input4.Name = "Input4";
			this.Input4.OffColor = System.Drawing.Color.DarkGray;
			this.Input4.Size = new System.Drawing.Size(45, 46);
			this.Input4.TabIndex = 0;
			// 
			// TypeOutput
			// 
			this.TypeOutput.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TypeOutput.Location = new System.Drawing.Point(24, 108);
			this.TypeOutput.Name = "TypeOutput";
			this.TypeOutput.Size = new System.Drawing.Size(48, 29);
			this.TypeOutput.TabIndex = 64;
			this.TypeOutput.Text = "Type";
			this.TypeOutput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.Output0);
			this.groupBox13.Controls.Add(this.Input0);
			this.groupBox13.Location = new System.Drawing.Point(84, 34);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(84, 169);
			this.groupBox13.TabIndex = 9;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "CH-1";
			// 
			// Output0
			// 
			this.Output0.AccessibleDescription = "0";
			this.Output0.Caption = "ON";
			this.Output0.CaptionBackColor = System.Drawing.SystemColors.ActiveBorder;
			this.Output0.Location = new System.Drawing.Point(10, 25);
			this.Output0.Name = "Output0";
			this.Output0.Size = new System.Drawing.Size(64, 91);
			this.Output0.SwitchStyle = NationalInstruments.UI.SwitchStyle.VerticalToggle3D;
			this.Output0.TabIndex = 8;
			this.Output0.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.DigOutCheck_CheckedChanged);
			// 
			// Input0
			// 
			this.Input0.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Input0.Location = new System.Drawing.Point(20, 115);
			this.Input0.Name = "Input0";
			this.Input0.OffColor = System.Drawing.Color.DarkGray;
			this.Input0.Size = new System.Drawing.Size(45, 46);
			this.Input0.TabIndex = 0;
			// 
			// TypeInput
			// 
			this.TypeInput.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TypeInput.Location = new System.Drawing.Point(24, 166);
			this.TypeInput.Name = "TypeInput";
			this.TypeInput.Size = new System.Drawing.Size(48, 22);
			this.TypeInput.TabIndex = 65;
			this.TypeInput.Text = "Type";
			this.TypeInput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox21
			// 
			this.groupBox21.Controls.Add(this.Output3);
			this.groupBox21.Controls.Add(this.Input3);
			this.groupBox21.Location = new System.Drawing.Point(365, 34);
			this.groupBox21.Name = "groupBox21";
			this.groupBox21.Size = new System.Drawing.Size(84, 169);
			this.groupBox21.TabIndex = 12;
			this.groupBox21.TabStop = false;
			this.groupBox21.Text = "CH-4";
			// 
			// Output3
			// 
			this.Output3.AccessibleDescription = "3";
			this.Output3.Caption = "ON";
			this.Output3.CaptionBackColor = System.Drawing.SystemColors.ActiveBorder;
			this.Output3.Location = new System.Drawing.Point(10, 25);
			this.Output3.Name = "Output3";
			this.Output3.Size = new System.Drawing.Size(64, 91);
			this.Output3.SwitchStyle = NationalInstruments.UI.SwitchStyle.VerticalToggle3D;
			this.Output3.TabIndex = 8;
			this.Output3.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.DigOutCheck_CheckedChanged);
			// 
			// Input3
			// 
			this.Input3.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Input3.Location = new System.Drawing.Point(21, 115);
			this.Input3.Name = "Input3";
			this.Input3.OffColor = System.Drawing.Color.DarkGray;
			this.Input3.Size = new System.Drawing.Size(45, 46);
			this.Input3.TabIndex = 0;
			// 
			// DigitalIO
			// 
			this.DigitalIO.Controls.Add(this.TypeInput2);
			this.DigitalIO.Controls.Add(this.TypeOutput2);
			this.DigitalIO.Controls.Add(this.groupBox25);
			this.DigitalIO.Controls.Add(this.TypeInput);
			this.DigitalIO.Controls.Add(this.groupBox13);
			this.DigitalIO.Controls.Add(this.TypeOutput);
			this.DigitalIO.Controls.Add(this.groupBox19);
			this.DigitalIO.Controls.Add(this.groupBox24);
			this.DigitalIO.Controls.Add(this.groupBox20);
			this.DigitalIO.Controls.Add(this.groupBox23);
			this.DigitalIO.Controls.Add(this.groupBox22);
			this.DigitalIO.Controls.Add(this.groupBox21);
			this.DigitalIO.Location = new System.Drawing.Point(12, 8);
			this.DigitalIO.Name = "DigitalIO";
			this.DigitalIO.Size = new System.Drawing.Size(467, 402);
			this.DigitalIO.TabIndex = 66;
			this.DigitalIO.TabStop = false;
			this.DigitalIO.Text = "Digital I/O";
			// 
			// TypeInput2
			// 
			this.TypeInput2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TypeInput2.Location = new System.Drawing.Point(24, 345);
			this.TypeInput2.Name = "TypeInput2";
			this.TypeInput2.Size = new System.Drawing.Size(48, 22);
			this.TypeInput2.TabIndex = 67;
			this.TypeInput2.Text = "Type";
			this.TypeInput2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TypeOutput2
			// 
			this.TypeOutput2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TypeOutput2.Location = new System.Drawing.Point(24, 287);
			this.TypeOutput2.Name = "TypeOutput2";
			this.TypeOutput2.Size = new System.Drawing.Size(48, 29);
			this.TypeOutput2.TabIndex = 66;
			this.TypeOutput2.Text = "Type";
			this.TypeOutput2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Encoders
			// 
			this.Encoders.Controls.Add(this.Zero2);
			this.Encoders.Controls.Add(this.Zero1);
			this.Encoders.Controls.Add(this.label9);
			this.Encoders.Controls.Add(this.label17);
			this.Encoders.Controls.Add(this.EncoderB);
			this.Encoders.Controls.Add(this.EncoderA);
			this.Encoders.Location = new System.Drawing.Point(646, 139);
			this.Encoders.Name = "Encoders";
			this.Encoders.Size = new System.Drawing.Size(180, 107);
			this.Encoders.TabIndex = 67;
			this.Encoders.TabStop = false;
			this.Encoders.Text = "Encoders";
			// 
			// Zero2
			// 
			this.Zero2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Zero2.Location = new System.Drawing.Point(128, 60);
			this.Zero2.Name = "Zero2";
			this.Zero2.Size = new System.Drawing.Size(41, 23);
			this.Zero2.TabIndex = 71;
			this.Zero2.Text = "Zero";
			this.Zero2.UseVisualStyleBackColor = true;
			this.Zero2.Click += new System.EventHandler(this.Zero2_Click);
			// 
			// Zero1
			// 
			this.Zero1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Zero1.Location = new System.Drawing.Point(126, 30);
			this.Zero1.Name = "Zero1";
			this.Zero1.Size = new System.Drawing.Size(43, 23);
			this.Zero1.TabIndex = 70;
			this.Zero1.Text = "Zero";
			this.Zero1.UseVisualStyleBackColor = true;
			this.Zero1.Click += new System.EventHandler(this.Zero1_Click);
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(2, 27);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(20, 29);
			this.label9.TabIndex = 68;
			this.label9.Text = "1";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label17.Location = new System.Drawing.Point(3, 59);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(20, 29);
			this.label17.TabIndex = 69;
			this.label17.Text = "2";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// EncoderB
			// 
			this.EncoderB.BackColor = System.Drawing.Color.Black;
			this.EncoderB.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.EncoderB.ForeColor = System.Drawing.Color.Lime;
			this.EncoderB.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.EncoderB.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
			this.EncoderB.Location = new System.Drawing.Point(24, 60);
			this.EncoderB.Name = "EncoderB";
			this.EncoderB.Size = new System.Drawing.Size(102, 26);
			this.EncoderB.TabIndex = 1;
			this.EncoderB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// EncoderA
			// 
			this.EncoderA.BackColor = System.Drawing.Color.Black;
			this.EncoderA.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.EncoderA.ForeColor = System.Drawing.Color.Lime;
			this.EncoderA.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.EncoderA.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
			this.EncoderA.Location = new System.Drawing.Point(24, 28);
			this.EncoderA.Name = "EncoderA";
			this.EncoderA.Size = new System.Drawing.Size(102, 26);
			this.EncoderA.TabIndex = 0;
			this.EncoderA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// groupBox18
			// 
			this.groupBox18.Controls.Add(this.Temperature);
			this.groupBox18.Controls.Add(this.label6);
			this.groupBox18.Location = new System.Drawing.Point(511, 15);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new System.Drawing.Size(116, 53);
			this.groupBox18.TabIndex = 68;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "Temperature";
			// 
			// TriggeringLED
			// 
			this.TriggeringLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.TriggeringLED.Location = new System.Drawing.Point(738, 33);
			this.TriggeringLED.Name = "TriggeringLED";
			this.TriggeringLED.Size = new System.Drawing.Size(24, 24);
			this.TriggeringLED.TabIndex = 119;
			// 
			// MeasuringLED
			// 
			this.MeasuringLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.MeasuringLED.Location = new System.Drawing.Point(738, 15);
			this.MeasuringLED.Name = "MeasuringLED";
			this.MeasuringLED.Size = new System.Drawing.Size(24, 24);
			this.MeasuringLED.TabIndex = 116;
			// 
			// label33
			// 
			this.label33.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label33.Location = new System.Drawing.Point(762, 32);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(72, 22);
			this.label33.TabIndex = 118;
			this.label33.Text = "Triggering";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label61
			// 
			this.label61.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label61.Location = new System.Drawing.Point(762, 14);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(72, 22);
			this.label61.TabIndex = 117;
			this.label61.Text = "Measuring";
			this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// InitiateButton
			// 
			this.InitiateButton.BackColor = System.Drawing.SystemColors.Control;
			this.InitiateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.InitiateButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.InitiateButton.Location = new System.Drawing.Point(657, 16);
			this.InitiateButton.Name = "InitiateButton";
			this.InitiateButton.Size = new System.Drawing.Size(72, 24);
			this.InitiateButton.TabIndex = 114;
			this.InitiateButton.Text = "Initiate";
			this.InitiateButton.UseVisualStyleBackColor = false;
			this.InitiateButton.Click += new System.EventHandler(this.InitiateButton_Click);
			// 
			// AbortButton
			// 
			this.AbortButton.BackColor = System.Drawing.SystemColors.Control;
			this.AbortButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.AbortButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AbortButton.Location = new System.Drawing.Point(657, 45);
			this.AbortButton.Name = "AbortButton";
			this.AbortButton.Size = new System.Drawing.Size(72, 24);
			this.AbortButton.TabIndex = 115;
			this.AbortButton.Text = "Abort";
			this.AbortButton.UseVisualStyleBackColor = false;
			this.AbortButton.Click += new System.EventHandler(this.AbortButton_Click);
			// 
			// label35
			// 
			this.label35.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label35.Location = new System.Drawing.Point(663, 83);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(56, 22);
			this.label35.TabIndex = 121;
			this.label35.Text = "Triggers";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TriggerCount
			// 
			this.TriggerCount.BackColor = System.Drawing.Color.Silver;
			this.TriggerCount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TriggerCount.ForeColor = System.Drawing.Color.Black;
			this.TriggerCount.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.TriggerCount.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
			this.TriggerCount.Location = new System.Drawing.Point(724, 83);
			this.TriggerCount.Name = "TriggerCount";
			this.TriggerCount.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.TriggerCount.Size = new System.Drawing.Size(75, 21);
			this.TriggerCount.TabIndex = 120;
			this.TriggerCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// groupBox30
			// 
			this.groupBox30.Controls.Add(this.label31);
			this.groupBox30.Controls.Add(this.label25);
			this.groupBox30.Controls.Add(this.label24);
			this.groupBox30.Controls.Add(this.label23);
			this.groupBox30.Controls.Add(this.CounterVallue4);
			this.groupBox30.Controls.Add(this.CounterVallue3);
			this.groupBox30.Controls.Add(this.CounterVallue2);
			this.groupBox30.Controls.Add(this.CounterVallue1);
			this.groupBox30.Location = new System.Drawing.Point(499, 137);
			this.groupBox30.Name = "groupBox30";
			this.groupBox30.Size = new System.Drawing.Size(134, 152);
			this.groupBox30.TabIndex = 122;
			this.groupBox30.TabStop = false;
			this.groupBox30.Text = "Counters";
			// 
			// CounterVallue1
			// 
			this.CounterVallue1.BackColor = System.Drawing.Color.Black;
			this.CounterVallue1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CounterVallue1.ForeColor = System.Drawing.Color.Lime;
			this.CounterVallue1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.CounterVallue1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
			this.CounterVallue1.Location = new System.Drawing.Point(26, 31);
			this.CounterVallue1.Name = "CounterVallue1";
			this.CounterVallue1.Size = new System.Drawing.Size(102, 26);
			this.CounterVallue1.TabIndex = 1;
			this.CounterVallue1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// CounterVallue2
			// 
			this.CounterVallue2.BackColor = System.Drawing.Color.Black;
			this.CounterVallue2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CounterVallue2.ForeColor = System.Drawing.Color.Lime;
			this.CounterVallue2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.CounterVallue2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
			this.CounterVallue2.Location = new System.Drawing.Point(26, 58);
			this.CounterVallue2.Name = "CounterVallue2";
			this.CounterVallue2.Size = new System.Drawing.Size(102, 26);
			this.CounterVallue2.TabIndex = 2;
			this.CounterVallue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// CounterVallue3
			// 
			this.CounterVallue3.BackColor = System.Drawing.Color.Black;
			this.CounterVallue3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CounterVallue3.ForeColor = System.Drawing.Color.Lime;
			this.CounterVallue3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.CounterVallue3.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
			this.CounterVallue3.Location = new System.Drawing.Point(26, 85);
			this.CounterVallue3.Name = "CounterVallue3";
			this.CounterVallue3.Size = new System.Drawing.Size(102, 26);
			this.CounterVallue3.TabIndex = 3;
			this.CounterVallue3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// CounterVallue4
			// 
			this.CounterVallue4.BackColor = System.Drawing.Color.Black;
			this.CounterVallue4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CounterVallue4.ForeColor = System.Drawing.Color.Lime;
			this.CounterVallue4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.CounterVallue4.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
			this.CounterVallue4.Location = new System.Drawing.Point(26, 112);
			this.CounterVallue4.Name = "CounterVallue4";
			this.CounterVallue4.Size = new System.Drawing.Size(102, 26);
			this.CounterVallue4.TabIndex = 4;
			this.CounterVallue4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label23
			// 
			this.label23.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label23.Location = new System.Drawing.Point(4, 32);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(20, 29);
			this.label23.TabIndex = 123;
			this.label23.Text = "1";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label24
			// 
			this.label24.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label24.Location = new System.Drawing.Point(4, 58);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(20, 29);
			this.label24.TabIndex = 124;
			this.label24.Text = "2";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label25
			// 
			this.label25.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label25.Location = new System.Drawing.Point(4, 84);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(20, 29);
			this.label25.TabIndex = 125;
			this.label25.Text = "3";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label31
			// 
			this.label31.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label31.Location = new System.Drawing.Point(4, 110);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(20, 29);
			this.label31.TabIndex = 126;
			this.label31.Text = "4";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VALBEZA_B10BoardUI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(872, 538);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "VALBEZA_B10BoardUI";
			this.panel1.ResumeLayout(false);
			this.PagesTabControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorLED)).EndInit();
			this.MainTabPage.ResumeLayout(false);
			this.DiagnosticTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ChecksumErrorCounter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EchoErrorCounter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorCounter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MessagesSentCounter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusConnectedLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusPendingLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusEAVLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQSBLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusMAVLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusESBLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusRQSLED)).EndInit();
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SafeOnTimeoutLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TerminalLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PendingLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ConnectedLED)).EndInit();
			this.groupBox8.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox12.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			this.groupBox16.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox17.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ChecksumASCIILED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeoutSecInput)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.StatusStandQELED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandDDELED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandOCLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandEELED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandCELED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandURLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandPOLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesTempLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesZLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesCalLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesPowLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesTimeLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesCurLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesVoltLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperCalLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperSetLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperRangLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperMeasLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperWFTLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperSaveLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesOverLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesEEPROMLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandRCLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperReadLED)).EndInit();
			this.FactoryTab.ResumeLayout(false);
			this.SESGroupBox.ResumeLayout(false);
			this.UtilitiesPanel.ResumeLayout(false);
			this.SystemPanel.ResumeLayout(false);
			this.PropertiesPanel.ResumeLayout(false);
			this.CommunicationPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.AutoRecoverLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Temperature)).EndInit();
			this.panel3.ResumeLayout(false);
			this.groupBox29.ResumeLayout(false);
			this.groupBox27.ResumeLayout(false);
			this.groupBox28.ResumeLayout(false);
			this.groupBox28.PerformLayout();
			this.groupBox26.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.FullScaleB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FullScaleA)).EndInit();
			this.groupBox23.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Output6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Input6)).EndInit();
			this.groupBox22.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Output7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Input7)).EndInit();
			this.groupBox20.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Output2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Input2)).EndInit();
			this.groupBox24.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Output5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Input5)).EndInit();
			this.groupBox19.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Output1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Input1)).EndInit();
			this.groupBox25.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Output4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Input4)).EndInit();
			this.groupBox13.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Output0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Input0)).EndInit();
			this.groupBox21.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Output3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Input3)).EndInit();
			this.DigitalIO.ResumeLayout(false);
			this.Encoders.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.EncoderB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EncoderA)).EndInit();
			this.groupBox18.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TriggeringLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TriggerCount)).EndInit();
			this.groupBox30.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CounterVallue1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CounterVallue2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CounterVallue3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CounterVallue4)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The channel comes from the switch's AccessibleDescription. For example, Output6 in the
		/// group captioned "CH-7" sends SetDigital(6, value).
		/// </summary>
		private void DigOutCheck_CheckedChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
		{
			if (!SettingValues)
			{
				NationalInstruments.UI.WindowsForms.Switch cb = (NationalInstruments.UI.WindowsForms.Switch) sender;
				byte ch = Convert.ToByte(cb.AccessibleDescription);
				B10.SetDigital(ch, cb.Value, false, PSIMessagePriority.HIGH);
			}
		}

		/// <summary>
		/// Polarity5 carries "5", so checking it sends SetInputPolarity(5, true). It sits under the
		/// label "6", because the labels count from 1.
		/// </summary>
		private void PolarityCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!SettingValues)
			{
				byte ch = Convert.ToByte(((System.Windows.Forms.CheckBox)sender).AccessibleDescription);
				B10.SetInputPolarity(ch, ((System.Windows.Forms.CheckBox)sender).Checked, false, PSIMessagePriority.HIGH);
			}
		}

		/// <summary>
		/// Zero1 resets encoder 0 and Zero2 resets encoder 1, matching the labels "1" and "2".
		/// </summary>
		private void Zero1_Click(object sender, System.EventArgs e)
		{
			if (!SettingValues)
				B10.EncoderReset(0, false, PSIMessagePriority.HIGH);
		}

		private void Zero2_Click(object sender, System.EventArgs e)
		{
			if (!SettingValues)
				B10.EncoderReset(1, false, PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// Each encoder setting is sent as one command holding enable, invert and full scale, so
		/// changing any one of them resends the other two as currently shown. The full scale is
		/// cast to int, which truncates, so 12.7 is sent as 12.
		/// </summary>
		private void EnableIndexA_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!SettingValues)
				B10.SetEncoderConfiguration(0, EnableIndexA.Checked, InvertIndexA.Checked, (int) FullScaleA.Value, false, PSIMessagePriority.HIGH);
		}

		private void EnableIndexB_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!SettingValues)
				B10.SetEncoderConfiguration(1, EnableIndexB.Checked, InvertIndexB.Checked, (int) FullScaleB.Value, false, PSIMessagePriority.HIGH);
		}

		private void InvertIndexA_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!SettingValues)
				B10.SetEncoderConfiguration(0, EnableIndexA.Checked, InvertIndexA.Checked, (int) FullScaleA.Value, false, PSIMessagePriority.HIGH);
		}

		private void InvertIndexB_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!SettingValues)
				B10.SetEncoderConfiguration(1, EnableIndexB.Checked, InvertIndexB.Checked, (int) FullScaleB.Value, false, PSIMessagePriority.HIGH);
		}

		private void FullScaleA_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (!SettingValues)
				B10.SetEncoderConfiguration(0, EnableIndexA.Checked, InvertIndexA.Checked, (int) FullScaleA.Value, false, PSIMessagePriority.HIGH);
		}

		private void FullScaleB_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (!SettingValues)
				B10.SetEncoderConfiguration(1, EnableIndexB.Checked, InvertIndexB.Checked, (int) FullScaleB.Value, false, PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// Only puts the input into its infinite state; this handler sends no command itself.
		/// </summary>
		private void TriggerPointsInfiniteButton_Click(object sender, System.EventArgs e)
		{
			TriggerPointsInput.SetInfinite();
		}

		/// <summary>
		/// A value that fails to parse is reported through valbezaForm as an exception instead of
		/// being sent to the board.
		/// </summary>
		private void TriggerPointsInput_UserChangeEvent(bool valid)
		{
			if (!SettingValues)
			{
				if (valid)
				{
					B10.SetTriggerPoints(TriggerPointsInput.Value,	false, PSIMessagePriority.HIGH);
				}
				else
				{
					// The second argument is passed as false to processException.
					BririMexException exception = new BririMexException("Error formatting number"); 
					valbezaForm.processException(exception, false);
				}
			}
		}

		/// <summary>
		/// Resetting the count first lets the first readback of the new run through the filter. For
		/// example, if the last count shown was 5 and the new run's first readback also carries 5,
		/// that readback would be dropped without the reset.
		/// </summary>
		private void InitiateButton_Click(object sender, System.EventArgs e)
		{
			_LastTriggerCount = uint.MaxValue;
			B10.Initiate(PSIMessagePriority.HIGH);
		}

		private void AbortButton_Click(object sender, System.EventArgs e)
		{
			B10.Abort(PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// Counter1 carries "0", so the checkbox under label "1" sends SetCounterChannel(0,
		/// checked).
		/// </summary>
		private void Counter_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!SettingValues)
			{
				byte ch = Convert.ToByte(((System.Windows.Forms.CheckBox)sender).AccessibleDescription);
				B10.SetCounterChannel(ch, ((CheckBox)sender).Checked, false, PSIMessagePriority.HIGH);
			}
		}
	}
}

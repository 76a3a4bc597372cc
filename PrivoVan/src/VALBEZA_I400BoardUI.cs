/*
 * Shows live readings from a four-channel board and reflects its settings, calibration and status
 * in the controls. The constructor subscribes handlers to the board's reply events, and each
 * handler marshals its control writes onto the UI thread through Invoke. Initialize starts two
 * threads that share the update flag: UpdateLoop requests the board's records once and then polls
 * slow readings every second, and PlotLoop refreshes the selected graph tab every 100 ms.
 * ChannelReadback takes each data record, buffers it, blends it into AvgVal, takes zero offsets
 * when asked, and feeds DisplayValues, CalculateXY and the scope in that order. Shutdown clears
 * update, so both loops end after their current sleep.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Timers;
using System.Reflection;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments;
using NationalInstruments.Analysis.SignalGeneration;
using NationalInstruments.Analysis.Dsp;
using NationalInstruments.Analysis.Math;
using NationalInstruments.Analysis.Conversion;
using NationalInstruments.Analysis.Monitoring;
using NationalInstruments.Analysis.SpectralMeasurements;
using System.Linq;
using System.Runtime.InteropServices;
using GrayIris.Utilities;
using PrivoVan.Screen_Controls;

namespace PrivoVan
{
	/// <summary>
	/// Summary description for VALBEZA_I400Board.
	/// </summary>
	[ComVisible(false)]
	public partial class VALBEZA_I400BoardUI : PrivoVan.VALBEZABoardUI
	{
		#region WindowsForms
		private System.Windows.Forms.TabPage MainPage;
		private NationalInstruments.UI.WindowsForms.NumericEdit Current4;
		private NationalInstruments.UI.WindowsForms.NumericEdit Current3;
		private NationalInstruments.UI.WindowsForms.NumericEdit Current2;
		private NationalInstruments.UI.WindowsForms.NumericEdit Current1;
		private NationalInstruments.UI.WindowsForms.NumericEdit Temperature;
		private NationalInstruments.UI.WindowsForms.NumericEdit Pressure;

		private System.Windows.Forms.CheckBox checkBox1;
		#endregion
		/// <summary>
		/// Six lists that grow by one entry per accepted readback. Indices 0 to 3 hold the channel
		/// values after division by the divisor, 4 holds the trigger count and 5 the time.
		/// </summary>
		ArrayList[] ChannelData;
		/// <summary>
		/// The four display check boxes in channel order, filled in the constructor after
		/// InitializeComponent.
		/// </summary>
		private CheckBox[] DisplayChannels;
		private RadioButton[] TriggerSources;


		private bool _Plotting = false;
		public bool Plotting { get { return _Plotting; } set { _Plotting = value; } }

		public bool InitialSetup
		{
			get { return _InitialSetup; }
			set { _InitialSetup = value; }
		}
		private bool rangeSelected = false;
		private bool userCalibration = true;
		private byte CalChannelSelected = 0x00;

		/// <summary>
		/// Multiplies the zero-corrected averages in DisplayValues; at 1e9 an average of 2.5e-9
		/// over a zero of 0 displays as 2.5.
		/// </summary>
		private double scaleFactor = 1e9d;

		bool _InitialSetup = true;
		/// <summary>
		/// When true, the next ChannelReadback seeds each AvgVal with the new value instead of
		/// blending, then clears it.
		/// </summary>
		bool ResetAverage = false;
		/// <summary>
		/// Keeps UpdateLoop and PlotLoop running; Initialize sets it before starting them and
		/// Shutdown clears it, so the loops stop within 1 s and 100 ms.
		/// </summary>
		bool update = false;
		/// <summary>
		/// Set on the UI thread by ZeroButton_Click and consumed once by the next accepted
		/// ChannelReadback, which copies the averages into Zeroes and clears it.
		/// </summary>
		bool Zeroing = false;
		/// <summary>
		/// Returns the live array itself, so callers see later additions; after
		/// InitializeChannelData it returns the new array, not the one handed out before.
		/// </summary>
		public ArrayList[] BufferedData
		{
			get { return ChannelData; }
		}

		VALBEZA_I400Board.DeviceDigital status;
		NumericEdit[] ChargeBin;
		NumericEdit[] Charge;


		/// <summary>
		/// Current1 to Current4 in channel order, so Overrange colours readback i from flag i.
		/// </summary>
		NumericEdit[] CurrentReadbacks;

		private PrivoVan.Screen_Controls.valbezaCombo IntegrationPeriodCombo;
		private PrivoVan.Screen_Controls.valbezaCombo RangeCombo;

		/// <summary>
		/// Millisecond timestamp of the last display refresh, compared in DisplayValues to keep
		/// refreshes at least 200 ms apart.
		/// </summary>
		long updateTime;
		int CapIndex;
		int IntegrationTime;

		VALBEZA_I400Board I400;
		/// <summary>
		/// ZeroButton_Click only starts zeroing when this is above 0.
		/// </summary>
		int numZeroSamples = 1;
		int numZeroSamplesTaken = 0;

		/// <summary>
		/// XGain and YGain scale the positions in CalculateXY and widen the plot window in
		/// PlotLoop; at 1 the X window is -1.5 up to, but not including, 1.5.
		/// </summary>
		private double XGain = 1d;
		private double YGain = 1d;

		/// <summary>
		/// Per-channel running averages in the selected unit, written on the readback thread and
		/// read by CalculateXY and DisplayValues.
		/// </summary>
		double[] AvgVal;
		/// <summary>
		/// Offsets subtracted only on display; CalculateXY uses AvgVal without them.
		/// </summary>
		double[] Zeroes;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.ComboBox ModeSelectCombo;
		private NationalInstruments.UI.WindowsForms.NumericEdit SignalBiasReadback;
		private NationalInstruments.UI.WindowsForms.NumericEdit SignalBias;
		private System.Windows.Forms.Label label39;
		private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBias;
		private System.Windows.Forms.Label label40;
		private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBiasReadback;
		private System.Windows.Forms.Label label61;
		private System.Windows.Forms.GroupBox groupBox211;
		private System.Windows.Forms.GroupBox groupBox115;
		private System.Windows.Forms.GroupBox groupBox116;
		private NationalInstruments.UI.WindowsForms.Led MeasuringLED;
		private System.Windows.Forms.GroupBox DataDisplayGroupBox;
		private NationalInstruments.UI.WindowsForms.Led TriggeringLED;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button InitiateButton;
		private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBiasReadbackFront;
		private NationalInstruments.UI.WindowsForms.NumericEdit SignalBiasReadbackFront;
		private System.Windows.Forms.CheckBox DisplayChannel1CheckBox;
		private System.Windows.Forms.CheckBox DisplayChannel2CheckBox;
		private System.Windows.Forms.CheckBox DisplayChannel3CheckBox;
		private System.Windows.Forms.CheckBox DisplayChannel4CheckBox;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button AbortButton;
		private NationalInstruments.UI.WindowsForms.NumericEdit Time1;
		/// <summary>
		/// Trigger count of the last accepted readback; records with count 0 never reach the
		/// assignment.
		/// </summary>
		private uint _LastTriggerCount = 0;
		private System.Threading.Thread UpdateThread;
		private System.Threading.Thread SetupThread;
		private System.Threading.Thread PlotThread;
		private System.Windows.Forms.GroupBox groupBox1115;
		private System.Windows.Forms.GroupBox groupBox1116;
		private System.Windows.Forms.GroupBox groupBox1117;
		private System.Windows.Forms.GroupBox groupBox19;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.Label label56;
		private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBiasMax;
		private NationalInstruments.UI.WindowsForms.NumericEdit SignalBiasMax;
		private System.Windows.Forms.ComboBox ScalingSelectCombo;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox CapacitorCombo;
		private System.Windows.Forms.ComboBox AccumulateCombo;
		private System.Windows.Forms.GroupBox groupBox20;
		private NationalInstruments.UI.WindowsForms.NumericEdit SubsamplesInput;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label1144;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.GroupBox groupBox1114;
		private System.Windows.Forms.GroupBox groupBox22;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Button CalibrationSaveButton;
		private System.Windows.Forms.Button CalibrationDefaultsButton;
		private NationalInstruments.UI.WindowsForms.NumericEdit CalGainCap1_3;
		private NationalInstruments.UI.WindowsForms.NumericEdit CalGainCap1_2;
		private NationalInstruments.UI.WindowsForms.NumericEdit CalGainCap1_1;
		private NationalInstruments.UI.WindowsForms.NumericEdit CalGainCap1_0;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private NationalInstruments.UI.WindowsForms.NumericEdit CalGainCap0_3;
		private NationalInstruments.UI.WindowsForms.NumericEdit CalGainCap0_2;
		private NationalInstruments.UI.WindowsForms.NumericEdit CalGainCap0_1;
		private NationalInstruments.UI.WindowsForms.NumericEdit CalGainCap0_0;
		private System.Windows.Forms.Button CalibrateButton;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private NationalInstruments.UI.WindowsForms.Led CalCurrentLED;
		private NationalInstruments.UI.WindowsForms.Switch CalCurrentSwitch;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.GroupBox groupBox1112;
		private System.Windows.Forms.GroupBox groupBox23;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label BigCapGainLabel;
		private System.Windows.Forms.Label SmallCapGainLabel;
		private System.Windows.Forms.ComboBox TriggerSourceCombo;
		private NationalInstruments.UI.WindowsForms.NumericEdit DataPointsInput;
		private PrivoVan.Screen_Controls.InfiniteUINT32Input TriggerPointsInput;
		private System.Windows.Forms.Button TriggerPointsInfiniteButton;
		private System.Windows.Forms.CheckBox DataFeed1Check;
		private System.Windows.Forms.CheckBox DataFeed2Check;
		private System.Windows.Forms.CheckBox DataFeed3Check;
		private System.Windows.Forms.CheckBox DataFeed4Check;
		private NationalInstruments.UI.WindowsForms.NumericEdit MonitorVoltage;
		private System.Windows.Forms.Label TestLabel1;
		private System.Windows.Forms.Label SignalBiasMaxLabel;
		private System.Windows.Forms.Label ExternalBiasMaxLabel;
		private System.Windows.Forms.ComboBox AveragingSelectCombo;
		private System.Windows.Forms.Button ZeroButton;
		private System.Windows.Forms.Button ResetAverageButton;
		private NationalInstruments.UI.WindowsForms.Led ZeroedLED;
		private System.Windows.Forms.Button ClearZeroButton;
		private System.Windows.Forms.GroupBox SignalBiasGroup;
		private System.Windows.Forms.GroupBox ExternalBiasGroup;
		private System.Windows.Forms.GroupBox groupBox24;
		private System.Windows.Forms.RadioButton FallingEdgeRadioButton;
		private System.Windows.Forms.RadioButton RisingEdgeRadioButton;
		private System.Windows.Forms.GroupBox groupBox21;
		private System.Windows.Forms.RadioButton ExternalCalSourceRadioButton;
		private System.Windows.Forms.RadioButton InternalCalSourceRadioButton;
		private System.Windows.Forms.RadioButton Channel4CalRadioButton;
		private System.Windows.Forms.RadioButton Channel2CalRadioButton;
		private System.Windows.Forms.RadioButton Channel1CalRadioButton;
		private System.Windows.Forms.RadioButton Channel3CalRadioButton;
		private System.Windows.Forms.GroupBox ChannelCalGroup;
		private NationalInstruments.UI.WindowsForms.NumericEdit ChannelCalibrationCurrentEdit;
		private System.Windows.Forms.Label ChannelCalibrationCurrentEditLabel;
		private NationalInstruments.UI.WindowsForms.Led Calibrated3LED;
		private NationalInstruments.UI.WindowsForms.Led Calibrated2LED;
		private NationalInstruments.UI.WindowsForms.Led Calibrated1LED;
		private NationalInstruments.UI.WindowsForms.Led Calibrated0LED;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label label62;
		private NationalInstruments.UI.WindowsForms.NumericEdit PCTVal;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox25;
		private NationalInstruments.UI.WindowsForms.Led GatedLED;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.Button DataClearButton;
		ArrayList CurrentRanges;
		ArrayList CurrentTimes;
		private NationalInstruments.UI.WindowsForms.NumericEdit CalCurrentChannel;
		private System.Windows.Forms.Label label17;
		private NationalInstruments.UI.WindowsForms.NumericEdit YValEdit;
		private System.Windows.Forms.CheckBox YValCheck;
		private NationalInstruments.UI.WindowsForms.NumericEdit XValEdit;
		private System.Windows.Forms.CheckBox XValCheck;
		private System.Windows.Forms.TabControl GraphTabControl;
		private System.Windows.Forms.TabPage CurrentPlotTab;
		private System.Windows.Forms.TabPage QuadranrPlotTab;
		private NationalInstruments.UI.WindowsForms.ScatterGraph QuadrantGraph;
		private NationalInstruments.UI.ScatterPlot scatterPlot1;
		private NationalInstruments.UI.XAxis xAxis2;
		private NationalInstruments.UI.YAxis yAxis2;
		private NationalInstruments.UI.WindowsForms.NumericEdit QuadCurrent4;
		private NationalInstruments.UI.WindowsForms.NumericEdit QuadCurrent3;
		private NationalInstruments.UI.WindowsForms.NumericEdit QuadCurrent2;
		private NationalInstruments.UI.WindowsForms.NumericEdit QuadCurrent1;
		private System.Windows.Forms.Button ClearCalibrationButton;
		private System.Windows.Forms.RadioButton FactoryCalRadio;
		private System.Windows.Forms.RadioButton UserCalRadio;
		private System.Windows.Forms.GroupBox groupBox26;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label10;
		private NationalInstruments.UI.WindowsForms.NumericEdit YGainVal;
		private NationalInstruments.UI.WindowsForms.NumericEdit XGainVal;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox AvailableM400Combo;
		private System.Windows.Forms.TabPage SplitPlotTab;
		private NationalInstruments.UI.WindowsForms.ScatterGraph XSplitGraph;
		private NationalInstruments.UI.ScatterPlot scatterPlot2;
		private NationalInstruments.UI.XAxis xAxis3;
		private NationalInstruments.UI.YAxis yAxis3;
		private NationalInstruments.UI.WindowsForms.NumericEdit SplitCurrent1;
		private NationalInstruments.UI.WindowsForms.NumericEdit SplitCurrent4;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private NationalInstruments.UI.WindowsForms.NumericEdit SplitCurrent2;
		private NationalInstruments.UI.WindowsForms.NumericEdit SplitCurrent3;
		private NationalInstruments.UI.WindowsForms.ScatterGraph YSplitGraph;
		private NationalInstruments.UI.ScatterPlot scatterPlot3;
		private NationalInstruments.UI.XAxis xAxis4;
		private NationalInstruments.UI.YAxis yAxis4;
		private System.Windows.Forms.RichTextBox QuadrantErrorBox;
		private System.Windows.Forms.RichTextBox XSplitErrorBox;
		private System.Windows.Forms.RichTextBox YSplitErrorBox;
        private PrivoVan.Screen_Controls.valbezaScope Scope;
		private System.Windows.Forms.Label label35;
		private NationalInstruments.UI.WindowsForms.NumericEdit TriggerCount;
		private System.Windows.Forms.Button MessageTrigger;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label SmallCapGainLabel2;
		private NationalInstruments.UI.WindowsForms.NumericEdit SettleTimeReadback0;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label BigCapGainLabel2;
		private NationalInstruments.UI.WindowsForms.NumericEdit SettleTimeReadback1;
		private NationalInstruments.UI.WindowsForms.NumericEdit ResetTimeReadback0;
		private NationalInstruments.UI.WindowsForms.NumericEdit ResetTimeReadback1;
		private NationalInstruments.UI.WindowsForms.NumericEdit SetupTimeInput;
		private NationalInstruments.UI.WindowsForms.NumericEdit SettleTimeInput;
		private System.Windows.Forms.Label label7;
		private NationalInstruments.UI.WindowsForms.NumericEdit ResetTimeInput;
		private NationalInstruments.UI.WindowsForms.NumericEdit SetupTimeReadback;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TabPage PositionPlotTab;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private VALBEZA_I400BoardTester valbeZa_I400BoardTester1;

		/// <summary>
		/// Subscribes every board reply this form shows. The four calibration-style events share
		/// I400_CalibrateIn, both bias-limit replies share I400_SetBiasMaxIn, and both bias replies
		/// share I400_SetBiasIn.
		/// </summary>
		public VALBEZA_I400BoardUI(VALBEZA_I400Board I400) : base(I400)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.I400 = I400;

			// Built after InitializeComponent, because the arrays capture the control references
			// as they are at this moment; built earlier they would hold nulls.
			CurrentReadbacks = new NumericEdit[] {Current1, Current2, Current3, Current4};

			long t = HighResClock.TicksToMs(HighResClock.NowTicks);

			DisplayChannels = new CheckBox[] {DisplayChannel1CheckBox, DisplayChannel2CheckBox, DisplayChannel3CheckBox, DisplayChannel4CheckBox};

			AvgVal = new double[4];
			Zeroes = new double[4];

			I400.DeviceStatusIn += new VALBEZA_I400Board.DeviceStatusInDelegate(I400_StatusIn);
			I400.CalibrateIn += new PrivoVan.PSIElement.CommandReceived(I400_CalibrateIn);

			I400.GetMonitorVoltageIn += new PrivoVan.PSIElement.DataIn(UpdateMonitorVoltage);
			I400.GetPressureIn += new PrivoVan.PSIElement.DataIn(UpdatePressure);
			I400.GetTemperatureIn += new PrivoVan.PSIElement.DataIn(UpdateTemperature);

			I400.GetSignalBiasIn += new PrivoVan.PSIElement.DataIn(UpdateSignalBias);
			I400.GetExternalBiasIn += new PrivoVan.PSIElement.DataIn(UpdateExternalBias);

			// Both bias-limit replies re-read the configuration and both bias replies re-read the
			// output, so the fields show the values the board holds after each write.
			I400.SetSignalBiasMaxIn += new PrivoVan.PSIElement.CommandReceived(I400_SetBiasMaxIn);
			I400.SetSignalBiasIn += new PrivoVan.PSIElement.CommandReceived(I400_SetBiasIn);
			I400.SetExternalBiasMaxIn += new PrivoVan.PSIElement.CommandReceived(I400_SetBiasMaxIn);
			I400.SetExternalBiasIn += new PrivoVan.PSIElement.CommandReceived(I400_SetBiasIn);

			// Range and period replies re-read the output only on an error, so a rejected value is
			// overwritten in its combo by I400_DeviceOutputIn.
			I400.SetRangeIn += new PSIElement.CommandReceived(I400_SetRangeIn);
			I400.SetPeriodIn += new PSIElement.CommandReceived(I400_SetPeriodIn);

			I400.DeviceCalibrationIn += new VALBEZA_I400Board.GetCalibrationDelegate(I400_DeviceCalibrationIn);
			I400.DeviceConfigurationIn += new VALBEZA_I400Board.GetConfigurationDelegate(I400_DeviceConfigurationIn);
			I400.DeviceOutputIn += new VALBEZA_I400Board.GetOutputDelegate(I400_DeviceOutputIn);
			I400.DeviceValueIn += new VALBEZA_I400Board.GetValueDelegate(I400_DeviceValueIn);
			I400.FactoryCalibrateIn += new PrivoVan.PSIElement.CommandReceived(I400_CalibrateIn);
			I400.CalibrationRclIn += new PrivoVan.PSIElement.CommandReceived(I400_CalibrateIn);

			I400.ExternalCalibrateIn += new PrivoVan.PSIElement.CommandReceived(I400_CalibrateIn);

			// The six lists must exist before the first readback, since ChannelReadback adds to
			// them without checking.
			InitializeChannelData();

			InitializeCurrentRanges();
			InitializeCurrentTimes();

			ScalingSelectCombo.SelectedIndex = 1;

			ModeSelectCombo.SelectedIndex = 0;

			AveragingSelectCombo.SelectedIndex = 0;

			ChannelCalibrationCurrentEdit.Value =  5e-7;

            // Four traces, matching the four channel values passed to Scope.Add in
            // ChannelReadback.
            Scope.Initialize(4, PrivoVan.Screen_Controls.valbezaScope.PlotMode.Strip);
		
			_LastTriggerCount = 0;

			PagesTabControl.SelectedIndex = 0;
		}

		/// <summary>
		/// On success nothing is requested; on any error code the output record is re-read so the
		/// display matches the board.
		/// </summary>
		void I400_SetPeriodIn(VALBEZABoard.ErrorCodes errorCode)
		{
			if(errorCode != VALBEZABoard.ErrorCodes.None)
			{
				// something went wrong
				I400.GetOutput(true, PSIMessagePriority.MEDIUM);
			}
		}

		void I400_SetRangeIn(VALBEZABoard.ErrorCodes errorCode)
		{
			if(errorCode != VALBEZABoard.ErrorCodes.None)
			{
				// something went wrong
				I400.GetOutput(true, PSIMessagePriority.MEDIUM);
			}
		}

		/// <summary>
		/// Rebuilds the capacitor list from the two capacitor values and labels both gain columns
		/// with them; for a capacitor[0] of 10 the small labels read "10 pF". The selection comes
		/// from I400.output, so it shows whatever output record the board object last held. In
		/// factory mode the tester setup runs after the Invoke has returned, on the calling thread.
		/// </summary>
		void I400_DeviceValueIn(VALBEZA_I400Board.DeviceValue value)
		{
			this.Invoke(new MethodInvoker(delegate
				{
					om = true;
					this.CapacitorCombo.Items.Clear();
					this.CapacitorCombo.Items.Add(value.capacitor[0].ToString());
					this.CapacitorCombo.Items.Add(value.capacitor[1].ToString());
					this.CapacitorCombo.SelectedIndex = I400.output.capacitor;
					this.SmallCapGainLabel.Text = this.SmallCapGainLabel2.Text = value.capacitor[0].ToString() + " pF";
					this.BigCapGainLabel.Text = this.BigCapGainLabel2.Text = value.capacitor[1].ToString() + " pF";
					om = false;
				}));
			if(PSILib.FactoryMode)
			{
				this.valbeZa_I400BoardTester1.InitializeSetup();
			}

		}

		/// <summary>
		/// Copies the board's output record into the settings controls in one UI-thread call.
		/// Invoke is synchronous, so GenerateSelectableRanges runs only after every control has
		/// been written.
		/// </summary>
		void I400_DeviceOutputIn(VALBEZA_I400Board.DeviceOutput output)
		{
			this.Invoke(new MethodInvoker(delegate
				{
					// Keeps a scaling unit selected; with none, ChannelReadback gets a null unit
					// and never divides by time.
					if(ScalingSelectCombo.SelectedIndex < 0)
					{
						ScalingSelectCombo.SelectedIndex = 0;
					}
					// om marks these as device updates, so the change handlers send nothing back.
					om = true;
					// Relies on the accumulate combo listing its items in the same order as the
					// device's accumulation codes.
					this.AccumulateCombo.SelectedIndex = output.accumulation;
					this.SubsamplesInput.Value = output.subSamples;
					CheckBox[] dataFeeds = { DataFeed1Check, DataFeed2Check, DataFeed3Check, DataFeed4Check };
					for (int i = 0; i < dataFeeds.Length; i++)
					{
						// Bit i of the data feed byte enables channel i, as SetDataFeed packs it.
						dataFeeds[i].Checked = (output.dataFeed & (1 << i)) != 0;
					}
					// uint.MaxValue stands for an endless trigger count and is shown as the text
					// INFINITE.
					this.TriggerPointsInput.Text = output.triggerPoints == uint.MaxValue ? "INFINITE" : output.triggerPoints.ToString();
					this.DataPointsInput.Value = output.dataPoints;
					this.ExternalBias.Value = output.externalBias;
					this.SignalBias.Value = output.signalBias;
					// The "E3" format shows three decimals and a three-digit exponent; a period of
					// 0.001 appears as 1.000E-003.
					this.IntegrationPeriodCombo.Text = String.Format("{0:E3}", output.period);
					this.RangeCombo.Text = String.Format("{0:E3}", output.range);
					// The capacitor list is only there once the device values have arrived.
					if (I400.value.capacitor != null)
						this.CapacitorCombo.SelectedIndex = output.capacitor;
					// The board counts trigger sources from 1, the combo from 0, as its handler sends them.
					this.TriggerSourceCombo.SelectedIndex = output.triggerSource - 1;
					// Both radio buttons are written explicitly, so the pair always agrees with
					// the polarity flag.
					this.RisingEdgeRadioButton.Checked = output.triggerPolarity;
					this.FallingEdgeRadioButton.Checked = !output.triggerPolarity;
					this.ResetTimeReadback0.Value = output.resetTime[0];
					this.ResetTimeReadback1.Value = output.resetTime[1];
					this.SettleTimeReadback0.Value = output.settleTime[0];
					this.SettleTimeReadback1.Value = output.settleTime[1];
					this.SetupTimeReadback.Value = output.setupTime;
					// The inputs show the times of the capacitor in use, as SetResetTime sends them.
					this.ResetTimeInput.Value = output.resetTime[output.capacitor];
					this.SettleTimeInput.Value = output.settleTime[output.capacitor];
					this.SetupTimeInput.Value = output.setupTime;
					om = false;
				}
			)
			);
			// Update valid current ranges & curent scaling to user-set values
			GenerateSelectableRanges();
		}

		/// <summary>
		/// Shows the two bias limits; replies arrive after every bias-limit write through
		/// I400_SetBiasMaxIn.
		/// </summary>
		void I400_DeviceConfigurationIn(VALBEZA_I400Board.DeviceConfiguration configuration)
		{
			
			this.Invoke(new MethodInvoker(delegate
				{
					om = true;
					this.ExternalBiasMax.Value = configuration.externalBiasMax;
					this.SignalBiasMax.Value = configuration.signalBiasMax;
					om = false;
				}
				)
				);
		}

		void I400_DeviceCalibrationIn(VALBEZA_I400Board.DeviceCalibration calibration)
		{
			this.Invoke(new MethodInvoker(delegate
				{
					// The gains shown are the factory set while the factory radio is checked, the
					// user set otherwise; each is indexed [capacitor, channel].
					float[,] gain = FactoryCalRadio.Checked ? calibration.gainFactory : calibration.gain;
					// One valid flag per channel, lighting that channel's LED whichever capacitor
					// row is shown.
					bool[] valid = FactoryCalRadio.Checked ? calibration.validFactory : calibration.valid;
					NumericEdit[,] gains = { { CalGainCap0_0, CalGainCap0_1, CalGainCap0_2, CalGainCap0_3 }, { CalGainCap1_0, CalGainCap1_1, CalGainCap1_2, CalGainCap1_3 } };
					Led[] calibrated = { Calibrated0LED, Calibrated1LED, Calibrated2LED, Calibrated3LED };
					for (int channel = 0; channel < calibrated.Length; channel++)
					{
						gains[0, channel].Value = gain[0, channel];
						gains[1, channel].Value = gain[1, channel];
						calibrated[channel].Value = valid[channel];
					}
				}
				)
				);
		}

		/// <summary>
		/// Re-reads the output whatever the error code, so the bias fields always settle on the
		/// board's values.
		/// </summary>
		void I400_SetBiasIn(VALBEZABoard.ErrorCodes errorCode)
		{
			this.I400.GetOutput(true, PSIMessagePriority.MEDIUM);
		}

		void I400_SetBiasMaxIn(VALBEZABoard.ErrorCodes errorCode)
		{
			this.I400.GetConfiguration(true, PSIMessagePriority.MEDIUM);
		}

		/// <summary>
		/// Every calibration-style reply reloads the calibration record, which
		/// I400_DeviceCalibrationIn then shows.
		/// </summary>
		void I400_CalibrateIn(VALBEZABoard.ErrorCodes errorCode)
		{
			this.I400.GetCalibration(0, true, PSIMessagePriority.MEDIUM);
		}

		#region Utility Functions

		/// <summary>
		/// Replaces the array and all six lists, discarding any buffered data; references taken
		/// earlier through BufferedData keep the old lists.
		/// </summary>
		public void InitializeChannelData()
		{
			ChannelData = new ArrayList[6];
			for(int i = 0; i < ChannelData.Length; i++)
			{
				ChannelData[i] = new ArrayList();
			}
		}

		/// <summary>
		/// Requests the value, output, configuration and calibration records once at medium
		/// priority, then polls the slow readings at low priority. Polls are only sent while sendIO
		/// is set, the board is connected and nothing is pending, so they do not stack up behind an
		/// outstanding request.
		/// </summary>
		private void UpdateLoop()
		{
			I400.GetValue(true, PrivoVan.PSIMessagePriority.MEDIUM);
			I400.GetOutput(true, PrivoVan.PSIMessagePriority.MEDIUM);
			I400.GetConfiguration(true, PrivoVan.PSIMessagePriority.MEDIUM);
			I400.GetCalibration(0, true, PrivoVan.PSIMessagePriority.MEDIUM);
	
			while(update)
			{
				// The sleep comes first, so the first poll follows the start by at least a second
				// and a cleared update flag is noticed within a second.
				Thread.Sleep(1000);
				if(I400.sendIO && I400.Connected && !I400.Pending)
				{
					I400.GetTemperature(true, PSIMessagePriority.LOW);
					I400.GetMonitorVoltage(true, PSIMessagePriority.LOW);
					I400.GetExternalBias(true, PSIMessagePriority.LOW);
					I400.GetSignalBias(true, PSIMessagePriority.LOW);
					// Pressure is only requested while its readback control is enabled.
					if(Pressure.Enabled)
					{
						I400.GetPressure(true, PSIMessagePriority.LOW);
					}
				}
			}
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Calls base.Initialize first. In factory mode it fills the board list with one entry per
		/// M400 board, labelled as the board name, " on ", and the loop name, and carrying the
		/// board. The update flag is set before either thread starts.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize ();
			// The tester gets its board before the update thread asks for the board's values:
			// in factory mode the value reply fills the tester's setup, which reads that board.
			if(PSILib.FactoryMode)
			{
				var M400s = VALBEZASystem.GetAllBoards(VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_M400);
				this.valbeZa_I400BoardTester1.InitializeI400(this.I400, this);
				this.Invoke(new MethodInvoker(delegate
					{
						AvailableM400Combo.Items.Clear();
						foreach (VALBEZABoard board in M400s)
							AvailableM400Combo.Items.Add(new ComboObject(board.Name + " on " + board.Loop.Name, board));
					}
				)
				);
			}
			UpdateThread = new Thread(new ThreadStart(UpdateLoop));
			// Must precede both Start calls; otherwise the while loops could read false and exit
			// at once.
			update = true;
			UpdateThread.Start();

			PlotThread = new Thread(new ThreadStart(PlotLoop));
			PlotThread.Start();
		}

		/// <summary>
		/// Builds the refresh delegate once and runs it on the UI thread every 100 ms until update
		/// is cleared. Tab 0 shows the scope, tab 2 plots the quadrant position and tab 3 plots the
		/// split positions. Any other index leaves the scope's visibility as it was and plots
		/// nothing.
		/// </summary>
		public void PlotLoop()
		{
            MethodInvoker mi = delegate()
            {
                double x, y;
                switch (this.GraphTabControl.SelectedIndex)
                {
                    case 0: // Strip chart.
                        this.Scope.Visible = true;
                        break;
                    case 2:
                        this.Scope.Visible = false;
                        // The quadrant plot needs all four channels displayed and both position
                        // checks ticked; otherwise only the error box is shown.
                        if (!this.DisplayChannel1CheckBox.Checked ||
                            !this.DisplayChannel2CheckBox.Checked ||
                            !this.DisplayChannel3CheckBox.Checked ||
                            !this.DisplayChannel4CheckBox.Checked ||
                            !this.XValCheck.Checked ||
                            !this.YValCheck.Checked)
                        {
                            this.QuadrantErrorBox.Visible = true;
                        }
                        else
                        {
                            this.QuadrantErrorBox.Visible = false;
                            if (!this.XValEdit.IsDisposed && !this.YValEdit.IsDisposed)
                            {
                                x = this.XValEdit.Value;
                                y = this.YValEdit.Value;

                                // With gains of 1, x is accepted from -1.5 inclusive to 1.5
                                // exclusive and y strictly between -1.5 and 1.5. The NaN written
                                // in mode 0 fails every comparison, so nothing is plotted.
                                if (x >= (-this.XGain - 0.5) && x < (this.XGain + 0.5) &&
                                    y > (-this.YGain - 0.5) && y < (this.YGain + 0.5))
                                {
                                    // The quadrant readbacks copy the main readbacks only when a
                                    // point is plotted, so they stay in step with the graph.
                                    this.QuadCurrent1.Value = this.Current1.Value;
                                    this.QuadCurrent2.Value = this.Current2.Value;
                                    this.QuadCurrent3.Value = this.Current3.Value;
                                    this.QuadCurrent4.Value = this.Current4.Value;

                                    this.QuadrantGraph.PlotXY(x, y);
                                }
                            }
                        }
                        break;
                    case 3:
                        this.Scope.Visible = false;
                        if (!this.XValEdit.IsDisposed && !this.YValEdit.IsDisposed)
                        {
                            x = this.XValEdit.Value;
                            y = this.YValEdit.Value;

                            // X and Y are handled separately here, so one axis can plot while the
                            // other shows its error box.
                            if (!this.XValCheck.Checked)
                            {
                                this.XSplitErrorBox.Visible = true;
                            }
                            else
                            {
                                this.XSplitErrorBox.Visible = false;
                                if (x >= (-this.XGain - 0.5) && x < (this.XGain + 0.5))
                                {
                                    this.SplitCurrent1.Value = this.Current1.Value;
                                    this.SplitCurrent4.Value = this.Current4.Value;

                                    // Plotted at y = 0, so each split graph shows the position
                                    // along one axis only.
                                    this.XSplitGraph.PlotXY(x, 0);
                                }
                            }

                            if (!this.YValCheck.Checked)
                            {
                                this.YSplitErrorBox.Visible = true;
                            }
                            else
                            {
                                this.YSplitErrorBox.Visible = false;
                                // Same window as the quadrant Y test, with both ends excluded.
                                if (y > (-this.YGain - 0.5) && y < (this.YGain + 0.5))
                                {
                                    this.SplitCurrent2.Value = this.Current2.Value;
                                    this.SplitCurrent3.Value = this.Current3.Value;

                                    this.YSplitGraph.PlotXY(y, 0);
                                }
                            }
                        }
                        break;
                }

            };
			while(update)
			{
				Thread.Sleep(100);
                this.Invoke(mi);
			}
		}
		/// <summary>
		/// Only clears the flag; the threads are not joined and finish after their current sleep.
		/// </summary>
		public override void Shutdown()
		{
			base.Shutdown();
			update = false;
		}
		#endregion

		#region Current Range Display Colors

		/// <summary>
		/// Red for overrange takes precedence over yellow for underrange, and lime otherwise; both
		/// arrays need at least four entries.
		/// </summary>
		public void Overrange(bool[] underrange, bool[] overrange)
		{
			for(int i = 0; i < 4; i++)
			{
				if(overrange[i])
					this.CurrentReadbacks[i].ForeColor = Color.Red;
				else if(underrange[i])
					this.CurrentReadbacks[i].ForeColor = Color.Yellow;
				else 
					this.CurrentReadbacks[i].ForeColor = Color.Lime;
			}
		}
		#endregion

		#region X,Y Calculations
		/// <summary>
		/// Derives the position from the averaged channels. Mode 0 writes NaN; mode 1 is the
		/// quadrant formula; mode 2 is the split formula. With averages 3, 1, 1, 1 and gains of 1,
		/// mode 1 gives X = (3+1-2)/6 = 0.333 and Y = 0.333, and mode 2 gives X = (3-1)/4 = 0.5 and
		/// Y = 0. A zero denominator yields NaN or infinity, which PlotLoop's window rejects.
		/// </summary>
		private void CalculateXY()
		{
			// The mode is read through Invoke because the combo belongs to the UI thread; the
			// computation then runs on the calling thread.
			int modeIndex = 0;
			this.Invoke(new MethodInvoker(delegate
				{
					modeIndex = this.ModeSelectCombo.SelectedIndex;
				}
				)
				);

			switch(modeIndex)
			{
				case 0:
					this.Invoke(new MethodInvoker(delegate
						{
							this.XValEdit.Value = double.NaN;
							this.YValEdit.Value = double.NaN;
						}
						)
						);
					break;
				case 1:
                    this.Invoke(new MethodInvoker(delegate
						{
                            this.XValEdit.Value = (AvgVal[0] + AvgVal[2] - (AvgVal[1] + AvgVal[3])) / (AvgVal[0] + AvgVal[1] + AvgVal[2] + AvgVal[3]) * XGain;
                            this.YValEdit.Value = (AvgVal[0] + AvgVal[1] - (AvgVal[2] + AvgVal[3])) / (AvgVal[0] + AvgVal[1] + AvgVal[2] + AvgVal[3]) * YGain;
						}
						)
						);
					break;
                case 2:
                    this.Invoke(new MethodInvoker(delegate
                        {
                            this.XValEdit.Value = (AvgVal[0] - AvgVal[3]) / (AvgVal[0] + AvgVal[3]) * XGain;
                            this.YValEdit.Value = (AvgVal[1] - AvgVal[2]) / (AvgVal[1] + AvgVal[2]) * YGain;
                        }
                        ));
					break;
			}
		}
		#endregion

		/// <summary>
		/// Shows the trigger count and the three digital flags from each status reply.
		/// </summary>
		public void I400_StatusIn(uint triggerCount, VALBEZA_I400Board.DeviceDigital digital)
		{
			this.Invoke(new MethodInvoker(delegate 
				{
					this.TriggerCount.Value = triggerCount;
					this.GatedLED.Value = digital.gate;
					this.TriggeringLED.Value = digital.triggering;
					this.MeasuringLED.Value = digital.measuring;
				}
			)
			);
		}

		/// <summary>
		/// A record with trigger count 0 is dropped before anything is buffered, averaged or
		/// displayed. Otherwise the scaling unit and the averaging percentage are read on the UI
		/// thread, and each channel is divided by the record's time when the unit is "Current". The
		/// values are then buffered, blended into AvgVal and, if requested, taken as zeroes.
		/// Display, position and scope follow, in that order.
		/// </summary>
		public override void ChannelReadback(object IOData)
		{
			VALBEZA_I400Board.DeviceDataOut data = (VALBEZA_I400Board.DeviceDataOut)IOData;
			uint i;
			if(data.triggerCount == 0)
				return;

			
            String selectedUnit = "";
            double pct = 0;
            double divisor = 1.0;
			this.Invoke(new MethodInvoker(delegate
				{
					selectedUnit = (string)this.ScalingSelectCombo.SelectedItem;
					pct = this.PCTVal.Value / 100.0;
				}
				)
			);

			divisor = 1;
			// The "Current" unit divides by the record's time; a data value of 2e-9 over a time of
			// 0.001 becomes 2e-6. A zero time leaves the divisor at 1, so values pass through
			// undivided instead of becoming infinite.
			if(selectedUnit == "Current")
			{
				divisor = data.time;
				if(divisor == 0)
					divisor = 1;
			}

			for (i = 0; i < 4; i++)
			{
				ChannelData[i].Add(data.data[i] / divisor);
			}
			ChannelData[4].Add((double)data.triggerCount);
			ChannelData[5].Add((double)data.time);

			for (i = 0; i < 4; i++)
			{
				// Filter the current measurement as if it were IIR-filtered over a long time constant
				// so we can use the Zero function and not notice the daily variation due to temperature.

				double val = data.data[i] / divisor;
				if(ResetAverage)
				{
					// After a range change or averaging index change, use
					// no averaging from the previous state in the first measurement.
					AvgVal[i] = val;
				}
				else
				{
					// A simple IIR blend: with pct 0.9, an old average of 10 and a new value of
					// 20, the result is 0.1*20 + 0.9*10 = 11. A pct of 0 means no averaging.
					AvgVal[i] = (1.0 - pct) * val + (pct * AvgVal[i]);
				}
				// Invalid numbers occur when averaging hasn't "locked in" for a while (startup, etc)
				// Get rid of these temporary situations by detecting and zeroing it.
				if(double.IsNaN(AvgVal[i]))
					AvgVal[i] = 0;

				// The zero is taken after this sample has been blended in, so right after zeroing
				// each displayed current is 0.
				if(Zeroing)
				{
					Zeroes[i] = AvgVal[i];
				}
			}

			// The LED is lit and the flag cleared once all four channels have been stored, so one
			// record supplies every zero.
			if(Zeroing)
			{
				this.Invoke(new MethodInvoker(delegate
					{
						this.ZeroedLED.Value = true;
					}
					)
					);
				Zeroing = false;
			}

			// Cleared only after all four channels have been seeded from the same record.
			if(ResetAverage)
			{
				ResetAverage = false;
			}

			// DisplayValues may skip this record because of its 200 ms limit; the averages have
			// still been updated.
			DisplayValues(data);

			// Also compute the XY position based on these averages.
			// To be precise, should compute for each averaged value in the buffer, but these
            // data ARE averaged together so this should be a linearization which is "close";
            // The reason for the averaging is to reduce possible aliasing effects (beat notes)
            // from normal platform/environmental vibration vs. I400 ADC sample rate.
            CalculateXY();

            this.Invoke(new MethodInvoker(delegate
                {
                    // The scope receives the record's undivided channel values together with the
                    // divisor and the time from I400.GetTime, not the averages.
                    Scope.Add(I400.GetTime(data.triggerCount, data.time), (float)divisor, data.data, data.triggerCount, data.overrangeMask);
                }
                ));
			
			_LastTriggerCount = data.triggerCount;
		}

		/// <summary>
		/// Refreshes at most once per 200 ms of HighResClock time. With readbacks at 0, 150 and 250
		/// ms, the ones at 0 and 250 ms are shown and the one at 150 ms is skipped, since the clock
		/// is compared with the last shown time, not the last received.
		/// </summary>
		public void DisplayValues(VALBEZA_I400Board.DeviceDataOut data)
		{
			long t = HighResClock.TicksToMs(HighResClock.NowTicks);
			if(t - updateTime < 200)
			{
				return;
			}
			updateTime = t;
			// Also skips a record with trigger count 0, the same case ChannelReadback drops.
			if(data.triggerCount != 0)
			{
				this.Invoke(new MethodInvoker(delegate
					{
						// The averages less their zeroes, in the unit chosen (scaleFactor).
						this.Current1.Value = (AvgVal[0] - Zeroes[0]) * scaleFactor;
						this.Current2.Value = (AvgVal[1] - Zeroes[1]) * scaleFactor;
						this.Current3.Value = (AvgVal[2] - Zeroes[2]) * scaleFactor;
						this.Current4.Value = (AvgVal[3] - Zeroes[3]) * scaleFactor;
					}
				));
			}
		}

		#region Zero Buttons
		/// <summary>
		/// Clears the old zeroes and the LED first, so the next readback's averages are taken as
		/// the new zeroes. The capture happens only when a readback with a non-zero trigger count
		/// arrives.
		/// </summary>
		private void ZeroButton_Click(object sender, System.EventArgs e)
		{
			// Could confirm the conditions are met, but let it run - we might want to zero the bias levels etc.
			ClearZeroes();
			if (numZeroSamples > 0)
				Zeroing = true;
			else
				Zeroing = false;
		}

		private void ClearZeroButton_Click(object sender, System.EventArgs e)
		{
  			ClearZeroes();
		}

		/// <summary>
		/// Writes ZeroedLED directly rather than through Invoke, so it must run on the UI thread,
		/// as both button handlers do.
		/// </summary>
		private void ClearZeroes()
		{
			for(int i = 0; i < 4; i++)
			{
				Zeroes[i] = 0;
			}
			this.ZeroedLED.Value = false;
		}
		#endregion
	}
}

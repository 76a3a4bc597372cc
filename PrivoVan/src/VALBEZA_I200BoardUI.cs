/*
 * Provides the Windows Forms panel for one I200 board: it shows the board's readings, status and
 * settings, and sends the user's edits back to the board. The constructor subscribes to the
 * board's reply events, and each handler moves its UI work onto the form thread with Invoke.
 * Initialize starts a background loop that sends the first read requests and then polls bias,
 * monitor, PID and profile data. Channel samples go through ChannelReadback, which averages and
 * zeroes them, then updates the throttled numeric display and the scope. Edit handlers send
 * commands only while om is false, and most failed set replies trigger GetOutput so the controls
 * show the board's actual settings again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using PrivoVan.Screen_Controls;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;

namespace PrivoVan
{
    /// <summary>
    /// User interface for the I200 board.
    /// </summary>
	[ComVisible(false)]
	public partial class VALBEZA_I200BoardUI :  VALBEZABoardUI
	{
		/// <summary>
		/// Serves two purposes: the most PID samples kept for plotting, and the sleep in
		/// milliseconds between passes of UpdateLoop.
		/// </summary>
		const int PidMaxPlot = 100;
		private NationalInstruments.UI.WindowsForms.Led GatedLED;
		private NationalInstruments.UI.WindowsForms.Led TriggeringLED;
		private NationalInstruments.UI.WindowsForms.Led MeasuringLED;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.GroupBox groupBox25;
		private System.Windows.Forms.Button ZeroButton;
		private System.Windows.Forms.Button ClearZeroButton;
		private NationalInstruments.UI.WindowsForms.Led ZeroedLED;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label61;
		private System.Windows.Forms.Button InitiateButton;
		private System.Windows.Forms.Button AbortButton;
		private System.Windows.Forms.GroupBox groupBox211;
		private System.Windows.Forms.ComboBox AveragingSelectCombo;
		private System.Windows.Forms.Button ResetAverageButton;
		private System.Windows.Forms.GroupBox DataDisplayGroupBox;
		private NationalInstruments.UI.WindowsForms.NumericEdit Time1;
		private System.Windows.Forms.Label label52;
		private NationalInstruments.UI.WindowsForms.NumericEdit Current2;
		private NationalInstruments.UI.WindowsForms.NumericEdit Current1;
		private System.Windows.Forms.CheckBox DisplayChannel1CheckBox;
		private System.Windows.Forms.CheckBox DisplayChannel2CheckBox;
		private System.Windows.Forms.ComboBox ModeSelectCombo;
		private System.Windows.Forms.ComboBox ScalingSelectCombo;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.Button CalibrateButton;
		private System.Windows.Forms.Button CalibrationRecallButton;
		private System.Windows.Forms.GroupBox groupBox23;
		private NationalInstruments.UI.WindowsForms.Led CalCurrentLED;
		private NationalInstruments.UI.WindowsForms.Switch CalCurrentSwitch;
		private System.Windows.Forms.Button CalibrationSaveButton;
		private System.Windows.Forms.GroupBox groupBox19;
		private System.Windows.Forms.Label label45;
		private NationalInstruments.UI.WindowsForms.Led Calibrated1LED;
		private NationalInstruments.UI.WindowsForms.Led Calibrated0LED;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.GroupBox groupBox24;
		private System.Windows.Forms.RadioButton FallingEdgeRadioButton;
		private System.Windows.Forms.RadioButton RisingEdgeRadioButton;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox26;
		private System.Windows.Forms.ComboBox TriggerSourceCombo;
		private System.Windows.Forms.GroupBox groupBox27;
		private System.Windows.Forms.Button TriggerPointsInfiniteButton;
		private InfiniteUINT32Input TriggerPointsInput;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBox28;
		private NationalInstruments.UI.WindowsForms.NumericEdit SubsamplesInput;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.GroupBox groupBox29;
		private System.Windows.Forms.Label label41;
		private valbezaCombo IntegrationPeriodCombo;
		private System.Windows.Forms.GroupBox groupBox30;
		private System.Windows.Forms.Label label50;
		private valbezaCombo RangeCombo;
		private System.Windows.Forms.GroupBox groupBox31;
		private System.Windows.Forms.ComboBox AccumulateCombo;
		private System.Windows.Forms.GroupBox groupBox32;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.ComboBox CapacitorCombo;
		private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBias;
		private System.Windows.Forms.Label label40;
		private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBiasReadback;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label ExternalBiasMaxLabel;
		private System.Windows.Forms.Label label51;
		private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBiasMax;
		private System.Windows.Forms.GroupBox ExternalBiasGroup;
		private VALBEZA_I200Board I200;
		private System.Windows.Forms.Label label6;
		private NationalInstruments.UI.WindowsForms.NumericEdit CalCurrentChannel;
		private NationalInstruments.UI.WindowsForms.NumericEdit[] CurrentReadbacks;
		private CheckBox[] DisplayChecks;
		private NationalInstruments.UI.WindowsForms.NumericEdit CalGain0_1;
		private NationalInstruments.UI.WindowsForms.NumericEdit CalGain0_0;
		private System.Windows.Forms.Label GainLabel2;
		private System.Windows.Forms.Label GainLabel1;
		private NationalInstruments.UI.WindowsForms.NumericEdit[] CalGains;
		private System.Windows.Forms.Label[] GainLabels;
		private NationalInstruments.UI.WindowsForms.Led[] CalibratedLEDs;
		private byte CalChannelSelected = 0;
		/// <summary>
		/// Per-channel running average of the readings after the Current-mode division, before the
		/// display subtracts Zeroes and multiplies by scaleFactor.
		/// </summary>
		private double[] AvgVal;
		/// <summary>
		/// Per-channel offset taken from AvgVal when zeroing; DisplayValues subtracts it from
		/// AvgVal before scaling.
		/// </summary>
		private double[] Zeroes;
		private bool userCalibration = true;
		private NationalInstruments.UI.WindowsForms.NumericEdit PCTVal;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox22;
		private System.Windows.Forms.RadioButton IOModeSingleRadioButton;
		private System.Windows.Forms.RadioButton IOModeDataStreamRadioButton;
		/// <summary>
		/// Starts true and is cleared on the first device value reply.
		/// </summary>
		bool InitialSetup = true;
		/// <summary>
		/// Per-channel overrange flags, copied from the sample whenever a visible readback is
		/// refreshed.
		/// </summary>
		bool[] outofranges;
		/// <summary>
		/// UpdateLoop keeps polling while this is true.
		/// </summary>
		private bool update;
		private System.Threading.Thread UpdateThread;
		/// <summary>
		/// Time in milliseconds of the last display refresh, used by DisplayValues to limit
		/// refreshes to one every 200 ms.
		/// </summary>
		long updateTime = 0;
		private System.Windows.Forms.Button CalibrationClearButton;
		private System.Windows.Forms.Label SmallCapGainLabel;
		private System.Windows.Forms.Label BigCapGainLabel;
		private NationalInstruments.UI.WindowsForms.NumericEdit CalGain1_1;
		private NationalInstruments.UI.WindowsForms.NumericEdit CalGain1_0;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.GroupBox groupBox13;
		private NationalInstruments.UI.WindowsForms.NumericEdit DacAux;
		private Screen_Controls.valbezaScope Scope;
		private TabControl TabData;
		private TabPage TabDataCurrent;
		private TabPage TabDataPID;
		private NationalInstruments.UI.WindowsForms.NumericEdit PIDStopDAC;
		private NationalInstruments.UI.WindowsForms.NumericEdit PIDStartDAC;
		private NationalInstruments.UI.WindowsForms.Led PIDProilfeLED;
		private System.Windows.Forms.Button PIDProfile;
		private System.Windows.Forms.Label label20;
		private NationalInstruments.UI.WindowsForms.NumericEdit PIDPoints;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private NationalInstruments.UI.WindowsForms.Led PIDServoLED;
		private System.Windows.Forms.Button PIDServo;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private NationalInstruments.UI.WindowsForms.NumericEdit PIDkIntegral;
		private NationalInstruments.UI.WindowsForms.NumericEdit PIDkProp;
		private System.Windows.Forms.Label label26;
		private NationalInstruments.UI.WindowsForms.NumericEdit PIDHighDacLimit;
		private System.Windows.Forms.Label label25;
		private NationalInstruments.UI.WindowsForms.NumericEdit PIDLowDacLimit;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.ComboBox PIDMode;
		private NationalInstruments.UI.WindowsForms.NumericEdit PIDActualCurrent;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.GroupBox groupBox18;
		private NationalInstruments.UI.WindowsForms.NumericEdit MonitorAdc;
		private System.Windows.Forms.Label label15;
		private NationalInstruments.UI.WindowsForms.NumericEdit PIDRate;
		private NationalInstruments.UI.WindowsForms.ScatterGraph ProfilePlot;
		private NationalInstruments.UI.ScatterPlot CurrentPlot;
		private NationalInstruments.UI.XAxis xAxis1;
		private NationalInstruments.UI.YAxis CurrentAxis;
		private NationalInstruments.UI.YAxis MonitorAxis;
        private NationalInstruments.UI.WindowsForms.NumericEdit PIDTargetCurrent;
        private System.Windows.Forms.Label label23;
		private NationalInstruments.UI.WindowsForms.NumericEdit PIDErrorSum;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label24;
		private NationalInstruments.UI.WindowsForms.NumericEdit PIDFollowError;
		private NationalInstruments.UI.ScatterPlot MonitorPlot;
		private System.Windows.Forms.Button ZoomButton;
        private System.Windows.Forms.Label label28;
        private NationalInstruments.UI.WindowsForms.NumericEdit PIDI1I2LowLimit;
        private System.Windows.Forms.Label label30;
        private NationalInstruments.UI.WindowsForms.Led PIDDacLimitHit;
        private System.Windows.Forms.Label label111;
        private NationalInstruments.UI.WindowsForms.Led PIDI1I2Limit;
		private System.Windows.Forms.GroupBox groupBox20;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label31;
		private NationalInstruments.UI.WindowsForms.Led OptoA;
		private NationalInstruments.UI.WindowsForms.Led OptoB;
		private System.Windows.Forms.GroupBox groupBox35;
		private System.Windows.Forms.RadioButton ConnectorOptical;
		private System.Windows.Forms.RadioButton ConnectorBNC;
		private System.Windows.Forms.Button MessageTrigger;
		private System.Windows.Forms.Label label35;
		private NationalInstruments.UI.WindowsForms.NumericEdit TriggerCount;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label37;
		private NationalInstruments.UI.WindowsForms.NumericEdit ResetTimeReadback0;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label SmallCapGainLabel2;
		private NationalInstruments.UI.WindowsForms.NumericEdit ResetTimeInput;
		private NationalInstruments.UI.WindowsForms.NumericEdit SettleTimeInput;
		private NationalInstruments.UI.WindowsForms.NumericEdit SettleTimeReadback0;
		private NationalInstruments.UI.WindowsForms.NumericEdit SetupTimeReadback;
		private NationalInstruments.UI.WindowsForms.NumericEdit SetupTimeInput;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label33;
		private NationalInstruments.UI.WindowsForms.NumericEdit ResetTimeReadback1;
		private NationalInstruments.UI.WindowsForms.NumericEdit SettleTimeReadback1;
		private System.Windows.Forms.Label BigCapGainLabel2;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label39;
		private NationalInstruments.UI.WindowsForms.NumericEdit Sw1TimeBackReadback;
		private NationalInstruments.UI.WindowsForms.NumericEdit Sw1TimeBackInput;
		private NationalInstruments.UI.WindowsForms.NumericEdit Sw1TimeFrontReadback;
		private NationalInstruments.UI.WindowsForms.NumericEdit Sw1TimeFrontInput;
		private System.Windows.Forms.Label label46;
		private NationalInstruments.UI.WindowsForms.Led FastModeLED;
		private System.Windows.Forms.Label label66;
		/// <summary>
		/// Set to make the next ChannelReadback take the current averages as the zero offsets; that
		/// readback clears it again.
		/// </summary>
		bool Zeroing = false;
		int numZeroSamples = 1;
		int numZeroSamplesTaken = 0;
		/// <summary>
		/// Set to make the next ChannelReadback restart each average from the new sample instead of
		/// blending; that readback clears it again.
		/// </summary>
		bool ResetAverage = false;
		/// <summary>
		/// Trigger count of the last sample passed to the scope, so a repeated count is not plotted
		/// twice.
		/// </summary>
		uint _LastTriggerCount = 0;
        private System.Windows.Forms.Button CalibrationRclFactoryButton;
        private System.Windows.Forms.Button CalibrationSaveFlashButton;
        private System.Windows.Forms.GroupBox groupBox37;
        private System.Windows.Forms.Button CalibrationRclFlashButton;
        /// <summary>
        /// Rolling PID history: the scaled following error and the DAC output, kept at no more than
        /// PidMaxPlot entries by I200_GetPidIn.
        /// </summary>
        List<double> _pidDataError = new List<double>();
        List<double> _pidOutput = new List<double>();
        /// <summary>
        /// Divisor applied to the PID current error before plotting; it stays 1 here.
        /// </summary>
        double _pidScale = 1;
		int _pidZoom = 0;
        /// <summary>
        /// Previous raw reading per channel, used to turn cumulative subsample readings into
        /// per-subsample differences.
        /// </summary>
        float[] _dataLast = new float[VALBEZA_I200Board.CHANNEL_COUNT];
		/// <summary>
		/// Set by the output, PID and profile replies and by a full profile; while set, every tenth
		/// polling pass also requests the PID setup.
		/// </summary>
		bool _pidSetupFlag = false;
		/// <summary>
		/// Constructor.
		/// </summary>
		public VALBEZA_I200BoardUI(VALBEZA_I200Board board) : base( board )
		{
			// Kept as the typed board, so I200-specific requests and settings can be used without
			// casting the base board.
			I200 = board;
			// Each reply event below is routed to a handler that updates controls through Invoke.
			I200.DeviceStatusIn += new VALBEZA_I200Board.DeviceStatusInDelegate(I200_StatusIn);
			I200.DeviceIOIn += new VALBEZA_I200Board.DeviceIOInDelegate(ChannelReadback);
			I200.SetExternalBiasMaxIn += new PSIElement.CommandReceived(I200_SetMaxBiasIn);
			I200.ExternalBiasIn += new PSIElement.DataIn(I200_ExternalBiasIn);
			I200.SetExternalBiasIn += new PSIElement.CommandReceived(I200_SetExternalBiasIn);
			I200.SetResetIn += new PSIElement.CommandReceived(I200_SetResetIn);
			I200.SetOutputVoltageIn += new PSIElement.CommandReceived(I200_SetOutputVoltageIn);
			I200.DeviceCalibrationIn += new VALBEZA_I200Board.GetCalibrationDelegate(I200_DeviceCalibrationIn);
			I200.DeviceConfigurationIn +=new VALBEZA_I200Board.GetConfigurationDelegate(I200_DeviceConfigurationIn);
			I200.DeviceOutputIn +=new VALBEZA_I200Board.GetOutputDelegate(I200_DeviceOutputIn);
			I200.DeviceValueIn +=new VALBEZA_I200Board.GetValueDelegate(I200_DeviceValueIn);
			I200.CalibrateIn += new PSIElement.CommandReceived(I200_CalibrateIn);
			I200.RangePeriodIn += new PSIElement.CommandReceived(I200_RangePeriodIn);
			I200.MonitorIn += new PSIElement.DataIn(I200_MonitorIn);
			// A calibration recall reply shares the calibrate handler, so both end with the
			// calibration being read again.
			I200.CalibrationRclIn += new PSIElement.CommandReceived(I200_CalibrateIn);
			I200.ProfileIn +=new PSIElement.CommandReceived(I200_SetProfileIn);
			I200.PidIn +=new PSIElement.CommandReceived(I200_SetPidIn);
			I200.GetProfileIn +=new VALBEZA_I200Board.GetProfileDelegate(I200_GetProfileIn);
            I200.DevicePidIn += new VALBEZA_I200Board.GetPidDelegate(I200_GetPidIn);
			I200.DevicePidSetupIn +=new VALBEZA_I200Board.GetPidSetupDelegate(I200_GetPidSetupIn);
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Channel-indexed arrays of the designer controls, so index 0 and 1 match the board's
			// channel order.
			CurrentReadbacks = new NumericEdit[2]{Current1,Current2};
			DisplayChecks = new CheckBox[2]{DisplayChannel1CheckBox,DisplayChannel2CheckBox};
			CalGains = new NumericEdit[2]{CalGain0_0,CalGain0_1};
			GainLabels = new Label[2]{GainLabel1,GainLabel2};
			CalibratedLEDs = new Led[2]{Calibrated0LED,Calibrated1LED};
			// Sized by the board's channel count; DisplayValues and UpdateCalibration use indexes
			// 0 and 1 directly.
			AvgVal = new double[VALBEZA_I200Board.CHANNEL_COUNT];
			Zeroes = new double[VALBEZA_I200Board.CHANNEL_COUNT];
			outofranges = new bool[VALBEZA_I200Board.CHANNEL_COUNT];
			// These default selections are made with om set, so handlers that check om treat them
			// as non-user changes.
			om = true;
			ScalingSelectCombo.SelectedIndex = 1;
			ModeSelectCombo.SelectedIndex = 0;
			AveragingSelectCombo.SelectedIndex = 0;
			om = false;
			// One strip-chart trace per channel; ChannelReadback adds a point per new trigger
			// count.
			Scope.Initialize(VALBEZA_I200Board.CHANNEL_COUNT, valbezaScope.PlotMode.Strip);
			_LastTriggerCount = 0;
				
		}
		/// <summary>
		/// Factor applied to the zeroed average for the readbacks; a 2.5e-9 reading is shown as
		/// 2.5.
		/// </summary>
		double scaleFactor = 1e9;
		/// <summary>
		/// Callback with monitor voltage value
		/// </summary>
		private void I200_MonitorIn(VALBEZABoard.ErrorCodes errorCode, float data)
		{
			// Only an error-free reply updates the monitor readout; a failed one leaves the last
			// value showing.
			if (errorCode == VALBEZABoard.ErrorCodes.None)
			{
				MethodInvoker methodInvokerDelegate = delegate
					                                      {
						                                      MonitorAdc.Value = data;
					                                      };
				Invoke(methodInvokerDelegate);
			}
		}

		/// <summary>
		/// Get the current mode for the scope header.
		/// </summary>
		private void SetScopeHeader()
		{
			string mode = (string)ModeSelectCombo.SelectedItem;
			// Any mode other than "Current", null included, gives the charge header.
			string header = (mode == "Current") ? "(Ampere)" : "(Coulomb)";

			Scope.Header("I200 Data " + header);
		}

		private void I200_RangePeriodIn(VALBEZABoard.ErrorCodes errorCode)
		{
			// A successful reply changes nothing because the combo already shows the sent value;
			// on failure the board's output settings are read back so the controls match the
			// hardware.
			if (errorCode != VALBEZABoard.ErrorCodes.None)
			{
				I200.GetOutput(true, PSIMessagePriority.MEDIUM);
			}
		}

		private void I200_CalibrateIn(VALBEZABoard.ErrorCodes errorCode)
		{
			// The calibration is read again whatever the error code, so the gains and valid LEDs
			// always show the board's state after a calibrate or recall.
			I200.GetCalibration(0, true, PSIMessagePriority.MEDIUM);
		}

		/// <summary>
		/// Callback for Device Value In
		/// </summary>
		private void I200_DeviceValueIn(VALBEZA_I200Board.DeviceValue value)
		{
			Invoke((MethodInvoker) delegate
				                       		{
				                       			// The capacitor list holds the board's two capacitors,
				                       			// so the output's capacitor index selects one of them.
				                       			om = true;
				                       			CapacitorCombo.Items.Clear();
				                       			CapacitorCombo.Items.Add(value.capacitor[0].ToString());
				                       			CapacitorCombo.Items.Add(value.capacitor[1].ToString());
				                       			om = false;
				                       		});
			// Cleared only after the value reply.
			InitialSetup = false;
		}

		/// <summary>
		/// I200_DeviceOutputsIn - Get the Output values from the Board
		/// </summary>
		/// <remarks>set as MethodInvoker to keep from getting cross threaded errors</remarks>
		private void I200_DeviceOutputIn(VALBEZA_I200Board.DeviceOutput output)
		{
			Invoke((MethodInvoker) delegate
				                       		{
												// om marks these as device updates, so the change
												// handlers send nothing back.
												om = true;
				                       			// Any connector other than optical is shown as BNC.
				                       			ConnectorBNC.Checked = output.triggerConnector != (byte)VALBEZA_I200Board.TriggerConnector.Optical;
				                       			ConnectorOptical.Checked = output.triggerConnector == (byte)VALBEZA_I200Board.TriggerConnector.Optical;
												// A true trigger polarity means falling edge.
												FallingEdgeRadioButton.Checked = output.triggerPolarity;
				                       			RisingEdgeRadioButton.Checked = !output.triggerPolarity;
												// Trigger sources are numbered from 1, the combo from 0.
												TriggerSourceCombo.SelectedIndex = output.triggerSource - 1;
												TriggerPointsInput.Value = output.triggerPoints;
				                       			SubsamplesInput.Value = output.subSamples;
				                       			// The E3 format gives three decimals with an
				                       			// exponent, for example 0.001 becomes "1.000E-003";
				                       			// SetIntegrationPeriod parses this text back.
				                       			IntegrationPeriodCombo.Text = string.Format("{0:E3}", output.period);
				                       			RangeCombo.Text = string.Format("{0:E3}", output.range);
				                       			// The accumulation code is used directly as the
				                       			// combo index, so the list order must match the
				                       			// board's codes.
				                       			AccumulateCombo.SelectedIndex = output.accumulation;
				                       			// The capacitor list is filled by the value reply.
				                       			if (output.capacitor < CapacitorCombo.Items.Count)
				                       				CapacitorCombo.SelectedIndex = output.capacitor;
				                       			ExternalBias.Value = output.externalBias;
				                       			om = false;
				                       		});
			// Prompts the polling loop to fetch the PID setup, now that the output settings are
			// known.
			_pidSetupFlag = true;
		}
         
		/// <summary>
		/// I200_DeviceConfigurationIn - Get the Configuration values from the Board
		/// </summary>
		private void I200_DeviceConfigurationIn(VALBEZA_I200Board.DeviceConfiguration configuration)
		{
			Invoke((MethodInvoker) delegate
				                       		{
				                       			// Chooses the display unit from the raw maximum:
				                       			// 2500 gives "kV", a maximum of 2.5 and a bias input
				                       			// range of ±2.5; values below 1000, or at or above
				                       			// 1e9, are shown unscaled as "mV".
				                       			double range = configuration.externalBiasMax;
				                       			if (range >= 1000 && range < 1000000)
				                       			{
				                       				Invoke((MethodInvoker) (
																() => ExternalBiasMaxLabel.Text = "ExBias Max (kV)"));
															ExternalBiasMax.Value = range/1000;
															ExternalBias.RangeMin = -ExternalBiasMax.Value;
															ExternalBias.RangeMax = ExternalBiasMax.Value;
				                       			}
				                       			else if (range >= 1000000 && range < 1000000000)
				                       			{
                                                    Invoke((MethodInvoker)(
																() => ExternalBiasMaxLabel.Text = "ExBias Max (MV)"));
															   ExternalBiasMax.Value = range/1000000;
															   ExternalBias.RangeMin = -ExternalBiasMax.Value;
															   ExternalBias.RangeMax = ExternalBiasMax.Value;
				                       			}
				                       			else
				                       			{
				                       				Invoke((MethodInvoker) (
																() => ExternalBiasMaxLabel.Text = "ExBias Max (mV)"));
															ExternalBiasMax.Value = range;
															ExternalBias.RangeMin = -ExternalBiasMax.Value;
															ExternalBias.RangeMax = ExternalBiasMax.Value;
				                       			}
				                       		});
		}

		/// <summary>
		/// I200_DeviceCalibrationIn - Get the Calibration values from the Board
		/// </summary>
		private void I200_DeviceCalibrationIn(VALBEZA_I200Board.DeviceCalibration calibration)
		{
			UpdateCalibration(calibration);
		}
		/// <summary>
		/// Callback for set external bias.
		/// </summary>
		private void I200_SetExternalBiasIn(VALBEZABoard.ErrorCodes errorCode)
		{
			if (errorCode != VALBEZABoard.ErrorCodes.None)
			{
				I200.GetOutput(true, PSIMessagePriority.MEDIUM);
			}
		}

		private void I200_SetResetIn(VALBEZABoard.ErrorCodes errorCode)
		{
			if (errorCode != VALBEZABoard.ErrorCodes.None)
			{
				I200.GetOutput(true, PSIMessagePriority.MEDIUM);
			}
		}
		/// <summary>
		/// I200_SetPidIn - set PID reply
		/// </summary>
		private void I200_SetPidIn(VALBEZABoard.ErrorCodes errorCode)
		{
			// Set on any reply, failures included, so the setup shown is refreshed from the board.
			_pidSetupFlag = true;
		}

		/// <summary>
		/// I200_SetProfileIn - set profile reply
		/// </summary>
		private void I200_SetProfileIn(VALBEZABoard.ErrorCodes errorCode)
		{
			_pidSetupFlag = true;
		}

		private void I200_GetProfileIn(int count, double[] dac, double[] current, double[] monitor)
		{
			// Copies only the first count points, so the plot has exactly count points even if the
			// arrays are longer; each array must hold at least count values.
			double[] dacP = new double[count];
			double[] currentP = new double[count];
			double[] monitorP = new double[count];

			for (int i = 0; i < count; i++)
			{
				dacP[i] = dac[i];
				currentP[i] = current[i];
				monitorP[i] = monitor[i];
			}

			// Once the reply covers the configured number of profile points, the flag asks the
			// polling loop to refresh the PID setup.
			if (count >= I200.pidSetup.profilePoints)
			{
				_pidSetupFlag = true;
			}

			Invoke((MethodInvoker) delegate
											{
												// Both traces share the DAC values as X: plot 0
												// shows current and plot 1 shows the monitor
												// voltage.
												ProfilePlot.Plots[0].PlotXY(dacP, currentP);
												ProfilePlot.Plots[1].PlotXY(dacP, monitorP);
											});
		}

		private void I200_GetPidIn(VALBEZA_I200Board.DevicePidData pidData)
		{
		    // Error is target minus actual, divided by _pidScale and multiplied by 100 before
		    // storing; target 1.0 and actual 0.98 store 2.
		    double pidError = (pidData.currentTarget - pidData.currentActual)/_pidScale;
			
		    _pidDataError.Add(100*pidError);
            _pidOutput.Add(pidData.dacActual);
		    // The arrays are filled before trimming: with 99 stored, the add makes 100, all 100
		    // are plotted, then the oldest is removed back to 99.
		    double[] time = new double[_pidDataError.Count];
		    double[] error = new double[_pidDataError.Count];
		    double[] output = new double[_pidDataError.Count];
		    for (int i = 0; i < _pidDataError.Count; i++)
		    {
		        // X is the sample's position in the history, not a time.
		        time[i] = i;
		        error[i] = _pidDataError[i];
		        output[i] = _pidOutput[i];
		    }
		    if (_pidDataError.Count >= PidMaxPlot)
		    {
		        _pidDataError.RemoveAt(0);
		        _pidOutput.RemoveAt(0);
		    }

		    Invoke((MethodInvoker) delegate
												{
                                                    PIDTargetCurrent.Value = pidData.currentTarget;
                                                    PIDActualCurrent.Value = pidData.currentActual;
                                                    PIDErrorSum.Value = pidData.errorSum;
                                                    PIDFollowError.Value = pidData.followingError;

                                                    // Bit 0 of limitHit is the I1/I2 limit, bit 1 the DAC limit.
                                                    PIDI1I2Limit.Value = (pidData.limitHit & 0x01) != 0;
		                                            PIDDacLimitHit.Value = (pidData.limitHit & 0x02) != 0;
               
		                                        });
			// The PID history is drawn on the same graph as the profile: plot 0 shows the error
			// and plot 1 the DAC output.
			Invoke((MethodInvoker) delegate
												{
			ProfilePlot.Plots[0].PlotXY(time, error);
			ProfilePlot.Plots[1].PlotXY(time, output);
												});

		}

		private void I200_GetPidSetupIn(VALBEZA_I200Board.DevicePidSetup pidSetup)
		{
			Invoke((MethodInvoker) delegate
				                       		{
				                       			// om keeps PIDSetup_ValueChanged from sending the
				                       			// setup back while it is shown.
				                       			om = true;
				                       			PIDMode.SelectedIndex = pidSetup.dataMode;
				                       			PIDStartDAC.Value = pidSetup.profileDacLowLimit;
				                       			PIDStopDAC.Value = pidSetup.profileDacHighLimit;
				                       			PIDPoints.Value = pidSetup.profilePoints;
												PIDkProp.Value = pidSetup.kP;
				                       			PIDkIntegral.Value = pidSetup.kI;
				                       			PIDHighDacLimit.Value = pidSetup.dacHighLimit;
				                       			PIDLowDacLimit.Value = pidSetup.dacLowLimit;
                                                PIDI1I2LowLimit.Value = pidSetup.I1I2LowLimit;
				                       			PIDRate.Value = pidSetup.rate;
				                       			om = false;
				                       		});
			
		}

		private void I200_ExternalBiasIn(VALBEZABoard.ErrorCodes errorCode, float data)
		{
			if (errorCode == VALBEZABoard.ErrorCodes.None)
			{
				// Only error-free readings reach the readback; a failed read leaves the last value
				// shown.
				UpdateExternalBias(data);
			}
		}

        private void I200_SetMaxBiasIn(VALBEZABoard.ErrorCodes errorCode)
        {
            // The configuration is read again on any reply, so the maximum, its unit label and the
            // bias input range all refresh together.
            I200.GetConfiguration(true, PSIMessagePriority.MEDIUM);
        }

		private void I200_SetOutputVoltageIn(VALBEZABoard.ErrorCodes errorCode)
		{
			if (errorCode != VALBEZABoard.ErrorCodes.None)
			{
				I200.GetOutput(true, PSIMessagePriority.MEDIUM);
			}
		}

		/// <summary>
		/// Callbcak for device status
		/// </summary>
		public void I200_StatusIn(uint triggerCount, VALBEZA_I200Board.DeviceDigital digital)
		{
			// Copies each digital status bit to its LED; the trigger count is not shown here.
			Invoke((MethodInvoker) delegate
				                       		{
				                       			GatedLED.Value = digital.gate;
				                       			MeasuringLED.Value = digital.measuring;
				                       			TriggeringLED.Value = digital.triggering;
				                       			OptoA.Value = digital.actuatorA;
				                       			OptoB.Value = digital.actuatorB;
				                       			FastModeLED.Value = digital.fastmode;
				                       		});
		}

		public void ChannelReadback(VALBEZA_I200Board.DeviceDataOut data)
		{
			// A sample with trigger count zero is dropped: no averaging, display or scope point.
			if (data.triggerCount == 0)
			{
				return;
			}
            string selectedItem = "";
            double pct = 0;
            // Invoke waits for the UI thread, so the mode and averaging weight are read there
            // before processing; averaging index 90 gives a weight of 0.9 for the old average.
            Invoke( (MethodInvoker)delegate
            {
                selectedItem = ModeSelectCombo.SelectedItem.ToString();
                pct = (double)(AveragingSelectCombo.SelectedIndex) / 100;
            });
            double divisor = 1;
            // In Current mode each reading is divided by the sample time; a zero time uses 1 so
            // the division stays finite.
            if (selectedItem == "Current")
            {
                divisor = data.time;
                if (divisor == 0) divisor = 1.0;
            }
            for (int i = 0; i < VALBEZA_I200Board.CHANNEL_COUNT; i++)
			{
				double v = data.data[i] / divisor;
                if (ResetAverage)
                {
                    AvgVal[i] = v;
                }
                else
                {
                    // Exponential average: with weight 0.5, an old average of 4 and a new value of
                    // 2 give 3; weight 0 shows the latest value only.
                    AvgVal[i] = (1 - pct) * v + pct * AvgVal[i];
                }
                // A NaN is set back to 0; otherwise it would stay in the average for every later
                // sample.
                if (Double.IsNaN(AvgVal[i]))
                {
                    AvgVal[i] = 0.0;
                }
				if (Zeroing)
				{
					// The offset comes from a single sample's average, not from several samples.
					Zeroes[i] = AvgVal[i];
				}
			}
			// Zeroing ends after this one readback and the zeroed LED is lit.
			if (Zeroing)
			{
				MethodInvoker methodInvokerDelegate = () => ZeroedLED.Value = true;
				Invoke(methodInvokerDelegate);
				Zeroing = false;
			}
			if (ResetAverage)
			{
				ResetAverage = false;
			}
			// Runs after the averages and zeroes are updated, but before the subsample
			// differencing below changes data.data.
			DisplayValues(data);
			// Only a new trigger count is added to the scope, so repeated readbacks of the same
			// sample do not duplicate points.
			if (_LastTriggerCount != data.triggerCount)
			{
				// Subsample differencing applies only with more than one subsample, a finite point
				// count and Current mode.
				if (I200.output.subSamples > 1 && I200.output.triggerPoints != UInt32.MaxValue && selectedItem=="Current")
				{
					// The first subsample of each group, at counts 1, 1+n, 1+2n, is kept as it is;
					// later counts are replaced by their difference from the previous raw reading.
					// With 4 subsamples, count 2 plots reading 2 minus reading 1.
					if ((data.triggerCount - 1) % I200.output.subSamples == 0)
					{
						for (int i = 0; i < VALBEZA_I200Board.CHANNEL_COUNT; i++)
						{
							_dataLast[i] = data.data[i];
						}
					}
					else
					{
						for (int i = 0; i < VALBEZA_I200Board.CHANNEL_COUNT; i++)
						{
							float v = data.data[i];
							data.data[i] -= _dataLast[i];
							_dataLast[i] = v;
						}

					}
					// The scope divisor becomes the subsample time; a 0.001 s period with 4
					// subsamples gives 0.00025. Without differencing it stays the sample time in
					// Current mode, or 1 otherwise.
					divisor = I200.output.period / I200.output.subSamples;
				}
				// The scope receives the board time for this trigger, the divisor, the channel
				// data after any differencing, and the overrange mask.
				Invoke((MethodInvoker)(() => Scope.Add(I200.GetTime(data.triggerCount, data.time), (float)divisor, data.data, data.triggerCount, data.overrangeMask)));
				_LastTriggerCount = data.triggerCount;
			}
		}		

		public void DisplayValues(VALBEZA_I200Board.DeviceDataOut data)
		{
			// Refreshes at most every 200 ms; readbacks in between still update the averages but
			// are not shown.
			long ticks = HighResClock.TicksToMs(HighResClock.NowTicks);
			if (ticks - updateTime < 200)
			{
				return;
			}
			updateTime = ticks;
			Invoke((MethodInvoker) delegate
				                       		{
                                                // This early return leaves only the delegate; the
                                                // PID history below is still cleared.
                                                if (String.IsNullOrEmpty(ModeSelectCombo.SelectedItem.ToString()))
                                                {
                                                    return;
                                                }
												string mode = ModeSelectCombo.SelectedItem.ToString();
												string scale = ScalingSelectCombo.SelectedItem.ToString();
                                                // Only visible readbacks are refreshed, and only
                                                // they update their out-of-range flags.
                                                if (CurrentReadbacks[0].Visible)
                                                {
                                                    // The unit label is the selected scale entry, which
                                                    // follows the mode (pA, nA, uA, A or pC, nC, uC, C).
                                                    CurrentReadbacks[0].UnitLabel = scale;
                                                    // The shown value is (average − zero) × scaleFactor;
                                                    // an average of 3e-9 with a zero of 1e-9 shows 2.
                                                    CurrentReadbacks[0].Value = (AvgVal[0] - Zeroes[0])*scaleFactor;
                                                    outofranges[0] = data.overrange[0];
                                                }
                                                if (CurrentReadbacks[1].Visible)
                                                {
                                                    CurrentReadbacks[1].UnitLabel = scale;
                                                    CurrentReadbacks[1].Value = (AvgVal[1] - Zeroes[1])*scaleFactor;
                                                    outofranges[1] = data.overrange[1];
                                                }

                                                // The averaging combo index is shown directly as the
                                                // averaging percentage.
                                                PCTVal.Value = (double)AveragingSelectCombo.SelectedIndex;
                                                Time1.Value = data.time;

                                                CurrentAxis.Caption = mode;
                                                MonitorAxis.Caption = "ADC (V)";
				                       		});
			// Each display refresh clears the PID plot history, here on the board's thread, which
			// also adds to it and copies it.
			_pidDataError.Clear();
			_pidOutput.Clear();
		}


		public override void Initialize()
		{
			base.Initialize();
			// The polling thread starts after base initialization, with update set before Start so
			// the loop runs at once.
			UpdateThread = new Thread(UpdateLoop);
			update = true;
			UpdateThread.Start();
		}

		private void UpdateLoop()
		{
			int independentCount = 0;
			
			//establish connection and read board
			I200.GetValue(true, PSIMessagePriority.MEDIUM);
			I200.GetConfiguration(true, PSIMessagePriority.MEDIUM);
			I200.GetOutput(true, PSIMessagePriority.MEDIUM);
			I200.GetPidSetup(true, PSIMessagePriority.MEDIUM);
			while (update)
			{
				// Each pass sleeps PidMaxPlot, that is 100 ms.
				Thread.Sleep(PidMaxPlot);
				//polled functions getting data from VALBEZA_I200 Board class
				if (I200.sendIO && I200.Connected && !I200.Pending)
				{
					// Post-increment makes the first eligible pass and every tenth after it read
					// the bias and monitor voltage.
					if (independentCount++ % 10 == 0)
					{
						I200.ReadExternalBias(true, PSIMessagePriority.MEDIUM);
						I200.GetMonitorVoltage(true, PSIMessagePriority.MEDIUM);
						if (_pidSetupFlag)
						{
							I200.GetPidSetup(true, PSIMessagePriority.MEDIUM);
						}
					}
					// PID data is requested on every eligible pass while PID is enabled in the
					// board's output settings.
					if (I200.output.pidEnable == 1)
					{
   		                            I200.GetPid(true, PSIMessagePriority.MEDIUM);
					}
					// The profile is requested on every eligible pass while profiling is enabled
					// in the board's output settings.
					if (I200.output.profileEnable == 1)
					{
   		                            I200.GetProfile(true, PSIMessagePriority.MEDIUM);
					}
				}
			}	
		}		

		public void UpdateExternalBias(float bias)
		{
			Invoke((MethodInvoker) delegate
				                       		{
				                       			ExternalBiasReadback.Value = bias;
				                       		});
		}

		private void ResetTimeInput_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			// Any timing edit sends all five timing values together, then reads the setup back so
			// the readbacks show what the board applied.
			if (!om)
			{
				SetResetTime();
				I200.GetSetup(true);
			}
		}

		private void SettleTimeInput_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			if (!om)
			{
				SetResetTime();
				I200.GetSetup(true);
			}
		}

		private void SetupTimeInput_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			if (!om)
			{
				SetResetTime();
				I200.GetSetup(true);
			}
		}
		private void Sw1TimeFrontInput_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			if (!om)
			{
				SetResetTime();
				I200.GetSetup(true);
			}
		}	
		private void Sw1TimeBackInput_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			if (!om)
			{
				SetResetTime();
				I200.GetSetup(true);
			}
		}

		  
		private void SetResetTime()
		{
			if (!om)
			{
            	// The casts drop fractions: 12.7 is sent as 12. The three times go as 16-bit
            	// values and the two switch times as bytes.
            	I200.SetResetTime((ushort)ResetTimeInput.Value, (ushort)SettleTimeInput.Value, (ushort)SetupTimeInput.Value, (byte)Sw1TimeFrontInput.Value, (byte)Sw1TimeBackInput.Value, false, PSIMessagePriority.HIGH);
			}
		}

		public void UpdateCalibration(VALBEZA_I200Board.DeviceCalibration calibration)
		{
			Invoke((MethodInvoker) delegate
				                       		{
				                       			Calibrated0LED.Value = calibration.valid[0];
				                       			Calibrated1LED.Value = calibration.valid[1];
				                       			// The gains are indexed [capacitor, channel].
				                       			CalGain0_0.Value = calibration.gain[0, 0];
				                       			CalGain0_1.Value = calibration.gain[0, 1];
				                       			CalGain1_0.Value = calibration.gain[1, 0];
				                       			CalGain1_1.Value = calibration.gain[1, 1];
			                           		});
		}

		private void InitiateButton_Click(object sender, EventArgs e)
		{
			// MaxValue makes the first sample of the new run count as new, even if its trigger
			// count equals the last one from an earlier run.
			_LastTriggerCount = UInt32.MaxValue;
			// The scope is cleared before the board starts, so old points do not mix with the new
			// run.
			Scope.ClearData(true);
			I200.Initiate(PSIMessagePriority.HIGH);
		}

		private void AbortButton_Click(object sender, EventArgs e)
		{
			I200.Abort(PSIMessagePriority.HIGH);
		}


		private void IntegrationPeriodCombo_UserChangeEvent()
		{
			if (!om)
			{
				SetIntegrationPeriod();
			}
		}

		private void SetIntegrationPeriod()
		{
			if (!om)
			{
				float period = 0;
				try
				{
					// Text containing "s" means a list entry with a unit was picked, so its stored
					// value is used; otherwise the text is parsed as a number.
					if (IntegrationPeriodCombo.Text.IndexOf("s")>=0)
					{
						period = (float) ((AddValue) IntegrationPeriodCombo.SelectedItem).Value;
					}
					else
					{
						
						period = Convert.ToSingle(IntegrationPeriodCombo.Text);
					}
					om = true;
					// The value is shown again in E3 form with om set, so the change does not send
					// a second command.
					IntegrationPeriodCombo.Text = string.Format("{0:E3}", period);
					om = false;
				}
				catch (Exception)
				{
					// On a parse failure the error is reported, the board's current period is
					// shown again, and nothing is sent.
					valbezaForm.processException(new BririMexException("Error formatting number"), false);
					om = true;
					IntegrationPeriodCombo.Text = string.Format("{0:E3}", I200.output.period);
					om = false;
					return;
				}
				// The new period goes with the current subsample count, which the board takes in
				// the same command.
				I200.SetIntegrationPeriod(period, (byte)SubsamplesInput.Value, false, PSIMessagePriority.HIGH);
			}
		}

		private void RangeCombo_UserChangeEvent()
		{
			if (!om)
			{
				SetRange();
			}
		}

        private void SetPlotRange()
        {
		    // Sets the scope to ±range; outside Current mode the range is multiplied by the period
		    // to give charge, so 1e-6 with a 0.01 s period gives ±1e-8.
		    double range = I200.output.range;
            if ((string)ModeSelectCombo.SelectedItem != "Current")
            {
                range *= I200.output.period;
            }
            Scope.SetRange(-range, range);
		}
		private void SetRange()
		{
			if (!om)
			{
				float range = 0;
				try
				{
					// Text containing "A" means a list entry with a unit was picked; otherwise
					// typed text is parsed and reformatted as in SetIntegrationPeriod.
					if (RangeCombo.Text.IndexOf("A")>=0)
					{
						range = (float) ((AddValue) RangeCombo.SelectedItem).Value;
					}
					else
					{
						
						range = Convert.ToSingle(RangeCombo.Text);
					}
					om = true;
					RangeCombo.Text = string.Format("{0:E3}", range);
					om = false;
				}
				catch (Exception)
				{
					valbezaForm.processException(new BririMexException("Error formatting number"), false);
					om = true;
					RangeCombo.Text = string.Format("{0:E3}", I200.output.range);
					om = false;
					// On a parse failure the board's current range is shown again and no command
					// is sent.
					return;
				}
                I200.SetRange(range, (byte)SubsamplesInput.Value, false, PSIMessagePriority.HIGH);
			}
		}

		private void SubsamplesInput_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			if (!om)
			{
                // A subsample change sends the board's stored period again with the new count,
                // because the two travel in one command.
                I200.SetIntegrationPeriod(I200.output.period, (byte)SubsamplesInput.Value, false, PSIMessagePriority.HIGH);
			}
		}
	}
}

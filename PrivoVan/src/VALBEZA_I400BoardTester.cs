/*
 * Drives a test of an I400 board from a Windows Forms control, with an M400 board setting digital
 * and analog lines around it. Each test tab has a grid that an initializer fills with placeholder
 * rows of "---", sized from the board's values and the test parameters. InitializeI400 attaches
 * handlers to the I400's events. Command replies set boolean response flags, and measurement
 * replies append readings to lists, but only while the matching Measure flag is on. Each device
 * helper clears its flag, sends one command and polls until the handler sets the flag or the
 * timeout passes. So InitializeI400 and InitializeM400 must run before any helper, and helpers
 * block their caller while they wait.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;
using NationalInstruments.Analysis.Conversion;
using NationalInstruments.Analysis.SpectralMeasurements;

namespace PrivoVan
{
    [ToolboxItem(true)]
    public partial class VALBEZA_I400BoardTester : PrivoVan.VALBEZABoardTester
    {
        #region Fields and Properties

        /// <summary>
        /// Board objects and their UI windows, stored by InitializeI400 and InitializeM400; every
        /// helper and initializer reads the boards through the I400 and M400 properties.
        /// </summary>
        private VALBEZA_I400Board _I400;
        private VALBEZA_I400BoardUI _I400UI;
        private VALBEZA_M400Board _M400;
        private VALBEZA_M400BoardUI _M400UI;

        private System.Windows.Forms.TabPage CurrentTab;
        private System.Windows.Forms.TabPage ExternalHVPSTab;
        private System.Windows.Forms.TabPage MonitorReadbackTab;
        private System.Windows.Forms.TabPage CurrentTab2;
        private System.Windows.Forms.TabPage InternalHVPSTab;
        private System.Windows.Forms.DataGridView ZeroCurrentDataGrid;
        private valbezaLED InitialZeroCurrentLED;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ProgressBar InitialZeroCurrentProgress;
        private System.Windows.Forms.RichTextBox InitialZeroCurrentProgressText;
        private System.Windows.Forms.RichTextBox CurrentProgressText;
        private System.Windows.Forms.ProgressBar CurrentProgress;
        private valbezaLED CurrentLED;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DataGridView CurrentDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentCapacitorColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentChannelColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentMeanCurrent0Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentMeanCurrent1Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentMeanCurrent2Column;
        private System.Windows.Forms.RichTextBox ExternalHVPSProgressText;
        private System.Windows.Forms.ProgressBar ExternalHVPSProgress;
        private valbezaLED ExternalHVPSLED;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DataGridView ExternalHVPSDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZeroCurrentCapacitorColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZeroCurrentChannelColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZeroCurrentMeanCurrentColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZeroCurrentRMSCurrentColumn;
        private System.Windows.Forms.RichTextBox InternalHVPSProgressText;
        private System.Windows.Forms.ProgressBar InternalHVPSProgress;
        private valbezaLED InternalHVPSLED;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DataGridView InternalHVPSDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternalHVPSCommandColtageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternalHVPSExternalReadbackColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternalHVPSInternalReadbackColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn InternalHVPSCommandVoltageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn InternalHVPSExternalReadbackColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn InternalHVPSInternalReadbackColumn;
        private System.Windows.Forms.RichTextBox MonitorProgressText;
        private System.Windows.Forms.ProgressBar MonitorProgress;
        private valbezaLED MonitorLED;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DataGridView MonitorDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitorOutputVoltageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitorReadbackColumn;
        private System.Windows.Forms.TabPage TemperatureReadbackTab;
        private System.Windows.Forms.RichTextBox TemperatureProgressText;
        private System.Windows.Forms.ProgressBar TemperatureProgress;
        private valbezaLED TemperatureLED;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DataGridView TemperatureDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn TemperatureOutputTemperatureColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TemperatureReadbackColumn;
        private System.Windows.Forms.DataGridView SetupDataGrid;
        private System.Windows.Forms.TabPage HVZeroCurrentTab;
        private System.Windows.Forms.RichTextBox HVZeroCurrentProgressText;
        private System.Windows.Forms.ProgressBar HVZeroCurrentProgress;
        private valbezaLED HVZeroCurrentLED;
        private System.Windows.Forms.Label label611;
        private System.Windows.Forms.DataGridView HVZeroCurrentDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn HVZeroCurrentCapacitorColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn HVZeroCurrentChannelColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn HVZeroCurrentMeanCurrentColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn HVZeroCurrentRMSCurrentColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SetupFeatureColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SetupActualColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SetupExpectedColumn;
        private valbezaLED SetupLED;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage CalibrationTab;
        private valbezaLED CalibrationLED;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridView CalibrationDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn CalibrationCapacitorColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CalibrationChannelColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CalibrationGainColumn;
        private System.Windows.Forms.CheckBox HeadersCheck;
        private System.Windows.Forms.Button ParametersButton;
        private System.Windows.Forms.Button ReportButton;
        private System.Windows.Forms.SaveFileDialog ReportSave;
        private System.Windows.Forms.Button RunZeroCurrentButton;
        private System.Windows.Forms.Button RunCurrentButton;
        private System.Windows.Forms.Button RunExternalHVPSButton;
        private System.Windows.Forms.Button RunInternalHVPSButton;
        private System.Windows.Forms.Button RunHVZeroCurrentButton;
        private System.Windows.Forms.Button RunMonitorButton;
        private System.Windows.Forms.Button RunTemperatureButton;
        private System.Windows.Forms.Button RunCalibrationButton;

        /// <summary>
        /// Read-only access to the stored boards; they are null until InitializeI400 or
        /// InitializeM400 has stored them, and every initializer that reads I400.value depends on
        /// that.
        /// </summary>
        public VALBEZA_I400Board I400
        {
            get { return _I400; }
        }
        public VALBEZA_M400Board M400
        {
            get { return _M400; }
        }

        /// <summary>
        /// Gates for the four data handlers: a reading arriving while its flag is false is dropped,
        /// so a measurement collects only samples received between turning the flag on and off.
        /// </summary>
        private bool ExternalBiasMeasure = false;
        private bool SignalBiasMeasure = false;
        private bool MonitorMeasure = false;
        private bool TemperatureMeasure = false;
        /// <summary>
        /// Reading buffers filled by the Get*In handlers, one double per accepted reply; they grow
        /// until cleared, since no code in this class empties them.
        /// </summary>
        private ArrayList I400ExternalBias = new ArrayList();
        private ArrayList I400SignalBias = new ArrayList();
        private ArrayList I400Monitor = new ArrayList();
        private ArrayList I400Temperature = new ArrayList();
        /// <summary>
        /// Three reference current values, one per mean-current column of the current grid, largest
        /// first.
        /// </summary>
        private readonly double[] TestCurrents = new double[] { 0.0001, 1e-07, 6.682e-09 };
        /// <summary>
        /// Makes the event subscriptions in InitializeI400 happen at most once per tester, so
        /// repeated calls do not attach duplicate handlers.
        /// </summary>
        private bool I400Initialized = false;
        private bool M400Initialized = false;
        /// <summary>
        /// True only while InitializeSetup runs, so other code can tell setup rows are being
        /// written by program rather than edited by the user.
        /// </summary>
        private bool InitializingSetup = false;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors and Initializers

        /// <summary>
        /// The order matters: the designer controls must exist before the result columns and tabs
        /// are set up, and parameters must exist before InitializeTemperature or InitializeI400
        /// reads it.
        /// </summary>
        public VALBEZA_I400BoardTester()
        {
            InitializeComponent();
            InitializeResultColumns();
            InitializeTabs();
            parameters = new VALBEZA_I400BoardTestParameters();

        }
        /// <summary>
        /// Shows the board's capacitor values, supply maxima and pressure jumper in the setup grid
        /// and resets the header inputs. Nothing is shown when the capacitor array is null.
        /// </summary>
        public void InitializeSetup()
        {
            InitializingSetup = true;
            if (I400.value.capacitor != null)
            {
                // The fill is wrapped in a delegate so the same code runs whether the caller is on
                // the UI thread or a worker thread.
                MethodInvoker fillSetup = delegate
                {
                    SetupDataGrid.Rows.Clear();
                    SetupDataGrid.DefaultCellStyle.BackColor = Color.White;
                    SetupDataGrid.Rows.Add(new Object[] { "Small cap value", I400.value.capacitor[0].ToString() + " pF", "" });
                    SetupDataGrid.Rows.Add(new Object[] { "Large cap value", I400.value.capacitor[1].ToString() + " pF", "" });
                    SetupDataGrid.Rows.Add(new Object[] { "Internal HVPS", I400.value.maxSignalHV.ToString() + " V", "" });
                    SetupDataGrid.Rows.Add(new Object[] { "External HVPS", I400.value.maxExternalHV.ToString() + " V", "" });
                    SetupDataGrid.Rows.Add(new Object[] { "Pressure", I400.value.jumper.pressure.ToString(), "" });
                    // Only the third column becomes editable, so an operator can type the expected
                    // values beside the read-only actual values.
                    SetupDataGrid.Columns[2].ReadOnly = false;
                    // One bold font is built once and shared by the first cell of each row rather
                    // than created per row.
                    Font boldFont = new Font(SetupDataGrid.DefaultCellStyle.Font.FontFamily, SetupDataGrid.DefaultCellStyle.Font.Size, FontStyle.Bold);
                    for (int i = 0; i < SetupDataGrid.Rows.Count; i++)
                    {
                        SetupDataGrid.Rows[i].Cells[0].Style.Font = boldFont;
                    }
                    SetupLED.OnColor = System.Drawing.Color.DarkGreen;
                    SetupLED.Value = true;
                    TesterInput.Text = "";
                    DeviceTypeInput.Text = "I400";
                    SerialNumberInput.Text = "";
                    DateInput.Text = DateTime.Now.ToShortDateString();
                    TimeInput.Text = "  -----";
                };
                // Invoke is synchronous, so InitializingSetup is cleared only after the grid is
                // fully written, on either path.
                if (this.InvokeRequired)
                    this.Invoke(fillSetup);
                else
                    fillSetup();
            }
            InitializingSetup = false;
        }
        /// <summary>
        /// Lays out one row per capacitor and channel pair, 2 × 4 = 8 rows, with the gain shown as
        /// "---" until calibration results fill it.
        /// </summary>
        private void InitializeCalibration()
        {
            this.Invoke((MethodInvoker)delegate
            {
                CalibrationDataGrid.Rows.Clear();
                CalibrationDataGrid.DefaultCellStyle.BackColor = Color.White;
                // The capacitor index runs outer and the channel inner, so row index = capacitor ×
                // 4 + channel; for example capacitor 1, channel 2 is row 6.
                for (int capacitor = 0; capacitor < 2; capacitor++)
                {
                    for (int channel = 0; channel < 4; channel++)
                    {
                        CalibrationDataGrid.Rows.Add(new Object[] { capacitor.ToString(), channel.ToString(), "---" });
                    }
                }
                CalibrationLED.OnColor = Color.DarkGreen;
                CalibrationLED.Value = true;
            });
        }
        /// <summary>
        /// Shared by the zero-current and high-voltage zero-current grids: 8 rows of capacitor and
        /// channel, with mean and RMS placeholders.
        /// </summary>
        private void InitializeZeroCurrent(DataGridView data)
        {
            // The HV grid is left untouched when the board has no internal supply (maxSignalHV 0);
            // any other grid is always rebuilt.
            if (!(data == HVZeroCurrentDataGrid && I400.value.maxSignalHV == 0))
                this.Invoke((MethodInvoker)delegate
                {
                    data.Rows.Clear();
                    data.DefaultCellStyle.BackColor = Color.White;
                    for (int capacitor = 0; capacitor < 2; capacitor++)
                    {
                        for (int channel = 0; channel < 4; channel++)
                        {
                            data.Rows.Add(new Object[] { capacitor.ToString(), channel.ToString(), "---", "---" });
                        }
                    }
                });
        }
        /// <summary>
        /// Builds the same 8 capacitor/channel rows with three mean-current placeholders, one per
        /// entry of TestCurrents, and resets LED, progress bar and progress text.
        /// </summary>
        private void InitializeCurrent()
        {
            this.Invoke((MethodInvoker)delegate
            {
                CurrentDataGrid.Rows.Clear();
                CurrentDataGrid.DefaultCellStyle.BackColor = Color.White;
                for (int capacitor = 0; capacitor < 2; capacitor++)
                {
                    for (int channel = 0; channel < 4; channel++)
                    {
                        CurrentDataGrid.Rows.Add(new Object[] { capacitor.ToString(), channel.ToString(), "---", "---", "---" });
                    }
                }
                CurrentLED.OnColor = Color.DarkGreen;
                CurrentLED.Value = true;
                CurrentProgress.Value = 0;
                CurrentProgressText.Text = "";
            });
        }
        /// <summary>
        /// Two rows, one per temperature output, labelled with the expected low–high range from the
        /// parameters, for example "20 - 30" when low is 20 and high is 30.
        /// </summary>
        private void InitializeTemperature()
        {
            this.Invoke((MethodInvoker)delegate
            {
                TemperatureDataGrid.Rows.Clear();
                TemperatureDataGrid.DefaultCellStyle.BackColor = Color.White;
                TemperatureDataGrid.Rows.Add(new Object[] 
					{ 
						parameters.TemperatureOutput0Low.ToString() + " - " + 
						parameters.TemperatureOutput0High.ToString(), "---" });
                TemperatureDataGrid.Rows.Add(new Object[] 
					{
						parameters.TemperatureOutput1Low.ToString() + " - " + 
						parameters.TemperatureOutput1High.ToString(), "---" });

                TemperatureLED.OnColor = Color.DarkGreen;
                TemperatureLED.Value = true;
                TemperatureProgress.Value = 0;
                TemperatureProgressText.Text = "";
            });
        }
        /// <summary>
        /// Builds one row per commanded voltage from 0 to maxExternalHV in tenths of the maximum;
        /// skipped entirely when the board has no external supply.
        /// </summary>
        private void InitializeExternalHVPS()
        {
            if (I400.value.maxExternalHV != 0)
                this.Invoke((MethodInvoker)delegate
                {
                    ExternalHVPSDataGrid.Rows.Clear();
                    ExternalHVPSDataGrid.DefaultCellStyle.BackColor = Color.White;
                    // The step is a tenth of the maximum, truncated by the integer division; for a
                    // maximum of 1000 it is 100, giving rows 0, 100, …, 1000, eleven in all.
                    short step = (short)(I400.value.maxExternalHV / 10);
                    // A positive step walks up to the maximum; otherwise the loop walks down from
                    // 0, so a maximum of -500 gives step -50 and rows 0, -50, …, -500.
                    if (step > 0)
                    {
                        for (short i = 0; i <= I400.value.maxExternalHV; i += step)
                        {
                            ExternalHVPSDataGrid.Rows.Add(new Object[] { i.ToString(), "---", "---" });
                        }
                    }
                    else
                    {
                        for (short i = 0; i >= I400.value.maxExternalHV; i += step)
                        {
                            ExternalHVPSDataGrid.Rows.Add(new Object[] { i.ToString(), "---", "---" });
                        }
                    }
                    ExternalHVPSLED.OnColor = Color.DarkGreen;
                    ExternalHVPSLED.Value = true;
                    ExternalHVPSProgress.Value = 0;
                    ExternalHVPSProgressText.Text = "";
                });
        }
        /// <summary>
        /// Same row layout as the external supply grid, but stepping to maxSignalHV for the
        /// internal supply; skipped when that maximum is 0.
        /// </summary>
        private void InitializeInternalHVPS()
        {
            if (I400.value.maxSignalHV != 0)
                this.Invoke((MethodInvoker)delegate
                {
                    InternalHVPSDataGrid.Rows.Clear();
                    InternalHVPSDataGrid.DefaultCellStyle.BackColor = Color.White;
                    // Tenth of the maximum, truncated: a maximum of 2000 gives step 200 and eleven
                    // rows from 0 to 2000.
                    short step = (short)(I400.value.maxSignalHV / 10);
                    if (step > 0)
                    {
                        for (short i = 0; i <= I400.value.maxSignalHV; i += step)
                        {
                            InternalHVPSDataGrid.Rows.Add(new Object[] { i.ToString(), "---", "---" });
                        }
                    }
                    else
                    {
                        for (short i = 0; i >= I400.value.maxSignalHV; i += step)
                        {
                            InternalHVPSDataGrid.Rows.Add(new Object[] { i.ToString(), "---", "---" });
                        }
                    }
                    InternalHVPSLED.OnColor = Color.DarkGreen;
                    InternalHVPSLED.Value = true;
                    InternalHVPSProgress.Value = 0;
                    InternalHVPSProgressText.Text = "";
                });
        }
        /// <summary>
        /// One row per M400 output voltage from 0 to 5 in 0.5 steps, eleven rows shown as "0.0" to
        /// "5.0"; 0.5 adds exactly in binary, so the 5.0 row is not lost to rounding.
        /// </summary>
        private void InitializeMonitor()
        {
            this.Invoke((MethodInvoker)delegate
            {
                MonitorDataGrid.Rows.Clear();
                MonitorDataGrid.DefaultCellStyle.BackColor = Color.White;
                for (double voltage = 0; voltage <= 5; voltage += 0.5)
                {
                    MonitorDataGrid.Rows.Add(new Object[] { String.Format("{0:F1}", voltage), "---" });
                }
                MonitorLED.OnColor = Color.DarkGreen;
                MonitorLED.Value = true;
                MonitorProgress.Value = 0;
                MonitorProgressText.Text = "";
            });
        }

        #endregion

        #region Device Event Functions
        /// <summary>
        /// Stores the board and its UI, hands the UI's MDI parent to the parameters window, and on
        /// first use attaches every I400 reply handler. Returns false only for a null board, after
        /// the fields have already been overwritten with it.
        /// </summary>
        public bool InitializeI400(VALBEZA_I400Board I400, VALBEZA_I400BoardUI I400UI)
        {

            _I400 = I400;
            _I400UI = I400UI;
            parameters.MdiParent = I400UI.MdiParent;
            if (I400 != null)
            {
                // The flag belongs to the tester, not to the board: a later call with a different
                // board object updates the fields but attaches no handlers to that object.
                if (!I400Initialized)
                {
                    // Command replies go to handlers that set response flags; the four DataIn
                    // subscriptions at the end route readings into the measurement lists.
                    I400.SetExternalBiasMaxIn += new PrivoVan.PSIElement.CommandReceived(I400_SetExternalBiasMaxIn);
                    I400.SetExternalBiasIn += new PrivoVan.PSIElement.CommandReceived(I400_SetExternalBiasIn);
                    I400.SetSignalBiasMaxIn += new PrivoVan.PSIElement.CommandReceived(I400_SetSignalBiasMaxIn);
                    I400.SetSignalBiasIn += new PrivoVan.PSIElement.CommandReceived(I400_SetSignalBiasIn);
                    I400.CalibrateIn += new PrivoVan.PSIElement.CommandReceived(I400_CalibrateIn);
                    I400.DeviceCalibrationIn += new VALBEZA_I400Board.GetCalibrationDelegate(I400_DeviceCalibrationIn);
                    I400.SetCapacitorIn += new PrivoVan.PSIElement.CommandReceived(I400_SetCapacitorIn);
                    I400.SetPeriodIn += new PrivoVan.PSIElement.CommandReceived(I400_SetPeriodIn);
                    I400.SetRangeIn += new PrivoVan.PSIElement.CommandReceived(I400_SetRangeIn);
                    I400.SetPasswordIn += new PrivoVan.PSIElement.CommandReceived(I400_SetPasswordIn);
                    I400.GetExternalBiasIn += new PrivoVan.PSIElement.DataIn(I400_GetExternalBiasIn);
                    I400.GetSignalBiasIn += new PrivoVan.PSIElement.DataIn(I400_GetSignalBiasIn);
                    I400.GetMonitorVoltageIn += new PrivoVan.PSIElement.DataIn(I400_GetMonitorVoltageIn);
                    I400.GetTemperatureIn += new PrivoVan.PSIElement.DataIn(I400_GetTemperatureIn);
                    I400Initialized = true;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only stores the M400 and its UI and reports success; no events are subscribed here.
        /// </summary>
        public bool InitializeM400(VALBEZA_M400Board M400, VALBEZA_M400BoardUI M400UI)
        {

            _M400 = M400;
            _M400UI = M400UI;
            M400Initialized = false;
            return true;
        }
        /// <summary>
        /// The four data handlers share one rule: a reading is kept only when the reply has no
        /// error and its Measure flag is on, and it is widened from float to double before being
        /// added.
        /// </summary>
        private void I400_GetTemperatureIn(VALBEZABoard.ErrorCodes errorCode, float data)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None && TemperatureMeasure)
            {
                I400Temperature.Add((double)data);
            }
        }
        private void I400_GetMonitorVoltageIn(VALBEZABoard.ErrorCodes errorCode, float data)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None && MonitorMeasure)
            {
                I400Monitor.Add((double)data);
            }
        }
        private void I400_GetSignalBiasIn(VALBEZABoard.ErrorCodes errorCode, float data)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None && SignalBiasMeasure)
            {
                I400SignalBias.Add((double)data);
            }
        }

        private void I400_GetExternalBiasIn(VALBEZABoard.ErrorCodes errorCode, float data)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None && ExternalBiasMeasure)
            {
                I400ExternalBias.Add((double)data);
            }
        }

        /// <summary>
        /// Each command handler sets its flag only on ErrorCodes.None. An error reply leaves the
        /// flag false, so the waiting helper times out and reports failure just as if no reply had
        /// come.
        /// </summary>
        private void I400_SetPasswordIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                SetPasswordResponse = true;
            }
        }
        private void M400_SetDigitalIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                SetDigitalResponse = true;
            }
        }
        private void M400_SetAnalogIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                SetAnalogResponse = true;
            }
        }
        private void I400_SetRangeIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                SetRangeResponse = true;
            }
        }

        private void I400_SetPeriodIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                SetPeriodResponse = true;
            }
        }

        private void I400_SetCapacitorIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                SetCapacitorResponse = true;
            }
        }

        private void I400_CalibrateIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                CalibrateResponse = true;
            }
        }

        private void I400_SetSignalBiasIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                SignalBiasResponse = true;
            }
        }

        private void I400_SetSignalBiasMaxIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                SignalBiasMaxResponse = true;
            }
        }

        private void I400_SetExternalBiasIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                ExternalBiasResponse = true;
            }
        }

        private void I400_SetExternalBiasMaxIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                ExternalBiasMaxResponse = true;
            }
        }

        /// <summary>
        /// Any calibration reply counts as success; the calibration data itself is not read here.
        /// </summary>
        private void I400_DeviceCalibrationIn(VALBEZA_I400Board.DeviceCalibration calibration)
        {
            CalibrationDataResponse = true;
        }

        /// <summary>
        /// Reply flags polled by WaitForResponse. Each helper clears its flag before sending, so a
        /// reply left over from an earlier command cannot satisfy a new wait.
        /// </summary>
        private bool ExternalBiasMaxResponse = false;
        private bool ExternalBiasResponse = false;
        private bool SignalBiasMaxResponse = false;
        private bool SignalBiasResponse = false;
        private bool CalibrateResponse = false;
        private bool CalibrationDataResponse = false;
        private bool SetCapacitorResponse = false;
        private bool SetPeriodResponse = false;
        private bool SetRangeResponse = false;
        private bool SetPasswordResponse = false;
        private bool SetDigitalResponse = false;
        private bool SetAnalogResponse = false;

        #endregion

        #region Convenience Functions
        private VALBEZA_I400BoardTestParameters parameters;
        /// <summary>
        /// Milliseconds from the high-resolution clock, used only to measure elapsed time inside
        /// WaitForResponse.
        /// </summary>
        private long GetTimeInMs()
        {
            return HighResClock.TicksToMs(HighResClock.NowTicks);
        }
        /// <summary>
        /// Passing the flag by ref lets the loop see the handler's write to the field. It checks
        /// every 10 ms, so a reply is noticed up to about 10 ms late, and it returns false once
        /// more than timeoutms has passed without the flag.
        /// </summary>
        private bool WaitForResponse(ref bool ResponseFlag, long timeoutms)
        {
            long startTime = GetTimeInMs();
            while (!ResponseFlag)
            {
                if (GetTimeInMs() - startTime > timeoutms)
                    return false;
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }

        // The device password, from the [Board] section of testparameters.ini beside the program.
        private ushort Password
        {
            // The ini file is read again on every access, and a missing or unparsable value is not
            // reported.
            get { ushort password; ushort.TryParse(new IniFile(Application.StartupPath + "\\testparameters.ini").IniReadValue("Board", "password"), out password); return password; }
        }

        /// <summary>
        /// Sends the password with the given priority and waits for the SetPasswordIn reply.
        /// </summary>
        private bool I400SetPassword(ushort password, PSIMessagePriority priority, long timeout)
        {
            this.SetPasswordResponse = false;
            I400.SetPassword(password, false, priority);
            if (!WaitForResponse(ref this.SetPasswordResponse, timeout))
                return false;
            return true;
        }
        /// <summary>
        /// Changing the external maximum requires the password first; that wait has its own
        /// 10-second, high-priority timeout and is separate from the timeout argument, which covers
        /// only the maximum command.
        /// </summary>
        private bool I400SetHighVoltageExternalMax(short volts, PSIMessagePriority priority, long timeout)
        {
            if (!I400SetPassword(Password, PSIMessagePriority.HIGH, 10000))
                return false;
            // Pause of 50 ms between the password reply and the maximum command.
            System.Threading.Thread.Sleep(50);
            this.ExternalBiasMaxResponse = false;
            I400.SetBias(VALBEZA_I400Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE, volts, false, priority);
            if (!WaitForResponse(ref this.ExternalBiasMaxResponse, timeout))
                return false;
            return true;
        }
        /// <summary>
        /// Sets the external supply output voltage and waits for the ExternalBiasIn reply; no
        /// password is sent for output changes.
        /// </summary>
        private bool I400SetHighVoltageExternal(short volts, PSIMessagePriority priority, long timeout)
        {
            this.ExternalBiasResponse = false;
            I400.SetBias(VALBEZA_I400Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS, volts, false, priority);
            if (!WaitForResponse(ref this.ExternalBiasResponse, timeout))
                return false;
            return true;
        }
        /// <summary>
        /// Like the external maximum, but the password wait times out after 1 second and there is
        /// no pause before the maximum command.
        /// </summary>
        private bool I400SetHighVoltageSignalMax(short volts, PSIMessagePriority priority, long timeout)
        {
            if (!I400SetPassword(Password, PSIMessagePriority.HIGH, 1000))
                return false;
            this.SignalBiasMaxResponse = false;
            I400.SetBias(VALBEZA_I400Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGESIGNALMAXVALUE, volts, false, priority);
            if (!WaitForResponse(ref this.SignalBiasMaxResponse, timeout))
                return false;
            return true;
        }
        /// <summary>
        /// Sets the internal supply output voltage and waits for the SignalBiasIn reply.
        /// </summary>
        private bool I400SetHighVoltageSignal(short volts, PSIMessagePriority priority, long timeout)
        {
            this.SignalBiasResponse = false;
            I400.SetBias(VALBEZA_I400Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGESIGNALVOLTS, volts, false, priority);
            if (!WaitForResponse(ref this.SignalBiasResponse, timeout))
                return false;
            return true;
        }
        /// <summary>
        /// Writes one M400 analog output and waits for SetAnalogIn; the flag is set only by
        /// M400_SetAnalogIn.
        /// </summary>
        private bool M400SetAnalog(byte channel, float data, PSIMessagePriority priority, long timeout)
        {
            this.SetAnalogResponse = false;
            M400.SetAnalog(channel, data, false, priority);
            if (!WaitForResponse(ref this.SetAnalogResponse, timeout))
                return false;
            return true;
        }
        /// <summary>
        /// Writes one M400 digital line and waits for SetDigitalIn; CurrentSelect and ChannelSelect
        /// are built from this call.
        /// </summary>
        private bool M400SetDigital(byte channel, bool data, PSIMessagePriority priority, long timeout)
        {
            this.SetDigitalResponse = false;
            M400.SetDigital(channel, data, false, priority);
            if (!WaitForResponse(ref this.SetDigitalResponse, timeout))
                return false;
            return true;
        }
        /// <summary>
        /// Two waits in sequence, each with the full timeout, so the call can block for up to twice
        /// the timeout. The device is told !clear, and calibration index 0 is then requested so
        /// that DeviceCalibrationIn confirms it.
        /// </summary>
        private bool I400Calibrate(bool clear, PSIMessagePriority priority, long timeout)
        {
            this.CalibrateResponse = false;
            I400.Calibrate(!clear, false, priority);
            if (!WaitForResponse(ref this.CalibrateResponse, timeout))
            {
                return false;
            }
            else
            {
                this.CalibrationDataResponse = false;
                I400.GetCalibration(0, false, priority);
                if (!WaitForResponse(ref this.CalibrationDataResponse, timeout))
                {
                    return false;
                }
            }
            return true;
        }
        private bool I400SetCapacitor(byte capacitor, PSIMessagePriority priority, long timeout)
        {
            this.SetCapacitorResponse = false;
            I400.SetCapacitor(capacitor, false, priority);
            if (!WaitForResponse(ref this.SetCapacitorResponse, timeout))
            {
                return false;
            }
            return true;
        }
        private bool I400SetPeriod(float time, PSIMessagePriority priority, long timeout)
        {
            this.SetPeriodResponse = false;
            I400.SetIntegrationPeriod(time, 0, false, priority);
            if (!WaitForResponse(ref this.SetPeriodResponse, timeout))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sends the range for index 0 and waits for SetRangeIn.
        /// </summary>
        private bool I400SetRange(float amps, PSIMessagePriority priority, long timeout)
        {
            this.SetRangeResponse = false;
            I400.SetRange(amps, 0, false, PSIMessagePriority.HIGH);
            if (!WaitForResponse(ref this.SetRangeResponse, timeout))
            {
                return false;
            }
            return true;
        }
        private bool CurrentSelect(byte current)
        {
            if (current < 0 || current > 3)
            {
                return false;
            }
            bool D9 = (current & 1) == 1;
            bool D10 = (current & 2) == 2;
            if (!M400SetDigital(12, D9, PSIMessagePriority.HIGH, 1000))
            {
                return false;
            }
            if (!M400SetDigital(13, D10, PSIMessagePriority.HIGH, 1000))
            {
                return false;
            }
            return true;
        }
        private bool ChannelSelect(byte channel)
        {
            if (channel < 0 || channel > 4)
            {
                return false;
            }
            if (channel == 4)
            {
                if (!M400SetDigital(6, false, PSIMessagePriority.HIGH, 1000))
                {
                    return false;
                }
            }
            else
            {
                bool D6 = (channel & 1) == 1;
                bool D7 = (channel & 2) == 2;
                if (!M400SetDigital(4, D6, PSIMessagePriority.HIGH, 1000))
                {
                    return false;
                }
                if (!M400SetDigital(5, D7, PSIMessagePriority.HIGH, 1000))
                {
                    return false;
                }
                if (!M400SetDigital(6, true, PSIMessagePriority.HIGH, 1000))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// For each supply the board has (maximum not 0), brings the device maximum in line with
        /// the board value and zeroes its output, sending only the commands whose device value
        /// differs. It stops at the first failure and skips the remaining steps.
        /// </summary>
        private bool InitializeVoltages()
        {
            if (I400.value.maxExternalHV != 0)
            {
                // Compares against the board's last known configuration and output, so no command
                // is sent when they already match.
                if (I400.configuration.externalBiasMax != I400.value.maxExternalHV)
                {
                    if (!I400SetHighVoltageExternalMax(I400.value.maxExternalHV, PSIMessagePriority.MEDIUM, 1000))
                        return false;
                }
                if (I400.output.externalBias != 0)
                {
                    if (!I400SetHighVoltageExternal(0, PSIMessagePriority.MEDIUM, 1000))
                        return false;
                }
            }
            if (I400.value.maxSignalHV != 0)
            {
                if (I400.configuration.signalBiasMax != I400.value.maxSignalHV)
                {
                    if (!I400SetHighVoltageSignalMax(I400.value.maxSignalHV, PSIMessagePriority.HIGH, 1000))
                        return false;
                }
                if (I400.output.signalBias != 0)
                {
                    if (!I400SetHighVoltageSignal(0, PSIMessagePriority.MEDIUM, 1000))
                        return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Sends the password and then the save command, passing true as the second argument, which
        /// the helpers above never do, with no reply wait and only fixed 50 ms pauses; it returns
        /// true whatever the device does.
        /// </summary>
        private bool SaveI400Calibration()
        {
            I400.SetPassword(Password, true, PSIMessagePriority.MEDIUM);
            System.Threading.Thread.Sleep(50);
            I400.SaveCalibration(true, true, PSIMessagePriority.MEDIUM);
            System.Threading.Thread.Sleep(50);
            return true;
        }
        #endregion

    }
}

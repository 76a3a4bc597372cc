namespace PrivoVan
{
    [System.ComponentModel.ToolboxItem(true)]
    public partial class VALBEZA_F100BoardTester : VALBEZABoardTester
    {
        private System.Windows.Forms.TabPage IOTab;
        private System.Windows.Forms.TabPage InternalCalibrationTab;
        private System.Windows.Forms.TabPage ExternalCalibrationTab;
        private System.Windows.Forms.TabPage ZeroNoiseTab;
        private System.Windows.Forms.Button KeithleyStopButton;
        private System.Windows.Forms.Button KeithleyRunButton;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private NationalInstruments.UI.WindowsForms.Switch KeithleyModeSwitch;
        private System.Windows.Forms.Label label9;
        private NationalInstruments.UI.WindowsForms.NumericEdit KeithleyOutputLevel;
        private System.Windows.Forms.TabPage KeithleyManualTab;
        private System.Windows.Forms.DataGridView IODataGrid;
        private valbezaLED IOLED;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button RunIOButton;
        private System.Windows.Forms.Button RunInternalCalibrationButton;
        private valbezaLED InternalCalibrationLED;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button RunExternalCalibrationButton;
        private valbezaLED ExternalCalibrationLED;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button RunZeroNoiseButton;
        private valbezaLED ZeroNoiseLED;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button EditAcceptanceCriteriaFile;
        private System.Windows.Forms.SaveFileDialog ReportSave;
        private System.Windows.Forms.TabPage HighVoltageTab;
        private System.Windows.Forms.Button RunHighVoltageButton;
        private valbezaLED HighVoltageLED;
        private System.Windows.Forms.Label label15;
        private NationalInstruments.UI.WindowsForms.ScatterGraph ExternalCalibrationBigCapGraph;
        private NationalInstruments.UI.ScatterPlot ExternalCalibrationBigCapDataPlot;
        private NationalInstruments.UI.XAxis xAxis4;
        private NationalInstruments.UI.YAxis yAxis4;
        private NationalInstruments.UI.ScatterPlot ExternalCalibrationBigCapLimitHighPlot;
        private NationalInstruments.UI.ScatterPlot ExternalCalibrationBigCapLimitLowPlot;
        private NationalInstruments.UI.WindowsForms.ScatterGraph ExternalCalibrationSmallCapGraph;
        private NationalInstruments.UI.ScatterPlot ExternalCalibrationSmallCapDataPlot;
        private NationalInstruments.UI.XAxis xAxis5;
        private NationalInstruments.UI.YAxis yAxis5;
        private NationalInstruments.UI.ScatterPlot ExternalCalibrationSmallCapLimitHighPlot;
        private NationalInstruments.UI.ScatterPlot ExternalCalibrationSmallCapLimitLowPlot;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox EnableHVCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn IOSourceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn IOResultColumn;
        private System.Windows.Forms.DataGridView InternalCalibrationOffset2DataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridView InternalCalibrationOffset1DataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridView InternalCalibrationGainDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridView ExternalCalibrationDataGrid2;
        private System.Windows.Forms.DataGridView ExternalCalibrationDataGrid1;
        private System.Windows.Forms.DataGridView HighVoltageDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternalCalibrationOutputVoltageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternalCalibrationInternalReadbackColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternalCalibrationInternalPctErrorColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternalCalibrationExternalReadbackColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternalCalibrationExternalPctErrorColumn;
        private System.Windows.Forms.DataGridView ZeroNoiseDataGrid2;
        private System.Windows.Forms.DataGridView ZeroNoiseDataGrid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Range;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.GroupBox HighVoltageSet;
        private System.Windows.Forms.Label HighVoltageDetectLabel;
        private System.Windows.Forms.Label HighVoltageMaxDetect;
        private VALBEZA_M10Board.DeviceDataOut m10IOState;
        private VALBEZA_F100Board.DeviceDataOut F100IOState;
        private string IODataString;
        private string IOHeaderString;
        private string InternalCalibrationDataString;
        private string InternalCalibrationHeaderString;
        private string ExternalCalibrationDataString;
        private string ExternalCalibrationHeaderString;
        private string ZeroNoiseDataString;
        private string ZeroNoiseHeaderString;
        private string HighVoltageDataString;
        private string HighVoltageHeaderString;
        private string setupHeaderString;
        private string setupDataString;

        /// <summary>
        /// Builds the tabs in test order (1 IO, 2 internal calibration, 3 external calibration,
        /// 4 zero noise, 5 high voltage) and the Keithley manual tab.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AddTestTab(IOTab = new System.Windows.Forms.TabPage(), "IO", label10 = new System.Windows.Forms.Label(), IOLED = new valbezaLED(), RunIOButton = new System.Windows.Forms.Button(), RunIOButton_Click);
            AddGrid(IOTab, IODataGrid = new System.Windows.Forms.DataGridView(), 169, 8, 300, 130,
                Column(IOSourceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Source"),
                Column(IOResultColumn = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Result"));
            AddTestTab(InternalCalibrationTab = new System.Windows.Forms.TabPage(), "Internal Calibration", label11 = new System.Windows.Forms.Label(), InternalCalibrationLED = new valbezaLED(), RunInternalCalibrationButton = new System.Windows.Forms.Button(), RunInternalCalibration_Click);
            AddGrid(InternalCalibrationTab, InternalCalibrationGainDataGrid = new System.Windows.Forms.DataGridView(), 169, 8, 190, 50,
                Column(dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Constant"),
                Column(dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Result"));
            AddGrid(InternalCalibrationTab, InternalCalibrationOffset1DataGrid = new System.Windows.Forms.DataGridView(), 169, 64, 190, 230,
                Column(dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Constant"),
                Column(dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Result"));
            AddGrid(InternalCalibrationTab, InternalCalibrationOffset2DataGrid = new System.Windows.Forms.DataGridView(), 365, 64, 190, 230,
                Column(dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Constant"),
                Column(dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Result"));
            AddTestTab(ExternalCalibrationTab = new System.Windows.Forms.TabPage(), "External Calibration", label12 = new System.Windows.Forms.Label(), ExternalCalibrationLED = new valbezaLED(), RunExternalCalibrationButton = new System.Windows.Forms.Button(), RunHighVoltageButton_Click);
            AddGrid(ExternalCalibrationTab, ExternalCalibrationDataGrid1 = new System.Windows.Forms.DataGridView(), 169, 8, 270, 230,
                Column(dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Range"),
                Column(dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Result"),
                Column(dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Readback"));
            AddGrid(ExternalCalibrationTab, ExternalCalibrationDataGrid2 = new System.Windows.Forms.DataGridView(), 445, 8, 270, 230,
                Column(dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Range"),
                Column(dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Result"),
                Column(dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Readback"));
            AddTestTab(ZeroNoiseTab = new System.Windows.Forms.TabPage(), "Zero Noise", label13 = new System.Windows.Forms.Label(), ZeroNoiseLED = new valbezaLED(), RunZeroNoiseButton = new System.Windows.Forms.Button(), RunZeroNoiseButton_Click);
            AddGrid(ZeroNoiseTab, ZeroNoiseDataGrid1 = new System.Windows.Forms.DataGridView(), 169, 8, 190, 230,
                Column(Range = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Range"),
                Column(dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Result"));
            AddGrid(ZeroNoiseTab, ZeroNoiseDataGrid2 = new System.Windows.Forms.DataGridView(), 365, 8, 190, 230,
                Column(dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Range"),
                Column(dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Result"));
            AddTestTab(HighVoltageTab = new System.Windows.Forms.TabPage(), "High Voltage", label15 = new System.Windows.Forms.Label(), HighVoltageLED = new valbezaLED(), RunHighVoltageButton = new System.Windows.Forms.Button(), CalibrationCheckButton_Click);
            AddGrid(HighVoltageTab, HighVoltageDataGrid = new System.Windows.Forms.DataGridView(), 169, 8, 590, 260,
                Column(ExternalCalibrationOutputVoltageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Output Voltage"),
                Column(ExternalCalibrationInternalReadbackColumn = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Internal Readback"),
                Column(ExternalCalibrationInternalPctErrorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn(), "Internal % Error"),
                Column(ExternalCalibrationExternalReadbackColumn = new System.Windows.Forms.DataGridViewTextBoxColumn(), "External Readback"),
                Column(ExternalCalibrationExternalPctErrorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn(), "External % Error"));
            KeithleyManualTab = new System.Windows.Forms.TabPage();
            KeithleyManualTab.Text = "Keithley";
            TesterTabControl.Controls.Add(KeithleyManualTab);
            Add(KeithleyManualTab, label7 = new System.Windows.Forms.Label(), 6, 8, 160, 16, "Keithley 238");
            Add(KeithleyManualTab, KeithleyRunButton = new System.Windows.Forms.Button(), 9, 30, 75, 23, "Run").Click += KeithleyRunButton_Click;
            Add(KeithleyManualTab, KeithleyStopButton = new System.Windows.Forms.Button(), 90, 30, 75, 23, "Stop").Click += KeithleyStopButton_Click;
            Add(KeithleyManualTab, label8 = new System.Windows.Forms.Label(), 9, 64, 200, 16, "Source current / source voltage");
            Add(KeithleyManualTab, KeithleyModeSwitch = new NationalInstruments.UI.WindowsForms.Switch(), 9, 84, 60, 60, null).StateChanged += KeithleyModeSwitch_StateChanged;
            Add(KeithleyManualTab, label9 = new System.Windows.Forms.Label(), 9, 150, 100, 16, "Output level");
            Add(KeithleyManualTab, KeithleyOutputLevel = new NationalInstruments.UI.WindowsForms.NumericEdit(), 9, 170, 120, 22, null).AfterChangeValue += KeithleyOutputLevel_AfterChangeValue;
            Add(SetupTabPage, HighVoltageSet = new System.Windows.Forms.GroupBox(), 320, 27, 260, 110, "High Voltage");
            Add(HighVoltageSet, HighVoltageDetectLabel = new System.Windows.Forms.Label(), 10, 20, 150, 16, "Max. external HV:");
            Add(HighVoltageSet, HighVoltageMaxDetect = new System.Windows.Forms.Label(), 160, 20, 90, 16, "");
            Add(HighVoltageSet, label16 = new System.Windows.Forms.Label(), 10, 45, 150, 16, "Run high voltage test");
            Add(HighVoltageSet, EnableHVCheck = new System.Windows.Forms.CheckBox(), 160, 45, 30, 20, null).CheckedChanged += EnableHVCheck_CheckedChanged;
            ReportSave = new System.Windows.Forms.SaveFileDialog();
            Name = "VALBEZA_F100BoardTester";
            ResumeLayout(false);
        }

        private void EnableHVCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            runHV = EnableHVCheck.Checked;
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

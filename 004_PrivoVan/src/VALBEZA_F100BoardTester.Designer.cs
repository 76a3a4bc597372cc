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
        private System.Windows.Forms.GroupBox groupBox1;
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

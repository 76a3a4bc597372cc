using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace PrivoVan
{
    public partial class VALBEZA_I3200BoardTester : VALBEZABoardTester
    {
        DataGridView CalibrationCheckDataGrid;
        DataGridView ZeroCurrentDataGrid;

        /// <summary>
        /// Builds the tabs in test order (1 continuity, 2 actuator, 3 high voltage, 4 gates,
        /// 5 calibration check, 6 zero current noise, 7 external calibration) and the Keithley
        /// manual tab. The calibration check grid has a row per channel pair and the zero
        /// current grid a row per channel; the tests fill their cells.
        /// </summary>
        void InitializeComponent()
        {
            SuspendLayout();
            AddTestTab(ContinuityTab = new TabPage(), "Continuity", label10 = new Label(), ContinuityLED = new valbezaLED(), RunContinuityButton = new Button(), RunContinuityButton_Click);
            AddGrid(ContinuityTab, ContinuityDataGrid = new DataGridView(), 169, 8, 300, 110,
                Column(ContinuitySourceColumn = new DataGridViewTextBoxColumn(), "Source"),
                Column(ContinuityResultColumn = new DataGridViewTextBoxColumn(), "Result"));
            AddTestTab(ActuatorTab = new TabPage(), "Actuator", label11 = new Label(), ActuatorLED = new valbezaLED(), RunActuatorButton = new Button(), RunActuator_Click);
            AddGrid(ActuatorTab, ActuatorDataGrid = new DataGridView(), 169, 8, 300, 110,
                Column(ActuatorTestColumn = new DataGridViewTextBoxColumn(), "Test"),
                Column(ActuatorResultColumn = new DataGridViewTextBoxColumn(), "Result"));
            AddTestTab(HighVoltageTab = new TabPage(), "High Voltage", label12 = new Label(), HighVoltageLED = new valbezaLED(), RunHighVoltageButton = new Button(), RunHighVoltageButton_Click);
            AddGrid(HighVoltageTab, HighVoltageDataGrid = new DataGridView(), 169, 8, 590, 260,
                Column(HighVoltageOutputVoltageColumn = new DataGridViewTextBoxColumn(), "Output Voltage"),
                Column(HighVoltageInternalReadbackColumn = new DataGridViewTextBoxColumn(), "Internal Readback"),
                Column(HighVoltageInternalPctErrorColumn = new DataGridViewTextBoxColumn(), "Internal % Error"),
                Column(HighVoltageExternalReadbackColumn = new DataGridViewTextBoxColumn(), "External Readback"),
                Column(HighVoltageExternalPctErrorColumn = new DataGridViewTextBoxColumn(), "External % Error"));
            AddTestTab(GatesTab = new TabPage(), "Gates", label13 = new Label(), GatesLED = new valbezaLED(), RunGatesButton = new Button(), RunGatesButton_Click);
            AddGrid(GatesTab, GatesDataGrid = new DataGridView(), 169, 8, 300, 90,
                Column(GatesGateColumn = new DataGridViewTextBoxColumn(), "Gate"),
                Column(GatesResultColumn = new DataGridViewTextBoxColumn(), "Result"));
            AddTestTab(CalibrationCheckTab = new TabPage(), "Calibration Check", label14 = new Label(), CalibrationCheckLED = new valbezaLED(), RunCalibrationCheckButton = new Button(), CalibrationCheckButton_Click);
            AddGraph(CalibrationCheckTab, CalibrationCheckGraph = new ScatterGraph(), 169, 8, "Gain", xAxis1 = new XAxis(), yAxis1 = new YAxis(),
                CalibrationCheckDataPlot = new ScatterPlot(), CalibrationCheckLimitHighPlot = new ScatterPlot(), CalibrationCheckLimitLowPlot = new ScatterPlot());
            AddGrid(CalibrationCheckTab, CalibrationCheckDataGrid = new DataGridView(), 475, 8, 285, 287,
                Column(new DataGridViewTextBoxColumn(), "Channel"), Column(new DataGridViewTextBoxColumn(), "Gain"),
                Column(new DataGridViewTextBoxColumn(), "Channel"), Column(new DataGridViewTextBoxColumn(), "Gain"));
            for (int i = 0; i < 16; i++)
                CalibrationCheckDataGrid.Rows.Add((2 * i + 1).ToString(), "", (2 * i + 2).ToString(), "");
            AddTestTab(ZeroCurrentTab = new TabPage(), "Zero Current Noise", label15 = new Label(), ZeroCurrentNoiseLED = new valbezaLED(), RunZeroCurrentNoiseButton = new Button(), RunZeroCurrentNoiseButton_Click);
            AddGraph(ZeroCurrentTab, ZeroCurrentNoiseSmallCapGraph = new ScatterGraph(), 169, 8, "Small Capacitor", xAxis2 = new XAxis(), yAxis2 = new YAxis(),
                ZeroCurrentNoiseSmallCapDataPlot = new ScatterPlot(), ZeroCurrentNoiseSmallCapLimitHighPlot = new ScatterPlot(), ZeroCurrentNoiseSmallCapLimitLowPlot = new ScatterPlot());
            AddGraph(ZeroCurrentTab, ZeroCurrentNoiseBigCapGraph = new ScatterGraph(), 169, 155, "Big Capacitor", xAxis3 = new XAxis(), yAxis3 = new YAxis(),
                ZeroCurrentNoiseBigCapDataPlot = new ScatterPlot(), ZeroCurrentNoiseBigCapLimitHighPlot = new ScatterPlot(), ZeroCurrentNoiseBigCapLimitLowPlot = new ScatterPlot());
            ZeroCurrentNoiseSmallCapGraph.Height = ZeroCurrentNoiseBigCapGraph.Height = 140;
            AddGrid(ZeroCurrentTab, ZeroCurrentDataGrid = new DataGridView(), 475, 8, 285, 287,
                Column(new DataGridViewTextBoxColumn(), "Channel"), Column(new DataGridViewTextBoxColumn(), "Small Cap Avg."),
                Column(new DataGridViewTextBoxColumn(), "Channel"), Column(new DataGridViewTextBoxColumn(), "Big Cap Avg."));
            for (int i = 0; i < 32; i++)
                ZeroCurrentDataGrid.Rows.Add((i + 1).ToString(), "", (i + 1).ToString(), "");
            AddTestTab(ExternalCalibrationTab = new TabPage(), "External Calibration", label16 = new Label(), ExternalCalibrationLED = new valbezaLED(), RunExternalCalibrationButton = new Button(), RunExternalCalibrationButton_Click);
            AddGraph(ExternalCalibrationTab, ExternalCalibrationSmallCapGraph = new ScatterGraph(), 169, 8, "", xAxis5 = new XAxis(), yAxis5 = new YAxis(),
                ExternalCalibrationSmallCapDataPlot = new ScatterPlot(), ExternalCalibrationSmallCapLimitHighPlot = new ScatterPlot(), ExternalCalibrationSmallCapLimitLowPlot = new ScatterPlot());
            AddGraph(ExternalCalibrationTab, ExternalCalibrationBigCapGraph = new ScatterGraph(), 469, 8, "", xAxis4 = new XAxis(), yAxis4 = new YAxis(),
                ExternalCalibrationBigCapDataPlot = new ScatterPlot(), ExternalCalibrationBigCapLimitHighPlot = new ScatterPlot(), ExternalCalibrationBigCapLimitLowPlot = new ScatterPlot());
            KeithleyManualTab = new TabPage();
            KeithleyManualTab.Text = "Keithley";
            TesterTabControl.Controls.Add(KeithleyManualTab);
            Add(KeithleyManualTab, label7 = new Label(), 6, 8, 160, 16, "Keithley 238");
            Add(KeithleyManualTab, KeithleyRunButton = new Button(), 9, 30, 75, 23, "Run").Click += KeithleyRunButton_Click;
            Add(KeithleyManualTab, KeithleyStopButton = new Button(), 90, 30, 75, 23, "Stop").Click += KeithleyStopButton_Click;
            Add(KeithleyManualTab, label8 = new Label(), 9, 64, 200, 16, "Source current / source voltage");
            Add(KeithleyManualTab, KeithleyModeSwitch = new Switch(), 9, 84, 60, 60, null).StateChanged += KeithleyModeSwitch_StateChanged;
            Add(KeithleyManualTab, label9 = new Label(), 9, 150, 100, 16, "Output level");
            Add(KeithleyManualTab, KeithleyOutputLevel = new NumericEdit(), 9, 170, 120, 22, null).AfterChangeValue += KeithleyOutputLevel_AfterChangeValue;
            Add(SetupTabPage, EnableHVCheck = new CheckBox(), 320, 27, 200, 20, "Run high voltage test").CheckedChanged += delegate { runHV = EnableHVCheck.Checked; };
            Add(SetupTabPage, Rev3Check = new CheckBox(), 320, 57, 200, 20, "Rev. 3 board").CheckedChanged += delegate { rev3 = Rev3Check.Checked; };
            Rev3Check.Checked = rev3;
            ReportSave = new SaveFileDialog();
            Name = "VALBEZA_I3200BoardTester";
            ResumeLayout(false);
        }

        static void AddGraph(TabPage tab, ScatterGraph graph, int x, int y, string caption, XAxis xAxis, YAxis yAxis, params ScatterPlot[] plots)
        {
            graph.Caption = caption;
            graph.XAxes.AddRange(new XAxis[] { xAxis });
            graph.YAxes.AddRange(new YAxis[] { yAxis });
            foreach (ScatterPlot plot in plots)
            {
                plot.XAxis = xAxis;
                plot.YAxis = yAxis;
            }
            graph.Plots.AddRange(plots);
            Add(tab, graph, x, y, 295, 287, null);
        }

        void RunZeroCurrentNoiseButton_Click(object sender, System.EventArgs e)
        {
            RunIndividualTest(6);
        }

        void RunExternalCalibrationButton_Click(object sender, System.EventArgs e)
        {
            RunIndividualTest(7);
        }
    }
}

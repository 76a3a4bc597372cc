/*
 * Declares every control of the A500 loop controller window and builds them all in code on top of
 * the inherited loop controller layout. InitializeComponent adds a utilities column, state lamps
 * and program counters to the Setup page, then appends Scope, Gate-Counter and TC Profile pages to
 * PagesTabControl. Each control is created through Add or AddNumber with its parent, position and
 * size, and its events are wired to the class's handler methods. Repeated rows are built in loops
 * over local arrays, and the array elements are then stored in the named fields, so both names
 * refer to the same control. Dispose releases the component container before handing over to the
 * base class.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

//-----------------------------------------------------------------------------
namespace PrivoVan
{
    public partial class VALBEZA_A500LoopControllerUI : VALBEZALoopUI {
        
        /// <summary>
        /// Sits in the right-hand column of the Setup page at x 641 and holds the upload group, the
        /// Boot button and the state lamp panel.
        /// </summary>
        protected Panel UtilitiesPanel;
        protected GroupBox groupBox6;
        private Button UploadCodeButton;
        /// <summary>
        /// Its Maximum is 100, so its value reads directly as a percentage. It starts hidden, as
        /// does FileUploadProgressLabel, whose text starts as "0% complete".
        /// </summary>
        private ColorProgressBar FileUploadProgressBar;
        private Label FileUploadProgressLabel;
        protected Button BootButton;
        protected Panel panel2;
        private Led BootStateLED;
        private Led ResetStateLED;
        private Led ErrorStateLED;
        private Led IdleStateLED;
        private Led RunStateLED;
        protected Label label2;
        private Label label9;
        private Label label10;
        private Label label12;
        private Label label6;
        private Label label5;
        /// <summary>
        /// Its filter offers .bin and .hex firmware files first, with all files as a second choice.
        /// </summary>
        private OpenFileDialog BinFileDialog;
        private GrayIris.Utilities.UI.Controls.YaTabPage ScopePage;
        /// <summary>
        /// All ten scope switches share the ScopeSwitch0_StateChanged handler. Each switch's
        /// AccessibleDescription holds its zero-based index, so ScopeSwitch3 carries "3" while the
        /// row label beside it shows 4.
        /// </summary>
        private Switch ScopeSwitch4;
        private Switch ScopeSwitch3;
        private Switch ScopeSwitch2;
        private Switch ScopeSwitch1;
        private Switch ScopeSwitch0;
        private Label label14;
        /// <summary>
        /// Each of these ten boxes is read-only and sits 46 px to the right of its switch on the
        /// same 34 px row pitch.
        /// </summary>
        private RichTextBox Switch4Label;
        private RichTextBox Switch3Label;
        private RichTextBox Switch2Label;
        private RichTextBox Switch1Label;
        private RichTextBox Switch0Label;
        private Label label19;
        private Label label18;
        private Label label17;
        private Label label16;
        private Label label15;
        private Label label20;
        /// <summary>
        /// Sits at y 378, just below the tenth switch row, which starts at 30 + 9 × 34 = 336 and is
        /// 30 px tall.
        /// </summary>
        private Switch RunStopSwitch;
        private Button WaveformEditButton;
        private GroupBox groupBox111;
        /// <summary>
        /// Starts disabled because Maximum rate is checked at build time. Both radio buttons share
        /// groupBox111, so checking one clears the other.
        /// </summary>
        private NumericEdit ScopeSampleRateEdit;
        private NumericEdit ScopeNumberSamplesEdit;
        private RadioButton ScopeSamplingRateEditCheck;
        private RadioButton ScopeSampleRateMaxCheck;
        private PictureBox pictureBox1;
        private Button FileDataButton;
        /// <summary>
        /// Both Save buttons, the one on the Scope page and FileData_TC on the TC Profile page, are
        /// wired to the same FileDataButton_Click handler. The dialog's filter offers only CSV.
        /// </summary>
        private SaveFileDialog SaveScopeFileDialog;
        private Label label7;
        private Led FatalStateLED;
        private Label label8;
        private Led ConnectStateLED;
        private PrivoVan.Screen_Controls.valbezaScope valbezaScope1;
        private RichTextBox Switch9Label;
        private RichTextBox Switch8Label;
        private RichTextBox Switch7Label;
        private RichTextBox Switch6Label;
        private RichTextBox Switch5Label;
        /// <summary>
        /// Despite its lower number, this label marks the sixth switch row (text "6"), between
        /// label19 and label23 in the row array.
        /// </summary>
        private Label label13;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Switch ScopeSwitch9;
        private Switch ScopeSwitch8;
        private Switch ScopeSwitch7;
        private Switch ScopeSwitch6;
        private Switch ScopeSwitch5;
        /// <summary>
        /// Starts hidden. Its progress bar has Maximum 100, so the bar's value reads as a
        /// percentage.
        /// </summary>
        private Panel AcquistionStatusPanel;
        private ColorProgressBar AcquistionStatusProgress;
        private Label WaveformAcquisitionLabel;
        private Label AcquistionStatusLabel;
        private CheckBox Once;
        private GroupBox groupBox2;
        private GrayIris.Utilities.UI.Controls.YaTabPage GCTab;
        private GroupBox groupBox12;
        private Label label28;
        /// <summary>
        /// Each gate's box is laid out 140 px to the right of the previous one, so Gate 4 starts at
        /// x 8 + 3 × 140 = 428.
        /// </summary>
        private Led Gate4TriggerLED;
        /// <summary>
        /// Despite the Radio names these are check boxes, so more than one input can be ticked in a
        /// gate. In each gate, index 0 is Counter and indexes 1 to 5 are Fiber 1 to Fiber 5, and
        /// all 24 boxes raise GCCounter_ConfigChanged.
        /// </summary>
        private CheckBox GCFiber5Radio_4;
        private CheckBox GCFiber4Radio_4;
        private CheckBox GCFiber3Radio_4;
        private CheckBox GCFiber2Radio_4;
        private CheckBox GCFiber1Radio_4;
        private CheckBox GCCounterRadio_4;
        private GroupBox groupBox7;
        private Label label27;
        private Led Gate3TriggerLED;
        private CheckBox GCFiber5Radio_3;
        private CheckBox GCFiber4Radio_3;
        private CheckBox GCFiber3Radio_3;
        private CheckBox GCFiber2Radio_3;
        private CheckBox GCFiber1Radio_3;
        private CheckBox GCCounterRadio_3;
        private GroupBox groupBox4;
        private Label label22;
        private Led Gate2TriggerLED;
        private CheckBox GCFiber5Radio_2;
        private CheckBox GCFiber4Radio_2;
        private CheckBox GCFiber3Radio_2;
        private CheckBox GCFiber2Radio_2;
        private CheckBox GCFiber1Radio_2;
        private CheckBox GCCounterRadio_2;
        private GroupBox groupBox3;
        private Label label21;
        private Led Gate1TriggerLED;
        private CheckBox GCFiber5Radio_1;
        private CheckBox GCFiber4Radio_1;
        private CheckBox GCFiber3Radio_1;
        private CheckBox GCFiber2Radio_1;
        private CheckBox GCFiber1Radio_1;
        private CheckBox GCCounterRadio_1;
        private Button GCInitiateButton;
        private Label label35;
        /// <summary>
        /// The ten counter edits are stacked 28 px apart, so Counter 10 sits at y 8 + 9 × 28 = 260,
        /// and the Cycles row follows at 294.
        /// </summary>
        private NumericEdit ScalerData10Edit;
        private Label label36;
        private NumericEdit ScalerData9Edit;
        private Label label37;
        private NumericEdit ScalerData8Edit;
        private Label label38;
        private NumericEdit ScalerData7Edit;
        private Label label39;
        private NumericEdit ScalerData6Edit;
        private Label label33;
        private NumericEdit ScalerData5Edit;
        private Label label32;
        private NumericEdit ScalerData4Edit;
        private Label label31;
        private NumericEdit ScalerData3Edit;
        private Label label30;
        private NumericEdit ScalerData2Edit;
        private Label label29;
        private NumericEdit ScalerData1Edit;
        private Button GCAbortButton;
        private Label label40;
        private NumericEdit CycleNumberEdit;
        private Label label46;
        private NumericEdit ScalerTriggerNumberEdit;
        private Label label45;
        /// <summary>
        /// Shows three decimal places.
        /// </summary>
        private NumericEdit ScalerTimeSinceStartEdit;
        private TabControl GateCounterInternalTabControl;
        private TabPage GateDataTabPage;
        private TabPage GateSetupTabPage;
        private GroupBox groupBox17;
        private PrivoVan.Screen_Controls.valbezaScope GateCounterPlot;
        private GroupBox groupBox13;
        private GroupBox groupBox29;
        private Label label47;
        /// <summary>
        /// Each item pairs its display text with a period in seconds, from 0.001 for "1 ms" up to
        /// 1.0 for "1 s". Changes are reported through UserChangeEvent rather than a selection
        /// event.
        /// </summary>
        private PrivoVan.Screen_Controls.valbezaCombo IntegrationPeriodCombo;
        private GroupBox groupBox24;
        /// <summary>
        /// Rising is checked before either CheckedChanged handler is attached, so building the page
        /// fires neither handler.
        /// </summary>
        private RadioButton FallingEdgeRadioButton;
        private RadioButton RisingEdgeRadioButton;
        private GroupBox groupBox26;
        /// <summary>
        /// It is a drop-down list, so only its three entries can be chosen. No item is selected at
        /// build time, so SelectedIndex starts at -1 until the first choice.
        /// </summary>
        private ComboBox TriggerSourceCombo;
        private GroupBox groupBox27;
        private Button TriggerPointsInfiniteButton;
        /// <summary>
        /// The Infinite button beside it has its own click handler, separate from this input's
        /// UserChangeEvent.
        /// </summary>
        private PrivoVan.Screen_Controls.InfiniteUINT32Input TriggerPointsInput;
        private NationalInstruments.UI.WindowsForms.Led TriggeringLED;
        private NationalInstruments.UI.WindowsForms.Led MeasuringLED;
        private Label label41;
        private Label label61;
        private CheckBox GCRateCheck;
        private GroupBox groupBox18;
        /// <summary>
        /// These edits come from one 30-element array: indexes 0–9 are Messages, 10–19 are Errors
        /// and 20–29 are Last Error, with rows 21 px apart. The Last Error fields are numbered from
        /// zero, so Loop3Errors (index 12, y 36 + 2 × 21 = 78) shares its row with ErrorLoop2.
        /// </summary>
        private NumericEdit Loop8Messages;
        private NumericEdit Loop2Messages;
        protected Label label48;
        protected Label label49;
        protected Label label50;
        private NumericEdit Loop5Errors;
        protected Label label51;
        private NumericEdit Loop6Messages;
        protected Label label52;
        private NumericEdit Loop4Errors;
        protected Label label53;
        private NumericEdit Loop7Messages;
        protected Label label54;
        private NumericEdit Loop3Errors;
        protected Label label55;
        private NumericEdit Loop2Errors;
        protected Label label56;
        private NumericEdit Loop9Messages;
        protected Label label57;
        private NumericEdit Loop1Errors;
        private NumericEdit Loop10Errors;
        private NumericEdit Loop10Messages;
        private NumericEdit Loop9Errors;
        private NumericEdit Loop5Messages;
        private NumericEdit Loop1Messages;
        private NumericEdit Loop6Errors;
        private NumericEdit Loop8Errors;
        private NumericEdit Loop4Messages;
        private NumericEdit Loop3Messages;
        private NumericEdit Loop7Errors;
        protected Label label58;
        protected Label label59;
        protected Label label60;
        protected Label label62;
        private GroupBox groupBox19;
        /// <summary>
        /// Message, sync-error and tag-error counts are stacked 30 px apart in the Ethernet group.
        /// </summary>
        private NumericEdit EthernetTagErrors;
        private NumericEdit EthernetSyncErrors;
        private NumericEdit EthernetMessages;
        protected Label label63;
        protected Label label64;
        protected Label label65;
        private NumericEdit ErrorLoop0;
        private NumericEdit ErrorLoop9;
        private NumericEdit ErrorLoop8;
        private NumericEdit ErrorLoop7;
        private NumericEdit ErrorLoop6;
        private NumericEdit ErrorLoop5;
        private NumericEdit ErrorLoop4;
        private NumericEdit ErrorLoop3;
        private NumericEdit ErrorLoop2;
        private NumericEdit ErrorLoop1;
        protected Label label68;
        protected Label label66;
        /// <summary>
        /// Its caption reads "Reset Counters", and its click runs ResetErrors_Click.
        /// </summary>
        private Button ResetErrors;
        private CheckBox RunCounters;
        private Label label765;
        private GrayIris.Utilities.UI.Controls.YaTabPage TCTab;
        private GroupBox groupBox21;
        /// <summary>
        /// Totals on the TC Profile page show four decimal places.
        /// </summary>
        private NumericEdit TotalF100;
        private GroupBox groupBox20;
        private NumericEdit TotalF3200;
        private TabControl tabControl1;
        private TabPage YProfile;
        private TabPage XProfileF3200;
        private TabPage XProfileF100;
        /// <summary>
        /// All 32 scatter plots, scatterPlot33 to scatterPlot64, share this graph's single X and Y
        /// axis pair, so every trace is drawn on the same scale.
        /// </summary>
        private NationalInstruments.UI.WindowsForms.ScatterGraph XProfileF3200Plot;
        private NationalInstruments.UI.ScatterPlot scatterPlot33;
        private NationalInstruments.UI.XAxis xAxisF3200X;
        private NationalInstruments.UI.YAxis yAxisF3200X;
        private NationalInstruments.UI.ScatterPlot scatterPlot34;
        private NationalInstruments.UI.ScatterPlot scatterPlot35;
        private NationalInstruments.UI.ScatterPlot scatterPlot36;
        private NationalInstruments.UI.ScatterPlot scatterPlot37;
        private NationalInstruments.UI.ScatterPlot scatterPlot38;
        private NationalInstruments.UI.ScatterPlot scatterPlot39;
        private NationalInstruments.UI.ScatterPlot scatterPlot40;
        private NationalInstruments.UI.ScatterPlot scatterPlot41;
        private NationalInstruments.UI.ScatterPlot scatterPlot42;
        private NationalInstruments.UI.ScatterPlot scatterPlot43;
        private NationalInstruments.UI.ScatterPlot scatterPlot44;
        private NationalInstruments.UI.ScatterPlot scatterPlot45;
        private NationalInstruments.UI.ScatterPlot scatterPlot46;
        private NationalInstruments.UI.ScatterPlot scatterPlot47;
        private NationalInstruments.UI.ScatterPlot scatterPlot48;
        private NationalInstruments.UI.ScatterPlot scatterPlot49;
        private NationalInstruments.UI.ScatterPlot scatterPlot50;
        private NationalInstruments.UI.ScatterPlot scatterPlot51;
        private NationalInstruments.UI.ScatterPlot scatterPlot52;
        private NationalInstruments.UI.ScatterPlot scatterPlot53;
        private NationalInstruments.UI.ScatterPlot scatterPlot54;
        private NationalInstruments.UI.ScatterPlot scatterPlot55;
        private NationalInstruments.UI.ScatterPlot scatterPlot56;
        private NationalInstruments.UI.ScatterPlot scatterPlot57;
        private NationalInstruments.UI.ScatterPlot scatterPlot58;
        private NationalInstruments.UI.ScatterPlot scatterPlot59;
        private NationalInstruments.UI.ScatterPlot scatterPlot60;
        private NationalInstruments.UI.ScatterPlot scatterPlot61;
        private NationalInstruments.UI.ScatterPlot scatterPlot62;
        private NationalInstruments.UI.ScatterPlot scatterPlot63;
        private NationalInstruments.UI.ScatterPlot scatterPlot64;
        /// <summary>
        /// A waveform graph that holds a single plot, waveformPlot1, on its own axis pair.
        /// </summary>
        private NationalInstruments.UI.WindowsForms.WaveformGraph YProfilePlot;
        private NationalInstruments.UI.WaveformPlot waveformPlot1;
        private NationalInstruments.UI.XAxis xAxisF3200Y;
        private NationalInstruments.UI.YAxis yAxisF3200Y;
        private Panel AcquistionStatusPanel_TC;
        private Label label69;
        private Label AcquistionStatusLabel_TC;
        private ColorProgressBar AcquistionStatusProgress_TC;
        private Switch TC_Acquire;
        private NationalInstruments.UI.WindowsForms.ScatterGraph XProfileF100Plot;
        private NationalInstruments.UI.ScatterPlot scatterPlot1;
        private NationalInstruments.UI.XAxis xAxisF100X;
        private NationalInstruments.UI.YAxis yAxisF100X;
        private Button FileData_TC;
        /// <summary>
        /// AutoCheck is off, so a click does not toggle the box. Its Checked state changes only
        /// when code sets it, for example from AutoStart_TC_Click.
        /// </summary>
        private CheckBox AutoStart_TC;
        /// <summary>
        /// All three full-scale edits show two decimals and start at 1. That value is set before
        /// their AfterChangeValue handlers are attached, so building the page does not fire them.
        /// </summary>
        private NumericEdit FullScaleF3200Y;
        private Label label71;
        private Label label70;
        private Label label67;
        private Label label4;
        private NumericEdit FullScaleF100X;
        private NumericEdit FullScaleF3200X;

        private Thread RunThread;
        private Thread UploadWaveformThread;
        /// <summary>
        /// This holds the waveform chosen for editing or uploading. Each upload thread is handed
        /// its own reference to it when it is started, so a later choice does not change an
        /// upload already under way.
        /// </summary>
        private float[] selectedWaveform;
        private VALBEZA_A500LoopController.ScopeReadData scopeReadData;
        private VALBEZA_A500LoopController A500;

        private Led[] StateLEDs;
        private WaveformEditor waveFormEdit;

        /// <summary>
        /// This is the last error code taken from the board. It uses the VALBEZABoard enumeration,
        /// so only values defined there can be stored.
        /// </summary>
        private VALBEZABoard.ErrorCodes _errorCode;

        private double _f100Diameter;
        private double _f3200Diameter;
        private double _countsPerMM;
        private double _pitch;

        private List<CheckBox[]> GCConfigControls;
        /// <summary>
        /// Filled in InitializeComponent with the same objects as ScalerData1Edit to
        /// ScalerData10Edit, in order, so element i is the edit labeled Counter i+1.
        /// </summary>
        private NumericEdit[] ScalerEdits;

        private Thread UpdateThread;

        /// <summary>
        /// Created first in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds the A500 pages on top of the loop controller window: Scope, Gate-Counter and TC
        /// Profile, and the utilities, state lamps and program counters of the Setup page.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Drawing.Font title = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            ClientSize = new System.Drawing.Size(872, 720);
            PagesTabControl.Size = new System.Drawing.Size(856, 630);
            tabPage2.Size = new System.Drawing.Size(848, 594);
            ErrorLabel.Location = new System.Drawing.Point(9, 685);
            DeviceLabel.Text = "A500 Loop Controller";
            Text = "VALBEZA_A500LoopControllerUI";

            // Setup page: utilities, state and program counters
            UtilitiesPanel = Add(tabPage2, new Panel(), 641, 8, 200, 320, null);
            UtilitiesPanel.BorderStyle = BorderStyle.FixedSingle;
            groupBox6 = Add(UtilitiesPanel, new GroupBox(), 8, 4, 182, 110, "Upload Application");
            UploadCodeButton = Add(groupBox6, new Button(), 16, 24, 150, 24, "Select File");
            UploadCodeButton.Click += new System.EventHandler(UploadCodeButton_Click);
            FileUploadProgressBar = Add(groupBox6, new ColorProgressBar(), 16, 54, 150, 16, null);
            FileUploadProgressBar.Maximum = 100;
            FileUploadProgressBar.BarColor = System.Drawing.Color.Yellow;
            FileUploadProgressBar.Visible = false;
            FileUploadProgressLabel = Add(groupBox6, new Label(), 16, 76, 160, 20, "0% complete");
            FileUploadProgressLabel.Visible = false;
            BootButton = Add(UtilitiesPanel, new Button(), 24, 120, 150, 24, "Boot Application");
            BootButton.Click += new System.EventHandler(BootButton_Click);
            panel2 = Add(UtilitiesPanel, new Panel(), 8, 150, 182, 164, null);
            label2 = Add(panel2, new Label(), 0, 0, 100, 20, "State");
            label2.Font = title;
            ResetStateLED = Add(panel2, new Led(), 8, 22, 18, 18, null);
            label5 = Add(panel2, new Label(), 30, 24, 60, 16, "Reset");
            BootStateLED = Add(panel2, new Led(), 8, 42, 18, 18, null);
            label6 = Add(panel2, new Label(), 30, 44, 60, 16, "Boot");
            IdleStateLED = Add(panel2, new Led(), 8, 62, 18, 18, null);
            label8 = Add(panel2, new Label(), 30, 64, 60, 16, "Idle");
            RunStateLED = Add(panel2, new Led(), 96, 22, 18, 18, null);
            label9 = Add(panel2, new Label(), 118, 24, 60, 16, "Run");
            ErrorStateLED = Add(panel2, new Led(), 96, 42, 18, 18, null);
            label10 = Add(panel2, new Label(), 118, 44, 60, 16, "Error");
            FatalStateLED = Add(panel2, new Led(), 96, 62, 18, 18, null);
            label12 = Add(panel2, new Label(), 118, 64, 60, 16, "Fatal");
            BinFileDialog = new OpenFileDialog();
            BinFileDialog.Filter = "A500 Firmware (*.bin;*.hex)|*.bin;*.hex|All files (*.*)|*.*";

            label765 = Add(tabPage2, new Label(), 8, 334, 200, 22, "Program Counters");
            label765.Font = title;
            groupBox19 = Add(tabPage2, new GroupBox(), 8, 358, 227, 120, "Ethernet");
            label63 = Add(groupBox19, new Label(), 8, 24, 90, 16, "Messages");
            EthernetMessages = AddNumber(groupBox19, 100, 20, 110);
            label64 = Add(groupBox19, new Label(), 8, 54, 90, 16, "Sync Errors");
            EthernetSyncErrors = AddNumber(groupBox19, 100, 50, 110);
            label65 = Add(groupBox19, new Label(), 8, 84, 90, 16, "Tag Errors");
            EthernetTagErrors = AddNumber(groupBox19, 100, 80, 110);
            RunCounters = Add(tabPage2, new CheckBox(), 16, 488, 150, 20, "Read Counters");
            ResetErrors = Add(tabPage2, new Button(), 16, 514, 150, 24, "Reset Counters");
            ResetErrors.Click += new System.EventHandler(ResetErrors_Click);
            groupBox18 = Add(tabPage2, new GroupBox(), 243, 334, 598, 254, "Loop Polling");
            label58 = Add(groupBox18, new Label(), 8, 18, 40, 16, "Loop");
            label59 = Add(groupBox18, new Label(), 60, 18, 110, 16, "Messages");
            label60 = Add(groupBox18, new Label(), 180, 18, 110, 16, "Errors");
            label62 = Add(groupBox18, new Label(), 300, 18, 110, 16, "Last Error");
            label66 = Add(groupBox18, new Label(), 420, 18, 170, 16, "(error code of the");
            label68 = Add(groupBox18, new Label(), 420, 34, 170, 16, " loop's last failure)");
            Label[] loopLabels = { label48 = new Label(), label49 = new Label(), label50 = new Label(), label51 = new Label(), label52 = new Label(), label53 = new Label(), label54 = new Label(), label55 = new Label(), label56 = new Label(), label57 = new Label() };
            NumericEdit[] loopEdits = new NumericEdit[30];
            for (int i = 0; i < 10; i++)
            {
                Add(groupBox18, loopLabels[i], 8, 40 + i * 21, 40, 16, (i + 1).ToString());
                loopEdits[i] = AddNumber(groupBox18, 60, 36 + i * 21, 110);
                loopEdits[10 + i] = AddNumber(groupBox18, 180, 36 + i * 21, 110);
                loopEdits[20 + i] = AddNumber(groupBox18, 300, 36 + i * 21, 110);
            }
            Loop1Messages = loopEdits[0]; Loop2Messages = loopEdits[1]; Loop3Messages = loopEdits[2]; Loop4Messages = loopEdits[3]; Loop5Messages = loopEdits[4];
            Loop6Messages = loopEdits[5]; Loop7Messages = loopEdits[6]; Loop8Messages = loopEdits[7]; Loop9Messages = loopEdits[8]; Loop10Messages = loopEdits[9];
            Loop1Errors = loopEdits[10]; Loop2Errors = loopEdits[11]; Loop3Errors = loopEdits[12]; Loop4Errors = loopEdits[13]; Loop5Errors = loopEdits[14];
            Loop6Errors = loopEdits[15]; Loop7Errors = loopEdits[16]; Loop8Errors = loopEdits[17]; Loop9Errors = loopEdits[18]; Loop10Errors = loopEdits[19];
            ErrorLoop0 = loopEdits[20]; ErrorLoop1 = loopEdits[21]; ErrorLoop2 = loopEdits[22]; ErrorLoop3 = loopEdits[23]; ErrorLoop4 = loopEdits[24];
            ErrorLoop5 = loopEdits[25]; ErrorLoop6 = loopEdits[26]; ErrorLoop7 = loopEdits[27]; ErrorLoop8 = loopEdits[28]; ErrorLoop9 = loopEdits[29];

            // Scope page
            ScopePage = Add(PagesTabControl, new GrayIris.Utilities.UI.Controls.YaTabPage(), 0, 0, 848, 594, "Scope");
            label14 = Add(ScopePage, new Label(), 8, 4, 200, 22, "Waveforms");
            label14.Font = title;
            Label[] numberLabels = { label15 = new Label(), label16 = new Label(), label17 = new Label(), label18 = new Label(), label19 = new Label(), label13 = new Label(), label23 = new Label(), label24 = new Label(), label25 = new Label(), label26 = new Label() };
            Switch[] switches = { ScopeSwitch0 = new Switch(), ScopeSwitch1 = new Switch(), ScopeSwitch2 = new Switch(), ScopeSwitch3 = new Switch(), ScopeSwitch4 = new Switch(), ScopeSwitch5 = new Switch(), ScopeSwitch6 = new Switch(), ScopeSwitch7 = new Switch(), ScopeSwitch8 = new Switch(), ScopeSwitch9 = new Switch() };
            RichTextBox[] switchTexts = { Switch0Label = new RichTextBox(), Switch1Label = new RichTextBox(), Switch2Label = new RichTextBox(), Switch3Label = new RichTextBox(), Switch4Label = new RichTextBox(), Switch5Label = new RichTextBox(), Switch6Label = new RichTextBox(), Switch7Label = new RichTextBox(), Switch8Label = new RichTextBox(), Switch9Label = new RichTextBox() };
            for (int i = 0; i < 10; i++)
            {
                Add(ScopePage, numberLabels[i], 8, 36 + i * 34, 24, 20, (i + 1).ToString());
                Add(ScopePage, switches[i], 34, 30 + i * 34, 40, 30, null);
                switches[i].AccessibleDescription = i.ToString();
                switches[i].StateChanged += new ActionEventHandler(ScopeSwitch0_StateChanged);
                Add(ScopePage, switchTexts[i], 80, 34 + i * 34, 150, 22, null);
                switchTexts[i].ReadOnly = true;
            }
            label20 = Add(ScopePage, new Label(), 8, 384, 80, 20, "Run/Stop");
            RunStopSwitch = Add(ScopePage, new Switch(), 90, 378, 40, 30, null);
            RunStopSwitch.StateChanged += new ActionEventHandler(RunStopSwitch_StateChanged);
            Once = Add(ScopePage, new CheckBox(), 140, 384, 100, 20, "Single Shot");
            WaveformEditButton = Add(ScopePage, new Button(), 8, 414, 222, 24, "Waveform Editor...");
            WaveformEditButton.Click += new System.EventHandler(WaveformEditButton_Click);
            FileDataButton = Add(ScopePage, new Button(), 8, 444, 222, 24, "Save Data...");
            FileDataButton.Click += new System.EventHandler(FileDataButton_Click);
            SaveScopeFileDialog = new SaveFileDialog();
            SaveScopeFileDialog.Filter = "CSV (*.csv)|*.csv";
            groupBox111 = Add(ScopePage, new GroupBox(), 8, 474, 222, 112, "Time Base");
            ScopeSampleRateMaxCheck = Add(groupBox111, new RadioButton(), 8, 20, 200, 20, "Maximum rate");
            ScopeSampleRateMaxCheck.Checked = true;
            ScopeSampleRateMaxCheck.CheckedChanged += new System.EventHandler(ScopeSampleRateMaxCheck_CheckedChanged);
            ScopeSamplingRateEditCheck = Add(groupBox111, new RadioButton(), 8, 44, 100, 20, "Rate (S/s)");
            ScopeSamplingRateEditCheck.CheckedChanged += new System.EventHandler(ScopeSamplingRateEditCheck_CheckedChanged);
            ScopeSampleRateEdit = AddNumber(groupBox111, 110, 42, 100);
            ScopeSampleRateEdit.Enabled = false;
            ScopeSampleRateEdit.AfterChangeValue += new AfterChangeNumericValueEventHandler(ScopeSampleRateEdit_AfterChangeValue);
            groupBox2 = Add(groupBox111, new GroupBox(), 4, 66, 212, 42, "Samples");
            ScopeNumberSamplesEdit = AddNumber(groupBox2, 106, 14, 100);
            ScopeNumberSamplesEdit.AfterChangeValue += new AfterChangeNumericValueEventHandler(ScopeNumberSamplesEdit_AfterChangeValue);
            pictureBox1 = Add(ScopePage, new PictureBox(), 236, 4, 16, 16, null);
            valbezaScope1 = Add(ScopePage, new PrivoVan.Screen_Controls.valbezaScope(), 236, 30, 604, 500, null);
            valbezaScope1.Load += new System.EventHandler(valbezaScope1_Load);
            AcquistionStatusPanel = Add(ScopePage, new Panel(), 236, 536, 604, 50, null);
            AcquistionStatusPanel.Visible = false;
            AcquistionStatusLabel = Add(AcquistionStatusPanel, new Label(), 4, 4, 180, 18, "Acquiring Data...");
            WaveformAcquisitionLabel = Add(AcquistionStatusPanel, new Label(), 190, 4, 60, 18, "");
            AcquistionStatusProgress = Add(AcquistionStatusPanel, new ColorProgressBar(), 4, 26, 590, 16, null);
            AcquistionStatusProgress.Maximum = 100;

            // Gate-Counter page
            GCTab = Add(PagesTabControl, new GrayIris.Utilities.UI.Controls.YaTabPage(), 0, 0, 848, 594, "Gate-Counter");
            GateCounterInternalTabControl = Add(GCTab, new TabControl(), 4, 4, 840, 586, null);
            GateDataTabPage = Add(GateCounterInternalTabControl, new TabPage(), 0, 0, 832, 560, "Data");
            GateSetupTabPage = Add(GateCounterInternalTabControl, new TabPage(), 0, 0, 832, 560, "Setup");
            Label[] scalerLabels = { label29 = new Label(), label30 = new Label(), label31 = new Label(), label32 = new Label(), label33 = new Label(), label35 = new Label(), label36 = new Label(), label37 = new Label(), label38 = new Label(), label39 = new Label() };
            ScalerEdits = new NumericEdit[10];
            for (int i = 0; i < 10; i++)
            {
                Add(GateDataTabPage, scalerLabels[i], 8, 12 + i * 28, 80, 16, "Counter " + (i + 1));
                ScalerEdits[i] = AddNumber(GateDataTabPage, 90, 8 + i * 28, 110);
            }
            ScalerData1Edit = ScalerEdits[0]; ScalerData2Edit = ScalerEdits[1]; ScalerData3Edit = ScalerEdits[2]; ScalerData4Edit = ScalerEdits[3]; ScalerData5Edit = ScalerEdits[4];
            ScalerData6Edit = ScalerEdits[5]; ScalerData7Edit = ScalerEdits[6]; ScalerData8Edit = ScalerEdits[7]; ScalerData9Edit = ScalerEdits[8]; ScalerData10Edit = ScalerEdits[9];
            label40 = Add(GateDataTabPage, new Label(), 8, 298, 80, 16, "Cycles");
            CycleNumberEdit = AddNumber(GateDataTabPage, 90, 294, 110);
            label46 = Add(GateDataTabPage, new Label(), 8, 326, 80, 16, "Integration");
            ScalerTriggerNumberEdit = AddNumber(GateDataTabPage, 90, 322, 110);
            label45 = Add(GateDataTabPage, new Label(), 8, 354, 80, 16, "Time (s)");
            ScalerTimeSinceStartEdit = AddNumber(GateDataTabPage, 90, 350, 110);
            ScalerTimeSinceStartEdit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(3);
            GCInitiateButton = Add(GateDataTabPage, new Button(), 8, 384, 92, 24, "Initiate");
            GCInitiateButton.Click += new System.EventHandler(GCInitiateButton_Click);
            GCAbortButton = Add(GateDataTabPage, new Button(), 108, 384, 92, 24, "Abort");
            GCAbortButton.Click += new System.EventHandler(GCAbortButton_Click);
            MeasuringLED = Add(GateDataTabPage, new Led(), 8, 416, 20, 20, null);
            label41 = Add(GateDataTabPage, new Label(), 32, 418, 80, 16, "Measuring");
            TriggeringLED = Add(GateDataTabPage, new Led(), 108, 416, 20, 20, null);
            label61 = Add(GateDataTabPage, new Label(), 132, 418, 80, 16, "Triggering");
            GCRateCheck = Add(GateDataTabPage, new CheckBox(), 8, 444, 100, 20, "Rate");
            GCRateCheck.CheckedChanged += new System.EventHandler(GCRateCheck_CheckedChanged);
            groupBox17 = Add(GateDataTabPage, new GroupBox(), 210, 4, 616, 550, "Counts");
            GateCounterPlot = Add(groupBox17, new PrivoVan.Screen_Controls.valbezaScope(), 6, 18, 604, 524, null);

            GroupBox[] gates = { groupBox3 = new GroupBox(), groupBox4 = new GroupBox(), groupBox7 = new GroupBox(), groupBox12 = new GroupBox() };
            Label[] gateLabels = { label21 = new Label(), label22 = new Label(), label27 = new Label(), label28 = new Label() };
            Led[] gateLeds = { Gate1TriggerLED = new Led(), Gate2TriggerLED = new Led(), Gate3TriggerLED = new Led(), Gate4TriggerLED = new Led() };
            CheckBox[][] gateChecks = {
                new CheckBox[] { GCCounterRadio_1 = new CheckBox(), GCFiber1Radio_1 = new CheckBox(), GCFiber2Radio_1 = new CheckBox(), GCFiber3Radio_1 = new CheckBox(), GCFiber4Radio_1 = new CheckBox(), GCFiber5Radio_1 = new CheckBox() },
                new CheckBox[] { GCCounterRadio_2 = new CheckBox(), GCFiber1Radio_2 = new CheckBox(), GCFiber2Radio_2 = new CheckBox(), GCFiber3Radio_2 = new CheckBox(), GCFiber4Radio_2 = new CheckBox(), GCFiber5Radio_2 = new CheckBox() },
                new CheckBox[] { GCCounterRadio_3 = new CheckBox(), GCFiber1Radio_3 = new CheckBox(), GCFiber2Radio_3 = new CheckBox(), GCFiber3Radio_3 = new CheckBox(), GCFiber4Radio_3 = new CheckBox(), GCFiber5Radio_3 = new CheckBox() },
                new CheckBox[] { GCCounterRadio_4 = new CheckBox(), GCFiber1Radio_4 = new CheckBox(), GCFiber2Radio_4 = new CheckBox(), GCFiber3Radio_4 = new CheckBox(), GCFiber4Radio_4 = new CheckBox(), GCFiber5Radio_4 = new CheckBox() } };
            for (int i = 0; i < 4; i++)
            {
                Add(GateSetupTabPage, gates[i], 8 + i * 140, 8, 132, 210, "Gate " + (i + 1));
                for (int j = 0; j < 6; j++)
                {
                    Add(gates[i], gateChecks[i][j], 8, 20 + j * 24, 110, 20, (j == 0) ? "Counter" : "Fiber " + j);
                    gateChecks[i][j].CheckedChanged += new System.EventHandler(GCCounter_ConfigChanged);
                }
                Add(gates[i], gateLeds[i], 8, 172, 20, 20, null);
                Add(gates[i], gateLabels[i], 32, 174, 90, 16, "Triggering");
            }
            groupBox13 = Add(GateSetupTabPage, new GroupBox(), 8, 226, 552, 150, "Scaler");
            groupBox29 = Add(groupBox13, new GroupBox(), 8, 20, 260, 56, "Integration Period");
            label47 = Add(groupBox29, new Label(), 8, 26, 40, 16, "(s)");
            IntegrationPeriodCombo = Add(groupBox29, new PrivoVan.Screen_Controls.valbezaCombo(), 50, 22, 200, 24, null);
            IntegrationPeriodCombo.Items.AddRange(new object[] { new AddValue("1 ms", 0.001), new AddValue("10 ms", 0.01), new AddValue("100 ms", 0.1), new AddValue("1 s", 1.0) });
            IntegrationPeriodCombo.UserChangeEvent += new PrivoVan.Screen_Controls.valbezaCombo.UserChange(IntegrationPeriodCombo_UserChangeEvent);
            groupBox24 = Add(groupBox13, new GroupBox(), 276, 20, 268, 56, "Trigger Edge");
            RisingEdgeRadioButton = Add(groupBox24, new RadioButton(), 8, 24, 110, 20, "Rising");
            RisingEdgeRadioButton.Checked = true;
            RisingEdgeRadioButton.CheckedChanged += new System.EventHandler(RisingEdgeRadioButton_CheckedChanged);
            FallingEdgeRadioButton = Add(groupBox24, new RadioButton(), 130, 24, 110, 20, "Falling");
            FallingEdgeRadioButton.CheckedChanged += new System.EventHandler(FallingEdgeRadioButton_CheckedChanged);
            groupBox26 = Add(groupBox13, new GroupBox(), 8, 84, 260, 56, "Trigger Source");
            TriggerSourceCombo = Add(groupBox26, new ComboBox(), 8, 22, 240, 24, null);
            TriggerSourceCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            TriggerSourceCombo.Items.AddRange(new object[] { "Internal", "External Gated", "External Start/Stop" });
            TriggerSourceCombo.SelectedIndexChanged += new System.EventHandler(TriggerSourceCombo_SelectedIndexChanged);
            groupBox27 = Add(groupBox13, new GroupBox(), 276, 84, 268, 56, "Trigger Points");
            TriggerPointsInput = Add(groupBox27, new PrivoVan.Screen_Controls.InfiniteUINT32Input(), 8, 22, 180, 24, null);
            TriggerPointsInput.UserChangeEvent += new PrivoVan.Screen_Controls.InfiniteUINT32Input.UserChange(TriggerPointsInput_UserChangeEvent);
            TriggerPointsInfiniteButton = Add(groupBox27, new Button(), 196, 20, 64, 24, "Infinite");
            TriggerPointsInfiniteButton.Click += new System.EventHandler(TriggerPointsInfiniteButton_Click);

            // TC Profile page
            TCTab = Add(PagesTabControl, new GrayIris.Utilities.UI.Controls.YaTabPage(), 0, 0, 848, 594, "TC Profile");
            tabControl1 = Add(TCTab, new TabControl(), 4, 4, 620, 586, null);
            YProfile = Add(tabControl1, new TabPage(), 0, 0, 612, 560, "Y Profile F3200");
            XProfileF3200 = Add(tabControl1, new TabPage(), 0, 0, 612, 560, "X Profile F3200");
            XProfileF100 = Add(tabControl1, new TabPage(), 0, 0, 612, 560, "X Profile F100");
            YProfilePlot = Add(YProfile, new WaveformGraph(), 4, 4, 600, 550, null);
            waveformPlot1 = new NationalInstruments.UI.WaveformPlot();
            xAxisF3200Y = new NationalInstruments.UI.XAxis();
            yAxisF3200Y = new NationalInstruments.UI.YAxis();
            waveformPlot1.XAxis = xAxisF3200Y;
            waveformPlot1.YAxis = yAxisF3200Y;
            YProfilePlot.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] { waveformPlot1 });
            YProfilePlot.XAxes.AddRange(new NationalInstruments.UI.XAxis[] { xAxisF3200Y });
            YProfilePlot.YAxes.AddRange(new NationalInstruments.UI.YAxis[] { yAxisF3200Y });
            XProfileF3200Plot = Add(XProfileF3200, new ScatterGraph(), 4, 4, 600, 550, null);
            xAxisF3200X = new NationalInstruments.UI.XAxis();
            yAxisF3200X = new NationalInstruments.UI.YAxis();
            NationalInstruments.UI.ScatterPlot[] f3200Plots = {
                scatterPlot33 = new ScatterPlot(), scatterPlot34 = new ScatterPlot(), scatterPlot35 = new ScatterPlot(), scatterPlot36 = new ScatterPlot(), scatterPlot37 = new ScatterPlot(), scatterPlot38 = new ScatterPlot(), scatterPlot39 = new ScatterPlot(), scatterPlot40 = new ScatterPlot(),
                scatterPlot41 = new ScatterPlot(), scatterPlot42 = new ScatterPlot(), scatterPlot43 = new ScatterPlot(), scatterPlot44 = new ScatterPlot(), scatterPlot45 = new ScatterPlot(), scatterPlot46 = new ScatterPlot(), scatterPlot47 = new ScatterPlot(), scatterPlot48 = new ScatterPlot(),
                scatterPlot49 = new ScatterPlot(), scatterPlot50 = new ScatterPlot(), scatterPlot51 = new ScatterPlot(), scatterPlot52 = new ScatterPlot(), scatterPlot53 = new ScatterPlot(), scatterPlot54 = new ScatterPlot(), scatterPlot55 = new ScatterPlot(), scatterPlot56 = new ScatterPlot(),
                scatterPlot57 = new ScatterPlot(), scatterPlot58 = new ScatterPlot(), scatterPlot59 = new ScatterPlot(), scatterPlot60 = new ScatterPlot(), scatterPlot61 = new ScatterPlot(), scatterPlot62 = new ScatterPlot(), scatterPlot63 = new ScatterPlot(), scatterPlot64 = new ScatterPlot() };
            foreach (NationalInstruments.UI.ScatterPlot plot in f3200Plots)
            {
                plot.XAxis = xAxisF3200X;
                plot.YAxis = yAxisF3200X;
            }
            XProfileF3200Plot.Plots.AddRange(f3200Plots);
            XProfileF3200Plot.XAxes.AddRange(new NationalInstruments.UI.XAxis[] { xAxisF3200X });
            XProfileF3200Plot.YAxes.AddRange(new NationalInstruments.UI.YAxis[] { yAxisF3200X });
            XProfileF100Plot = Add(XProfileF100, new ScatterGraph(), 4, 4, 600, 550, null);
            scatterPlot1 = new ScatterPlot();
            xAxisF100X = new NationalInstruments.UI.XAxis();
            yAxisF100X = new NationalInstruments.UI.YAxis();
            scatterPlot1.XAxis = xAxisF100X;
            scatterPlot1.YAxis = yAxisF100X;
            XProfileF100Plot.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] { scatterPlot1 });
            XProfileF100Plot.XAxes.AddRange(new NationalInstruments.UI.XAxis[] { xAxisF100X });
            XProfileF100Plot.YAxes.AddRange(new NationalInstruments.UI.YAxis[] { yAxisF100X });
            label69 = Add(TCTab, new Label(), 632, 12, 80, 20, "Acquire");
            TC_Acquire = Add(TCTab, new Switch(), 716, 6, 40, 30, null);
            TC_Acquire.StateChanged += new ActionEventHandler(TC_Acquire_StateChanged);
            AutoStart_TC = Add(TCTab, new CheckBox(), 632, 44, 200, 20, "Auto Start (B10 input 7)");
            AutoStart_TC.AutoCheck = false;
            AutoStart_TC.Click += new System.EventHandler(AutoStart_TC_Click);
            FileData_TC = Add(TCTab, new Button(), 632, 70, 200, 24, "Save Data...");
            FileData_TC.Click += new System.EventHandler(FileDataButton_Click);
            groupBox21 = Add(TCTab, new GroupBox(), 632, 100, 200, 50, "Total F100");
            TotalF100 = AddNumber(groupBox21, 8, 20, 180);
            TotalF100.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(4);
            groupBox20 = Add(TCTab, new GroupBox(), 632, 156, 200, 50, "Total F3200");
            TotalF3200 = AddNumber(groupBox20, 8, 20, 180);
            TotalF3200.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(4);
            label4 = Add(TCTab, new Label(), 632, 216, 200, 20, "Full Scale");
            label4.Font = title;
            label71 = Add(TCTab, new Label(), 632, 244, 90, 16, "F3200 Y");
            FullScaleF3200Y = AddNumber(TCTab, 726, 240, 100);
            label70 = Add(TCTab, new Label(), 632, 272, 90, 16, "F3200 X");
            FullScaleF3200X = AddNumber(TCTab, 726, 268, 100);
            label67 = Add(TCTab, new Label(), 632, 300, 90, 16, "F100 X");
            FullScaleF100X = AddNumber(TCTab, 726, 296, 100);
            foreach (NumericEdit edit in new NumericEdit[] { FullScaleF3200Y, FullScaleF3200X, FullScaleF100X })
            {
                edit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(2);
                edit.Value = 1;
            }
            FullScaleF3200Y.AfterChangeValue += new AfterChangeNumericValueEventHandler(FullScaleF3200Y_AfterChangeValue);
            FullScaleF3200X.AfterChangeValue += new AfterChangeNumericValueEventHandler(FullScaleF3200X_AfterChangeValue);
            FullScaleF100X.AfterChangeValue += new AfterChangeNumericValueEventHandler(FullScaleF100X_AfterChangeValue);
            AcquistionStatusPanel_TC = Add(TCTab, new Panel(), 632, 330, 200, 50, null);
            AcquistionStatusPanel_TC.Visible = false;
            AcquistionStatusLabel_TC = Add(AcquistionStatusPanel_TC, new Label(), 4, 4, 190, 18, "Acquiring Data...");
            AcquistionStatusProgress_TC = Add(AcquistionStatusPanel_TC, new ColorProgressBar(), 4, 26, 190, 16, null);
            AcquistionStatusProgress_TC.Maximum = 100;
        }

        protected override void Dispose( bool disposing )
        {
            // The null check covers a Dispose that runs before InitializeComponent has created the
            // container. When disposing is false, managed objects are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths, so the base form always releases its own resources, including
            // its child controls.
            base.Dispose( disposing );
        }
    }
}

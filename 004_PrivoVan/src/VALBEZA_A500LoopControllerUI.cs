using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

//-----------------------------------------------------------------------------
namespace PrivoVan
{
    public partial class VALBEZA_A500LoopControllerUI : VALBEZALoopUI {
        
        protected Panel UtilitiesPanel;
        protected GroupBox groupBox6;
        private Button UploadCodeButton;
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
        private OpenFileDialog BinFileDialog;
        /// <summary>
        /// The scope switches and labels come in matching numbered sets, 0 to 9. ScopeSwitchN pairs
        /// with SwitchNLabel, so adding or removing a channel means changing both sets together.
        /// </summary>
        private GrayIris.Utilities.UI.Controls.YaTabPage ScopePage;
        private Switch ScopeSwitch4;
        private Switch ScopeSwitch3;
        private Switch ScopeSwitch2;
        private Switch ScopeSwitch1;
        private Switch ScopeSwitch0;
        private Label label14;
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
        private Switch RunStopSwitch;
        private Button WaveformEditButton;
        private GroupBox groupBox111;
        private NumericEdit ScopeSampleRateEdit;
        private NumericEdit ScopeNumberSamplesEdit;
        private RadioButton ScopeSamplingRateEditCheck;
        private RadioButton ScopeSampleRateMaxCheck;
        private PictureBox pictureBox1;
        private Button FileDataButton;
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
        private Panel AcquistionStatusPanel;
        private ColorProgressBar AcquistionStatusProgress;
        private Label WaveformAcquisitionLabel;
        private Label AcquistionStatusLabel;
        private CheckBox Once;
        private GroupBox groupBox2;
        private GrayIris.Utilities.UI.Controls.YaTabPage GCTab;
        private GroupBox groupBox12;
        private Label label28;
        private Led Gate4TriggerLED;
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
        private NumericEdit ScalerTimeSinceStartEdit;
        private TabControl GateCounterInternalTabControl;
        private TabPage GateDataTabPage;
        private TabPage GateSetupTabPage;
        private GroupBox groupBox17;
        private PrivoVan.Screen_Controls.valbezaScope GateCounterPlot;
        private GroupBox groupBox13;
        private GroupBox groupBox29;
        private Label label47;
        private PrivoVan.Screen_Controls.valbezaCombo IntegrationPeriodCombo;
        private GroupBox groupBox24;
        private RadioButton FallingEdgeRadioButton;
        private RadioButton RisingEdgeRadioButton;
        private GroupBox groupBox26;
        private ComboBox TriggerSourceCombo;
        private GroupBox groupBox27;
        private Button TriggerPointsInfiniteButton;
        /// <summary>
        /// This input is paired with the button above it. Trigger point counts are taken as an
        /// unsigned 32-bit value through a control that can also represent an infinite count.
        /// </summary>
        private PrivoVan.Screen_Controls.InfiniteUINT32Input TriggerPointsInput;
        private NationalInstruments.UI.WindowsForms.Led TriggeringLED;
        private NationalInstruments.UI.WindowsForms.Led MeasuringLED;
        private Label label41;
        private Label label61;
        private CheckBox GCRateCheck;
        private GroupBox groupBox18;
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
        private NumericEdit EthernetTagErrors;
        private NumericEdit EthernetSyncErrors;
        private NumericEdit EthernetMessages;
        protected Label label63;
        protected Label label64;
        protected Label label65;
        /// <summary>
        /// The per-loop error edits here are numbered 0 to 9. The LoopNMessages and LoopNErrors
        /// edits above are numbered 1 to 10. Code that matches the two sets by index has to allow
        /// for that offset of one.
        /// </summary>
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
        private Button ResetErrors;
        private CheckBox RunCounters;
        private Label label765;
        private GrayIris.Utilities.UI.Controls.YaTabPage TCTab;
        private GroupBox groupBox21;
        private NumericEdit TotalF100;
        private GroupBox groupBox20;
        private NumericEdit TotalF3200;
        private TabControl tabControl1;
        private TabPage YProfile;
        private TabPage XProfileF3200;
        private TabPage XProfileF100;
        /// <summary>
        /// This scatter graph carries many scatter plots, scatterPlot33 to scatterPlot64. Code that
        /// adds data to them by position depends on the order in which they are attached to the
        /// graph.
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
        private CheckBox AutoStart_TC;
        /// <summary>
        /// These full-scale edits belong to the F3200 Y, F100 X and F3200 X plots, one for each
        /// profile axis.
        /// </summary>
        private NumericEdit FullScaleF3200Y;
        private Label label71;
        private Label label70;
        private Label label67;
        private Label label4;
        private NumericEdit FullScaleF100X;
        private NumericEdit FullScaleF3200X;

        /// <summary>
        /// The form keeps these thread references as fields so the running threads can be reached
        /// later. Whatever they touch on these controls has to be marshalled to the UI thread,
        /// because Windows Forms controls may only be used from the thread that created them.
        /// </summary>
        private Thread RunThread;
        private Thread UploadWaveformThread;
        /// <summary>
        /// This holds the waveform chosen for editing or uploading. It is kept in a field so
        /// UploadWaveformThread can reach it after the handler that started the upload has
        /// returned.
        /// </summary>
        private float[] selectedWaveform;
        private VALBEZA_A500LoopController.ScopeReadData scopeReadData;
        private VALBEZA_A500LoopController A500;

        /// <summary>
        /// This is an array so the board states can be shown by index instead of by name. The state
        /// LEDs declared above are Boot, Reset, Error, Idle, Run, Fatal and Connect. Their order in
        /// the array is set where the array is filled.
        /// </summary>
        private Led[] StateLEDs;
        private WaveformEditor waveFormEdit;

        /// <summary>
        /// This is the last error code taken from the board. It uses the VALBEZABoard enumeration,
        /// so only values defined there can be stored.
        /// </summary>
        private VALBEZABoard.ErrorCodes _errorCode;

        /// <summary>
        /// These doubles are geometry and scale values used for the F100 and F3200 profile plots.
        /// Any unit conversion between counts and millimetres goes through _countsPerMM.
        /// </summary>
        private double _f100Diameter;
        private double _f3200Diameter;
        private double _countsPerMM;
        private double _pitch;

        /// <summary>
        /// Each gate group declares one counter check box and five fiber check boxes, and there are
        /// four gate groups, numbered by the _1 to _4 suffixes. The list keeps one array per group
        /// so the gates can be handled in a loop.
        /// </summary>
        private List<CheckBox[]> GCConfigControls;
        /// <summary>
        /// The scaler edits are numbered 1 to 10. The index into this array depends on the order
        /// used when it is filled, so a loop over it must use that order rather than the number in
        /// the name.
        /// </summary>
        private NumericEdit[] ScalerEdits;

        private Thread UpdateThread;

        /// <summary>
        /// This container owns the components added to it, and they are released through it in
        /// Dispose below. The controls declared above are not disposed here one by one.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
        {
            // Only a managed dispose may release the container's components. On the finalizer path
            // (disposing false) other managed objects may already be finalized, so they are left
            // alone. The container stays null when nothing was added to it, and the null check
            // avoids a NullReferenceException then.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is always told to dispose, on both paths and whether or not a
            // container exists, so its own resources are released too.
            base.Dispose( disposing );
        }
    }
}

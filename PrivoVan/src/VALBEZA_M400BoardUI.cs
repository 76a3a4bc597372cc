/*
 * Gives an eight-channel M400 board its control panel: analog and digital outputs, digital input
 * LEDs, analog input readouts, per-input range and polarity settings, and a strip-chart recorder
 * that can be saved as CSV. The constructor subscribes to the board's callbacks and builds control
 * arrays whose positions are channel numbers. Device data reaches the UI through those callbacks,
 * each marshalled onto the UI thread with SettingValues raised so the change handlers don't send
 * the same values back to the board. ChannelReadback updates the displays at most every 200 ms and
 * appends analog samples to LogData while plotting. Meanwhile the PlotLoop thread, started by
 * Initialize and stopped by Shutdown, redraws the enabled traces from LogData every 100 ms.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace PrivoVan
{
   /// <summary>
   /// The VALBEZA_M400BoardUI derives from VALBEZABoardUI. It provides a user interface for
   /// interacting with the VALBEZA board.
   /// </summary>
   [ComVisible(false)]
   public class VALBEZA_M400BoardUI : VALBEZABoardUI
   {
     //Controls
		private System.Windows.Forms.TabPage MainPage;
    private NationalInstruments.UI.WindowsForms.Switch switch4;
		
     //Member Variables
     VALBEZA_M400Board M400;

    private TabPage ConfigurationPage;

    private Panel panel3;
    private Label label41;
    private ComboBox AnaIn8RangeCombo;
    private ComboBox AnaIn6RangeCombo;
    private ComboBox AnaIn4RangeCombo;
    private ComboBox AnaIn2RangeCombo;
    private ComboBox AnaIn1RangeCombo;
    private Label label32;
    private Label label33;
    private Label label1134;
    private Label label35;
    private ComboBox AnaIn3RangeCombo;
    private ComboBox AnaIn5RangeCombo;
    private ComboBox AnaIn7RangeCombo;
    private Panel panel2;
    private Label label5;
    private CheckBox Polarity15Check;
    private CheckBox Polarity14Check;
    private CheckBox Polarity13Check;
    private CheckBox Polarity12Check;
    private CheckBox Polarity11Check;
    private CheckBox Polarity10Check;
    private CheckBox Polarity9Check;
    private CheckBox Polarity8Check;
    private CheckBox Polarity7Check;
    private CheckBox Polarity6Check;
    private CheckBox Polarity5Check;
    private CheckBox Polarity4Check;
    private CheckBox Polarity3Check;
    private CheckBox Polarity2Check;
    private CheckBox Polarity1Check;
    private Label label38;
    private Label label37;
    private Label label21;
    private Label label22;
    private Label label23;
    private Label label24;
    private Label label25;
    private Label label26;
    private Label label36;
    private CheckBox Polarity0Check;
    private Label label2;

    private Label label17;
    private Label label18;

    private GroupBox groupBox23;
    private NumericEdit AnalogInDisplay1;
    private NumericEdit AnalogInDisplay0;
    private CheckBox DigOut0Check;
    private CheckBox DigOut2Check;
    private CheckBox DigOut1Check;
    private Led DigInLed3;
    private Led DigInLed1;
    private Led DigInLed0;
    private CheckBox DigOut3Check;
    private NumericEdit AnalogOut0Edit;
    private Led DigInLed2;
    private Label label40;
    private Label label45;
    private CheckBox DisplayChannel1CheckBox;
    private CheckBox DisplayChannel2CheckBox;
    private GroupBox groupBox21;
    private CheckBox DisplayChannel4CheckBox;
    private CheckBox DisplayChannel3CheckBox;
    private NumericEdit AnalogInDisplay3;
    private NumericEdit AnalogInDisplay2;
    private CheckBox DigOut4Check;
    private CheckBox DigOut6Check;
    private CheckBox DigOut5Check;
    private Led DigInLed7;
    private Led DigInLed5;
    private Led DigInLed4;
    private CheckBox DigOut7Check;
    private NumericEdit AnalogOut1Edit;
    private Led DigInLed6;
    private Label label27;
    private Label label28;
    private GroupBox groupBox22;
    private CheckBox DisplayChannel6CheckBox;
    private CheckBox DisplayChannel5CheckBox;
    private NumericEdit AnalogInDisplay5;
    private NumericEdit AnalogInDisplay4;
    private CheckBox DigOut8Check;
    private CheckBox DigOut10Check;
    private CheckBox DigOut9Check;
    private Led DigInLed11;
    private Led DigInLed9;
    private Led DigInLed8;
    private CheckBox DigOut11Check;
    private NumericEdit AnalogOut2Edit;
    private Led DigInLed10;
    private Label label46;
    private Label label47;
    private GroupBox groupBox24;
    private CheckBox DisplayChannel8CheckBox;
    private CheckBox DisplayChannel7CheckBox;
    private NumericEdit AnalogInDisplay7;
    private NumericEdit AnalogInDisplay6;
    private CheckBox DigOut12Check;
    private CheckBox DigOut14Check;
    private CheckBox DigOut13Check;
    private Led DigInLed15;
    private Led DigInLed13;
    private Led DigInLed12;
    private CheckBox DigOut15Check;
    private NumericEdit AnalogOut3Edit;
    private Led DigInLed14;
    private Label label50;
    private Label label51;
    private WaveformGraph DataGraph;
    private WaveformPlot waveformPlot1;
    private XAxis xAxis1;
    private YAxis yAxis1;
    private WaveformPlot waveformPlot2;
    private WaveformPlot waveformPlot3;
    private WaveformPlot waveformPlot4;
    private WaveformPlot waveformPlot5;
    private WaveformPlot waveformPlot6;
    private WaveformPlot waveformPlot7;
    private WaveformPlot waveformPlot8;

    private Led DataBufferingLED;
    private Label DataBufferingLabel;

    private Button SavePlotButton;
    private Button ClearPlotButton;
    private Button StopPlottingButton;
    private Button PlottingButton;

    private SaveFileDialog saveFileDialog1;

    /// <summary>
    /// Millisecond timestamp of the last readback ChannelReadback accepted; readbacks less than 200
    /// ms after it are dropped.
    /// </summary>
    private long updateTime;

    /// <summary>
    /// Raised while code copies device state into controls, so CheckedChanged, SelectedIndexChanged
    /// and AfterChangeValue handlers return early instead of issuing Set commands for values that
    /// came from the board.
    /// </summary>
    private bool SettingValues = false;
    /// <summary>
    /// Read by the PlotLoop thread and by ChannelReadback; it gates both redrawing and sample
    /// recording.
    /// </summary>
    private bool _Plotting = false;
    /// <summary>
    /// In these arrays the index is the channel number, matching the index into the device's range,
    /// dac, digital, polarity and adc arrays, so their order must follow the channel order.
    /// </summary>
    private ComboBox[] RangeCombos;
    private NumericEdit[] AnaOuts;
    private NumericEdit[] AnaIns;
    private CheckBox[] DigOutChecks;
    private CheckBox[] DigInPolarities;
    private Led[] DigIns;
    private WaveformPlot[] Plots;
    private CheckBox[] PlotChecks;
    private ComboBox comboBox1;
    private ComboBox comboBox2;
    private Thread PlotThread;
    /// <summary>
    /// Keeps PlotLoop running; Shutdown clears it.
    /// </summary>
    private bool update = false;
    private byte Channel;
    /// <summary>
    /// One sample list per analog input, holding boxed doubles appended in ChannelReadback; all
    /// eight grow together, which Save relies on when it uses channel 0's count for every column.
    /// </summary>
    private ArrayList[] LogData;

    /// <summary>
    /// Gets or sets whether the M400 UI is collecting data
    /// </summary>
    public bool Plotting
    {
      get { return _Plotting; }
      set { _Plotting = value; }
    }

    /// <summary>
    /// Returns the internal data buffers
    /// </summary>
    public ArrayList[] Buffer
    {
      // Hands out the live lists themselves, so callers see later appends and clears.
      get { return LogData; }
    }

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

     /// <summary>
     /// The constructor
     /// </summary>
     /// <param name="M400">A VALBEZA_M400Board to initialize with.</param>
     public VALBEZA_M400BoardUI(VALBEZA_M400Board M400) : base(M400)
    {
      // Must run first, because the control arrays below hold references to controls that
      // InitializeComponent creates.
      InitializeComponent();
      
      this.M400 = M400;

      //Set callback functions
      M400.DeviceOutputIn += new VALBEZA_M400Board.GetOutputDelegate(M400_DeviceOutputIn);
      // These callbacks can arrive on a non-UI thread, which is why each handler marshals through
      // Invoke.
      M400.DeviceConfigurationIn += new VALBEZA_M400Board.GetConfigurationDelegate(M400_DeviceConfigurationIn);
      M400.DeviceValueIn += new VALBEZA_M400Board.GetValueDelegate(M400_DeviceValueIn);
      M400.SetAnalogIn += new PSIElement.CommandReceived(M400_SetAnalogIn);

      //Populate control arrays
      RangeCombos = new ComboBox[] { AnaIn1RangeCombo, AnaIn2RangeCombo,
                                     AnaIn3RangeCombo, AnaIn4RangeCombo,
                                     AnaIn5RangeCombo, AnaIn6RangeCombo,
                                     AnaIn7RangeCombo, AnaIn8RangeCombo };
      AnaOuts = new NumericEdit[] { AnalogOut0Edit, AnalogOut1Edit,
                                    AnalogOut2Edit, AnalogOut3Edit };
      AnaIns = new NumericEdit[] { AnalogInDisplay0, AnalogInDisplay1,
                                   AnalogInDisplay2, AnalogInDisplay3,
                                   AnalogInDisplay4, AnalogInDisplay5,
                                   AnalogInDisplay6, AnalogInDisplay7 };
      DigOutChecks = new CheckBox[] { DigOut0Check, DigOut1Check,
                                      DigOut2Check, DigOut3Check,
                                      DigOut4Check, DigOut5Check,
                                      DigOut6Check, DigOut7Check,
                                      DigOut8Check, DigOut9Check,
                                      DigOut10Check, DigOut11Check,
                                      DigOut12Check, DigOut13Check,
                                      DigOut14Check, DigOut15Check };
      DigIns = new Led[] { DigInLed0, DigInLed1, DigInLed2, DigInLed3,
                           DigInLed4, DigInLed5, DigInLed6, DigInLed7,
                           DigInLed8, DigInLed9, DigInLed10, DigInLed11,
                           DigInLed12, DigInLed13, DigInLed14, DigInLed15 };
      DigInPolarities = new CheckBox[] { Polarity0Check, Polarity1Check, 
                                         Polarity2Check, Polarity3Check,
                                         Polarity4Check, Polarity5Check, 
                                         Polarity6Check, Polarity7Check,
                                         Polarity8Check, Polarity9Check, 
                                         Polarity10Check, Polarity11Check,
                                         Polarity12Check, Polarity13Check,
                                         Polarity14Check, Polarity15Check };
      Plots = new WaveformPlot[] { waveformPlot1, waveformPlot2,
                                   waveformPlot3, waveformPlot4,
                                   waveformPlot5, waveformPlot6,
                                   waveformPlot7, waveformPlot8 };
      PlotChecks = new CheckBox[] { DisplayChannel1CheckBox, DisplayChannel2CheckBox, 
                                    DisplayChannel3CheckBox, DisplayChannel4CheckBox, 
                                    DisplayChannel5CheckBox, DisplayChannel6CheckBox,
                                    DisplayChannel7CheckBox, DisplayChannel8CheckBox };
      // Eight lists, one for each analog input and each waveform plot.
      LogData = new ArrayList[ 8 ];
      for ( int i = 0; i < LogData.Length; i++ )
      {
        LogData[ i ] = new ArrayList();
      }
    }

    /// <summary>
    /// When a set command fails, the outputs are re-read so that DeviceOutputIn overwrites the UI
    /// with what the board actually holds rather than what the user typed.
    /// </summary>
    void M400_SetAnalogIn( VALBEZABoard.ErrorCodes errorCode )
    {
      if ( errorCode != VALBEZABoard.ErrorCodes.None )
      {
        M400.GetOutput( true, PSIMessagePriority.MEDIUM );
      }
    }

    /// <summary>
    /// Rebuilding the combo items clears them, which can fire SelectedIndexChanged; the flag stays
    /// up for the whole rebuild because InitializeRangeCombos waits on a synchronous Invoke.
    /// </summary>
    void M400_DeviceValueIn( VALBEZA_M400Board.DeviceValue value )
    {
      SettingValues = true;
      InitializeRangeCombos( value.range );
      SettingValues = false;
    }

    /// <summary>
    /// Each input's full-scale value is matched by exact float equality against the known range
    /// list, and the match's position becomes the combo index. For example, inputFullScale[2] = 10
    /// with range {5, 10} selects index 1. A value with no match leaves that combo as it was. If
    /// ranges haven't arrived yet (range is null), no combo is touched.
    /// </summary>
    void M400_DeviceConfigurationIn( VALBEZA_M400Board.DeviceConfiguration configuration )
    {
      // invoke method since async callback
      this.Invoke( ( MethodInvoker )delegate()
      {
        SettingValues = true;
        for ( int i = 0; i < DigInPolarities.Length; i++ )
        {
          DigInPolarities[ i ].Checked = configuration.digitalPolarity[ i ];
        }

        if ( M400.value.range != null )
        {
          for ( int i = 0; i < RangeCombos.Length; i++ )
          {
            for ( int j = 0; j < M400.value.range.Length; j++ )
            {
              if ( configuration.inputFullScale[ i ] == M400.value.range[ j ] )
              {
                RangeCombos[ i ].SelectedIndex = j;
                break;
              }
            }
          }
        }
        SettingValues = false;
      } );
    }

    /// <summary>
    /// Expects at least 4 dac values and 16 digital states, one for each analog output edit and
    /// digital output check.
    /// </summary>
    void M400_DeviceOutputIn( VALBEZA_M400Board.DeviceOutput output )
    {
      // invoke since async callback
      this.Invoke( ( MethodInvoker )delegate()
      {
        SettingValues = true;
        for ( int i = 0; i < AnaOuts.Length; i++ )
        {
          AnaOuts[ i ].Value = output.dac[ i ];
        }
        for ( int i = 0; i < DigOutChecks.Length; i++ )
        {
          DigOutChecks[ i ].Checked = output.digital[ i ];
        }
        SettingValues = false;
      } );
    }

     /// <summary>
     /// Performs all of the initialization to the VALBEZA board. 
     /// </summary>
     public override void Initialize()
     {
       base.Initialize();
       PlotThread = new Thread(new ThreadStart(PlotLoop));
       update = true;
       PlotThread.Start();

       //request value of component on all startup
       M400.GetValue(true, PSIMessagePriority.MEDIUM);
       //request configuration of component on startup
       M400.GetConfiguration(true, PSIMessagePriority.MEDIUM);
     }

     /// <summary>
     /// Shuts down all of the timers and worker
     /// threads associated with this class. 
     /// </summary>
     public override void Shutdown()
     {
       // Clearing the flag ends PlotLoop after its current 100 ms sleep; the thread is not waited
       // on here.
       base.Shutdown();
       //Stop any running threads
       update = false;
     }

     /// <summary>
     /// Worker thread for repetitive update functions
     /// </summary>
     public void PlotLoop()
     {
       // The redraw delegate is built once on the first pass and then reused every cycle.
       MethodInvoker updateTraces = null;
       while ( update )
       {
         Thread.Sleep(100);
         // Hidden forms are not redrawn, but ChannelReadback keeps recording samples whenever
         // plotting is on.
         if (_Plotting && this.Visible)
         {
           if( updateTraces == null )
             updateTraces = delegate()
                   {
                     for ( int i = 0; i < Plots.Length; i++ )
                     {
                       if ( PlotChecks[i].Checked )
                       {
                         // Each pass converts and replots the whole buffer for the channel, so
                         // redraw cost grows with recording length until the buffers are cleared.
                         Plots[ i ].PlotY( (double[])LogData[ i ].ToArray( 0.0.GetType() ) );
                       }
                     }
                   };
           // Invoke blocks this worker until the UI thread has drawn, so redraws never pile up.
           this.Invoke( updateTraces );
         }
       }
     }

    /// <summary>
    /// Fills every input's combo with the same list, for example 10 becomes "+/- 10V". The AddValue
    /// keeps the float, which AnaInRangeCombo_SelectedIndexChanged later sends to the board.
    /// </summary>
    void InitializeRangeCombos( float[] ranges )
    {
      this.Invoke( (MethodInvoker)delegate()
      {
        for ( int i = 0; i < RangeCombos.Length; i++ )
        {
          RangeCombos[ i ].Items.Clear();
          for ( int j = 0; j < ranges.Length; j++ )
          {
            AddValue newValue = new AddValue( "+/- " + ranges[ j ].ToString() + "V", ranges[ j ] );
            RangeCombos[ i ].Items.Add( newValue );
          }
        }
      } );
    }

    /// <summary>
     /// Takes the digital and analog readbacks provided by a DIO unit thread and displays
     /// them on the UI. While plotting it will also record Analog In
     /// to buffer data
     /// </summary>
     /// <param name="IOData">An object containing the digital output readback
     /// and analog input data.</param>
     public override void ChannelReadback(object IOData)
     {
       // For example, with updateTime at 1000, a readback at 1150 ms is dropped and one at 1200 ms
       // is shown and becomes the new updateTime.
       long ticks = HighResClock.TicksToMs(HighResClock.NowTicks);
       if (ticks - updateTime >= 200)
       {
         updateTime = ticks;
         // IOData is an object[] with a bool[] of at least 16 digital inputs at index 0 and a
         // float[] of at least 8 analog inputs at index 1.
         object[] data = (object[])IOData;
         bool[] digitals = (bool[])data[0];
         float[] adc = (float[])data[1];
         this.Invoke((MethodInvoker)delegate
         {
           for (int i = 0; i < DigIns.Length; i++)
           {
             DigIns[i].Value = digitals[i];
           }
           for (int i = 0; i < AnaIns.Length; i++)
           {
             AnaIns[i].Value = adc[i];
             if (_Plotting)
             {
               // Samples are appended inside the UI-thread delegate, the same thread that reads
               // them in PlotLoop's redraw and empties them in ClearBuffers. Because of the
               // throttle above, recorded samples are at least 200 ms apart.
               LogData[i].Add((double)adc[i]);
             }
           }
         });
       }
     }

    /// <summary>
    /// The channel number comes from the check's AccessibleDescription ("0" to "15"), not from its
    /// visible Text, which repeats 1 to 4 in each group.
    /// </summary>
    private void DigOutCheck_CheckedChanged( object sender, EventArgs e )
    {
      if ( SettingValues )
        return;
      
      this.Invoke( (MethodInvoker)delegate()
      {
        CheckBox daCheck = (CheckBox)sender;
        byte channel = Convert.ToByte( daCheck.AccessibleDescription );
        // The new state is written, then the setup is requested so the board's reply refreshes the
        // UI.
        M400.SetDigital( channel, daCheck.Checked, false, PSIMessagePriority.HIGH );
        M400.GetSetup(true);
      });
    }

    /// <summary>
    /// AccessibleDescription holds the DAC index 0 to 3. The edit's double value is narrowed to
    /// float for the board.
    /// </summary>
    private void AnaOut_AfterChangeValue( object sender, AfterChangeNumericValueEventArgs e )
    {
      if ( SettingValues )
        return;

      this.Invoke( (MethodInvoker)delegate()
      {
        M400.SetAnalog( Convert.ToByte( ( ( NumericEdit )sender ).AccessibleDescription ), 
                            ( float )( ( NumericEdit )sender ).Value, false, PSIMessagePriority.HIGH );
        M400.GetSetup( true );
      });
    }

    /// <summary>
    /// The selected item is the AddValue added in InitializeRangeCombos, so its Value is the range
    /// in volts for input AccessibleDescription (0 to 7).
    /// </summary>
    private void AnaInRangeCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
      if ( SettingValues )
        return;

      this.Invoke( (MethodInvoker)delegate()
      {
        byte channel = Convert.ToByte( ( ( ComboBox )sender ).AccessibleDescription );
        M400.SetRange( channel, ( float )( ( AddValue )( ( ComboBox )sender ).SelectedItem ).Value, false, PSIMessagePriority.HIGH );
        // Unlike the other handlers, this one passes false to GetSetup.
        M400.GetSetup( false );
      });
    }

    /// <summary>
    /// Sends the checked state of digital input AccessibleDescription (0 to 15) as its polarity.
    /// </summary>
    private void PolarityCheck_CheckedChanged(object sender, EventArgs e)
    {
      if ( SettingValues )
        return;

      this.Invoke( (MethodInvoker)delegate()
      {
        byte channel = Convert.ToByte( ( ( CheckBox )sender ).AccessibleDescription );
        M400.SetInputPolarity( channel, ( ( CheckBox )sender ).Checked, false, PSIMessagePriority.HIGH );
        M400.GetSetup( true );
      });
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing is true; the base class disposes
			// the inherited controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VALBEZA_M400BoardUI));
      this.MainPage = new System.Windows.Forms.TabPage();
      this.switch4 = new NationalInstruments.UI.WindowsForms.Switch();
      this.ConfigurationPage = new System.Windows.Forms.TabPage();
      this.panel3 = new System.Windows.Forms.Panel();
      this.label18 = new System.Windows.Forms.Label();
      this.label17 = new System.Windows.Forms.Label();
      this.label41 = new System.Windows.Forms.Label();
      this.AnaIn8RangeCombo = new System.Windows.Forms.ComboBox();
      this.AnaIn6RangeCombo = new System.Windows.Forms.ComboBox();
      this.AnaIn4RangeCombo = new System.Windows.Forms.ComboBox();
      this.AnaIn2RangeCombo = new System.Windows.Forms.ComboBox();
      this.AnaIn1RangeCombo = new System.Windows.Forms.ComboBox();
      this.label32 = new System.Windows.Forms.Label();
      this.label33 = new System.Windows.Forms.Label();
      this.label1134 = new System.Windows.Forms.Label();
      this.label35 = new System.Windows.Forms.Label();
      this.AnaIn3RangeCombo = new System.Windows.Forms.ComboBox();
      this.AnaIn5RangeCombo = new System.Windows.Forms.ComboBox();
      this.AnaIn7RangeCombo = new System.Windows.Forms.ComboBox();
      this.comboBox1 = new System.Windows.Forms.ComboBox();
      this.comboBox2 = new System.Windows.Forms.ComboBox();
      this.panel2 = new System.Windows.Forms.Panel();
      this.label5 = new System.Windows.Forms.Label();
      this.Polarity15Check = new System.Windows.Forms.CheckBox();
      this.Polarity14Check = new System.Windows.Forms.CheckBox();
      this.Polarity13Check = new System.Windows.Forms.CheckBox();
      this.Polarity12Check = new System.Windows.Forms.CheckBox();
      this.Polarity11Check = new System.Windows.Forms.CheckBox();
      this.Polarity10Check = new System.Windows.Forms.CheckBox();
      this.Polarity9Check = new System.Windows.Forms.CheckBox();
      this.Polarity8Check = new System.Windows.Forms.CheckBox();
      this.Polarity7Check = new System.Windows.Forms.CheckBox();
      this.Polarity6Check = new System.Windows.Forms.CheckBox();
      this.Polarity5Check = new System.Windows.Forms.CheckBox();
      this.Polarity4Check = new System.Windows.Forms.CheckBox();
      this.Polarity3Check = new System.Windows.Forms.CheckBox();
      this.Polarity2Check = new System.Windows.Forms.CheckBox();
      this.Polarity1Check = new System.Windows.Forms.CheckBox();
      this.label38 = new System.Windows.Forms.Label();
      this.label37 = new System.Windows.Forms.Label();
      this.label21 = new System.Windows.Forms.Label();
      this.label22 = new System.Windows.Forms.Label();
      this.label23 = new System.Windows.Forms.Label();
      this.label24 = new System.Windows.Forms.Label();
      this.label25 = new System.Windows.Forms.Label();
      this.label26 = new System.Windows.Forms.Label();
      this.label36 = new System.Windows.Forms.Label();
      this.Polarity0Check = new System.Windows.Forms.CheckBox();
      this.label2 = new System.Windows.Forms.Label();
      this.groupBox23 = new System.Windows.Forms.GroupBox();
      this.AnalogInDisplay1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
      this.AnalogInDisplay0 = new NationalInstruments.UI.WindowsForms.NumericEdit();
      this.DigOut0Check = new System.Windows.Forms.CheckBox();
      this.DigOut2Check = new System.Windows.Forms.CheckBox();
      this.DigOut1Check = new System.Windows.Forms.CheckBox();
      this.DigInLed3 = new NationalInstruments.UI.WindowsForms.Led();
      this.DigInLed1 = new NationalInstruments.UI.WindowsForms.Led();
      this.DigInLed0 = new NationalInstruments.UI.WindowsForms.Led();
      this.DigOut3Check = new System.Windows.Forms.CheckBox();
      this.AnalogOut0Edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
      this.DigInLed2 = new NationalInstruments.UI.WindowsForms.Led();
      this.label40 = new System.Windows.Forms.Label();
      this.label45 = new System.Windows.Forms.Label();
      this.DisplayChannel1CheckBox = new System.Windows.Forms.CheckBox();
      this.DisplayChannel2CheckBox = new System.Windows.Forms.CheckBox();
      this.groupBox21 = new System.Windows.Forms.GroupBox();
      this.DisplayChannel4CheckBox = new System.Windows.Forms.CheckBox();
      this.DisplayChannel3CheckBox = new System.Windows.Forms.CheckBox();
      this.AnalogInDisplay3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
      this.AnalogInDisplay2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
      this.DigOut4Check = new System.Windows.Forms.CheckBox();
      this.DigOut6Check = new System.Windows.Forms.CheckBox();
      this.DigOut5Check = new System.Windows.Forms.CheckBox();
      this.DigInLed7 = new NationalInstruments.UI.WindowsForms.Led();
      this.DigInLed5 = new NationalInstruments.UI.WindowsForms.Led();
      this.DigInLed4 = new NationalInstruments.UI.WindowsForms.Led();
      this.DigOut7Check = new System.Windows.Forms.CheckBox();
      this.AnalogOut1Edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
      this.DigInLed6 = new NationalInstruments.UI.WindowsForms.Led();
      this.label27 = new System.Windows.Forms.Label();
      this.label28 = new System.Windows.Forms.Label();
      this.groupBox22 = new System.Windows.Forms.GroupBox();
      this.DisplayChannel6CheckBox = new System.Windows.Forms.CheckBox();
      this.DisplayChannel5CheckBox = new System.Windows.Forms.CheckBox();
      this.AnalogInDisplay5 = new NationalInstruments.UI.WindowsForms.NumericEdit();
      this.AnalogInDisplay4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
      this.DigOut8Check = new System.Windows.Forms.CheckBox();
      this.DigOut10Check = new System.Windows.Forms.CheckBox();
      this.DigOut9Check = new System.Windows.Forms.CheckBox();
      this.DigInLed11 = new NationalInstruments.UI.WindowsForms.Led();
      this.DigInLed9 = new NationalInstruments.UI.WindowsForms.Led();
      this.DigInLed8 = new NationalInstruments.UI.WindowsForms.Led();
      this.DigOut11Check = new System.Windows.Forms.CheckBox();
      this.AnalogOut2Edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
      this.DigInLed10 = new NationalInstruments.UI.WindowsForms.Led();
      this.label46 = new System.Windows.Forms.Label();
      this.label47 = new System.Windows.Forms.Label();
      this.groupBox24 = new System.Windows.Forms.GroupBox();
      this.DisplayChannel8CheckBox = new System.Windows.Forms.CheckBox();
      this.DisplayChannel7CheckBox = new System.Windows.Forms.CheckBox();
      this.AnalogInDisplay7 = new NationalInstruments.UI.WindowsForms.NumericEdit();
      this.AnalogInDisplay6 = new NationalInstruments.UI.WindowsForms.NumericEdit();
      this.DigOut12Check = new System.Windows.Forms.CheckBox();
      this.DigOut14Check = new System.Windows.Forms.CheckBox();
      this.DigOut13Check = new System.Windows.Forms.CheckBox();
      this.DigInLed15 = new NationalInstruments.UI.WindowsForms.Led();
      this.DigInLed13 = new NationalInstruments.UI.WindowsForms.Led();
      this.DigInLed12 = new NationalInstruments.UI.WindowsForms.Led();
      this.DigOut15Check = new System.Windows.Forms.CheckBox();
      this.AnalogOut3Edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
      this.DigInLed14 = new NationalInstruments.UI.WindowsForms.Led();
      this.label50 = new System.Windows.Forms.Label();
      this.label51 = new System.Windows.Forms.Label();
      this.DataGraph = new NationalInstruments.UI.WindowsForms.WaveformGraph();
      this.waveformPlot1 = new NationalInstruments.UI.WaveformPlot();
      this.xAxis1 = new NationalInstruments.UI.XAxis();
      this.yAxis1 = new NationalInstruments.UI.YAxis();
      this.waveformPlot2 = new NationalInstruments.UI.WaveformPlot();
      this.waveformPlot3 = new NationalInstruments.UI.WaveformPlot();
      this.waveformPlot4 = new NationalInstruments.UI.WaveformPlot();
      this.waveformPlot5 = new NationalInstruments.UI.WaveformPlot();
      this.waveformPlot6 = new NationalInstruments.UI.WaveformPlot();
      this.waveformPlot7 = new NationalInstruments.UI.WaveformPlot();
      this.waveformPlot8 = new NationalInstruments.UI.WaveformPlot();
      this.DataBufferingLED = new NationalInstruments.UI.WindowsForms.Led();
      this.DataBufferingLabel = new System.Windows.Forms.Label();
      this.SavePlotButton = new System.Windows.Forms.Button();
      this.ClearPlotButton = new System.Windows.Forms.Button();
      this.StopPlottingButton = new System.Windows.Forms.Button();
      this.PlottingButton = new System.Windows.Forms.Button();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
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
      ((System.ComponentModel.ISupportInitialize)(this.switch4)).BeginInit();
      this.panel3.SuspendLayout();
      this.panel2.SuspendLayout();
      this.groupBox23.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay0)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed0)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogOut0Edit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed2)).BeginInit();
      this.groupBox21.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogOut1Edit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed6)).BeginInit();
      this.groupBox22.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed11)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogOut2Edit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed10)).BeginInit();
      this.groupBox24.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed15)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed13)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed12)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogOut3Edit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed14)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DataGraph)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DataBufferingLED)).BeginInit();
      this.SuspendLayout();
      // 
      // CommunicationBar
      // 
      this.CommunicationBar.BackColor = System.Drawing.Color.White;
      this.CommunicationBar.BarColor = System.Drawing.Color.LightBlue;
      this.CommunicationBar.BorderColor = System.Drawing.Color.White;
      this.CommunicationBar.FillStyle = ColorProgressBar.FillStyles.Dashed;
      this.CommunicationBar.ForeColor = System.Drawing.Color.White;
      this.CommunicationBar.Location = new System.Drawing.Point(464, 12);
      this.CommunicationBar.Maximum = 1000;
      this.CommunicationBar.Minimum = 0;
      this.CommunicationBar.Name = "CommunicationBar";
      this.CommunicationBar.Size = new System.Drawing.Size(144, 16);
      this.CommunicationBar.Step = 1;
      this.CommunicationBar.TabIndex = 15;
      this.CommunicationBar.Value = 0;
      // 
      // JaggedEdgePanel
      // 
      this.JaggedEdgePanel.Location = new System.Drawing.Point(448, 48);
      this.JaggedEdgePanel.Size = new System.Drawing.Size(400, 22);
      // 
      // PagesTabControl
      // 
      this.PagesTabControl.SelectedIndex = 0;
      this.PagesTabControl.SelectedTab = this.MainTabPage;
      this.PagesTabControl.TabIndex = 3;
      // 
      // DeviceLabel
      // 
      this.DeviceLabel.Text = "M400 Multipurpose Board";
      // 
      // MainTabPage
      // 
      this.MainTabPage.Controls.Add(this.DataBufferingLED);
      this.MainTabPage.Controls.Add(this.DataBufferingLabel);
      this.MainTabPage.Controls.Add(this.SavePlotButton);
      this.MainTabPage.Controls.Add(this.ClearPlotButton);
      this.MainTabPage.Controls.Add(this.StopPlottingButton);
      this.MainTabPage.Controls.Add(this.PlottingButton);
      this.MainTabPage.Controls.Add(this.DataGraph);
      this.MainTabPage.Controls.Add(this.groupBox23);
      this.MainTabPage.Controls.Add(this.groupBox24);
      this.MainTabPage.Controls.Add(this.groupBox22);
      this.MainTabPage.Controls.Add(this.groupBox21);
      this.MainTabPage.ForeColor = System.Drawing.Color.Black;
      // 
      // DiagnosticTabPage
      // 
      this.DiagnosticTabPage.Controls.Add(this.panel2);
      this.DiagnosticTabPage.Controls.Add(this.panel3);
      // 
      // ErrorLabel
      // 
      this.ErrorLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ErrorLabel.Location = new System.Drawing.Point(8, 520);
      this.ErrorLabel.Size = new System.Drawing.Size(616, 23);
      // 
      // MainPage
      // 
      this.MainPage.BackColor = System.Drawing.SystemColors.Control;
      this.MainPage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.MainPage.Location = new System.Drawing.Point(4, 25);
      this.MainPage.Name = "MainPage";
      this.MainPage.Size = new System.Drawing.Size(832, 243);
      this.MainPage.TabIndex = 0;
      this.MainPage.Text = "Main";
      // 
      // switch4
      // 
      this.switch4.Location = new System.Drawing.Point(0, 0);
      this.switch4.Name = "switch4";
      this.switch4.Size = new System.Drawing.Size(32, 64);
      this.switch4.TabIndex = 0;
      // 
      // ConfigurationPage
      // 
      this.ConfigurationPage.Location = new System.Drawing.Point(4, 25);
      this.ConfigurationPage.Name = "ConfigurationPage";
      this.ConfigurationPage.Size = new System.Drawing.Size(832, 155);
      this.ConfigurationPage.TabIndex = 1;
      this.ConfigurationPage.Text = "Configuration";
      // 
      // panel3
      // 
      this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel3.Controls.Add(this.label18);
      this.panel3.Controls.Add(this.label17);
      this.panel3.Controls.Add(this.label41);
      this.panel3.Controls.Add(this.AnaIn8RangeCombo);
      this.panel3.Controls.Add(this.AnaIn6RangeCombo);
      this.panel3.Controls.Add(this.AnaIn4RangeCombo);
      this.panel3.Controls.Add(this.AnaIn2RangeCombo);
      this.panel3.Controls.Add(this.AnaIn1RangeCombo);
      this.panel3.Controls.Add(this.label32);
      this.panel3.Controls.Add(this.label33);
      this.panel3.Controls.Add(this.label1134);
      this.panel3.Controls.Add(this.label35);
      this.panel3.Controls.Add(this.AnaIn3RangeCombo);
      this.panel3.Controls.Add(this.AnaIn5RangeCombo);
      this.panel3.Controls.Add(this.AnaIn7RangeCombo);
      this.panel3.Location = new System.Drawing.Point(16, 8);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(296, 232);
      this.panel3.TabIndex = 19;
      // 
      // label18
      // 
      this.label18.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label18.Location = new System.Drawing.Point(208, 32);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(24, 24);
      this.label18.TabIndex = 73;
      this.label18.Text = "2";
      this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label17
      // 
      this.label17.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label17.Location = new System.Drawing.Point(88, 32);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(24, 24);
      this.label17.TabIndex = 72;
      this.label17.Text = "1";
      this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label41
      // 
      this.label41.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label41.Location = new System.Drawing.Point(0, 0);
      this.label41.Name = "label41";
      this.label41.Size = new System.Drawing.Size(192, 22);
      this.label41.TabIndex = 6;
      this.label41.Text = "Analog Input Range";
      this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // AnaIn8RangeCombo
      // 
      this.AnaIn8RangeCombo.AccessibleDescription = "7";
      this.AnaIn8RangeCombo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.AnaIn8RangeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.AnaIn8RangeCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnaIn8RangeCombo.Location = new System.Drawing.Point(168, 184);
      this.AnaIn8RangeCombo.Name = "AnaIn8RangeCombo";
      this.AnaIn8RangeCombo.Size = new System.Drawing.Size(104, 26);
      this.AnaIn8RangeCombo.TabIndex = 71;
      this.AnaIn8RangeCombo.SelectedIndexChanged += new System.EventHandler(this.AnaInRangeCombo_SelectedIndexChanged);
      // 
      // AnaIn6RangeCombo
      // 
      this.AnaIn6RangeCombo.AccessibleDescription = "5";
      this.AnaIn6RangeCombo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.AnaIn6RangeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.AnaIn6RangeCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnaIn6RangeCombo.Location = new System.Drawing.Point(168, 144);
      this.AnaIn6RangeCombo.Name = "AnaIn6RangeCombo";
      this.AnaIn6RangeCombo.Size = new System.Drawing.Size(104, 26);
      this.AnaIn6RangeCombo.TabIndex = 69;
      this.AnaIn6RangeCombo.SelectedIndexChanged += new System.EventHandler(this.AnaInRangeCombo_SelectedIndexChanged);
      // 
      // AnaIn4RangeCombo
      // 
      this.AnaIn4RangeCombo.AccessibleDescription = "3";
      this.AnaIn4RangeCombo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.AnaIn4RangeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.AnaIn4RangeCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnaIn4RangeCombo.Location = new System.Drawing.Point(168, 104);
      this.AnaIn4RangeCombo.Name = "AnaIn4RangeCombo";
      this.AnaIn4RangeCombo.Size = new System.Drawing.Size(104, 26);
      this.AnaIn4RangeCombo.TabIndex = 67;
      this.AnaIn4RangeCombo.SelectedIndexChanged += new System.EventHandler(this.AnaInRangeCombo_SelectedIndexChanged);
      // 
      // AnaIn2RangeCombo
      // 
      this.AnaIn2RangeCombo.AccessibleDescription = "1";
      this.AnaIn2RangeCombo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.AnaIn2RangeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.AnaIn2RangeCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnaIn2RangeCombo.Location = new System.Drawing.Point(168, 64);
      this.AnaIn2RangeCombo.Name = "AnaIn2RangeCombo";
      this.AnaIn2RangeCombo.Size = new System.Drawing.Size(104, 26);
      this.AnaIn2RangeCombo.TabIndex = 65;
      this.AnaIn2RangeCombo.SelectedIndexChanged += new System.EventHandler(this.AnaInRangeCombo_SelectedIndexChanged);
      // 
      // AnaIn1RangeCombo
      // 
      this.AnaIn1RangeCombo.AccessibleDescription = "0";
      this.AnaIn1RangeCombo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.AnaIn1RangeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.AnaIn1RangeCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnaIn1RangeCombo.Location = new System.Drawing.Point(48, 64);
      this.AnaIn1RangeCombo.Name = "AnaIn1RangeCombo";
      this.AnaIn1RangeCombo.Size = new System.Drawing.Size(104, 26);
      this.AnaIn1RangeCombo.TabIndex = 64;
      this.AnaIn1RangeCombo.SelectedIndexChanged += new System.EventHandler(this.AnaInRangeCombo_SelectedIndexChanged);
      // 
      // label32
      // 
      this.label32.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label32.Location = new System.Drawing.Point(16, 184);
      this.label32.Name = "label32";
      this.label32.Size = new System.Drawing.Size(24, 32);
      this.label32.TabIndex = 63;
      this.label32.Text = "4";
      this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label33
      // 
      this.label33.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label33.Location = new System.Drawing.Point(16, 144);
      this.label33.Name = "label33";
      this.label33.Size = new System.Drawing.Size(24, 32);
      this.label33.TabIndex = 62;
      this.label33.Text = "3";
      this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label1134
      // 
      this.label1134.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1134.Location = new System.Drawing.Point(16, 104);
      this.label1134.Name = "label1134";
      this.label1134.Size = new System.Drawing.Size(24, 32);
      this.label1134.TabIndex = 61;
      this.label1134.Text = "2";
      this.label1134.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label35
      // 
      this.label35.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label35.Location = new System.Drawing.Point(16, 64);
      this.label35.Name = "label35";
      this.label35.Size = new System.Drawing.Size(24, 32);
      this.label35.TabIndex = 60;
      this.label35.Text = "1";
      this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // AnaIn3RangeCombo
      // 
      this.AnaIn3RangeCombo.AccessibleDescription = "2";
      this.AnaIn3RangeCombo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.AnaIn3RangeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.AnaIn3RangeCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnaIn3RangeCombo.Location = new System.Drawing.Point(48, 104);
      this.AnaIn3RangeCombo.Name = "AnaIn3RangeCombo";
      this.AnaIn3RangeCombo.Size = new System.Drawing.Size(104, 26);
      this.AnaIn3RangeCombo.TabIndex = 66;
      this.AnaIn3RangeCombo.SelectedIndexChanged += new System.EventHandler(this.AnaInRangeCombo_SelectedIndexChanged);
      // 
      // AnaIn5RangeCombo
      // 
      this.AnaIn5RangeCombo.AccessibleDescription = "4";
      this.AnaIn5RangeCombo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.AnaIn5RangeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.AnaIn5RangeCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnaIn5RangeCombo.Location = new System.Drawing.Point(48, 144);
      this.AnaIn5RangeCombo.Name = "AnaIn5RangeCombo";
      this.AnaIn5RangeCombo.Size = new System.Drawing.Size(104, 26);
      this.AnaIn5RangeCombo.TabIndex = 68;
      this.AnaIn5RangeCombo.SelectedIndexChanged += new System.EventHandler(this.AnaInRangeCombo_SelectedIndexChanged);
      // 
      // AnaIn7RangeCombo
      // 
      this.AnaIn7RangeCombo.AccessibleDescription = "6";
      this.AnaIn7RangeCombo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.AnaIn7RangeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.AnaIn7RangeCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnaIn7RangeCombo.Location = new System.Drawing.Point(48, 184);
      this.AnaIn7RangeCombo.Name = "AnaIn7RangeCombo";
      this.AnaIn7RangeCombo.Size = new System.Drawing.Size(104, 26);
      this.AnaIn7RangeCombo.TabIndex = 70;
      this.AnaIn7RangeCombo.SelectedIndexChanged += new System.EventHandler(this.AnaInRangeCombo_SelectedIndexChanged);
      // 
      // comboBox1
      // 
      this.comboBox1.Location = new System.Drawing.Point(312, 104);
      this.comboBox1.Name = "comboBox1";
      this.comboBox1.Size = new System.Drawing.Size(121, 21);
      this.comboBox1.TabIndex = 0;
      this.comboBox1.Text = "comboBox1";
      // 
      // comboBox2
      // 
      this.comboBox2.Location = new System.Drawing.Point(358, 152);
      this.comboBox2.Name = "comboBox2";
      this.comboBox2.Size = new System.Drawing.Size(121, 21);
      this.comboBox2.TabIndex = 1;
      this.comboBox2.Text = "comboBox2";
      // 
      // panel2
      // 
      this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel2.Controls.Add(this.label5);
      this.panel2.Controls.Add(this.Polarity15Check);
      this.panel2.Controls.Add(this.Polarity14Check);
      this.panel2.Controls.Add(this.Polarity13Check);
      this.panel2.Controls.Add(this.Polarity12Check);
      this.panel2.Controls.Add(this.Polarity11Check);
      this.panel2.Controls.Add(this.Polarity10Check);
      this.panel2.Controls.Add(this.Polarity9Check);
      this.panel2.Controls.Add(this.Polarity8Check);
      this.panel2.Controls.Add(this.Polarity7Check);
      this.panel2.Controls.Add(this.Polarity6Check);
      this.panel2.Controls.Add(this.Polarity5Check);
      this.panel2.Controls.Add(this.Polarity4Check);
      this.panel2.Controls.Add(this.Polarity3Check);
      this.panel2.Controls.Add(this.Polarity2Check);
      this.panel2.Controls.Add(this.Polarity1Check);
      this.panel2.Controls.Add(this.label38);
      this.panel2.Controls.Add(this.label37);
      this.panel2.Controls.Add(this.label21);
      this.panel2.Controls.Add(this.label22);
      this.panel2.Controls.Add(this.label23);
      this.panel2.Controls.Add(this.label24);
      this.panel2.Controls.Add(this.label25);
      this.panel2.Controls.Add(this.label26);
      this.panel2.Controls.Add(this.label36);
      this.panel2.Controls.Add(this.Polarity0Check);
      this.panel2.Controls.Add(this.label2);
      this.panel2.Location = new System.Drawing.Point(320, 8);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(296, 232);
      this.panel2.TabIndex = 20;
      // 
      // label5
      // 
      this.label5.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label5.Location = new System.Drawing.Point(216, 0);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(80, 16);
      this.label5.TabIndex = 91;
      this.label5.Text = "active high";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Polarity15Check
      // 
      this.Polarity15Check.AccessibleDescription = "15";
      this.Polarity15Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.Polarity15Check.Location = new System.Drawing.Point(256, 184);
      this.Polarity15Check.Name = "Polarity15Check";
      this.Polarity15Check.Size = new System.Drawing.Size(16, 24);
      this.Polarity15Check.TabIndex = 90;
      this.Polarity15Check.UseVisualStyleBackColor = false;
      this.Polarity15Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
      // 
      // Polarity14Check
      // 
      this.Polarity14Check.AccessibleDescription = "14";
      this.Polarity14Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.Polarity14Check.Location = new System.Drawing.Point(216, 184);
      this.Polarity14Check.Name = "Polarity14Check";
      this.Polarity14Check.Size = new System.Drawing.Size(16, 24);
      this.Polarity14Check.TabIndex = 89;
      this.Polarity14Check.UseVisualStyleBackColor = false;
      this.Polarity14Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
      // 
      // Polarity13Check
      // 
      this.Polarity13Check.AccessibleDescription = "13";
      this.Polarity13Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.Polarity13Check.Location = new System.Drawing.Point(168, 184);
      this.Polarity13Check.Name = "Polarity13Check";
      this.Polarity13Check.Size = new System.Drawing.Size(16, 24);
      this.Polarity13Check.TabIndex = 88;
      this.Polarity13Check.UseVisualStyleBackColor = false;
      this.Polarity13Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
      // 
      // Polarity12Check
      // 
      this.Polarity12Check.AccessibleDescription = "12";
      this.Polarity12Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.Polarity12Check.Location = new System.Drawing.Point(120, 184);
      this.Polarity12Check.Name = "Polarity12Check";
      this.Polarity12Check.Size = new System.Drawing.Size(16, 24);
      this.Polarity12Check.TabIndex = 87;
      this.Polarity12Check.UseVisualStyleBackColor = false;
      this.Polarity12Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
      // 
      // Polarity11Check
      // 
      this.Polarity11Check.AccessibleDescription = "11";
      this.Polarity11Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.Polarity11Check.Location = new System.Drawing.Point(256, 144);
      this.Polarity11Check.Name = "Polarity11Check";
      this.Polarity11Check.Size = new System.Drawing.Size(16, 24);
      this.Polarity11Check.TabIndex = 86;
      this.Polarity11Check.UseVisualStyleBackColor = false;
      this.Polarity11Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
      // 
      // Polarity10Check
      // 
      this.Polarity10Check.AccessibleDescription = "10";
      this.Polarity10Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.Polarity10Check.Location = new System.Drawing.Point(216, 144);
      this.Polarity10Check.Name = "Polarity10Check";
      this.Polarity10Check.Size = new System.Drawing.Size(16, 24);
      this.Polarity10Check.TabIndex = 85;
      this.Polarity10Check.UseVisualStyleBackColor = false;
      this.Polarity10Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
      // 
      // Polarity9Check
      // 
      this.Polarity9Check.AccessibleDescription = "9";
      this.Polarity9Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.Polarity9Check.Location = new System.Drawing.Point(168, 144);
      this.Polarity9Check.Name = "Polarity9Check";
      this.Polarity9Check.Size = new System.Drawing.Size(16, 24);
      this.Polarity9Check.TabIndex = 84;
      this.Polarity9Check.UseVisualStyleBackColor = false;
      this.Polarity9Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
      // 
      // Polarity8Check
      // 
      this.Polarity8Check.AccessibleDescription = "8";
      this.Polarity8Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.Polarity8Check.Location = new System.Drawing.Point(120, 144);
      this.Polarity8Check.Name = "Polarity8Check";
      this.Polarity8Check.Size = new System.Drawing.Size(16, 24);
      this.Polarity8Check.TabIndex = 83;
      this.Polarity8Check.UseVisualStyleBackColor = false;
      this.Polarity8Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
      // 
      // Polarity7Check
      // 
      this.Polarity7Check.AccessibleDescription = "7";
      this.Polarity7Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.Polarity7Check.Location = new System.Drawing.Point(256, 104);
      this.Polarity7Check.Name = "Polarity7Check";
      this.Polarity7Check.Size = new System.Drawing.Size(16, 24);
      this.Polarity7Check.TabIndex = 82;
      this.Polarity7Check.UseVisualStyleBackColor = false;
      this.Polarity7Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
      // 
      // Polarity6Check
      // 
      this.Polarity6Check.AccessibleDescription = "6";
      this.Polarity6Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.Polarity6Check.Location = new System.Drawing.Point(216, 104);
      this.Polarity6Check.Name = "Polarity6Check";
      this.Polarity6Check.Size = new System.Drawing.Size(16, 24);
      this.Polarity6Check.TabIndex = 81;
      this.Polarity6Check.UseVisualStyleBackColor = false;
      this.Polarity6Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
      // 
      // Polarity5Check
      // 
      this.Polarity5Check.AccessibleDescription = "5";
      this.Polarity5Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.Polarity5Check.Location = new System.Drawing.Point(168, 104);
      this.Polarity5Check.Name = "Polarity5Check";
      this.Polarity5Check.Size = new System.Drawing.Size(16, 24);
      this.Polarity5Check.TabIndex = 80;
      this.Polarity5Check.UseVisualStyleBackColor = false;
      this.Polarity5Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
      // 
      // Polarity4Check
      // 
      this.Polarity4Check.AccessibleDescription = "4";
      this.Polarity4Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.Polarity4Check.Location = new System.Drawing.Point(120, 104);
      this.Polarity4Check.Name = "Polarity4Check";
      this.Polarity4Check.Size = new System.Drawing.Size(16, 24);
      this.Polarity4Check.TabIndex = 79;
      this.Polarity4Check.UseVisualStyleBackColor = false;
      this.Polarity4Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
      // 
      // Polarity3Check
      // 
      this.Polarity3Check.AccessibleDescription = "3";
      this.Polarity3Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.Polarity3Check.Location = new System.Drawing.Point(256, 64);
      this.Polarity3Check.Name = "Polarity3Check";
      this.Polarity3Check.Size = new System.Drawing.Size(16, 24);
      this.Polarity3Check.TabIndex = 78;
      this.Polarity3Check.UseVisualStyleBackColor = false;
      this.Polarity3Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
      // 
      // Polarity2Check
      // 
      this.Polarity2Check.AccessibleDescription = "2";
      this.Polarity2Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.Polarity2Check.Location = new System.Drawing.Point(216, 64);
      this.Polarity2Check.Name = "Polarity2Check";
      this.Polarity2Check.Size = new System.Drawing.Size(16, 24);
      this.Polarity2Check.TabIndex = 77;
      this.Polarity2Check.UseVisualStyleBackColor = false;
      this.Polarity2Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
      // 
      // Polarity1Check
      // 
      this.Polarity1Check.AccessibleDescription = "1";
      this.Polarity1Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.Polarity1Check.Location = new System.Drawing.Point(168, 64);
      this.Polarity1Check.Name = "Polarity1Check";
      this.Polarity1Check.Size = new System.Drawing.Size(16, 24);
      this.Polarity1Check.TabIndex = 76;
      this.Polarity1Check.UseVisualStyleBackColor = false;
      this.Polarity1Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
      // 
      // label38
      // 
      this.label38.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label38.Location = new System.Drawing.Point(256, 40);
      this.label38.Name = "label38";
      this.label38.Size = new System.Drawing.Size(24, 24);
      this.label38.TabIndex = 75;
      this.label38.Text = "4";
      this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label37
      // 
      this.label37.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label37.Location = new System.Drawing.Point(216, 40);
      this.label37.Name = "label37";
      this.label37.Size = new System.Drawing.Size(24, 24);
      this.label37.TabIndex = 74;
      this.label37.Text = "3";
      this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label21
      // 
      this.label21.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label21.Location = new System.Drawing.Point(168, 40);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(24, 24);
      this.label21.TabIndex = 73;
      this.label21.Text = "2";
      this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label22
      // 
      this.label22.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label22.Location = new System.Drawing.Point(120, 40);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(24, 24);
      this.label22.TabIndex = 72;
      this.label22.Text = "1";
      this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label23
      // 
      this.label23.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label23.Location = new System.Drawing.Point(0, 0);
      this.label23.Name = "label23";
      this.label23.Size = new System.Drawing.Size(192, 22);
      this.label23.TabIndex = 6;
      this.label23.Text = "Digital Input Polarity";
      this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label24
      // 
      this.label24.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label24.Location = new System.Drawing.Point(88, 184);
      this.label24.Name = "label24";
      this.label24.Size = new System.Drawing.Size(24, 32);
      this.label24.TabIndex = 63;
      this.label24.Text = "4";
      this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label25
      // 
      this.label25.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label25.Location = new System.Drawing.Point(88, 144);
      this.label25.Name = "label25";
      this.label25.Size = new System.Drawing.Size(24, 32);
      this.label25.TabIndex = 62;
      this.label25.Text = "3";
      this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label26
      // 
      this.label26.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label26.Location = new System.Drawing.Point(88, 104);
      this.label26.Name = "label26";
      this.label26.Size = new System.Drawing.Size(24, 32);
      this.label26.TabIndex = 61;
      this.label26.Text = "2";
      this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label36
      // 
      this.label36.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label36.Location = new System.Drawing.Point(88, 64);
      this.label36.Name = "label36";
      this.label36.Size = new System.Drawing.Size(24, 32);
      this.label36.TabIndex = 60;
      this.label36.Text = "1";
      this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Polarity0Check
      // 
      this.Polarity0Check.AccessibleDescription = "0";
      this.Polarity0Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.Polarity0Check.Location = new System.Drawing.Point(120, 64);
      this.Polarity0Check.Name = "Polarity0Check";
      this.Polarity0Check.Size = new System.Drawing.Size(16, 24);
      this.Polarity0Check.TabIndex = 21;
      this.Polarity0Check.UseVisualStyleBackColor = false;
      this.Polarity0Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
      // 
      // label2
      // 
      this.label2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(8, 72);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(64, 22);
      this.label2.TabIndex = 21;
      this.label2.Text = "channel";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // groupBox23
      // 
      this.groupBox23.Controls.Add(this.AnalogInDisplay1);
      this.groupBox23.Controls.Add(this.AnalogInDisplay0);
      this.groupBox23.Controls.Add(this.DigOut0Check);
      this.groupBox23.Controls.Add(this.DigOut2Check);
      this.groupBox23.Controls.Add(this.DigOut1Check);
      this.groupBox23.Controls.Add(this.DigInLed3);
      this.groupBox23.Controls.Add(this.DigInLed1);
      this.groupBox23.Controls.Add(this.DigInLed0);
      this.groupBox23.Controls.Add(this.DigOut3Check);
      this.groupBox23.Controls.Add(this.AnalogOut0Edit);
      this.groupBox23.Controls.Add(this.DigInLed2);
      this.groupBox23.Controls.Add(this.label40);
      this.groupBox23.Controls.Add(this.label45);
      this.groupBox23.Controls.Add(this.DisplayChannel1CheckBox);
      this.groupBox23.Controls.Add(this.DisplayChannel2CheckBox);
      this.groupBox23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupBox23.Location = new System.Drawing.Point(512, 0);
      this.groupBox23.Name = "groupBox23";
      this.groupBox23.Size = new System.Drawing.Size(312, 104);
      this.groupBox23.TabIndex = 83;
      this.groupBox23.TabStop = false;
      this.groupBox23.Text = "Channel 1";
      // 
      // AnalogInDisplay1
      // 
      this.AnalogInDisplay1.BackColor = System.Drawing.Color.Black;
      this.AnalogInDisplay1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnalogInDisplay1.ForeColor = System.Drawing.Color.Lime;
      this.AnalogInDisplay1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
      this.AnalogInDisplay1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
      this.AnalogInDisplay1.Location = new System.Drawing.Point(64, 72);
      this.AnalogInDisplay1.Name = "AnalogInDisplay1";
      this.AnalogInDisplay1.Size = new System.Drawing.Size(80, 25);
      this.AnalogInDisplay1.TabIndex = 24;
      this.AnalogInDisplay1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // AnalogInDisplay0
      // 
      this.AnalogInDisplay0.BackColor = System.Drawing.Color.Black;
      this.AnalogInDisplay0.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnalogInDisplay0.ForeColor = System.Drawing.Color.Lime;
      this.AnalogInDisplay0.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
      this.AnalogInDisplay0.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
      this.AnalogInDisplay0.Location = new System.Drawing.Point(64, 48);
      this.AnalogInDisplay0.Name = "AnalogInDisplay0";
      this.AnalogInDisplay0.Size = new System.Drawing.Size(80, 25);
      this.AnalogInDisplay0.TabIndex = 23;
      this.AnalogInDisplay0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // DigOut0Check
      // 
      this.DigOut0Check.AccessibleDescription = "0";
      this.DigOut0Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.DigOut0Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DigOut0Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
      this.DigOut0Check.Location = new System.Drawing.Point(192, 40);
      this.DigOut0Check.Name = "DigOut0Check";
      this.DigOut0Check.Size = new System.Drawing.Size(32, 24);
      this.DigOut0Check.TabIndex = 71;
      this.DigOut0Check.Text = "1";
      this.DigOut0Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
      // 
      // DigOut2Check
      // 
      this.DigOut2Check.AccessibleDescription = "2";
      this.DigOut2Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.DigOut2Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DigOut2Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
      this.DigOut2Check.Location = new System.Drawing.Point(248, 40);
      this.DigOut2Check.Name = "DigOut2Check";
      this.DigOut2Check.Size = new System.Drawing.Size(32, 24);
      this.DigOut2Check.TabIndex = 75;
      this.DigOut2Check.Text = "3";
      this.DigOut2Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
      // 
      // DigOut1Check
      // 
      this.DigOut1Check.AccessibleDescription = "1";
      this.DigOut1Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.DigOut1Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DigOut1Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
      this.DigOut1Check.Location = new System.Drawing.Point(192, 64);
      this.DigOut1Check.Name = "DigOut1Check";
      this.DigOut1Check.Size = new System.Drawing.Size(32, 24);
      this.DigOut1Check.TabIndex = 73;
      this.DigOut1Check.Text = "2";
      this.DigOut1Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
      // 
      // DigInLed3
      // 
      this.DigInLed3.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
      this.DigInLed3.Location = new System.Drawing.Point(280, 64);
      this.DigInLed3.Name = "DigInLed3";
      this.DigInLed3.OffColor = System.Drawing.Color.DarkGray;
      this.DigInLed3.Size = new System.Drawing.Size(24, 24);
      this.DigInLed3.TabIndex = 82;
      // 
      // DigInLed1
      // 
      this.DigInLed1.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
      this.DigInLed1.Location = new System.Drawing.Point(224, 64);
      this.DigInLed1.Name = "DigInLed1";
      this.DigInLed1.OffColor = System.Drawing.Color.DarkGray;
      this.DigInLed1.Size = new System.Drawing.Size(24, 24);
      this.DigInLed1.TabIndex = 80;
      // 
      // DigInLed0
      // 
      this.DigInLed0.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
      this.DigInLed0.Location = new System.Drawing.Point(224, 40);
      this.DigInLed0.Name = "DigInLed0";
      this.DigInLed0.OffColor = System.Drawing.Color.DarkGray;
      this.DigInLed0.Size = new System.Drawing.Size(24, 24);
      this.DigInLed0.TabIndex = 78;
      // 
      // DigOut3Check
      // 
      this.DigOut3Check.AccessibleDescription = "3";
      this.DigOut3Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.DigOut3Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DigOut3Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
      this.DigOut3Check.Location = new System.Drawing.Point(248, 64);
      this.DigOut3Check.Name = "DigOut3Check";
      this.DigOut3Check.Size = new System.Drawing.Size(32, 24);
      this.DigOut3Check.TabIndex = 77;
      this.DigOut3Check.Text = "4";
      this.DigOut3Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
      // 
      // AnalogOut0Edit
      // 
      this.AnalogOut0Edit.AccessibleDescription = "0";
      this.AnalogOut0Edit.BackColor = System.Drawing.Color.White;
      this.AnalogOut0Edit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnalogOut0Edit.ForeColor = System.Drawing.Color.Black;
      this.AnalogOut0Edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
      this.AnalogOut0Edit.Location = new System.Drawing.Point(64, 24);
      this.AnalogOut0Edit.Name = "AnalogOut0Edit";
      this.AnalogOut0Edit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
      this.AnalogOut0Edit.Size = new System.Drawing.Size(80, 25);
      this.AnalogOut0Edit.TabIndex = 23;
      this.AnalogOut0Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.AnalogOut0Edit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.AnaOut_AfterChangeValue);
      // 
      // DigInLed2
      // 
      this.DigInLed2.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
      this.DigInLed2.Location = new System.Drawing.Point(280, 40);
      this.DigInLed2.Name = "DigInLed2";
      this.DigInLed2.OffColor = System.Drawing.Color.DarkGray;
      this.DigInLed2.Size = new System.Drawing.Size(24, 24);
      this.DigInLed2.TabIndex = 80;
      // 
      // label40
      // 
      this.label40.Location = new System.Drawing.Point(4, 24);
      this.label40.Name = "label40";
      this.label40.Size = new System.Drawing.Size(56, 16);
      this.label40.TabIndex = 85;
      this.label40.Text = "analog";
      // 
      // label45
      // 
      this.label45.Location = new System.Drawing.Point(152, 24);
      this.label45.Name = "label45";
      this.label45.Size = new System.Drawing.Size(48, 16);
      this.label45.TabIndex = 86;
      this.label45.Text = "digital";
      // 
      // DisplayChannel1CheckBox
      // 
      this.DisplayChannel1CheckBox.AccessibleDescription = "0";
      this.DisplayChannel1CheckBox.BackColor = System.Drawing.Color.Blue;
      this.DisplayChannel1CheckBox.Checked = true;
      this.DisplayChannel1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.DisplayChannel1CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DisplayChannel1CheckBox.ForeColor = System.Drawing.Color.White;
      this.DisplayChannel1CheckBox.Location = new System.Drawing.Point(24, 48);
      this.DisplayChannel1CheckBox.Name = "DisplayChannel1CheckBox";
      this.DisplayChannel1CheckBox.Size = new System.Drawing.Size(40, 24);
      this.DisplayChannel1CheckBox.TabIndex = 88;
      this.DisplayChannel1CheckBox.Text = "1";
      this.DisplayChannel1CheckBox.UseVisualStyleBackColor = false;
      this.DisplayChannel1CheckBox.CheckedChanged += new System.EventHandler(this.DisplayChannelCheckBox_CheckedChanged);
      // 
      // DisplayChannel2CheckBox
      // 
      this.DisplayChannel2CheckBox.AccessibleDescription = "1";
      this.DisplayChannel2CheckBox.BackColor = System.Drawing.Color.Lime;
      this.DisplayChannel2CheckBox.Checked = true;
      this.DisplayChannel2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.DisplayChannel2CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DisplayChannel2CheckBox.ForeColor = System.Drawing.Color.Black;
      this.DisplayChannel2CheckBox.Location = new System.Drawing.Point(24, 72);
      this.DisplayChannel2CheckBox.Name = "DisplayChannel2CheckBox";
      this.DisplayChannel2CheckBox.Size = new System.Drawing.Size(40, 24);
      this.DisplayChannel2CheckBox.TabIndex = 87;
      this.DisplayChannel2CheckBox.Text = "2";
      this.DisplayChannel2CheckBox.UseVisualStyleBackColor = false;
      this.DisplayChannel2CheckBox.CheckedChanged += new System.EventHandler(this.DisplayChannelCheckBox_CheckedChanged);
      // 
      // groupBox21
      // 
      this.groupBox21.Controls.Add(this.DisplayChannel4CheckBox);
      this.groupBox21.Controls.Add(this.DisplayChannel3CheckBox);
      this.groupBox21.Controls.Add(this.AnalogInDisplay3);
      this.groupBox21.Controls.Add(this.AnalogInDisplay2);
      this.groupBox21.Controls.Add(this.DigOut4Check);
      this.groupBox21.Controls.Add(this.DigOut6Check);
      this.groupBox21.Controls.Add(this.DigOut5Check);
      this.groupBox21.Controls.Add(this.DigInLed7);
      this.groupBox21.Controls.Add(this.DigInLed5);
      this.groupBox21.Controls.Add(this.DigInLed4);
      this.groupBox21.Controls.Add(this.DigOut7Check);
      this.groupBox21.Controls.Add(this.AnalogOut1Edit);
      this.groupBox21.Controls.Add(this.DigInLed6);
      this.groupBox21.Controls.Add(this.label27);
      this.groupBox21.Controls.Add(this.label28);
      this.groupBox21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupBox21.Location = new System.Drawing.Point(512, 104);
      this.groupBox21.Name = "groupBox21";
      this.groupBox21.Size = new System.Drawing.Size(312, 104);
      this.groupBox21.TabIndex = 84;
      this.groupBox21.TabStop = false;
      this.groupBox21.Text = "Channel 2";
      // 
      // DisplayChannel4CheckBox
      // 
      this.DisplayChannel4CheckBox.AccessibleDescription = "3";
      this.DisplayChannel4CheckBox.BackColor = System.Drawing.Color.Yellow;
      this.DisplayChannel4CheckBox.Checked = true;
      this.DisplayChannel4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.DisplayChannel4CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DisplayChannel4CheckBox.ForeColor = System.Drawing.Color.Black;
      this.DisplayChannel4CheckBox.Location = new System.Drawing.Point(24, 72);
      this.DisplayChannel4CheckBox.Name = "DisplayChannel4CheckBox";
      this.DisplayChannel4CheckBox.Size = new System.Drawing.Size(40, 24);
      this.DisplayChannel4CheckBox.TabIndex = 88;
      this.DisplayChannel4CheckBox.Text = "2";
      this.DisplayChannel4CheckBox.UseVisualStyleBackColor = false;
      this.DisplayChannel4CheckBox.CheckedChanged += new System.EventHandler(this.DisplayChannelCheckBox_CheckedChanged);
      // 
      // DisplayChannel3CheckBox
      // 
      this.DisplayChannel3CheckBox.AccessibleDescription = "2";
      this.DisplayChannel3CheckBox.BackColor = System.Drawing.Color.Red;
      this.DisplayChannel3CheckBox.Checked = true;
      this.DisplayChannel3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.DisplayChannel3CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DisplayChannel3CheckBox.ForeColor = System.Drawing.Color.White;
      this.DisplayChannel3CheckBox.Location = new System.Drawing.Point(24, 48);
      this.DisplayChannel3CheckBox.Name = "DisplayChannel3CheckBox";
      this.DisplayChannel3CheckBox.Size = new System.Drawing.Size(40, 24);
      this.DisplayChannel3CheckBox.TabIndex = 87;
      this.DisplayChannel3CheckBox.Text = "1";
      this.DisplayChannel3CheckBox.UseVisualStyleBackColor = false;
      this.DisplayChannel3CheckBox.CheckedChanged += new System.EventHandler(this.DisplayChannelCheckBox_CheckedChanged);
      // 
      // AnalogInDisplay3
      // 
      this.AnalogInDisplay3.BackColor = System.Drawing.Color.Black;
      this.AnalogInDisplay3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnalogInDisplay3.ForeColor = System.Drawing.Color.Lime;
      this.AnalogInDisplay3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
      this.AnalogInDisplay3.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
      this.AnalogInDisplay3.Location = new System.Drawing.Point(64, 72);
      this.AnalogInDisplay3.Name = "AnalogInDisplay3";
      this.AnalogInDisplay3.Size = new System.Drawing.Size(80, 25);
      this.AnalogInDisplay3.TabIndex = 24;
      this.AnalogInDisplay3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // AnalogInDisplay2
      // 
      this.AnalogInDisplay2.BackColor = System.Drawing.Color.Black;
      this.AnalogInDisplay2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnalogInDisplay2.ForeColor = System.Drawing.Color.Lime;
      this.AnalogInDisplay2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
      this.AnalogInDisplay2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
      this.AnalogInDisplay2.Location = new System.Drawing.Point(64, 48);
      this.AnalogInDisplay2.Name = "AnalogInDisplay2";
      this.AnalogInDisplay2.Size = new System.Drawing.Size(80, 25);
      this.AnalogInDisplay2.TabIndex = 23;
      this.AnalogInDisplay2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // DigOut4Check
      // 
      this.DigOut4Check.AccessibleDescription = "4";
      this.DigOut4Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.DigOut4Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DigOut4Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
      this.DigOut4Check.Location = new System.Drawing.Point(192, 40);
      this.DigOut4Check.Name = "DigOut4Check";
      this.DigOut4Check.Size = new System.Drawing.Size(32, 24);
      this.DigOut4Check.TabIndex = 71;
      this.DigOut4Check.Text = "1";
      this.DigOut4Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
      // 
      // DigOut6Check
      // 
      this.DigOut6Check.AccessibleDescription = "6";
      this.DigOut6Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.DigOut6Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DigOut6Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
      this.DigOut6Check.Location = new System.Drawing.Point(248, 40);
      this.DigOut6Check.Name = "DigOut6Check";
      this.DigOut6Check.Size = new System.Drawing.Size(32, 24);
      this.DigOut6Check.TabIndex = 75;
      this.DigOut6Check.Text = "3";
      this.DigOut6Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
      // 
      // DigOut5Check
      // 
      this.DigOut5Check.AccessibleDescription = "5";
      this.DigOut5Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.DigOut5Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DigOut5Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
      this.DigOut5Check.Location = new System.Drawing.Point(192, 64);
      this.DigOut5Check.Name = "DigOut5Check";
      this.DigOut5Check.Size = new System.Drawing.Size(32, 24);
      this.DigOut5Check.TabIndex = 73;
      this.DigOut5Check.Text = "2";
      this.DigOut5Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
      // 
      // DigInLed7
      // 
      this.DigInLed7.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
      this.DigInLed7.Location = new System.Drawing.Point(280, 64);
      this.DigInLed7.Name = "DigInLed7";
      this.DigInLed7.OffColor = System.Drawing.Color.DarkGray;
      this.DigInLed7.Size = new System.Drawing.Size(24, 24);
      this.DigInLed7.TabIndex = 82;
      // 
      // DigInLed5
      // 
      this.DigInLed5.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
      this.DigInLed5.Location = new System.Drawing.Point(224, 64);
      this.DigInLed5.Name = "DigInLed5";
      this.DigInLed5.OffColor = System.Drawing.Color.DarkGray;
      this.DigInLed5.Size = new System.Drawing.Size(24, 24);
      this.DigInLed5.TabIndex = 80;
      // 
      // DigInLed4
      // 
      this.DigInLed4.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
      this.DigInLed4.Location = new System.Drawing.Point(224, 40);
      this.DigInLed4.Name = "DigInLed4";
      this.DigInLed4.OffColor = System.Drawing.Color.DarkGray;
      this.DigInLed4.Size = new System.Drawing.Size(24, 24);
      this.DigInLed4.TabIndex = 78;
      // 
      // DigOut7Check
      // 
      this.DigOut7Check.AccessibleDescription = "7";
      this.DigOut7Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.DigOut7Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DigOut7Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
      this.DigOut7Check.Location = new System.Drawing.Point(248, 64);
      this.DigOut7Check.Name = "DigOut7Check";
      this.DigOut7Check.Size = new System.Drawing.Size(32, 24);
      this.DigOut7Check.TabIndex = 77;
      this.DigOut7Check.Text = "4";
      this.DigOut7Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
      // 
      // AnalogOut1Edit
      // 
      this.AnalogOut1Edit.AccessibleDescription = "1";
      this.AnalogOut1Edit.BackColor = System.Drawing.Color.White;
      this.AnalogOut1Edit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnalogOut1Edit.ForeColor = System.Drawing.Color.Black;
      this.AnalogOut1Edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
      this.AnalogOut1Edit.Location = new System.Drawing.Point(64, 24);
      this.AnalogOut1Edit.Name = "AnalogOut1Edit";
      this.AnalogOut1Edit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
      this.AnalogOut1Edit.Size = new System.Drawing.Size(80, 25);
      this.AnalogOut1Edit.TabIndex = 23;
      this.AnalogOut1Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.AnalogOut1Edit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.AnaOut_AfterChangeValue);
      // 
      // DigInLed6
      // 
      this.DigInLed6.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
      this.DigInLed6.Location = new System.Drawing.Point(280, 40);
      this.DigInLed6.Name = "DigInLed6";
      this.DigInLed6.OffColor = System.Drawing.Color.DarkGray;
      this.DigInLed6.Size = new System.Drawing.Size(24, 24);
      this.DigInLed6.TabIndex = 80;
      // 
      // label27
      // 
      this.label27.Location = new System.Drawing.Point(4, 24);
      this.label27.Name = "label27";
      this.label27.Size = new System.Drawing.Size(56, 16);
      this.label27.TabIndex = 85;
      this.label27.Text = "analog";
      // 
      // label28
      // 
      this.label28.Location = new System.Drawing.Point(152, 24);
      this.label28.Name = "label28";
      this.label28.Size = new System.Drawing.Size(48, 16);
      this.label28.TabIndex = 86;
      this.label28.Text = "digital";
      // 
      // groupBox22
      // 
      this.groupBox22.Controls.Add(this.DisplayChannel6CheckBox);
      this.groupBox22.Controls.Add(this.DisplayChannel5CheckBox);
      this.groupBox22.Controls.Add(this.AnalogInDisplay5);
      this.groupBox22.Controls.Add(this.AnalogInDisplay4);
      this.groupBox22.Controls.Add(this.DigOut8Check);
      this.groupBox22.Controls.Add(this.DigOut10Check);
      this.groupBox22.Controls.Add(this.DigOut9Check);
      this.groupBox22.Controls.Add(this.DigInLed11);
      this.groupBox22.Controls.Add(this.DigInLed9);
      this.groupBox22.Controls.Add(this.DigInLed8);
      this.groupBox22.Controls.Add(this.DigOut11Check);
      this.groupBox22.Controls.Add(this.AnalogOut2Edit);
      this.groupBox22.Controls.Add(this.DigInLed10);
      this.groupBox22.Controls.Add(this.label46);
      this.groupBox22.Controls.Add(this.label47);
      this.groupBox22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupBox22.Location = new System.Drawing.Point(512, 208);
      this.groupBox22.Name = "groupBox22";
      this.groupBox22.Size = new System.Drawing.Size(312, 104);
      this.groupBox22.TabIndex = 85;
      this.groupBox22.TabStop = false;
      this.groupBox22.Text = "Channel 3";
      // 
      // DisplayChannel6CheckBox
      // 
      this.DisplayChannel6CheckBox.AccessibleDescription = "5";
      this.DisplayChannel6CheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
      this.DisplayChannel6CheckBox.Checked = true;
      this.DisplayChannel6CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.DisplayChannel6CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DisplayChannel6CheckBox.ForeColor = System.Drawing.Color.Black;
      this.DisplayChannel6CheckBox.Location = new System.Drawing.Point(24, 72);
      this.DisplayChannel6CheckBox.Name = "DisplayChannel6CheckBox";
      this.DisplayChannel6CheckBox.Size = new System.Drawing.Size(40, 24);
      this.DisplayChannel6CheckBox.TabIndex = 90;
      this.DisplayChannel6CheckBox.Text = "2";
      this.DisplayChannel6CheckBox.UseVisualStyleBackColor = false;
      this.DisplayChannel6CheckBox.CheckedChanged += new System.EventHandler(this.DisplayChannelCheckBox_CheckedChanged);
      // 
      // DisplayChannel5CheckBox
      // 
      this.DisplayChannel5CheckBox.AccessibleDescription = "4";
      this.DisplayChannel5CheckBox.BackColor = System.Drawing.Color.Magenta;
      this.DisplayChannel5CheckBox.Checked = true;
      this.DisplayChannel5CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.DisplayChannel5CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DisplayChannel5CheckBox.ForeColor = System.Drawing.Color.White;
      this.DisplayChannel5CheckBox.Location = new System.Drawing.Point(24, 48);
      this.DisplayChannel5CheckBox.Name = "DisplayChannel5CheckBox";
      this.DisplayChannel5CheckBox.Size = new System.Drawing.Size(40, 24);
      this.DisplayChannel5CheckBox.TabIndex = 89;
      this.DisplayChannel5CheckBox.Text = "1";
      this.DisplayChannel5CheckBox.UseVisualStyleBackColor = false;
      this.DisplayChannel5CheckBox.CheckedChanged += new System.EventHandler(this.DisplayChannelCheckBox_CheckedChanged);
      // 
      // AnalogInDisplay5
      // 
      this.AnalogInDisplay5.BackColor = System.Drawing.Color.Black;
      this.AnalogInDisplay5.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnalogInDisplay5.ForeColor = System.Drawing.Color.Lime;
      this.AnalogInDisplay5.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
      this.AnalogInDisplay5.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
      this.AnalogInDisplay5.Location = new System.Drawing.Point(64, 72);
      this.AnalogInDisplay5.Name = "AnalogInDisplay5";
      this.AnalogInDisplay5.Size = new System.Drawing.Size(80, 25);
      this.AnalogInDisplay5.TabIndex = 24;
      this.AnalogInDisplay5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // AnalogInDisplay4
      // 
      this.AnalogInDisplay4.BackColor = System.Drawing.Color.Black;
      this.AnalogInDisplay4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnalogInDisplay4.ForeColor = System.Drawing.Color.Lime;
      this.AnalogInDisplay4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
      this.AnalogInDisplay4.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
      this.AnalogInDisplay4.Location = new System.Drawing.Point(64, 48);
      this.AnalogInDisplay4.Name = "AnalogInDisplay4";
      this.AnalogInDisplay4.Size = new System.Drawing.Size(80, 25);
      this.AnalogInDisplay4.TabIndex = 23;
      this.AnalogInDisplay4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // DigOut8Check
      // 
      this.DigOut8Check.AccessibleDescription = "8";
      this.DigOut8Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.DigOut8Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DigOut8Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
      this.DigOut8Check.Location = new System.Drawing.Point(192, 40);
      this.DigOut8Check.Name = "DigOut8Check";
      this.DigOut8Check.Size = new System.Drawing.Size(32, 24);
      this.DigOut8Check.TabIndex = 71;
      this.DigOut8Check.Text = "1";
      this.DigOut8Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
      // 
      // DigOut10Check
      // 
      this.DigOut10Check.AccessibleDescription = "10";
      this.DigOut10Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.DigOut10Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DigOut10Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
      this.DigOut10Check.Location = new System.Drawing.Point(248, 40);
      this.DigOut10Check.Name = "DigOut10Check";
      this.DigOut10Check.Size = new System.Drawing.Size(32, 24);
      this.DigOut10Check.TabIndex = 75;
      this.DigOut10Check.Text = "3";
      this.DigOut10Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
      // 
      // DigOut9Check
      // 
      this.DigOut9Check.AccessibleDescription = "9";
      this.DigOut9Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.DigOut9Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DigOut9Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
      this.DigOut9Check.Location = new System.Drawing.Point(192, 64);
      this.DigOut9Check.Name = "DigOut9Check";
      this.DigOut9Check.Size = new System.Drawing.Size(32, 24);
      this.DigOut9Check.TabIndex = 73;
      this.DigOut9Check.Text = "2";
      this.DigOut9Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
      // 
      // DigInLed11
      // 
      this.DigInLed11.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
      this.DigInLed11.Location = new System.Drawing.Point(280, 64);
      this.DigInLed11.Name = "DigInLed11";
      this.DigInLed11.OffColor = System.Drawing.Color.DarkGray;
      this.DigInLed11.Size = new System.Drawing.Size(24, 24);
      this.DigInLed11.TabIndex = 82;
      // 
      // DigInLed9
      // 
      this.DigInLed9.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
      this.DigInLed9.Location = new System.Drawing.Point(224, 64);
      this.DigInLed9.Name = "DigInLed9";
      this.DigInLed9.OffColor = System.Drawing.Color.DarkGray;
      this.DigInLed9.Size = new System.Drawing.Size(24, 24);
      this.DigInLed9.TabIndex = 80;
      // 
      // DigInLed8
      // 
      this.DigInLed8.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
      this.DigInLed8.Location = new System.Drawing.Point(224, 40);
      this.DigInLed8.Name = "DigInLed8";
      this.DigInLed8.OffColor = System.Drawing.Color.DarkGray;
      this.DigInLed8.Size = new System.Drawing.Size(24, 24);
      this.DigInLed8.TabIndex = 78;
      // 
      // DigOut11Check
      // 
      this.DigOut11Check.AccessibleDescription = "11";
      this.DigOut11Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.DigOut11Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DigOut11Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
      this.DigOut11Check.Location = new System.Drawing.Point(248, 64);
      this.DigOut11Check.Name = "DigOut11Check";
      this.DigOut11Check.Size = new System.Drawing.Size(32, 24);
      this.DigOut11Check.TabIndex = 77;
      this.DigOut11Check.Text = "4";
      this.DigOut11Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
      // 
      // AnalogOut2Edit
      // 
      this.AnalogOut2Edit.AccessibleDescription = "2";
      this.AnalogOut2Edit.BackColor = System.Drawing.Color.White;
      this.AnalogOut2Edit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnalogOut2Edit.ForeColor = System.Drawing.Color.Black;
      this.AnalogOut2Edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
      this.AnalogOut2Edit.Location = new System.Drawing.Point(64, 24);
      this.AnalogOut2Edit.Name = "AnalogOut2Edit";
      this.AnalogOut2Edit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
      this.AnalogOut2Edit.Size = new System.Drawing.Size(80, 25);
      this.AnalogOut2Edit.TabIndex = 23;
      this.AnalogOut2Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.AnalogOut2Edit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.AnaOut_AfterChangeValue);
      // 
      // DigInLed10
      // 
      this.DigInLed10.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
      this.DigInLed10.Location = new System.Drawing.Point(280, 40);
      this.DigInLed10.Name = "DigInLed10";
      this.DigInLed10.OffColor = System.Drawing.Color.DarkGray;
      this.DigInLed10.Size = new System.Drawing.Size(24, 24);
      this.DigInLed10.TabIndex = 80;
      // 
      // label46
      // 
      this.label46.Location = new System.Drawing.Point(4, 24);
      this.label46.Name = "label46";
      this.label46.Size = new System.Drawing.Size(56, 16);
      this.label46.TabIndex = 85;
      this.label46.Text = "analog";
      // 
      // label47
      // 
      this.label47.Location = new System.Drawing.Point(152, 24);
      this.label47.Name = "label47";
      this.label47.Size = new System.Drawing.Size(48, 16);
      this.label47.TabIndex = 86;
      this.label47.Text = "digital";
      // 
      // groupBox24
      // 
      this.groupBox24.Controls.Add(this.DisplayChannel8CheckBox);
      this.groupBox24.Controls.Add(this.DisplayChannel7CheckBox);
      this.groupBox24.Controls.Add(this.AnalogInDisplay7);
      this.groupBox24.Controls.Add(this.AnalogInDisplay6);
      this.groupBox24.Controls.Add(this.DigOut12Check);
      this.groupBox24.Controls.Add(this.DigOut14Check);
      this.groupBox24.Controls.Add(this.DigOut13Check);
      this.groupBox24.Controls.Add(this.DigInLed15);
      this.groupBox24.Controls.Add(this.DigInLed13);
      this.groupBox24.Controls.Add(this.DigInLed12);
      this.groupBox24.Controls.Add(this.DigOut15Check);
      this.groupBox24.Controls.Add(this.AnalogOut3Edit);
      this.groupBox24.Controls.Add(this.DigInLed14);
      this.groupBox24.Controls.Add(this.label50);
      this.groupBox24.Controls.Add(this.label51);
      this.groupBox24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupBox24.Location = new System.Drawing.Point(512, 312);
      this.groupBox24.Name = "groupBox24";
      this.groupBox24.Size = new System.Drawing.Size(312, 104);
      this.groupBox24.TabIndex = 86;
      this.groupBox24.TabStop = false;
      this.groupBox24.Text = "Channel 4";
      // 
      // DisplayChannel8CheckBox
      // 
      this.DisplayChannel8CheckBox.AccessibleDescription = "7";
      this.DisplayChannel8CheckBox.BackColor = System.Drawing.Color.White;
      this.DisplayChannel8CheckBox.Checked = true;
      this.DisplayChannel8CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.DisplayChannel8CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DisplayChannel8CheckBox.ForeColor = System.Drawing.Color.Black;
      this.DisplayChannel8CheckBox.Location = new System.Drawing.Point(24, 72);
      this.DisplayChannel8CheckBox.Name = "DisplayChannel8CheckBox";
      this.DisplayChannel8CheckBox.Size = new System.Drawing.Size(40, 24);
      this.DisplayChannel8CheckBox.TabIndex = 90;
      this.DisplayChannel8CheckBox.Text = "2";
      this.DisplayChannel8CheckBox.UseVisualStyleBackColor = false;
      this.DisplayChannel8CheckBox.CheckedChanged += new System.EventHandler(this.DisplayChannelCheckBox_CheckedChanged);
      // 
      // DisplayChannel7CheckBox
      // 
      this.DisplayChannel7CheckBox.AccessibleDescription = "6";
      this.DisplayChannel7CheckBox.BackColor = System.Drawing.Color.Olive;
      this.DisplayChannel7CheckBox.Checked = true;
      this.DisplayChannel7CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.DisplayChannel7CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DisplayChannel7CheckBox.ForeColor = System.Drawing.Color.White;
      this.DisplayChannel7CheckBox.Location = new System.Drawing.Point(24, 48);
      this.DisplayChannel7CheckBox.Name = "DisplayChannel7CheckBox";
      this.DisplayChannel7CheckBox.Size = new System.Drawing.Size(40, 24);
      this.DisplayChannel7CheckBox.TabIndex = 89;
      this.DisplayChannel7CheckBox.Text = "1";
      this.DisplayChannel7CheckBox.UseVisualStyleBackColor = false;
      this.DisplayChannel7CheckBox.CheckedChanged += new System.EventHandler(this.DisplayChannelCheckBox_CheckedChanged);
      // 
      // AnalogInDisplay7
      // 
      this.AnalogInDisplay7.BackColor = System.Drawing.Color.Black;
      this.AnalogInDisplay7.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnalogInDisplay7.ForeColor = System.Drawing.Color.Lime;
      this.AnalogInDisplay7.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
      this.AnalogInDisplay7.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
      this.AnalogInDisplay7.Location = new System.Drawing.Point(64, 72);
      this.AnalogInDisplay7.Name = "AnalogInDisplay7";
      this.AnalogInDisplay7.Size = new System.Drawing.Size(80, 25);
      this.AnalogInDisplay7.TabIndex = 24;
      this.AnalogInDisplay7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // AnalogInDisplay6
      // 
      this.AnalogInDisplay6.BackColor = System.Drawing.Color.Black;
      this.AnalogInDisplay6.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnalogInDisplay6.ForeColor = System.Drawing.Color.Lime;
      this.AnalogInDisplay6.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
      this.AnalogInDisplay6.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
      this.AnalogInDisplay6.Location = new System.Drawing.Point(64, 48);
      this.AnalogInDisplay6.Name = "AnalogInDisplay6";
      this.AnalogInDisplay6.Size = new System.Drawing.Size(80, 25);
      this.AnalogInDisplay6.TabIndex = 23;
      this.AnalogInDisplay6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // DigOut12Check
      // 
      this.DigOut12Check.AccessibleDescription = "12";
      this.DigOut12Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.DigOut12Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DigOut12Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
      this.DigOut12Check.Location = new System.Drawing.Point(192, 40);
      this.DigOut12Check.Name = "DigOut12Check";
      this.DigOut12Check.Size = new System.Drawing.Size(32, 24);
      this.DigOut12Check.TabIndex = 71;
      this.DigOut12Check.Text = "1";
      this.DigOut12Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
      // 
      // DigOut14Check
      // 
      this.DigOut14Check.AccessibleDescription = "14";
      this.DigOut14Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.DigOut14Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DigOut14Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
      this.DigOut14Check.Location = new System.Drawing.Point(248, 40);
      this.DigOut14Check.Name = "DigOut14Check";
      this.DigOut14Check.Size = new System.Drawing.Size(32, 24);
      this.DigOut14Check.TabIndex = 75;
      this.DigOut14Check.Text = "3";
      this.DigOut14Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
      // 
      // DigOut13Check
      // 
      this.DigOut13Check.AccessibleDescription = "13";
      this.DigOut13Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.DigOut13Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DigOut13Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
      this.DigOut13Check.Location = new System.Drawing.Point(192, 64);
      this.DigOut13Check.Name = "DigOut13Check";
      this.DigOut13Check.Size = new System.Drawing.Size(32, 24);
      this.DigOut13Check.TabIndex = 73;
      this.DigOut13Check.Text = "2";
      this.DigOut13Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
      // 
      // DigInLed15
      // 
      this.DigInLed15.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
      this.DigInLed15.Location = new System.Drawing.Point(280, 64);
      this.DigInLed15.Name = "DigInLed15";
      this.DigInLed15.OffColor = System.Drawing.Color.DarkGray;
      this.DigInLed15.Size = new System.Drawing.Size(24, 24);
      this.DigInLed15.TabIndex = 82;
      // 
      // DigInLed13
      // 
      this.DigInLed13.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
      this.DigInLed13.Location = new System.Drawing.Point(224, 64);
      this.DigInLed13.Name = "DigInLed13";
      this.DigInLed13.OffColor = System.Drawing.Color.DarkGray;
      this.DigInLed13.Size = new System.Drawing.Size(24, 24);
      this.DigInLed13.TabIndex = 80;
      // 
      // DigInLed12
      // 
      this.DigInLed12.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
      this.DigInLed12.Location = new System.Drawing.Point(224, 40);
      this.DigInLed12.Name = "DigInLed12";
      this.DigInLed12.OffColor = System.Drawing.Color.DarkGray;
      this.DigInLed12.Size = new System.Drawing.Size(24, 24);
      this.DigInLed12.TabIndex = 78;
      // 
      // DigOut15Check
      // 
      this.DigOut15Check.AccessibleDescription = "15";
      this.DigOut15Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.DigOut15Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DigOut15Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
      this.DigOut15Check.Location = new System.Drawing.Point(248, 64);
      this.DigOut15Check.Name = "DigOut15Check";
      this.DigOut15Check.Size = new System.Drawing.Size(32, 24);
      this.DigOut15Check.TabIndex = 77;
      this.DigOut15Check.Text = "4";
      this.DigOut15Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
      // 
      // AnalogOut3Edit
      // 
      this.AnalogOut3Edit.AccessibleDescription = "3";
      this.AnalogOut3Edit.BackColor = System.Drawing.Color.White;
      this.AnalogOut3Edit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AnalogOut3Edit.ForeColor = System.Drawing.Color.Black;
      this.AnalogOut3Edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
      this.AnalogOut3Edit.Location = new System.Drawing.Point(64, 24);
      this.AnalogOut3Edit.Name = "AnalogOut3Edit";
      this.AnalogOut3Edit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
      this.AnalogOut3Edit.Size = new System.Drawing.Size(80, 25);
      this.AnalogOut3Edit.TabIndex = 23;
      this.AnalogOut3Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.AnalogOut3Edit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.AnaOut_AfterChangeValue);
      // 
      // DigInLed14
      // 
      this.DigInLed14.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
      this.DigInLed14.Location = new System.Drawing.Point(280, 40);
      this.DigInLed14.Name = "DigInLed14";
      this.DigInLed14.OffColor = System.Drawing.Color.DarkGray;
      this.DigInLed14.Size = new System.Drawing.Size(24, 24);
      this.DigInLed14.TabIndex = 80;
      // 
      // label50
      // 
      this.label50.Location = new System.Drawing.Point(4, 24);
      this.label50.Name = "label50";
      this.label50.Size = new System.Drawing.Size(56, 16);
      this.label50.TabIndex = 85;
      this.label50.Text = "analog";
      // 
      // label51
      // 
      this.label51.Location = new System.Drawing.Point(152, 24);
      this.label51.Name = "label51";
      this.label51.Size = new System.Drawing.Size(48, 16);
      this.label51.TabIndex = 86;
      this.label51.Text = "digital";
      // 
      // DataGraph
      // 
      this.DataGraph.Location = new System.Drawing.Point(16, 8);
      this.DataGraph.Name = "DataGraph";
      this.DataGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
      this.DataGraph.PlotAreaImage = ((System.Drawing.Image)(resources.GetObject("DataGraph.PlotAreaImage")));
      this.DataGraph.PlotAreaImageAlignment = ((NationalInstruments.UI.ImageAlignment)(0));
      this.DataGraph.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
            this.waveformPlot1,
            this.waveformPlot2,
            this.waveformPlot3,
            this.waveformPlot4,
            this.waveformPlot5,
            this.waveformPlot6,
            this.waveformPlot7,
            this.waveformPlot8});
      this.DataGraph.Size = new System.Drawing.Size(472, 336);
      this.DataGraph.TabIndex = 87;
      this.DataGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
      this.DataGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
      // 
      // waveformPlot1
      // 
      this.waveformPlot1.LineColor = System.Drawing.Color.Blue;
      this.waveformPlot1.XAxis = this.xAxis1;
      this.waveformPlot1.YAxis = this.yAxis1;
      // 
      // xAxis1
      // 
      this.xAxis1.AutoMinorDivisionFrequency = 5;
      this.xAxis1.MajorDivisions.GridColor = System.Drawing.Color.Silver;
      this.xAxis1.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
      this.xAxis1.MajorDivisions.TickLength = 1F;
      this.xAxis1.MajorDivisions.TickVisible = false;
      this.xAxis1.Range = new NationalInstruments.UI.Range(0, 5);
      // 
      // yAxis1
      // 
      this.yAxis1.MajorDivisions.GridColor = System.Drawing.Color.Silver;
      this.yAxis1.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
      this.yAxis1.MajorDivisions.Interval = 20;
      this.yAxis1.MajorDivisions.LineWidth = 0.5F;
      this.yAxis1.MajorDivisions.TickVisible = false;
      // 
      // waveformPlot2
      // 
      this.waveformPlot2.XAxis = this.xAxis1;
      this.waveformPlot2.YAxis = this.yAxis1;
      // 
      // waveformPlot3
      // 
      this.waveformPlot3.LineColor = System.Drawing.Color.Red;
      this.waveformPlot3.XAxis = this.xAxis1;
      this.waveformPlot3.YAxis = this.yAxis1;
      // 
      // waveformPlot4
      // 
      this.waveformPlot4.LineColor = System.Drawing.Color.Yellow;
      this.waveformPlot4.XAxis = this.xAxis1;
      this.waveformPlot4.YAxis = this.yAxis1;
      // 
      // waveformPlot5
      // 
      this.waveformPlot5.LineColor = System.Drawing.Color.Magenta;
      this.waveformPlot5.XAxis = this.xAxis1;
      this.waveformPlot5.YAxis = this.yAxis1;
      // 
      // waveformPlot6
      // 
      this.waveformPlot6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
      this.waveformPlot6.XAxis = this.xAxis1;
      this.waveformPlot6.YAxis = this.yAxis1;
      // 
      // waveformPlot7
      // 
      this.waveformPlot7.LineColor = System.Drawing.Color.Olive;
      this.waveformPlot7.XAxis = this.xAxis1;
      this.waveformPlot7.YAxis = this.yAxis1;
      // 
      // waveformPlot8
      // 
      this.waveformPlot8.LineColor = System.Drawing.Color.White;
      this.waveformPlot8.XAxis = this.xAxis1;
      this.waveformPlot8.YAxis = this.yAxis1;
      // 
      // DataBufferingLED
      // 
      this.DataBufferingLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
      this.DataBufferingLED.Location = new System.Drawing.Point(104, 352);
      this.DataBufferingLED.Name = "DataBufferingLED";
      this.DataBufferingLED.Size = new System.Drawing.Size(24, 24);
      this.DataBufferingLED.TabIndex = 93;
      // 
      // DataBufferingLabel
      // 
      this.DataBufferingLabel.Location = new System.Drawing.Point(16, 352);
      this.DataBufferingLabel.Name = "DataBufferingLabel";
      this.DataBufferingLabel.Size = new System.Drawing.Size(96, 16);
      this.DataBufferingLabel.TabIndex = 92;
      this.DataBufferingLabel.Text = "Data Buffering";
      // 
      // SavePlotButton
      // 
      this.SavePlotButton.Enabled = false;
      this.SavePlotButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.SavePlotButton.Location = new System.Drawing.Point(88, 400);
      this.SavePlotButton.Name = "SavePlotButton";
      this.SavePlotButton.Size = new System.Drawing.Size(72, 24);
      this.SavePlotButton.TabIndex = 91;
      this.SavePlotButton.Text = "Save";
      this.SavePlotButton.Click += new System.EventHandler(this.SavePlotButton_Click);
      // 
      // ClearPlotButton
      // 
      this.ClearPlotButton.Enabled = false;
      this.ClearPlotButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.ClearPlotButton.Location = new System.Drawing.Point(16, 400);
      this.ClearPlotButton.Name = "ClearPlotButton";
      this.ClearPlotButton.Size = new System.Drawing.Size(72, 24);
      this.ClearPlotButton.TabIndex = 89;
      this.ClearPlotButton.Text = "Clear";
      this.ClearPlotButton.Click += new System.EventHandler(this.ClearPlotButton_Click);
      // 
      // StopPlottingButton
      // 
      this.StopPlottingButton.Enabled = false;
      this.StopPlottingButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.StopPlottingButton.Location = new System.Drawing.Point(88, 376);
      this.StopPlottingButton.Name = "StopPlottingButton";
      this.StopPlottingButton.Size = new System.Drawing.Size(72, 23);
      this.StopPlottingButton.TabIndex = 90;
      this.StopPlottingButton.Text = "Stop";
      this.StopPlottingButton.Click += new System.EventHandler(this.StopPlottingButton_Click);
      // 
      // PlottingButton
      // 
      this.PlottingButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.PlottingButton.Location = new System.Drawing.Point(16, 376);
      this.PlottingButton.Name = "PlottingButton";
      this.PlottingButton.Size = new System.Drawing.Size(72, 23);
      this.PlottingButton.TabIndex = 88;
      this.PlottingButton.Text = "Start";
      this.PlottingButton.Click += new System.EventHandler(this.PlottingButton_Click);
      // 
      // saveFileDialog1
      // 
      this.saveFileDialog1.DefaultExt = "txt";
      this.saveFileDialog1.Filter = "VALBEZA M400 Data Files(*.csv)|*.csv";
      this.saveFileDialog1.Title = "Save VALBEZA M400 Data File";
      // 
      // VALBEZA_M400BoardUI
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
      this.BackColor = System.Drawing.SystemColors.Control;
      this.ClientSize = new System.Drawing.Size(856, 544);
      this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.IDLabelText = "VALBEZA_M400BoardUI";
      this.Name = "VALBEZA_M400BoardUI";
      this.Text = "VALBEZA_M400BoardUI";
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
      ((System.ComponentModel.ISupportInitialize)(this.switch4)).EndInit();
      this.panel3.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.groupBox23.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay0)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed0)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogOut0Edit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed2)).EndInit();
      this.groupBox21.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogOut1Edit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed6)).EndInit();
      this.groupBox22.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed11)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed9)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogOut2Edit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed10)).EndInit();
      this.groupBox24.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed15)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed13)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed12)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.AnalogOut3Edit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DigInLed14)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DataGraph)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DataBufferingLED)).EndInit();
      this.ResumeLayout(false);

    }

        #endregion


    #region Internal Event Handling
    /// <summary>
    /// Starting lights the buffering LED and flips the button states. Samples then accumulate on
    /// top of whatever the buffers already hold.
    /// </summary>
    private void PlottingButton_Click(object sender, EventArgs e)
    {
      this.Invoke( (MethodInvoker)delegate {
        _Plotting = true;
        DataBufferingLED.Value = true;
        PlotButtons(true);
      });
    }

    /// <summary>
    /// Start is enabled only while stopped, and Stop, Clear and Save only while plotting, so saving
    /// and clearing are reachable only during a recording.
    /// </summary>
    void PlotButtons( bool plotting )
    {
      this.Invoke( (MethodInvoker)delegate()
      {
        PlottingButton.Enabled = !plotting;
        StopPlottingButton.Enabled = plotting;
        ClearPlotButton.Enabled = plotting;
        SavePlotButton.Enabled = plotting;
      });
    }

    /// <summary>
    /// Stopping keeps the recorded data; only recording and redrawing stop.
    /// </summary>
    private void StopPlottingButton_Click(object sender, EventArgs e)
    {
      this.Invoke( (MethodInvoker)delegate {
        _Plotting = false;
        DataBufferingLED.Value = false;
      });
      PlotButtons(false);
    }

    private void ClearPlotButton_Click( object sender, EventArgs e )
    {
      ClearBuffers();
    }

    /// <summary>
    /// Clears the data buffers used for plotting the controller data
    /// </summary>
    public void ClearBuffers()
    {
      this.Invoke( (MethodInvoker)delegate {
        for ( int i = 0; i < Plots.Length; i++ )
        {
          Plots[ i ].ClearData();
        }
        for ( int i = 0; i < LogData.Length; i++ )
        {
          LogData[ i ].Clear();
        }
      });
    }
    
    /// <summary>
    /// AccessibleDescription (0 to 7) indexes both Plots and PlotChecks. Unchecking only hides the
    /// trace; its samples are still recorded, and PlotLoop also skips replotting it.
    /// </summary>
    private void DisplayChannelCheckBox_CheckedChanged( object sender, EventArgs e )
    {
      this.Invoke( (MethodInvoker)delegate() {
        CheckBox channelCheck = ( CheckBox )sender;
        int channel = Convert.ToInt32( channelCheck.AccessibleDescription );
        Plots[ channel ].Visible = PlotChecks[ channel ].Checked;
      });
    }

    /// <summary>
    /// When the user presses the save button, the saveFileDialog is opened to save a .csv 
    /// file with the contents of the data buffer
    /// </summary>
    private void SavePlotButton_Click( object sender, EventArgs e )
    {
      // pause plotting while user saves the data
      bool WasPlotting = Plotting;
      // Pausing stops ChannelReadback from appending while rows are written, so every column keeps
      // the length taken from channel 0.
      Plotting = false;

      // Checking channel 0 suffices because every list gains a sample on each accepted readback.
      // The plotting state is restored before returning.
      if ( LogData[ 0 ].Count == 0 )
      {
        valbezaForm.processException( new BririMexException( "Data Buffers Empty" ), false );
        Plotting = WasPlotting;
        return;
      }

      if ( DialogResult.OK == saveFileDialog1.ShowDialog() )
      {
        try
        {
          // Writes one line per sample and one comma-separated column per channel. For example,
          // with two samples the file holds two lines of eight values, each ending with "\n".
          StreamWriter plotWriter = new StreamWriter(saveFileDialog1.FileName);

          for ( int j = 0; j < LogData[ 0 ].Count; j++ )
          {
            for ( int i = 0; i < LogData.Length; i++ )
            {
              plotWriter.Write( LogData[ i ][ j ].ToString() );
              if ( i != LogData.Length - 1 )
              {
                plotWriter.Write( "," );
              }
              else
              {
                plotWriter.Write( "\n" );
              }
            }
          }
          plotWriter.Close();
        }
        catch ( Exception )
        {
          // Any failure to open or write the file is reported, and the pause is still undone
          // below.
          valbezaForm.processException( new BririMexException( "Could not save to file" ), false );
        }
      }

      // resume plotting if it was plotting before save
      Plotting = WasPlotting;
    }
  }
  #endregion
}

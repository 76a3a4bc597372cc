namespace PrivoVan
{
	#region Using directives
	// These namespaces are found in the standard .Net Framework assemblies and
	// the NationalInstruments.UI assemblies.  All panels have similar lists of
	// using directives.
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Collections;
	using System.Data;
	using System.Threading;
	using System.Windows.Forms;
	using NationalInstruments.UI; 
	using NationalInstruments.UI.WindowsForms;

	using GrayIris.Utilities; 
	using PrivoVan.Screen_Controls;
	#endregion
	
	public partial class VALBEZA_I404BoardUI : VALBEZABoardUI 		
	{ 
		#region Form controls
		// Controls for this panel.  The code to create these controls
		// is in InitializeComponent().
		private System.Windows.Forms.TabPage MainPage;
		private NationalInstruments.UI.WindowsForms.NumericEdit Current4;
		private NationalInstruments.UI.WindowsForms.NumericEdit Current3;
		private NationalInstruments.UI.WindowsForms.NumericEdit Current2;
		private NationalInstruments.UI.WindowsForms.NumericEdit Current1;
		private System.Windows.Forms.CheckBox checkBox1;
		#endregion
		
		#region Private Data

		private System.Collections.ArrayList [] ChannelData;
		private CheckBox[] DisplayChannels;
		private RadioButton[] TriggerSources;	
		private bool _Plotting;
		private bool rangeSelected = false;
		private bool userCalibration = true;
		private byte CalChannelSelected = 0;
		private VALBEZA_I404Board.DeviceDigital status;
		private double scaleFactor = 1e9;
		private NumericEdit[] ChargeBin, Charge, CurrentReadbacks;
		private bool _InitialSetup = true;
		private long updateTime;
		private bool ResetAverage = false;
		private int CapIndex;
		private int IntegrationTime;
		private VALBEZA_I404Board I404;
		private bool update = false;
		private double[] AvgVal;
		private Thread UpdateThread, SetupThread, PlotThread;
		private bool Zeroing = false;
		private int numZeroSamples = 1, numZeroSamplesTaken = 0;
		private double[] Zeroes;
		private double XGain = 1.0, YGain = 1.0;
		private bool _displayXY = false;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button AbortButton;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.ComboBox ModeSelectCombo;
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
		private System.Windows.Forms.CheckBox DisplayChannel1CheckBox;
		private System.Windows.Forms.CheckBox DisplayChannel2CheckBox;
		private System.Windows.Forms.CheckBox DisplayChannel3CheckBox;
		private System.Windows.Forms.CheckBox DisplayChannel4CheckBox;
		private System.Windows.Forms.Label label52;
		private NationalInstruments.UI.WindowsForms.NumericEdit Time1;
		private System.Windows.Forms.GroupBox groupBox1115;
		private System.Windows.Forms.GroupBox groupBox1116;
		private System.Windows.Forms.GroupBox groupBox1117;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.Label label56;
		private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBiasMax;
		private System.Windows.Forms.ComboBox ScalingSelectCombo;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox CapacitorCombo;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label1144;
		private System.Windows.Forms.GroupBox groupBox13;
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
		private PrivoVan.Screen_Controls.valbezaCombo IntegrationPeriodCombo;
		private PrivoVan.Screen_Controls.valbezaCombo RangeCombo;
		private PrivoVan.Screen_Controls.InfiniteUINT32Input TriggerPointsInput;
		private System.Windows.Forms.Button TriggerPointsInfiniteButton;
		private System.Windows.Forms.Label TestLabel1;
		private System.Windows.Forms.Label ExternalBiasMaxLabel;
		private System.Windows.Forms.ComboBox AveragingSelectCombo;
		private System.Windows.Forms.Button ZeroButton;
		private System.Windows.Forms.Button ResetAverageButton;
		private NationalInstruments.UI.WindowsForms.Led ZeroedLED;
		private System.Windows.Forms.Button ClearZeroButton;
		private System.Windows.Forms.GroupBox ExternalBiasGroup;
		private System.Windows.Forms.GroupBox groupBox24;
		private System.Windows.Forms.RadioButton FallingEdgeRadioButton;
		private System.Windows.Forms.RadioButton RisingEdgeRadioButton;
		private NationalInstruments.UI.WindowsForms.Led Calibrated3LED;
		private NationalInstruments.UI.WindowsForms.Led Calibrated2LED;
		private NationalInstruments.UI.WindowsForms.Led Calibrated1LED;
		private NationalInstruments.UI.WindowsForms.Led Calibrated0LED;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label62;
		private NationalInstruments.UI.WindowsForms.NumericEdit PCTVal;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox25;
		private NationalInstruments.UI.WindowsForms.Led GatedLED;
		private System.Windows.Forms.Label label54;
		private System.Collections.ArrayList CurrentRanges;
		private System.Collections.ArrayList CurrentTimes;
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
		private System.Windows.Forms.GroupBox groupBox26;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label10;
		private NationalInstruments.UI.WindowsForms.NumericEdit YGainVal;
		private NationalInstruments.UI.WindowsForms.NumericEdit XGainVal;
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

		private PrivoVan.Screen_Controls.valbezaScope Scope;
		private Label label35;
		private NumericEdit TriggerCount;
		private Button MessageTrigger;
		private Panel panel6;
		private Label label8;
		private Label label36;
		private NumericEdit SettleTimeReadback0;
		private Label label5;
		private NumericEdit SettleTimeReadback1;
		private NumericEdit ResetTimeReadback0;
		private NumericEdit ResetTimeReadback1;
		private NumericEdit SettleTimeInput;
		private Label label7;
		private NumericEdit ResetTimeInput;
		private Label label6;
		private Label label37;
		private Label label38;
		private NumericEdit Sw1TimeBackReadback;
		private NumericEdit Sw1TimeBackInput;
		private NumericEdit Sw1TimeFrontReadback;
		private NumericEdit Sw1TimeFrontInput;
		private Label label46;
		private Label BigCapGainLabel2;
		private Label SmallCapGainLabel2;
		private Label label33;
		private GroupBox groupBox18;
		private GroupBox groupBox19;
		private NumericEdit Resolution;
		private NumericEdit AveragingCount;
		private GroupBox groupBox20;
		private ComboBox Monitors;
		private NumericEdit SetupTime;
		private Label label48;
		private Label label47;
		private GroupBox groupBox21;
		private CheckBox PositionPolarity;
		private Label label55;
		private NumericEdit PositionMinimum;
		private TabPage PositionPlotTab;
		private TabPage tabPage3;
		private TabPage tabPage4;
		private RichTextBox richTextBox1;
		private Label label57;
		private Label label59;
		private Label label60;
		private Label label63;
		private NumericEdit numericEdit1;
		private NumericEdit numericEdit2;
		private NumericEdit numericEdit3;
		private NumericEdit numericEdit4;
		private ScatterGraph scatterGraph1;
		private ScatterPlot scatterPlot4;
		private XAxis xAxis1;
		private YAxis yAxis1;
		private TabPage tabPage5;
		private RichTextBox richTextBox2;
		private RichTextBox richTextBox3;
		private Label label64;
		private Label label65;
		private NumericEdit numericEdit5;
		private NumericEdit numericEdit6;
		private ScatterGraph scatterGraph2;
		private ScatterPlot scatterPlot5;
		private XAxis xAxis5;
		private YAxis yAxis5;
		private Label label66;
		private Label label67;
		private NumericEdit numericEdit7;
		private NumericEdit numericEdit8;
		private ScatterGraph scatterGraph3;
		private ScatterPlot scatterPlot6;
		private XAxis xAxis6;
		private YAxis yAxis6;
		private VALBEZA_I404BoardTester valbeZa_I404BoardTester1;
		private Label label14;
		private ComboBox AvailableB10Combo;
		private Label label68;
		private ComboBox AvailableM10Combo;


		#endregion

		#region Properties
		public bool Plotting 
		{
			get { return _Plotting; }
			set { _Plotting = value; }
		}
		public bool InitialSetup 
		{
			get { return _InitialSetup; }
			set { _InitialSetup = value; }
		}

		public ArrayList[] BufferedData 
		{
			get { return ChannelData; }
		}
		#endregion

		#region Constructor/Destructor

		private uint _LastTriggerCount = 0;

		private Container components = null;
		
		public VALBEZA_I404BoardUI(VALBEZA_I404Board I404) : base(I404)
		{
			InitializeComponent();
			
			this.I404 = I404;
			
			CurrentReadbacks = new NumericEdit[]{Current1, Current2, Current3, Current4};

			DisplayChannels = new CheckBox[]{DisplayChannel1CheckBox,DisplayChannel2CheckBox,DisplayChannel3CheckBox,DisplayChannel4CheckBox};

			AvgVal = new double[6];
			Zeroes = new double[6];

			I404.DeviceStatusIn += new VALBEZA_I404Board.DeviceStatusInDelegate(I404_StatusIn);

			I404.CalibrateIn += new PSIElement.CommandReceived(I404_CalibrateIn);

			I404.GetExternalBiasIn += new PSIElement.DataIn(UpdateExternalBias);

			I404.SetRangeIn += new PSIElement.CommandReceived(I404_SetRangeIn);

			I404.SetPeriodIn += new PSIElement.CommandReceived(I404_SetPeriodIn);

			I404.DeviceCalibrationIn += new VALBEZA_I404Board.GetCalibrationDelegate(I404_DeviceCalibrationIn);

			I404.DeviceConfigurationIn += new VALBEZA_I404Board.GetConfigurationDelegate(I404_DeviceConfigurationIn);

			I404.DeviceOutputIn += new VALBEZA_I404Board.GetOutputDelegate(I404_DeviceOutputIn);

			I404.DeviceValueIn += new VALBEZA_I404Board.GetValueDelegate(I404_DeviceValueIn);

			I404.CalibrationRclIn += new PSIElement.CommandReceived(I404_CalibrateIn);
			I404.ExternalCalibrateIn += new PSIElement.CommandReceived(I404_CalibrateIn);

			InitializeChannelData();
			InitializeCurrentRanges();
			InitializeCurrentTimes();
			ScalingSelectCombo.SelectedIndex = 1;
			ModeSelectCombo.SelectedIndex = 0;

			AveragingSelectCombo.SelectedIndex = 0;

			Scope.Initialize(4, valbezaScope.PlotMode.Strip);

			_LastTriggerCount = 0;

			AllowFpgaLoading();

			PagesTabControl.SelectedIndex = 0;
		}

		private void I404_SetPeriodIn(VALBEZABoard.ErrorCodes errorCode)
		{
			if (errorCode != VALBEZABoard.ErrorCodes.None)
			{
				I404.GetOutput(true, PSIMessagePriority.MEDIUM);
			}
		}

		private void I404_SetRangeIn(VALBEZABoard.ErrorCodes errorCode)
		{
			if (errorCode != VALBEZABoard.ErrorCodes.None)
			{
				I404.GetOutput(true, PSIMessagePriority.MEDIUM);
			}
		}

		private void I404_DeviceValueIn(VALBEZA_I404Board.DeviceValue value)
		{
			this.Invoke(new MethodInvoker(new DeviceValueUpdater { ui = this, value = value }.UpdateValue));
		}

		private void I404_DeviceOutputIn(VALBEZA_I404Board.DeviceOutput output)
		{
			this.Invoke(new MethodInvoker(new DeviceOutputUpdater { ui = this, output = output }.UpdateOutput));

			GenerateSelectableRanges();
		}

		private void I404_DeviceConfigurationIn(VALBEZA_I404Board.DeviceConfiguration configuration)
		{
			this.Invoke(new MethodInvoker(new DeviceConfigurationUpdater { ui = this, configuration = configuration }.UpdateConfiguration));
		}

		private void I404_DeviceCalibrationIn(VALBEZA_I404Board.DeviceCalibration calibration)
		{
			this.Invoke(new MethodInvoker(new DeviceCalibrationUpdater { ui = this, calibration = calibration }.UpdateCalibration));
			GenerateSelectableRanges();
		}

		private void I404_CalibrateIn(VALBEZABoard.ErrorCodes errorCode)
		{
			I404.GetCalibration(0, true, PSIMessagePriority.MEDIUM);
		}

		//setup the arraylist that holds the data
		public void InitializeChannelData()
		{
			ChannelData = new ArrayList[6];
			for (int i = 0; i < ChannelData.Length; i++)
			{
				ChannelData[i] = new ArrayList();
			}		
		}//

		//periodically send query messages
		private void UpdateLoop()
		{
			I404.GetValue(true, PSIMessagePriority.MEDIUM);
			I404.GetOutput(true, PSIMessagePriority.MEDIUM);
			I404.GetConfiguration(true, PSIMessagePriority.MEDIUM);
			I404.GetCalibration(0, true, PSIMessagePriority.MEDIUM);

			while (update)
			{
				System.Threading.Thread.Sleep(1000);
				if (I404.sendIO && I404.Connected && !I404.Pending)
					I404.GetExternalBias(true, PSIMessagePriority.LOW);
			}
		}

		public override void Initialize()
		{
			base.Initialize();

			UpdateThread = new Thread(new ThreadStart(UpdateLoop));
			update = true;
			UpdateThread.Start();
			PlotThread = new Thread(new ThreadStart(PlotLoop));
			PlotThread.Start();

			if (PSILib.FactoryMode)
			{
				valbeZa_I404BoardTester1.SetI404(I404);

				VALBEZABoard[] M10s = VALBEZASystem.GetAllBoards(VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_M10);
				VALBEZABoard[] B10s = VALBEZASystem.GetAllBoards(VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_B10);
				// The list updater offers "None Available" for a null list.
				this.Invoke(new MethodInvoker(new TestBoardListUpdater { ui = this, M10s = M10s.Length > 0 ? M10s : null, B10s = B10s.Length > 0 ? B10s : null }.UpdateBoardLists));
			}
		}
		//plot
		public void PlotLoop()
		{
			MethodInvoker plotUpdate = null;
			while (update)
			{
				Thread.Sleep(100);
				try
				{
					if (plotUpdate == null)
						plotUpdate = new MethodInvoker(delegate
						{
							double x, y;
							switch (GraphTabControl.SelectedIndex)
							{
								case 0:
									if (_displayXY == true)
									{
										_displayXY = false;
										SetupPlot(true);
									}
									Scope.Visible = true;
									break;
								case 1:
									if (_displayXY == false)
									{
										_displayXY = true;
										SetupPlot(true);
									}
									Scope.Visible = true;
									break;
								case 2:
									Scope.Visible = false;
									if (!(XValEdit.IsDisposed || YValEdit.IsDisposed))
									{
										x = XValEdit.Value;
										y = YValEdit.Value;
										if (x >= -XGain - 0.5 && x < XGain + 0.5 &&
											y >	-YGain - 0.5 && y < YGain + 0.5)
										{
											QuadCurrent1.Value = Current1.Value;
											QuadCurrent2.Value = Current2.Value;
											QuadCurrent3.Value = Current3.Value;
											QuadCurrent4.Value = Current4.Value;
											QuadrantGraph.PlotXY(x,y);
										}
									}
									break;
								case 3:
									Scope.Visible = false;
									if (!(XValEdit.IsDisposed || YValEdit.IsDisposed))
									{
										x = XValEdit.Value;
										y = YValEdit.Value;
										if (x >= -XGain - 0.5 && x < XGain + 0.5)
										{
											SplitCurrent1.Value = Current1.Value;
											SplitCurrent4.Value = Current4.Value;
											XSplitGraph.PlotXY(x, 0);
										}
										if (y > -YGain - 0.5 && y < YGain + 0.5)
										{
											SplitCurrent2.Value = Current2.Value;
											SplitCurrent3.Value = Current3.Value;
											YSplitGraph.PlotXY(y, 0);
										}
									}
									break;
							}
						});
					this.Invoke(plotUpdate);
				}
				catch
				{
				}
			}
		}//

		//kill
		public override void Shutdown()
		{
			base.Shutdown();
			update = false;
		}//

		//handle channel overranges
		public void Overrange(bool[] underrange, bool[] overrange)
		{
			for (int i = 0; i < 4; i++)
			{
				if (overrange[i])
				{
					CurrentReadbacks[i].ForeColor = Color.Red;
				}
				else if (underrange[i])
				{
					CurrentReadbacks[i].ForeColor = Color.Yellow;
				}
				else
				{
					CurrentReadbacks[i].ForeColor = Color.Lime;
				}
			}
		}//

		//read a message
		public void I404_StatusIn(uint triggerCount, VALBEZA_I404Board.DeviceDigital digital)
		{
			this.Invoke(new MethodInvoker(new DeviceDigitalUpdater { ui = this, triggerCount = triggerCount, digital = digital }.UpdateDigital));
		}			
 
		
		//handle channel data coming in
		public override void ChannelReadback(object IOData)
		{
			if (((VALBEZA_I404Board.DeviceDataOut)IOData).triggerCount == 0)
				return;

			string selectedItem = "";
			double pct = 0;
			float xGain = 1, yGain = 1;
			this.Invoke(new MethodInvoker(delegate
			{
				selectedItem = ScalingSelectCombo.SelectedItem.ToString();
				pct = PCTVal.Value;
				xGain = (float)XGain;
				yGain = (float)YGain;
			}));
			double divisor = 1;

			if (selectedItem == "Current")
			{
				divisor = I404.output.period;
				if (divisor == 0)
					divisor = 1;
			}

			//first add to other plot
			for (int i = 0; i < 4; i++)
			{
				ChannelData[i].Add(((VALBEZA_I404Board.DeviceDataOut)IOData).data[i] / divisor);
			}
			ChannelData[4].Add((double)((VALBEZA_I404Board.DeviceDataOut)IOData).triggerCount);
			ChannelData[5].Add((double)I404.output.period);

			//then average (UI speed is quite slow)
			for (int i = 0; i < 4 + 2 /*position x/y*/; i++)
			{
				double currentValue;
				if (i < 4)
				{
					currentValue = ((VALBEZA_I404Board.DeviceDataOut)IOData).data[i] / divisor;
				}
				else
				{
					currentValue = ((VALBEZA_I404Board.DeviceDataOut)IOData).position[i-4] * ((i == 4) ? xGain : yGain);
				}

				if (ResetAverage)
				{
					AvgVal[i] = currentValue;
				}
				else
				{
					AvgVal[i] = (1-pct) * currentValue + pct * AvgVal[i];
				}

				if (double.IsNaN(AvgVal[i]))
					AvgVal[i] = 0;

				if (Zeroing == true)
				{
					Zeroes[i] = AvgVal[i];
				}
			}

			if (Zeroing == true)
			{
				this.Invoke(new MethodInvoker(delegate
				{
					ZeroedLED.Value = true;
				}));
				Zeroing = false;
			}


			if (ResetAverage)
				ResetAverage = false;


			DisplayValues((VALBEZA_I404Board.DeviceDataOut)IOData);
			this.Invoke(new MethodInvoker(new DataOutUpdater { ui = this, data = (VALBEZA_I404Board.DeviceDataOut)IOData, divisor = divisor }.PlotData));

			this.Invoke(new MethodInvoker(delegate
			{
				XGainVal.Value = XGain;
				YGainVal.Value = YGain;
			}));

			_LastTriggerCount = ((VALBEZA_I404Board.DeviceDataOut)IOData).triggerCount;
		}//

		//encapsulate some utility functions
		public void DisplayValues(VALBEZA_I404Board.DeviceDataOut data)
		{
			long now = HighResClock.TicksToMs(HighResClock.NowTicks);
			if (now - updateTime < 200)
			{
				return;
			}

			updateTime = now;
			// The readbacks show the averages less their zeroes in the chosen unit, and the
			// averaged position.
			this.Invoke(new MethodInvoker(new ReadbackUpdater { ui = this, data = data }.UpdateReadbacks));
			this.Invoke(new MethodInvoker(delegate 
				{
					TriggerCount.Value = data.triggerCount;
				}
			));

		}//

		#endregion

		#region Event Handlers
		//zero button has been pressed
		private void ZeroButton_Click(object sender, System.EventArgs e)
		{
			ClearZeroes();
			if (numZeroSamples > 0)
			{
				Zeroing = true;
			}
			else
			{
				Zeroing = false;
			}
		}//

		//clear zeroes
		private void ClearZeroButton_Click(object sender, System.EventArgs e)
		{
			ClearZeroes();
		}//

		//undo zeroes
		private void ClearZeroes()
		{
			for(int i = 0; i < 4; i++)
			{
				Zeroes[i] = 0;
			}
			ZeroedLED.Value = false;
		}//

		private void CalculateZero(DataStreamPacket[] data)
		{
			if (numZeroSamplesTaken < numZeroSamples)
			{
				for (int i = 0; i < data.Length; i++)
				{
					for (int j = 0;j < 4; j++)
					{
						Zeroes[j] += data[i].data[j];
					}
					numZeroSamplesTaken++;
				}
			}
			else
			{
				//taken enough sample averages, now average ourselves
				for (int i = 0; i < 4; i++)
				{
					Zeroes[i] = Zeroes[i]/numZeroSamplesTaken;
				}
				Zeroing = false;
				numZeroSamplesTaken = 0;
			}
		}//			

		//initialize user-selectable ranges
		private void InitializeCurrentRanges()
		{
			CurrentRanges = new ArrayList();
			CurrentRanges.Add(new AddValue("1 pA",		1e-12));
			CurrentRanges.Add(new AddValue("10 pA",		1e-11));
			CurrentRanges.Add(new AddValue("100 pA",	1e-10));
			CurrentRanges.Add(new AddValue("1 nA",		1e-9));
			CurrentRanges.Add(new AddValue("10 nA",	1e-8));
			CurrentRanges.Add(new AddValue("100 nA",	1e-7));
			CurrentRanges.Add(new AddValue("1 uA",		1e-6));
			CurrentRanges.Add(new AddValue("10 uA",	1e-5));
			CurrentRanges.Add(new AddValue("100 uA",	1e-4));
			CurrentRanges.Add(new AddValue("1 mA",		1e-3));
			CurrentRanges.Add(new AddValue("10 mA",	1e-2));
			CurrentRanges.Add(new AddValue("100 mA",	1e-1));
			CurrentRanges.Add(new AddValue("1 A",		1e0));
			CurrentRanges.Add(new AddValue("10 A",		10));
			CurrentRanges.Add(new AddValue("100 A",	100));
		}
		//initialize user-selectable times
		private void InitializeCurrentTimes()
		{
			CurrentTimes = new ArrayList();
			CurrentTimes.Add(new AddValue("1 ps",		1e-12));
			CurrentTimes.Add(new AddValue("10 ps",		1e-11));
			CurrentTimes.Add(new AddValue("100 ps",	1e-10));
			CurrentTimes.Add(new AddValue("1 ns",		1e-9));
			CurrentTimes.Add(new AddValue("10 ns",		1e-8));
			CurrentTimes.Add(new AddValue("100 ns",	1e-7));
			CurrentTimes.Add(new AddValue("1 us",		1e-6));
			CurrentTimes.Add(new AddValue("10 us",		1e-5));
			CurrentTimes.Add(new AddValue("100 us",	1e-4));
			CurrentTimes.Add(new AddValue("1 ms",		1e-3));
			CurrentTimes.Add(new AddValue("10 ms",		1e-2));
			CurrentTimes.Add(new AddValue("100 ms",	1e-1));
			CurrentTimes.Add(new AddValue("1 s",		1e0));
			CurrentTimes.Add(new AddValue("10 s",		10));
			CurrentTimes.Add(new AddValue("100 s",		100));
		}//
		#endregion
	}
}

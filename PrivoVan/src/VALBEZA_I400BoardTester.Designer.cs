namespace PrivoVan
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using NationalInstruments.NI4882;

    public partial class VALBEZA_I400BoardTester : VALBEZABoardTester
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            this.CurrentTab = new System.Windows.Forms.TabPage();
            this.RunZeroCurrentButton = new System.Windows.Forms.Button();
            this.InitialZeroCurrentProgressText = new System.Windows.Forms.RichTextBox();
            this.InitialZeroCurrentProgress = new System.Windows.Forms.ProgressBar();
            this.InitialZeroCurrentLED = new valbezaLED();
            this.label13 = new System.Windows.Forms.Label();
            this.ZeroCurrentDataGrid = new System.Windows.Forms.DataGridView();
            this.ZeroCurrentCapacitorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZeroCurrentChannelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZeroCurrentMeanCurrentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZeroCurrentRMSCurrentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternalHVPSTab = new System.Windows.Forms.TabPage();
            this.RunExternalHVPSButton = new System.Windows.Forms.Button();
            this.ExternalHVPSProgressText = new System.Windows.Forms.RichTextBox();
            this.ExternalHVPSProgress = new System.Windows.Forms.ProgressBar();
            this.ExternalHVPSLED = new valbezaLED();
            this.label15 = new System.Windows.Forms.Label();
            this.ExternalHVPSDataGrid = new System.Windows.Forms.DataGridView();
            this.ExternalHVPSCommandColtageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternalHVPSExternalReadbackColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternalHVPSInternalReadbackColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MonitorReadbackTab = new System.Windows.Forms.TabPage();
            this.RunMonitorButton = new System.Windows.Forms.Button();
            this.MonitorProgressText = new System.Windows.Forms.RichTextBox();
            this.MonitorProgress = new System.Windows.Forms.ProgressBar();
            this.MonitorLED = new valbezaLED();
            this.label17 = new System.Windows.Forms.Label();
            this.MonitorDataGrid = new System.Windows.Forms.DataGridView();
            this.MonitorOutputVoltageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MonitorReadbackColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentTab2 = new System.Windows.Forms.TabPage();
            this.RunCurrentButton = new System.Windows.Forms.Button();
            this.CurrentProgressText = new System.Windows.Forms.RichTextBox();
            this.CurrentProgress = new System.Windows.Forms.ProgressBar();
            this.CurrentLED = new valbezaLED();
            this.label14 = new System.Windows.Forms.Label();
            this.CurrentDataGrid = new System.Windows.Forms.DataGridView();
            this.CurrentCapacitorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentChannelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentMeanCurrent0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentMeanCurrent1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentMeanCurrent2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InternalHVPSTab = new System.Windows.Forms.TabPage();
            this.RunInternalHVPSButton = new System.Windows.Forms.Button();
            this.InternalHVPSProgressText = new System.Windows.Forms.RichTextBox();
            this.InternalHVPSProgress = new System.Windows.Forms.ProgressBar();
            this.InternalHVPSLED = new valbezaLED();
            this.label16 = new System.Windows.Forms.Label();
            this.InternalHVPSDataGrid = new System.Windows.Forms.DataGridView();
            this.InternalHVPSCommandVoltageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InternalHVPSExternalReadbackColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InternalHVPSInternalReadbackColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TemperatureReadbackTab = new System.Windows.Forms.TabPage();
            this.RunTemperatureButton = new System.Windows.Forms.Button();
            this.TemperatureProgressText = new System.Windows.Forms.RichTextBox();
            this.TemperatureProgress = new System.Windows.Forms.ProgressBar();
            this.TemperatureLED = new valbezaLED();
            this.label18 = new System.Windows.Forms.Label();
            this.TemperatureDataGrid = new System.Windows.Forms.DataGridView();
            this.TemperatureOutputTemperatureColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TemperatureReadbackColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SetupDataGrid = new System.Windows.Forms.DataGridView();
            this.SetupFeatureColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SetupActualColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SetupExpectedColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HVZeroCurrentTab = new System.Windows.Forms.TabPage();
            this.RunHVZeroCurrentButton = new System.Windows.Forms.Button();
            this.HVZeroCurrentProgressText = new System.Windows.Forms.RichTextBox();
            this.HVZeroCurrentProgress = new System.Windows.Forms.ProgressBar();
            this.HVZeroCurrentLED = new valbezaLED();
            this.label611 = new System.Windows.Forms.Label();
            this.HVZeroCurrentDataGrid = new System.Windows.Forms.DataGridView();
            this.HVZeroCurrentCapacitorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HVZeroCurrentChannelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HVZeroCurrentMeanCurrentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HVZeroCurrentRMSCurrentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SetupLED = new valbezaLED();
            this.label7 = new System.Windows.Forms.Label();
            this.CalibrationTab = new System.Windows.Forms.TabPage();
            this.RunCalibrationButton = new System.Windows.Forms.Button();
            this.CalibrationLED = new valbezaLED();
            this.label8 = new System.Windows.Forms.Label();
            this.CalibrationDataGrid = new System.Windows.Forms.DataGridView();
            this.CalibrationCapacitorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CalibrationChannelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CalibrationGainColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeadersCheck = new System.Windows.Forms.CheckBox();
            this.ParametersButton = new System.Windows.Forms.Button();
            this.ReportButton = new System.Windows.Forms.Button();
            this.ReportSave = new System.Windows.Forms.SaveFileDialog();
            this.SetupTabPage.SuspendLayout();
            this.TesterTabControl.SuspendLayout();
            this.CurrentTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZeroCurrentDataGrid)).BeginInit();
            this.ExternalHVPSTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExternalHVPSDataGrid)).BeginInit();
            this.MonitorReadbackTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MonitorDataGrid)).BeginInit();
            this.CurrentTab2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDataGrid)).BeginInit();
            this.InternalHVPSTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InternalHVPSDataGrid)).BeginInit();
            this.TemperatureReadbackTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TemperatureDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetupDataGrid)).BeginInit();
            this.HVZeroCurrentTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HVZeroCurrentDataGrid)).BeginInit();
            this.CalibrationTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalibrationDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // SetupTabPage
            // 
            this.SetupTabPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SetupTabPage.Controls.Add(this.SetupLED);
            this.SetupTabPage.Controls.Add(this.label7);
            this.SetupTabPage.Controls.Add(this.SetupDataGrid);
            this.SetupTabPage.Location = new System.Drawing.Point(4, 25);
            this.SetupTabPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SetupTabPage.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SetupTabPage.Size = new System.Drawing.Size(769, 303);
            this.SetupTabPage.Controls.SetChildIndex(this.TimeInput, 0);
            this.SetupTabPage.Controls.SetChildIndex(this.label6, 0);
            this.SetupTabPage.Controls.SetChildIndex(this.label5, 0);
            this.SetupTabPage.Controls.SetChildIndex(this.DeviceTypeInput, 0);
            this.SetupTabPage.Controls.SetChildIndex(this.label4, 0);
            this.SetupTabPage.Controls.SetChildIndex(this.FileInput, 0);
            this.SetupTabPage.Controls.SetChildIndex(this.label3, 0);
            this.SetupTabPage.Controls.SetChildIndex(this.DateInput, 0);
            this.SetupTabPage.Controls.SetChildIndex(this.label2, 0);
            this.SetupTabPage.Controls.SetChildIndex(this.label1, 0);
            this.SetupTabPage.Controls.SetChildIndex(this.SerialNumberInput, 0);
            this.SetupTabPage.Controls.SetChildIndex(this.FileSelectButton, 0);
            this.SetupTabPage.Controls.SetChildIndex(this.TesterInput, 0);
            this.SetupTabPage.Controls.SetChildIndex(this.SetupDataGrid, 0);
            this.SetupTabPage.Controls.SetChildIndex(this.label7, 0);
            this.SetupTabPage.Controls.SetChildIndex(this.SetupLED, 0);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(91, 31);
            this.label2.Size = new System.Drawing.Size(44, 16);
            // 
            // TesterInput
            // 
            this.TesterInput.Location = new System.Drawing.Point(141, 27);
            this.TesterInput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TesterInput.Size = new System.Drawing.Size(132, 22);
            this.TesterInput.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(45, 90);
            this.label1.Size = new System.Drawing.Size(90, 16);
            // 
            // SerialNumberInput
            // 
            this.SerialNumberInput.Location = new System.Drawing.Point(141, 87);
            this.SerialNumberInput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SerialNumberInput.Size = new System.Drawing.Size(132, 22);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(100, 117);
            this.label3.Size = new System.Drawing.Size(35, 16);
            // 
            // DateInput
            // 
            this.DateInput.Location = new System.Drawing.Point(141, 117);
            this.DateInput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DateInput.Size = new System.Drawing.Size(132, 22);
            this.DateInput.TabIndex = 4;
            // 
            // FileSelectButton
            // 
            this.FileSelectButton.Location = new System.Drawing.Point(141, 205);
            this.FileSelectButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FileSelectButton.Size = new System.Drawing.Size(55, 28);
            this.FileSelectButton.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(106, 178);
            this.label4.Size = new System.Drawing.Size(29, 16);
            // 
            // FileInput
            // 
            this.FileInput.Location = new System.Drawing.Point(141, 175);
            this.FileInput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FileInput.Size = new System.Drawing.Size(132, 22);
            this.FileInput.TabIndex = 5;
            // 
            // TesterTabControl
            // 
            this.TesterTabControl.Controls.Add(this.CalibrationTab);
            this.TesterTabControl.Controls.Add(this.CurrentTab);
            this.TesterTabControl.Controls.Add(this.CurrentTab2);
            this.TesterTabControl.Controls.Add(this.ExternalHVPSTab);
            this.TesterTabControl.Controls.Add(this.InternalHVPSTab);
            this.TesterTabControl.Controls.Add(this.MonitorReadbackTab);
            this.TesterTabControl.Controls.Add(this.TemperatureReadbackTab);
            this.TesterTabControl.Controls.Add(this.HVZeroCurrentTab);
            this.TesterTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.TesterTabControl.Location = new System.Drawing.Point(6, 49);
            this.TesterTabControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TesterTabControl.Size = new System.Drawing.Size(777, 332);
            this.TesterTabControl.Controls.SetChildIndex(this.HVZeroCurrentTab, 0);
            this.TesterTabControl.Controls.SetChildIndex(this.TemperatureReadbackTab, 0);
            this.TesterTabControl.Controls.SetChildIndex(this.MonitorReadbackTab, 0);
            this.TesterTabControl.Controls.SetChildIndex(this.InternalHVPSTab, 0);
            this.TesterTabControl.Controls.SetChildIndex(this.ExternalHVPSTab, 0);
            this.TesterTabControl.Controls.SetChildIndex(this.CurrentTab2, 0);
            this.TesterTabControl.Controls.SetChildIndex(this.CurrentTab, 0);
            this.TesterTabControl.Controls.SetChildIndex(this.CalibrationTab, 0);
            this.TesterTabControl.Controls.SetChildIndex(this.SetupTabPage, 0);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(57, 57);
            this.label5.Size = new System.Drawing.Size(78, 16);
            // 
            // DeviceTypeInput
            // 
            this.DeviceTypeInput.Location = new System.Drawing.Point(141, 57);
            this.DeviceTypeInput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DeviceTypeInput.Size = new System.Drawing.Size(132, 22);
            this.DeviceTypeInput.TabIndex = 1;
            // 
            // CancelButton
            // 
            this.CancelButton.Enabled = false;
            // 
            // FileButton
            // 
            this.FileButton.Enabled = false;
            this.FileButton.Location = new System.Drawing.Point(320, 3);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(99, 146);
            this.label6.Size = new System.Drawing.Size(36, 16);
            // 
            // TimeInput
            // 
            this.TimeInput.Location = new System.Drawing.Point(141, 146);
            this.TimeInput.Size = new System.Drawing.Size(132, 22);
            this.TimeInput.TabIndex = 4;
            // 
            // CurrentTab
            // 
            this.CurrentTab.Controls.Add(this.RunZeroCurrentButton);
            this.CurrentTab.Controls.Add(this.InitialZeroCurrentProgressText);
            this.CurrentTab.Controls.Add(this.InitialZeroCurrentProgress);
            this.CurrentTab.Controls.Add(this.InitialZeroCurrentLED);
            this.CurrentTab.Controls.Add(this.label13);
            this.CurrentTab.Controls.Add(this.ZeroCurrentDataGrid);
            this.CurrentTab.Location = new System.Drawing.Point(4, 25);
            this.CurrentTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CurrentTab.Name = "CurrentTab";
            this.CurrentTab.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CurrentTab.Size = new System.Drawing.Size(769, 303);
            this.CurrentTab.TabIndex = 3;
            this.CurrentTab.Text = "Zero Current";
            this.CurrentTab.UseVisualStyleBackColor = true;
            // 
            // RunZeroCurrentButton
            // 
            this.RunZeroCurrentButton.Location = new System.Drawing.Point(9, 272);
            this.RunZeroCurrentButton.Name = "RunZeroCurrentButton";
            this.RunZeroCurrentButton.Size = new System.Drawing.Size(75, 23);
            this.RunZeroCurrentButton.TabIndex = 100;
            this.RunZeroCurrentButton.Text = "Run";
            this.RunZeroCurrentButton.UseVisualStyleBackColor = true;
            this.RunZeroCurrentButton.Click += new System.EventHandler(this.RunZeroCurrentButton_Click);
            // 
            // InitialZeroCurrentProgressText
            // 
            this.InitialZeroCurrentProgressText.BackColor = System.Drawing.SystemColors.Control;
            this.InitialZeroCurrentProgressText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InitialZeroCurrentProgressText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InitialZeroCurrentProgressText.Location = new System.Drawing.Point(9, 97);
            this.InitialZeroCurrentProgressText.Name = "InitialZeroCurrentProgressText";
            this.InitialZeroCurrentProgressText.ReadOnly = true;
            this.InitialZeroCurrentProgressText.Size = new System.Drawing.Size(100, 96);
            this.InitialZeroCurrentProgressText.TabIndex = 99;
            this.InitialZeroCurrentProgressText.Text = "";
            // 
            // InitialZeroCurrentProgress
            // 
            this.InitialZeroCurrentProgress.BackColor = System.Drawing.SystemColors.Control;
            this.InitialZeroCurrentProgress.ForeColor = System.Drawing.Color.Yellow;
            this.InitialZeroCurrentProgress.Location = new System.Drawing.Point(9, 68);
            this.InitialZeroCurrentProgress.Maximum = 25;
            this.InitialZeroCurrentProgress.Name = "InitialZeroCurrentProgress";
            this.InitialZeroCurrentProgress.Size = new System.Drawing.Size(100, 23);
            this.InitialZeroCurrentProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.InitialZeroCurrentProgress.TabIndex = 98;
            // 
            // InitialZeroCurrentLED
            // 
            this.InitialZeroCurrentLED.Border = NationalInstruments.UI.Border.None;
            this.InitialZeroCurrentLED.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InitialZeroCurrentLED.channel = null;
            this.InitialZeroCurrentLED.channelUniqueID = null;
            this.InitialZeroCurrentLED.LEDStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.InitialZeroCurrentLED.Location = new System.Drawing.Point(9, 27);
            this.InitialZeroCurrentLED.Name = "InitialZeroCurrentLED";
            this.InitialZeroCurrentLED.OffColor = System.Drawing.Color.DarkGreen;
            this.InitialZeroCurrentLED.OnColor = System.Drawing.Color.Lime;
            this.InitialZeroCurrentLED.Readback = false;
            this.InitialZeroCurrentLED.ReadbackChannel = null;
            this.InitialZeroCurrentLED.Size = new System.Drawing.Size(35, 35);
            this.InitialZeroCurrentLED.TabIndex = 97;
            this.InitialZeroCurrentLED.Value = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(6, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(157, 16);
            this.label13.TabIndex = 96;
            this.label13.Text = "Initial Zero Current Test";
            // 
            // ZeroCurrentDataGrid
            // 
            this.ZeroCurrentDataGrid.AllowUserToAddRows = false;
            this.ZeroCurrentDataGrid.AllowUserToDeleteRows = false;
            this.ZeroCurrentDataGrid.AllowUserToResizeColumns = false;
            this.ZeroCurrentDataGrid.AllowUserToResizeRows = false;
            this.ZeroCurrentDataGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.ZeroCurrentDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ZeroCurrentDataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.ZeroCurrentDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ZeroCurrentDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ZeroCurrentCapacitorColumn,
            this.ZeroCurrentChannelColumn,
            this.ZeroCurrentMeanCurrentColumn,
            this.ZeroCurrentRMSCurrentColumn});
            this.ZeroCurrentDataGrid.Location = new System.Drawing.Point(169, 8);
            this.ZeroCurrentDataGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ZeroCurrentDataGrid.Name = "ZeroCurrentDataGrid";
            this.ZeroCurrentDataGrid.ReadOnly = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ZeroCurrentDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ZeroCurrentDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.ZeroCurrentDataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZeroCurrentDataGrid.RowTemplate.DefaultCellStyle.Format = "E2";
            this.ZeroCurrentDataGrid.RowTemplate.DefaultCellStyle.NullValue = null;
            this.ZeroCurrentDataGrid.Size = new System.Drawing.Size(409, 287);
            this.ZeroCurrentDataGrid.TabIndex = 95;
            // 
            // ZeroCurrentCapacitorColumn
            // 
            this.ZeroCurrentCapacitorColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ZeroCurrentCapacitorColumn.HeaderText = "Capacitor";
            this.ZeroCurrentCapacitorColumn.Name = "ZeroCurrentCapacitorColumn";
            this.ZeroCurrentCapacitorColumn.ReadOnly = true;
            this.ZeroCurrentCapacitorColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ZeroCurrentCapacitorColumn.Width = 69;
            // 
            // ZeroCurrentChannelColumn
            // 
            this.ZeroCurrentChannelColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ZeroCurrentChannelColumn.HeaderText = "Channel";
            this.ZeroCurrentChannelColumn.Name = "ZeroCurrentChannelColumn";
            this.ZeroCurrentChannelColumn.ReadOnly = true;
            this.ZeroCurrentChannelColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ZeroCurrentChannelColumn.Width = 61;
            // 
            // ZeroCurrentMeanCurrentColumn
            // 
            this.ZeroCurrentMeanCurrentColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ZeroCurrentMeanCurrentColumn.HeaderText = "Mean Current";
            this.ZeroCurrentMeanCurrentColumn.Name = "ZeroCurrentMeanCurrentColumn";
            this.ZeroCurrentMeanCurrentColumn.ReadOnly = true;
            this.ZeroCurrentMeanCurrentColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ZeroCurrentMeanCurrentColumn.Width = 92;
            // 
            // ZeroCurrentRMSCurrentColumn
            // 
            this.ZeroCurrentRMSCurrentColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ZeroCurrentRMSCurrentColumn.HeaderText = "RMS Current";
            this.ZeroCurrentRMSCurrentColumn.Name = "ZeroCurrentRMSCurrentColumn";
            this.ZeroCurrentRMSCurrentColumn.ReadOnly = true;
            this.ZeroCurrentRMSCurrentColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ZeroCurrentRMSCurrentColumn.Width = 89;
            // 
            // ExternalHVPSTab
            // 
            this.ExternalHVPSTab.Controls.Add(this.RunExternalHVPSButton);
            this.ExternalHVPSTab.Controls.Add(this.ExternalHVPSProgressText);
            this.ExternalHVPSTab.Controls.Add(this.ExternalHVPSProgress);
            this.ExternalHVPSTab.Controls.Add(this.ExternalHVPSLED);
            this.ExternalHVPSTab.Controls.Add(this.label15);
            this.ExternalHVPSTab.Controls.Add(this.ExternalHVPSDataGrid);
            this.ExternalHVPSTab.Location = new System.Drawing.Point(4, 25);
            this.ExternalHVPSTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ExternalHVPSTab.Name = "ExternalHVPSTab";
            this.ExternalHVPSTab.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ExternalHVPSTab.Size = new System.Drawing.Size(769, 303);
            this.ExternalHVPSTab.TabIndex = 4;
            this.ExternalHVPSTab.Text = "External HVPS";
            this.ExternalHVPSTab.UseVisualStyleBackColor = true;
            // 
            // RunExternalHVPSButton
            // 
            this.RunExternalHVPSButton.Location = new System.Drawing.Point(9, 272);
            this.RunExternalHVPSButton.Name = "RunExternalHVPSButton";
            this.RunExternalHVPSButton.Size = new System.Drawing.Size(75, 23);
            this.RunExternalHVPSButton.TabIndex = 110;
            this.RunExternalHVPSButton.Text = "Run";
            this.RunExternalHVPSButton.UseVisualStyleBackColor = true;
            this.RunExternalHVPSButton.Click += new System.EventHandler(this.RunExternalHVPSButton_Click);
            // 
            // ExternalHVPSProgressText
            // 
            this.ExternalHVPSProgressText.BackColor = System.Drawing.SystemColors.Control;
            this.ExternalHVPSProgressText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ExternalHVPSProgressText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExternalHVPSProgressText.Location = new System.Drawing.Point(9, 97);
            this.ExternalHVPSProgressText.Name = "ExternalHVPSProgressText";
            this.ExternalHVPSProgressText.ReadOnly = true;
            this.ExternalHVPSProgressText.Size = new System.Drawing.Size(100, 144);
            this.ExternalHVPSProgressText.TabIndex = 109;
            this.ExternalHVPSProgressText.Text = "";
            // 
            // ExternalHVPSProgress
            // 
            this.ExternalHVPSProgress.BackColor = System.Drawing.SystemColors.Control;
            this.ExternalHVPSProgress.ForeColor = System.Drawing.Color.Yellow;
            this.ExternalHVPSProgress.Location = new System.Drawing.Point(9, 68);
            this.ExternalHVPSProgress.Name = "ExternalHVPSProgress";
            this.ExternalHVPSProgress.Size = new System.Drawing.Size(100, 23);
            this.ExternalHVPSProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ExternalHVPSProgress.TabIndex = 108;
            // 
            // ExternalHVPSLED
            // 
            this.ExternalHVPSLED.Border = NationalInstruments.UI.Border.None;
            this.ExternalHVPSLED.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ExternalHVPSLED.channel = null;
            this.ExternalHVPSLED.channelUniqueID = null;
            this.ExternalHVPSLED.LEDStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.ExternalHVPSLED.Location = new System.Drawing.Point(9, 27);
            this.ExternalHVPSLED.Name = "ExternalHVPSLED";
            this.ExternalHVPSLED.OffColor = System.Drawing.Color.DarkGreen;
            this.ExternalHVPSLED.OnColor = System.Drawing.Color.Lime;
            this.ExternalHVPSLED.Readback = false;
            this.ExternalHVPSLED.ReadbackChannel = null;
            this.ExternalHVPSLED.Size = new System.Drawing.Size(35, 35);
            this.ExternalHVPSLED.TabIndex = 107;
            this.ExternalHVPSLED.Value = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(6, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(131, 16);
            this.label15.TabIndex = 106;
            this.label15.Text = "External HVPS Test";
            // 
            // ExternalHVPSDataGrid
            // 
            this.ExternalHVPSDataGrid.AllowUserToAddRows = false;
            this.ExternalHVPSDataGrid.AllowUserToDeleteRows = false;
            this.ExternalHVPSDataGrid.AllowUserToResizeColumns = false;
            this.ExternalHVPSDataGrid.AllowUserToResizeRows = false;
            this.ExternalHVPSDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ExternalHVPSDataGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.ExternalHVPSDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ExternalHVPSDataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.ExternalHVPSDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ExternalHVPSDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ExternalHVPSCommandColtageColumn,
            this.ExternalHVPSExternalReadbackColumn,
            this.ExternalHVPSInternalReadbackColumn});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Format = "E4";
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ExternalHVPSDataGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.ExternalHVPSDataGrid.Location = new System.Drawing.Point(143, 8);
            this.ExternalHVPSDataGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ExternalHVPSDataGrid.Name = "ExternalHVPSDataGrid";
            this.ExternalHVPSDataGrid.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ExternalHVPSDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.ExternalHVPSDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.ExternalHVPSDataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExternalHVPSDataGrid.RowTemplate.DefaultCellStyle.Format = "E2";
            this.ExternalHVPSDataGrid.RowTemplate.DefaultCellStyle.NullValue = null;
            this.ExternalHVPSDataGrid.Size = new System.Drawing.Size(401, 287);
            this.ExternalHVPSDataGrid.TabIndex = 105;
            // 
            // ExternalHVPSCommandColtageColumn
            // 
            this.ExternalHVPSCommandColtageColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Format = "E4";
            dataGridViewCellStyle4.NullValue = null;
            this.ExternalHVPSCommandColtageColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.ExternalHVPSCommandColtageColumn.HeaderText = "Command Voltage";
            this.ExternalHVPSCommandColtageColumn.Name = "ExternalHVPSCommandColtageColumn";
            this.ExternalHVPSCommandColtageColumn.ReadOnly = true;
            this.ExternalHVPSCommandColtageColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ExternalHVPSCommandColtageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ExternalHVPSExternalReadbackColumn
            // 
            this.ExternalHVPSExternalReadbackColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Format = "E4";
            dataGridViewCellStyle5.NullValue = null;
            this.ExternalHVPSExternalReadbackColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.ExternalHVPSExternalReadbackColumn.HeaderText = "External Readback";
            this.ExternalHVPSExternalReadbackColumn.Name = "ExternalHVPSExternalReadbackColumn";
            this.ExternalHVPSExternalReadbackColumn.ReadOnly = true;
            this.ExternalHVPSExternalReadbackColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ExternalHVPSExternalReadbackColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ExternalHVPSInternalReadbackColumn
            // 
            this.ExternalHVPSInternalReadbackColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Format = "E4";
            dataGridViewCellStyle6.NullValue = null;
            this.ExternalHVPSInternalReadbackColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.ExternalHVPSInternalReadbackColumn.HeaderText = "Internal Readback";
            this.ExternalHVPSInternalReadbackColumn.Name = "ExternalHVPSInternalReadbackColumn";
            this.ExternalHVPSInternalReadbackColumn.ReadOnly = true;
            this.ExternalHVPSInternalReadbackColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ExternalHVPSInternalReadbackColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MonitorReadbackTab
            // 
            this.MonitorReadbackTab.Controls.Add(this.RunMonitorButton);
            this.MonitorReadbackTab.Controls.Add(this.MonitorProgressText);
            this.MonitorReadbackTab.Controls.Add(this.MonitorProgress);
            this.MonitorReadbackTab.Controls.Add(this.MonitorLED);
            this.MonitorReadbackTab.Controls.Add(this.label17);
            this.MonitorReadbackTab.Controls.Add(this.MonitorDataGrid);
            this.MonitorReadbackTab.Location = new System.Drawing.Point(4, 25);
            this.MonitorReadbackTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MonitorReadbackTab.Name = "MonitorReadbackTab";
            this.MonitorReadbackTab.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MonitorReadbackTab.Size = new System.Drawing.Size(769, 303);
            this.MonitorReadbackTab.TabIndex = 5;
            this.MonitorReadbackTab.Text = "Monitor";
            this.MonitorReadbackTab.UseVisualStyleBackColor = true;
            // 
            // RunMonitorButton
            // 
            this.RunMonitorButton.Location = new System.Drawing.Point(14, 272);
            this.RunMonitorButton.Name = "RunMonitorButton";
            this.RunMonitorButton.Size = new System.Drawing.Size(75, 23);
            this.RunMonitorButton.TabIndex = 105;
            this.RunMonitorButton.Text = "Run";
            this.RunMonitorButton.UseVisualStyleBackColor = true;
            this.RunMonitorButton.Click += new System.EventHandler(this.RunMonitorButton_Click);
            // 
            // MonitorProgressText
            // 
            this.MonitorProgressText.BackColor = System.Drawing.SystemColors.Control;
            this.MonitorProgressText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MonitorProgressText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MonitorProgressText.Location = new System.Drawing.Point(14, 97);
            this.MonitorProgressText.Name = "MonitorProgressText";
            this.MonitorProgressText.ReadOnly = true;
            this.MonitorProgressText.Size = new System.Drawing.Size(100, 96);
            this.MonitorProgressText.TabIndex = 104;
            this.MonitorProgressText.Text = "";
            // 
            // MonitorProgress
            // 
            this.MonitorProgress.BackColor = System.Drawing.SystemColors.Control;
            this.MonitorProgress.ForeColor = System.Drawing.Color.Yellow;
            this.MonitorProgress.Location = new System.Drawing.Point(14, 68);
            this.MonitorProgress.Name = "MonitorProgress";
            this.MonitorProgress.Size = new System.Drawing.Size(100, 23);
            this.MonitorProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.MonitorProgress.TabIndex = 103;
            // 
            // MonitorLED
            // 
            this.MonitorLED.Border = NationalInstruments.UI.Border.None;
            this.MonitorLED.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MonitorLED.channel = null;
            this.MonitorLED.channelUniqueID = null;
            this.MonitorLED.LEDStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.MonitorLED.Location = new System.Drawing.Point(14, 27);
            this.MonitorLED.Name = "MonitorLED";
            this.MonitorLED.OffColor = System.Drawing.Color.DarkGreen;
            this.MonitorLED.OnColor = System.Drawing.Color.Lime;
            this.MonitorLED.Readback = false;
            this.MonitorLED.ReadbackChannel = null;
            this.MonitorLED.Size = new System.Drawing.Size(35, 35);
            this.MonitorLED.TabIndex = 102;
            this.MonitorLED.Value = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(11, 8);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(206, 16);
            this.label17.TabIndex = 101;
            this.label17.Text = "Monitor Voltage Readback Test";
            // 
            // MonitorDataGrid
            // 
            this.MonitorDataGrid.AllowUserToAddRows = false;
            this.MonitorDataGrid.AllowUserToDeleteRows = false;
            this.MonitorDataGrid.AllowUserToResizeColumns = false;
            this.MonitorDataGrid.AllowUserToResizeRows = false;
            this.MonitorDataGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.MonitorDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MonitorDataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.MonitorDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MonitorDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MonitorOutputVoltageColumn,
            this.MonitorReadbackColumn});
            this.MonitorDataGrid.Location = new System.Drawing.Point(223, 8);
            this.MonitorDataGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MonitorDataGrid.Name = "MonitorDataGrid";
            this.MonitorDataGrid.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.MonitorDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.MonitorDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.MonitorDataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MonitorDataGrid.RowTemplate.DefaultCellStyle.Format = "E2";
            this.MonitorDataGrid.RowTemplate.DefaultCellStyle.NullValue = null;
            this.MonitorDataGrid.Size = new System.Drawing.Size(360, 287);
            this.MonitorDataGrid.TabIndex = 100;
            // 
            // MonitorOutputVoltageColumn
            // 
            this.MonitorOutputVoltageColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MonitorOutputVoltageColumn.HeaderText = "Output Voltage";
            this.MonitorOutputVoltageColumn.Name = "MonitorOutputVoltageColumn";
            this.MonitorOutputVoltageColumn.ReadOnly = true;
            this.MonitorOutputVoltageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MonitorOutputVoltageColumn.Width = 101;
            // 
            // MonitorReadbackColumn
            // 
            this.MonitorReadbackColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MonitorReadbackColumn.HeaderText = "Readback";
            this.MonitorReadbackColumn.Name = "MonitorReadbackColumn";
            this.MonitorReadbackColumn.ReadOnly = true;
            this.MonitorReadbackColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MonitorReadbackColumn.Width = 72;
            // 
            // CurrentTab2
            // 
            this.CurrentTab2.Controls.Add(this.RunCurrentButton);
            this.CurrentTab2.Controls.Add(this.CurrentProgressText);
            this.CurrentTab2.Controls.Add(this.CurrentProgress);
            this.CurrentTab2.Controls.Add(this.CurrentLED);
            this.CurrentTab2.Controls.Add(this.label14);
            this.CurrentTab2.Controls.Add(this.CurrentDataGrid);
            this.CurrentTab2.Location = new System.Drawing.Point(4, 25);
            this.CurrentTab2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CurrentTab2.Name = "CurrentTab2";
            this.CurrentTab2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CurrentTab2.Size = new System.Drawing.Size(769, 303);
            this.CurrentTab2.TabIndex = 6;
            this.CurrentTab2.Text = "Current";
            this.CurrentTab2.UseVisualStyleBackColor = true;
            // 
            // RunCurrentButton
            // 
            this.RunCurrentButton.Location = new System.Drawing.Point(9, 272);
            this.RunCurrentButton.Name = "RunCurrentButton";
            this.RunCurrentButton.Size = new System.Drawing.Size(75, 23);
            this.RunCurrentButton.TabIndex = 105;
            this.RunCurrentButton.Text = "Run";
            this.RunCurrentButton.UseVisualStyleBackColor = true;
            this.RunCurrentButton.Click += new System.EventHandler(this.RunCurrentButton_Click);
            // 
            // CurrentProgressText
            // 
            this.CurrentProgressText.BackColor = System.Drawing.SystemColors.Control;
            this.CurrentProgressText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CurrentProgressText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurrentProgressText.Location = new System.Drawing.Point(9, 97);
            this.CurrentProgressText.Name = "CurrentProgressText";
            this.CurrentProgressText.ReadOnly = true;
            this.CurrentProgressText.Size = new System.Drawing.Size(100, 144);
            this.CurrentProgressText.TabIndex = 104;
            this.CurrentProgressText.Text = "";
            // 
            // CurrentProgress
            // 
            this.CurrentProgress.BackColor = System.Drawing.SystemColors.Control;
            this.CurrentProgress.ForeColor = System.Drawing.Color.Yellow;
            this.CurrentProgress.Location = new System.Drawing.Point(9, 68);
            this.CurrentProgress.Name = "CurrentProgress";
            this.CurrentProgress.Size = new System.Drawing.Size(100, 23);
            this.CurrentProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.CurrentProgress.TabIndex = 103;
            // 
            // CurrentLED
            // 
            this.CurrentLED.Border = NationalInstruments.UI.Border.None;
            this.CurrentLED.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CurrentLED.channel = null;
            this.CurrentLED.channelUniqueID = null;
            this.CurrentLED.LEDStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.CurrentLED.Location = new System.Drawing.Point(9, 27);
            this.CurrentLED.Name = "CurrentLED";
            this.CurrentLED.OffColor = System.Drawing.Color.DarkGreen;
            this.CurrentLED.OnColor = System.Drawing.Color.Lime;
            this.CurrentLED.Readback = false;
            this.CurrentLED.ReadbackChannel = null;
            this.CurrentLED.Size = new System.Drawing.Size(35, 35);
            this.CurrentLED.TabIndex = 102;
            this.CurrentLED.Value = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(6, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(85, 16);
            this.label14.TabIndex = 101;
            this.label14.Text = "Current Test";
            // 
            // CurrentDataGrid
            // 
            this.CurrentDataGrid.AllowUserToAddRows = false;
            this.CurrentDataGrid.AllowUserToDeleteRows = false;
            this.CurrentDataGrid.AllowUserToResizeColumns = false;
            this.CurrentDataGrid.AllowUserToResizeRows = false;
            this.CurrentDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.CurrentDataGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.CurrentDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CurrentDataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.CurrentDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CurrentDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CurrentCapacitorColumn,
            this.CurrentChannelColumn,
            this.CurrentMeanCurrent0Column,
            this.CurrentMeanCurrent1Column,
            this.CurrentMeanCurrent2Column});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.Format = "E4";
            dataGridViewCellStyle8.NullValue = null;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.CurrentDataGrid.DefaultCellStyle = dataGridViewCellStyle8;
            this.CurrentDataGrid.Location = new System.Drawing.Point(115, 8);
            this.CurrentDataGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CurrentDataGrid.Name = "CurrentDataGrid";
            this.CurrentDataGrid.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CurrentDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.CurrentDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.CurrentDataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurrentDataGrid.RowTemplate.DefaultCellStyle.Format = "E2";
            this.CurrentDataGrid.RowTemplate.DefaultCellStyle.NullValue = null;
            this.CurrentDataGrid.Size = new System.Drawing.Size(473, 287);
            this.CurrentDataGrid.TabIndex = 100;
            // 
            // CurrentCapacitorColumn
            // 
            this.CurrentCapacitorColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle10.Format = "E4";
            dataGridViewCellStyle10.NullValue = null;
            this.CurrentCapacitorColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.CurrentCapacitorColumn.HeaderText = "Capacitor";
            this.CurrentCapacitorColumn.Name = "CurrentCapacitorColumn";
            this.CurrentCapacitorColumn.ReadOnly = true;
            this.CurrentCapacitorColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CurrentCapacitorColumn.Width = 69;
            // 
            // CurrentChannelColumn
            // 
            this.CurrentChannelColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle11.Format = "E4";
            dataGridViewCellStyle11.NullValue = null;
            this.CurrentChannelColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.CurrentChannelColumn.HeaderText = "Channel";
            this.CurrentChannelColumn.Name = "CurrentChannelColumn";
            this.CurrentChannelColumn.ReadOnly = true;
            this.CurrentChannelColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CurrentChannelColumn.Width = 61;
            // 
            // CurrentMeanCurrent0Column
            // 
            this.CurrentMeanCurrent0Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle12.Format = "E4";
            dataGridViewCellStyle12.NullValue = null;
            this.CurrentMeanCurrent0Column.DefaultCellStyle = dataGridViewCellStyle12;
            this.CurrentMeanCurrent0Column.HeaderText = "100 uA Test";
            this.CurrentMeanCurrent0Column.Name = "CurrentMeanCurrent0Column";
            this.CurrentMeanCurrent0Column.ReadOnly = true;
            this.CurrentMeanCurrent0Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CurrentMeanCurrent0Column.Width = 84;
            // 
            // CurrentMeanCurrent1Column
            // 
            this.CurrentMeanCurrent1Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle13.Format = "E4";
            dataGridViewCellStyle13.NullValue = null;
            this.CurrentMeanCurrent1Column.DefaultCellStyle = dataGridViewCellStyle13;
            this.CurrentMeanCurrent1Column.HeaderText = "100 nA Test";
            this.CurrentMeanCurrent1Column.Name = "CurrentMeanCurrent1Column";
            this.CurrentMeanCurrent1Column.ReadOnly = true;
            this.CurrentMeanCurrent1Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CurrentMeanCurrent1Column.Width = 84;
            // 
            // CurrentMeanCurrent2Column
            // 
            this.CurrentMeanCurrent2Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle14.Format = "E4";
            dataGridViewCellStyle14.NullValue = null;
            this.CurrentMeanCurrent2Column.DefaultCellStyle = dataGridViewCellStyle14;
            this.CurrentMeanCurrent2Column.HeaderText = "6.682 nA Test";
            this.CurrentMeanCurrent2Column.Name = "CurrentMeanCurrent2Column";
            this.CurrentMeanCurrent2Column.ReadOnly = true;
            this.CurrentMeanCurrent2Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CurrentMeanCurrent2Column.Width = 95;
            // 
            // InternalHVPSTab
            // 
            this.InternalHVPSTab.Controls.Add(this.RunInternalHVPSButton);
            this.InternalHVPSTab.Controls.Add(this.InternalHVPSProgressText);
            this.InternalHVPSTab.Controls.Add(this.InternalHVPSProgress);
            this.InternalHVPSTab.Controls.Add(this.InternalHVPSLED);
            this.InternalHVPSTab.Controls.Add(this.label16);
            this.InternalHVPSTab.Controls.Add(this.InternalHVPSDataGrid);
            this.InternalHVPSTab.Location = new System.Drawing.Point(4, 25);
            this.InternalHVPSTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.InternalHVPSTab.Name = "InternalHVPSTab";
            this.InternalHVPSTab.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.InternalHVPSTab.Size = new System.Drawing.Size(769, 303);
            this.InternalHVPSTab.TabIndex = 7;
            this.InternalHVPSTab.Text = "Internal HVPS";
            this.InternalHVPSTab.UseVisualStyleBackColor = true;
            // 
            // RunInternalHVPSButton
            // 
            this.RunInternalHVPSButton.Location = new System.Drawing.Point(9, 272);
            this.RunInternalHVPSButton.Name = "RunInternalHVPSButton";
            this.RunInternalHVPSButton.Size = new System.Drawing.Size(75, 23);
            this.RunInternalHVPSButton.TabIndex = 115;
            this.RunInternalHVPSButton.Text = "Run";
            this.RunInternalHVPSButton.UseVisualStyleBackColor = true;
            this.RunInternalHVPSButton.Click += new System.EventHandler(this.RunInternalHVPSButton_Click);
            // 
            // InternalHVPSProgressText
            // 
            this.InternalHVPSProgressText.BackColor = System.Drawing.SystemColors.Control;
            this.InternalHVPSProgressText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InternalHVPSProgressText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InternalHVPSProgressText.Location = new System.Drawing.Point(9, 97);
            this.InternalHVPSProgressText.Name = "InternalHVPSProgressText";
            this.InternalHVPSProgressText.ReadOnly = true;
            this.InternalHVPSProgressText.Size = new System.Drawing.Size(100, 144);
            this.InternalHVPSProgressText.TabIndex = 114;
            this.InternalHVPSProgressText.Text = "";
            // 
            // InternalHVPSProgress
            // 
            this.InternalHVPSProgress.BackColor = System.Drawing.SystemColors.Control;
            this.InternalHVPSProgress.ForeColor = System.Drawing.Color.Yellow;
            this.InternalHVPSProgress.Location = new System.Drawing.Point(9, 68);
            this.InternalHVPSProgress.Name = "InternalHVPSProgress";
            this.InternalHVPSProgress.Size = new System.Drawing.Size(100, 23);
            this.InternalHVPSProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.InternalHVPSProgress.TabIndex = 113;
            // 
            // InternalHVPSLED
            // 
            this.InternalHVPSLED.Border = NationalInstruments.UI.Border.None;
            this.InternalHVPSLED.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InternalHVPSLED.channel = null;
            this.InternalHVPSLED.channelUniqueID = null;
            this.InternalHVPSLED.LEDStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.InternalHVPSLED.Location = new System.Drawing.Point(9, 27);
            this.InternalHVPSLED.Name = "InternalHVPSLED";
            this.InternalHVPSLED.OffColor = System.Drawing.Color.DarkGreen;
            this.InternalHVPSLED.OnColor = System.Drawing.Color.Lime;
            this.InternalHVPSLED.Readback = false;
            this.InternalHVPSLED.ReadbackChannel = null;
            this.InternalHVPSLED.Size = new System.Drawing.Size(35, 35);
            this.InternalHVPSLED.TabIndex = 112;
            this.InternalHVPSLED.Value = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(6, 8);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(127, 16);
            this.label16.TabIndex = 111;
            this.label16.Text = "Internal HVPS Test";
            // 
            // InternalHVPSDataGrid
            // 
            this.InternalHVPSDataGrid.AllowUserToAddRows = false;
            this.InternalHVPSDataGrid.AllowUserToDeleteRows = false;
            this.InternalHVPSDataGrid.AllowUserToResizeColumns = false;
            this.InternalHVPSDataGrid.AllowUserToResizeRows = false;
            this.InternalHVPSDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.InternalHVPSDataGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.InternalHVPSDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InternalHVPSDataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.InternalHVPSDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.InternalHVPSDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InternalHVPSCommandVoltageColumn,
            this.InternalHVPSExternalReadbackColumn,
            this.InternalHVPSInternalReadbackColumn});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.Format = "E4";
            dataGridViewCellStyle15.NullValue = null;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.InternalHVPSDataGrid.DefaultCellStyle = dataGridViewCellStyle15;
            this.InternalHVPSDataGrid.Location = new System.Drawing.Point(143, 8);
            this.InternalHVPSDataGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.InternalHVPSDataGrid.Name = "InternalHVPSDataGrid";
            this.InternalHVPSDataGrid.ReadOnly = true;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.InternalHVPSDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.InternalHVPSDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.InternalHVPSDataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InternalHVPSDataGrid.RowTemplate.DefaultCellStyle.Format = "E2";
            this.InternalHVPSDataGrid.RowTemplate.DefaultCellStyle.NullValue = null;
            this.InternalHVPSDataGrid.Size = new System.Drawing.Size(401, 287);
            this.InternalHVPSDataGrid.TabIndex = 110;
            // 
            // InternalHVPSCommandVoltageColumn
            // 
            this.InternalHVPSCommandVoltageColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Format = "E4";
            dataGridViewCellStyle17.NullValue = null;
            this.InternalHVPSCommandVoltageColumn.DefaultCellStyle = dataGridViewCellStyle17;
            this.InternalHVPSCommandVoltageColumn.HeaderText = "Command Voltage";
            this.InternalHVPSCommandVoltageColumn.Name = "InternalHVPSCommandVoltageColumn";
            this.InternalHVPSCommandVoltageColumn.ReadOnly = true;
            this.InternalHVPSCommandVoltageColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InternalHVPSCommandVoltageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // InternalHVPSExternalReadbackColumn
            // 
            this.InternalHVPSExternalReadbackColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle18.Format = "E4";
            dataGridViewCellStyle18.NullValue = null;
            this.InternalHVPSExternalReadbackColumn.DefaultCellStyle = dataGridViewCellStyle18;
            this.InternalHVPSExternalReadbackColumn.HeaderText = "External Readback";
            this.InternalHVPSExternalReadbackColumn.Name = "InternalHVPSExternalReadbackColumn";
            this.InternalHVPSExternalReadbackColumn.ReadOnly = true;
            this.InternalHVPSExternalReadbackColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InternalHVPSExternalReadbackColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // InternalHVPSInternalReadbackColumn
            // 
            this.InternalHVPSInternalReadbackColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle19.Format = "E4";
            dataGridViewCellStyle19.NullValue = null;
            this.InternalHVPSInternalReadbackColumn.DefaultCellStyle = dataGridViewCellStyle19;
            this.InternalHVPSInternalReadbackColumn.HeaderText = "Internal Readback";
            this.InternalHVPSInternalReadbackColumn.Name = "InternalHVPSInternalReadbackColumn";
            this.InternalHVPSInternalReadbackColumn.ReadOnly = true;
            this.InternalHVPSInternalReadbackColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InternalHVPSInternalReadbackColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TemperatureReadbackTab
            // 
            this.TemperatureReadbackTab.Controls.Add(this.RunTemperatureButton);
            this.TemperatureReadbackTab.Controls.Add(this.TemperatureProgressText);
            this.TemperatureReadbackTab.Controls.Add(this.TemperatureProgress);
            this.TemperatureReadbackTab.Controls.Add(this.TemperatureLED);
            this.TemperatureReadbackTab.Controls.Add(this.label18);
            this.TemperatureReadbackTab.Controls.Add(this.TemperatureDataGrid);
            this.TemperatureReadbackTab.Location = new System.Drawing.Point(4, 25);
            this.TemperatureReadbackTab.Name = "TemperatureReadbackTab";
            this.TemperatureReadbackTab.Padding = new System.Windows.Forms.Padding(3);
            this.TemperatureReadbackTab.Size = new System.Drawing.Size(769, 303);
            this.TemperatureReadbackTab.TabIndex = 8;
            this.TemperatureReadbackTab.Text = "Temperature";
            this.TemperatureReadbackTab.UseVisualStyleBackColor = true;
            // 
            // RunTemperatureButton
            // 
            this.RunTemperatureButton.Location = new System.Drawing.Point(14, 272);
            this.RunTemperatureButton.Name = "RunTemperatureButton";
            this.RunTemperatureButton.Size = new System.Drawing.Size(75, 23);
            this.RunTemperatureButton.TabIndex = 110;
            this.RunTemperatureButton.Text = "Run";
            this.RunTemperatureButton.UseVisualStyleBackColor = true;
            this.RunTemperatureButton.Click += new System.EventHandler(this.RunTemperatureButton_Click);
            // 
            // TemperatureProgressText
            // 
            this.TemperatureProgressText.BackColor = System.Drawing.SystemColors.Control;
            this.TemperatureProgressText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TemperatureProgressText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TemperatureProgressText.Location = new System.Drawing.Point(14, 97);
            this.TemperatureProgressText.Name = "TemperatureProgressText";
            this.TemperatureProgressText.ReadOnly = true;
            this.TemperatureProgressText.Size = new System.Drawing.Size(100, 96);
            this.TemperatureProgressText.TabIndex = 109;
            this.TemperatureProgressText.Text = "";
            // 
            // TemperatureProgress
            // 
            this.TemperatureProgress.BackColor = System.Drawing.SystemColors.Control;
            this.TemperatureProgress.ForeColor = System.Drawing.Color.Yellow;
            this.TemperatureProgress.Location = new System.Drawing.Point(14, 68);
            this.TemperatureProgress.Name = "TemperatureProgress";
            this.TemperatureProgress.Size = new System.Drawing.Size(100, 23);
            this.TemperatureProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.TemperatureProgress.TabIndex = 108;
            // 
            // TemperatureLED
            // 
            this.TemperatureLED.Border = NationalInstruments.UI.Border.None;
            this.TemperatureLED.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TemperatureLED.channel = null;
            this.TemperatureLED.channelUniqueID = null;
            this.TemperatureLED.LEDStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.TemperatureLED.Location = new System.Drawing.Point(14, 27);
            this.TemperatureLED.Name = "TemperatureLED";
            this.TemperatureLED.OffColor = System.Drawing.Color.DarkGreen;
            this.TemperatureLED.OnColor = System.Drawing.Color.Lime;
            this.TemperatureLED.Readback = false;
            this.TemperatureLED.ReadbackChannel = null;
            this.TemperatureLED.Size = new System.Drawing.Size(35, 35);
            this.TemperatureLED.TabIndex = 107;
            this.TemperatureLED.Value = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(11, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(187, 16);
            this.label18.TabIndex = 106;
            this.label18.Text = "Temperature Readback Test";
            // 
            // TemperatureDataGrid
            // 
            this.TemperatureDataGrid.AllowUserToAddRows = false;
            this.TemperatureDataGrid.AllowUserToDeleteRows = false;
            this.TemperatureDataGrid.AllowUserToResizeColumns = false;
            this.TemperatureDataGrid.AllowUserToResizeRows = false;
            this.TemperatureDataGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.TemperatureDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TemperatureDataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.TemperatureDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TemperatureDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TemperatureOutputTemperatureColumn,
            this.TemperatureReadbackColumn});
            this.TemperatureDataGrid.Location = new System.Drawing.Point(204, 8);
            this.TemperatureDataGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TemperatureDataGrid.Name = "TemperatureDataGrid";
            this.TemperatureDataGrid.ReadOnly = true;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TemperatureDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.TemperatureDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.TemperatureDataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TemperatureDataGrid.RowTemplate.DefaultCellStyle.Format = "E2";
            this.TemperatureDataGrid.RowTemplate.DefaultCellStyle.NullValue = null;
            this.TemperatureDataGrid.Size = new System.Drawing.Size(330, 287);
            this.TemperatureDataGrid.TabIndex = 105;
            // 
            // TemperatureOutputTemperatureColumn
            // 
            this.TemperatureOutputTemperatureColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TemperatureOutputTemperatureColumn.HeaderText = "Output Temperature";
            this.TemperatureOutputTemperatureColumn.Name = "TemperatureOutputTemperatureColumn";
            this.TemperatureOutputTemperatureColumn.ReadOnly = true;
            this.TemperatureOutputTemperatureColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TemperatureReadbackColumn
            // 
            this.TemperatureReadbackColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TemperatureReadbackColumn.HeaderText = "Readback";
            this.TemperatureReadbackColumn.Name = "TemperatureReadbackColumn";
            this.TemperatureReadbackColumn.ReadOnly = true;
            this.TemperatureReadbackColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SetupDataGrid
            // 
            this.SetupDataGrid.AllowUserToAddRows = false;
            this.SetupDataGrid.AllowUserToDeleteRows = false;
            this.SetupDataGrid.AllowUserToResizeColumns = false;
            this.SetupDataGrid.AllowUserToResizeRows = false;
            this.SetupDataGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.SetupDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SetupDataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.SetupDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SetupDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SetupFeatureColumn,
            this.SetupActualColumn,
            this.SetupExpectedColumn});
            this.SetupDataGrid.Location = new System.Drawing.Point(292, 27);
            this.SetupDataGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SetupDataGrid.Name = "SetupDataGrid";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SetupDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.SetupDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.SetupDataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetupDataGrid.RowTemplate.DefaultCellStyle.Format = "E2";
            this.SetupDataGrid.RowTemplate.DefaultCellStyle.NullValue = null;
            this.SetupDataGrid.Size = new System.Drawing.Size(353, 141);
            this.SetupDataGrid.TabIndex = 7;
            this.SetupDataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.SetupDataGrid_CellValueChanged);
            // 
            // SetupFeatureColumn
            // 
            this.SetupFeatureColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetupFeatureColumn.DefaultCellStyle = dataGridViewCellStyle22;
            this.SetupFeatureColumn.HeaderText = "Feature";
            this.SetupFeatureColumn.Name = "SetupFeatureColumn";
            this.SetupFeatureColumn.ReadOnly = true;
            this.SetupFeatureColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SetupFeatureColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SetupFeatureColumn.Width = 58;
            // 
            // SetupActualColumn
            // 
            this.SetupActualColumn.HeaderText = "Actual";
            this.SetupActualColumn.Name = "SetupActualColumn";
            this.SetupActualColumn.ReadOnly = true;
            this.SetupActualColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SetupActualColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SetupExpectedColumn
            // 
            this.SetupExpectedColumn.HeaderText = "Expected";
            this.SetupExpectedColumn.Name = "SetupExpectedColumn";
            this.SetupExpectedColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SetupExpectedColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HVZeroCurrentTab
            // 
            this.HVZeroCurrentTab.Controls.Add(this.RunHVZeroCurrentButton);
            this.HVZeroCurrentTab.Controls.Add(this.HVZeroCurrentProgressText);
            this.HVZeroCurrentTab.Controls.Add(this.HVZeroCurrentProgress);
            this.HVZeroCurrentTab.Controls.Add(this.HVZeroCurrentLED);
            this.HVZeroCurrentTab.Controls.Add(this.label611);
            this.HVZeroCurrentTab.Controls.Add(this.HVZeroCurrentDataGrid);
            this.HVZeroCurrentTab.Location = new System.Drawing.Point(4, 25);
            this.HVZeroCurrentTab.Name = "HVZeroCurrentTab";
            this.HVZeroCurrentTab.Padding = new System.Windows.Forms.Padding(3);
            this.HVZeroCurrentTab.Size = new System.Drawing.Size(769, 303);
            this.HVZeroCurrentTab.TabIndex = 9;
            this.HVZeroCurrentTab.Text = "HV Zero Current";
            this.HVZeroCurrentTab.UseVisualStyleBackColor = true;
            // 
            // RunHVZeroCurrentButton
            // 
            this.RunHVZeroCurrentButton.Location = new System.Drawing.Point(9, 272);
            this.RunHVZeroCurrentButton.Name = "RunHVZeroCurrentButton";
            this.RunHVZeroCurrentButton.Size = new System.Drawing.Size(75, 23);
            this.RunHVZeroCurrentButton.TabIndex = 105;
            this.RunHVZeroCurrentButton.Text = "Run";
            this.RunHVZeroCurrentButton.UseVisualStyleBackColor = true;
            this.RunHVZeroCurrentButton.Click += new System.EventHandler(this.RunHVZeroCurrentButton_Click);
            // 
            // HVZeroCurrentProgressText
            // 
            this.HVZeroCurrentProgressText.BackColor = System.Drawing.SystemColors.Control;
            this.HVZeroCurrentProgressText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HVZeroCurrentProgressText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HVZeroCurrentProgressText.Location = new System.Drawing.Point(9, 97);
            this.HVZeroCurrentProgressText.Name = "HVZeroCurrentProgressText";
            this.HVZeroCurrentProgressText.ReadOnly = true;
            this.HVZeroCurrentProgressText.Size = new System.Drawing.Size(100, 96);
            this.HVZeroCurrentProgressText.TabIndex = 104;
            this.HVZeroCurrentProgressText.Text = "";
            // 
            // HVZeroCurrentProgress
            // 
            this.HVZeroCurrentProgress.BackColor = System.Drawing.SystemColors.Control;
            this.HVZeroCurrentProgress.ForeColor = System.Drawing.Color.Yellow;
            this.HVZeroCurrentProgress.Location = new System.Drawing.Point(9, 68);
            this.HVZeroCurrentProgress.Name = "HVZeroCurrentProgress";
            this.HVZeroCurrentProgress.Size = new System.Drawing.Size(100, 23);
            this.HVZeroCurrentProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.HVZeroCurrentProgress.TabIndex = 103;
            // 
            // HVZeroCurrentLED
            // 
            this.HVZeroCurrentLED.Border = NationalInstruments.UI.Border.None;
            this.HVZeroCurrentLED.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HVZeroCurrentLED.channel = null;
            this.HVZeroCurrentLED.channelUniqueID = null;
            this.HVZeroCurrentLED.LEDStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.HVZeroCurrentLED.Location = new System.Drawing.Point(9, 27);
            this.HVZeroCurrentLED.Name = "HVZeroCurrentLED";
            this.HVZeroCurrentLED.OffColor = System.Drawing.Color.DarkGreen;
            this.HVZeroCurrentLED.OnColor = System.Drawing.Color.Lime;
            this.HVZeroCurrentLED.Readback = false;
            this.HVZeroCurrentLED.ReadbackChannel = null;
            this.HVZeroCurrentLED.Size = new System.Drawing.Size(35, 35);
            this.HVZeroCurrentLED.TabIndex = 102;
            this.HVZeroCurrentLED.Value = false;
            // 
            // label611
            // 
            this.label611.AutoSize = true;
            this.label611.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label611.Location = new System.Drawing.Point(6, 8);
            this.label611.Name = "label611";
            this.label611.Size = new System.Drawing.Size(139, 16);
            this.label611.TabIndex = 101;
            this.label611.Text = "HV Zero Current Test";
            // 
            // HVZeroCurrentDataGrid
            // 
            this.HVZeroCurrentDataGrid.AllowUserToAddRows = false;
            this.HVZeroCurrentDataGrid.AllowUserToDeleteRows = false;
            this.HVZeroCurrentDataGrid.AllowUserToResizeColumns = false;
            this.HVZeroCurrentDataGrid.AllowUserToResizeRows = false;
            this.HVZeroCurrentDataGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.HVZeroCurrentDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HVZeroCurrentDataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.HVZeroCurrentDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.HVZeroCurrentDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HVZeroCurrentCapacitorColumn,
            this.HVZeroCurrentChannelColumn,
            this.HVZeroCurrentMeanCurrentColumn,
            this.HVZeroCurrentRMSCurrentColumn});
            this.HVZeroCurrentDataGrid.Location = new System.Drawing.Point(169, 8);
            this.HVZeroCurrentDataGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.HVZeroCurrentDataGrid.Name = "HVZeroCurrentDataGrid";
            this.HVZeroCurrentDataGrid.ReadOnly = true;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.HVZeroCurrentDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.HVZeroCurrentDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.HVZeroCurrentDataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HVZeroCurrentDataGrid.RowTemplate.DefaultCellStyle.Format = "E2";
            this.HVZeroCurrentDataGrid.RowTemplate.DefaultCellStyle.NullValue = null;
            this.HVZeroCurrentDataGrid.Size = new System.Drawing.Size(409, 287);
            this.HVZeroCurrentDataGrid.TabIndex = 100;
            // 
            // HVZeroCurrentCapacitorColumn
            // 
            this.HVZeroCurrentCapacitorColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.HVZeroCurrentCapacitorColumn.HeaderText = "Capacitor";
            this.HVZeroCurrentCapacitorColumn.Name = "HVZeroCurrentCapacitorColumn";
            this.HVZeroCurrentCapacitorColumn.ReadOnly = true;
            this.HVZeroCurrentCapacitorColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HVZeroCurrentCapacitorColumn.Width = 69;
            // 
            // HVZeroCurrentChannelColumn
            // 
            this.HVZeroCurrentChannelColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.HVZeroCurrentChannelColumn.HeaderText = "Channel";
            this.HVZeroCurrentChannelColumn.Name = "HVZeroCurrentChannelColumn";
            this.HVZeroCurrentChannelColumn.ReadOnly = true;
            this.HVZeroCurrentChannelColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HVZeroCurrentChannelColumn.Width = 61;
            // 
            // HVZeroCurrentMeanCurrentColumn
            // 
            this.HVZeroCurrentMeanCurrentColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.HVZeroCurrentMeanCurrentColumn.HeaderText = "Mean Current";
            this.HVZeroCurrentMeanCurrentColumn.Name = "HVZeroCurrentMeanCurrentColumn";
            this.HVZeroCurrentMeanCurrentColumn.ReadOnly = true;
            this.HVZeroCurrentMeanCurrentColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HVZeroCurrentMeanCurrentColumn.Width = 92;
            // 
            // HVZeroCurrentRMSCurrentColumn
            // 
            this.HVZeroCurrentRMSCurrentColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.HVZeroCurrentRMSCurrentColumn.HeaderText = "RMS Current";
            this.HVZeroCurrentRMSCurrentColumn.Name = "HVZeroCurrentRMSCurrentColumn";
            this.HVZeroCurrentRMSCurrentColumn.ReadOnly = true;
            this.HVZeroCurrentRMSCurrentColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HVZeroCurrentRMSCurrentColumn.Width = 89;
            // 
            // SetupLED
            // 
            this.SetupLED.Border = NationalInstruments.UI.Border.None;
            this.SetupLED.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SetupLED.channel = null;
            this.SetupLED.channelUniqueID = null;
            this.SetupLED.LEDStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.SetupLED.Location = new System.Drawing.Point(9, 27);
            this.SetupLED.Name = "SetupLED";
            this.SetupLED.OffColor = System.Drawing.Color.DarkGreen;
            this.SetupLED.OnColor = System.Drawing.Color.Yellow;
            this.SetupLED.Readback = false;
            this.SetupLED.ReadbackChannel = null;
            this.SetupLED.Size = new System.Drawing.Size(35, 35);
            this.SetupLED.TabIndex = 108;
            this.SetupLED.Value = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 16);
            this.label7.TabIndex = 107;
            this.label7.Text = "Setup";
            // 
            // CalibrationTab
            // 
            this.CalibrationTab.Controls.Add(this.RunCalibrationButton);
            this.CalibrationTab.Controls.Add(this.CalibrationLED);
            this.CalibrationTab.Controls.Add(this.label8);
            this.CalibrationTab.Controls.Add(this.CalibrationDataGrid);
            this.CalibrationTab.Location = new System.Drawing.Point(4, 25);
            this.CalibrationTab.Name = "CalibrationTab";
            this.CalibrationTab.Padding = new System.Windows.Forms.Padding(3);
            this.CalibrationTab.Size = new System.Drawing.Size(769, 303);
            this.CalibrationTab.TabIndex = 10;
            this.CalibrationTab.Text = "Calibration";
            this.CalibrationTab.UseVisualStyleBackColor = true;
            // 
            // RunCalibrationButton
            // 
            this.RunCalibrationButton.Location = new System.Drawing.Point(9, 268);
            this.RunCalibrationButton.Name = "RunCalibrationButton";
            this.RunCalibrationButton.Size = new System.Drawing.Size(75, 23);
            this.RunCalibrationButton.TabIndex = 103;
            this.RunCalibrationButton.Text = "Run";
            this.RunCalibrationButton.UseVisualStyleBackColor = true;
            this.RunCalibrationButton.Click += new System.EventHandler(this.RunCalibrationButton_Click);
            // 
            // CalibrationLED
            // 
            this.CalibrationLED.Border = NationalInstruments.UI.Border.None;
            this.CalibrationLED.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CalibrationLED.channel = null;
            this.CalibrationLED.channelUniqueID = null;
            this.CalibrationLED.LEDStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.CalibrationLED.Location = new System.Drawing.Point(9, 27);
            this.CalibrationLED.Name = "CalibrationLED";
            this.CalibrationLED.OffColor = System.Drawing.Color.DarkGreen;
            this.CalibrationLED.OnColor = System.Drawing.Color.Lime;
            this.CalibrationLED.Readback = false;
            this.CalibrationLED.ReadbackChannel = null;
            this.CalibrationLED.Size = new System.Drawing.Size(35, 35);
            this.CalibrationLED.TabIndex = 102;
            this.CalibrationLED.Value = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(6, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(108, 16);
            this.label8.TabIndex = 101;
            this.label8.Text = "Calibration Test";
            // 
            // CalibrationDataGrid
            // 
            this.CalibrationDataGrid.AllowUserToAddRows = false;
            this.CalibrationDataGrid.AllowUserToDeleteRows = false;
            this.CalibrationDataGrid.AllowUserToResizeColumns = false;
            this.CalibrationDataGrid.AllowUserToResizeRows = false;
            this.CalibrationDataGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.CalibrationDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CalibrationDataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.CalibrationDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CalibrationDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CalibrationCapacitorColumn,
            this.CalibrationChannelColumn,
            this.CalibrationGainColumn});
            this.CalibrationDataGrid.Location = new System.Drawing.Point(120, 4);
            this.CalibrationDataGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CalibrationDataGrid.Name = "CalibrationDataGrid";
            this.CalibrationDataGrid.ReadOnly = true;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CalibrationDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.CalibrationDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.CalibrationDataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrationDataGrid.RowTemplate.DefaultCellStyle.Format = "E2";
            this.CalibrationDataGrid.RowTemplate.DefaultCellStyle.NullValue = null;
            this.CalibrationDataGrid.Size = new System.Drawing.Size(274, 287);
            this.CalibrationDataGrid.TabIndex = 100;
            // 
            // CalibrationCapacitorColumn
            // 
            this.CalibrationCapacitorColumn.HeaderText = "Capacitor";
            this.CalibrationCapacitorColumn.Name = "CalibrationCapacitorColumn";
            this.CalibrationCapacitorColumn.ReadOnly = true;
            // 
            // CalibrationChannelColumn
            // 
            this.CalibrationChannelColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CalibrationChannelColumn.HeaderText = "Channel";
            this.CalibrationChannelColumn.Name = "CalibrationChannelColumn";
            this.CalibrationChannelColumn.ReadOnly = true;
            this.CalibrationChannelColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CalibrationChannelColumn.Width = 61;
            // 
            // CalibrationGainColumn
            // 
            this.CalibrationGainColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CalibrationGainColumn.HeaderText = "Gain";
            this.CalibrationGainColumn.Name = "CalibrationGainColumn";
            this.CalibrationGainColumn.ReadOnly = true;
            this.CalibrationGainColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CalibrationGainColumn.Width = 41;
            // 
            // HeadersCheck
            // 
            this.HeadersCheck.AutoSize = true;
            this.HeadersCheck.Enabled = false;
            this.HeadersCheck.Location = new System.Drawing.Point(401, 6);
            this.HeadersCheck.Name = "HeadersCheck";
            this.HeadersCheck.Size = new System.Drawing.Size(120, 20);
            this.HeadersCheck.TabIndex = 5;
            this.HeadersCheck.Text = "Include Headers";
            this.HeadersCheck.UseVisualStyleBackColor = true;
            // 
            // ParametersButton
            // 
            this.ParametersButton.Location = new System.Drawing.Point(694, 3);
            this.ParametersButton.Name = "ParametersButton";
            this.ParametersButton.Size = new System.Drawing.Size(83, 23);
            this.ParametersButton.TabIndex = 6;
            this.ParametersButton.Text = "Parameters";
            this.ParametersButton.UseVisualStyleBackColor = true;
            this.ParametersButton.Click += new System.EventHandler(this.ParametersButton_Click);
            // 
            // ReportButton
            // 
            this.ReportButton.Enabled = false;
            this.ReportButton.Location = new System.Drawing.Point(527, 4);
            this.ReportButton.Name = "ReportButton";
            this.ReportButton.Size = new System.Drawing.Size(75, 23);
            this.ReportButton.TabIndex = 7;
            this.ReportButton.Text = "Report";
            this.ReportButton.UseVisualStyleBackColor = true;
            this.ReportButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // ReportSave
            // 
            this.ReportSave.Filter = "VALBEZA I400 Report Files|*.txt";
            this.ReportSave.Title = "Save I400 Report";
            // 
            // VALBEZA_I400BoardTester
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.ParametersButton);
            this.Controls.Add(this.ReportButton);
            this.Controls.Add(this.HeadersCheck);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "VALBEZA_I400BoardTester";
            this.Size = new System.Drawing.Size(786, 385);
            this.Controls.SetChildIndex(this.HeadersCheck, 0);
            this.Controls.SetChildIndex(this.ReportButton, 0);
            this.Controls.SetChildIndex(this.ParametersButton, 0);
            this.Controls.SetChildIndex(this.FileButton, 0);
            this.Controls.SetChildIndex(this.TesterTabControl, 0);
            this.Controls.SetChildIndex(this.StartButton, 0);
            this.Controls.SetChildIndex(this.CancelButton, 0);
            this.Controls.SetChildIndex(this.ResetButton, 0);
            this.SetupTabPage.ResumeLayout(false);
            this.SetupTabPage.PerformLayout();
            this.TesterTabControl.ResumeLayout(false);
            this.CurrentTab.ResumeLayout(false);
            this.CurrentTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZeroCurrentDataGrid)).EndInit();
            this.ExternalHVPSTab.ResumeLayout(false);
            this.ExternalHVPSTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExternalHVPSDataGrid)).EndInit();
            this.MonitorReadbackTab.ResumeLayout(false);
            this.MonitorReadbackTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MonitorDataGrid)).EndInit();
            this.CurrentTab2.ResumeLayout(false);
            this.CurrentTab2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDataGrid)).EndInit();
            this.InternalHVPSTab.ResumeLayout(false);
            this.InternalHVPSTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InternalHVPSDataGrid)).EndInit();
            this.TemperatureReadbackTab.ResumeLayout(false);
            this.TemperatureReadbackTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TemperatureDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetupDataGrid)).EndInit();
            this.HVZeroCurrentTab.ResumeLayout(false);
            this.HVZeroCurrentTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HVZeroCurrentDataGrid)).EndInit();
            this.CalibrationTab.ResumeLayout(false);
            this.CalibrationTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalibrationDataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

namespace GatewayDiagnostic
{
    public partial class GatewayDiagnosticGUI
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GatewayDiagnosticGUI));
            
            this.SCDTabPage.Controls.Add(this.ErrorCauseLabel);
            this.SCDTabPage.Controls.Add(this.ShutdownButton);
            this.SCDTabPage.Controls.Add(this.CurrentRoomSelectedLabel);
            this.SCDTabPage.Controls.Add(this.label67);
            this.SCDTabPage.Controls.Add(this.label66);
            this.SCDTabPage.Controls.Add(this.Beamline6Button);
            this.SCDTabPage.Controls.Add(this.Beamline5Button);
            this.SCDTabPage.Controls.Add(this.Beamline4Button);
            this.SCDTabPage.Controls.Add(this.Beamline3Button);
            this.SCDTabPage.Controls.Add(this.Beamline2Button);
            this.SCDTabPage.Controls.Add(this.Beamline1Button);
            this.SCDTabPage.Controls.Add(this.GetVersionButton);
            this.SCDTabPage.Controls.Add(this.WriteCalButton);
            this.SCDTabPage.Controls.Add(this.ReadOffsetsCombo);
            this.SCDTabPage.Controls.Add(this.ReadOffsetsButton);
            this.SCDTabPage.Controls.Add(this.WriteOffsetsCombo);
            this.SCDTabPage.Controls.Add(this.WriteOffsetsButton);
            this.SCDTabPage.Controls.Add(this.GetLastSpotButton);
            this.SCDTabPage.Controls.Add(this.FCU_NECU_DisplayTabControl);
            this.SCDTabPage.Controls.Add(this.groupBox2);
            this.SCDTabPage.Controls.Add(this.XDRPrepareCheck);
            this.SCDTabPage.Controls.Add(this.ClearErrorsButton);
            this.SCDTabPage.Controls.Add(this.RCUStatusBox);
            this.SCDTabPage.Controls.Add(this.LiveDataGroupBox);
            this.SCDTabPage.Controls.Add(this.MapLoadedLabel);
            this.SCDTabPage.Controls.Add(this.CancelButton);
            this.SCDTabPage.Controls.Add(this.SaveDataButton);
            this.SCDTabPage.Controls.Add(this.StartButton);
            this.SCDTabPage.Controls.Add(this.DataGraph);
            this.SCDTabPage.Controls.Add(this.PrepareButton);
            this.SCDTabPage.Controls.Add(this.SGCUStatusBox);
            this.SCDTabPage.Controls.Add(this.FCUStatusBox);
            this.SCDTabPage.Font = null;
            this.SCDTabPage.ImageIndex = -1;
            this.SCDTabPage.Name = "SCDTabPage";

            // resources for ResetFiltersButton
            this.ResetFiltersButton.AccessibleDescription = null;
            this.ResetFiltersButton.AccessibleName = null;
            resources.ApplyResources(this.ResetFiltersButton, "ResetFiltersButton");
            this.ResetFiltersButton.BackgroundImage = null;
            this.ResetFiltersButton.Name = "ResetFiltersButton";
            this.ResetFiltersButton.UseVisualStyleBackColor = true;
            this.ResetFiltersButton.Click += new System.EventHandler(this.ResetFiltersButton_Click);

            // resources for XDRFileCheck
            this.XDRFileCheck.AccessibleDescription = null;
            this.XDRFileCheck.AccessibleName = null;
            resources.ApplyResources(this.XDRFileCheck, "XDRFileCheck");
            this.XDRFileCheck.BackgroundImage = null;
            this.XDRFileCheck.Font = null;
            this.XDRFileCheck.Name = "XDRFileCheck";
            this.XDRFileCheck.UseVisualStyleBackColor = true;

            // resources for ErrorCauseLabel
            this.ErrorCauseLabel.AccessibleDescription = null;
            this.ErrorCauseLabel.AccessibleName = null;
            resources.ApplyResources(this.ErrorCauseLabel, "ErrorCauseLabel");
            this.ErrorCauseLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ErrorCauseLabel.BackgroundImage = null;
            this.ErrorCauseLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ErrorCauseLabel.ForeColor = System.Drawing.Color.Red;
            this.ErrorCauseLabel.Name = "ErrorCauseLabel";
            this.ErrorCauseLabel.ReadOnly = true;

            // resources for ShutdownButton
            this.ShutdownButton.AccessibleDescription = null;
            this.ShutdownButton.AccessibleName = null;
            resources.ApplyResources(this.ShutdownButton, "ShutdownButton");
            this.ShutdownButton.BackgroundImage = null;
            this.ShutdownButton.Name = "ShutdownButton";
            this.ShutdownButton.UseVisualStyleBackColor = true;
            this.ShutdownButton.Click += new System.EventHandler(this.ShutdownButton_Click);

            // resources for CurrentRoomSelectedLabel
            this.CurrentRoomSelectedLabel.AccessibleDescription = null;
            this.CurrentRoomSelectedLabel.AccessibleName = null;
            resources.ApplyResources(this.CurrentRoomSelectedLabel, "CurrentRoomSelectedLabel");
            this.CurrentRoomSelectedLabel.Font = null;
            this.CurrentRoomSelectedLabel.Name = "CurrentRoomSelectedLabel";

            // resources for label67
            this.label67.AccessibleDescription = null;
            this.label67.AccessibleName = null;
            resources.ApplyResources(this.label67, "label67");
            this.label67.BackColor = System.Drawing.Color.Transparent;
            this.label67.Font = null;
            this.label67.ForeColor = System.Drawing.Color.Blue;
            this.label67.Name = "label67";

            // resources for label66
            this.label66.AccessibleDescription = null;
            this.label66.AccessibleName = null;
            resources.ApplyResources(this.label66, "label66");
            this.label66.Font = null;
            this.label66.Name = "label66";

            // resources for Beamline6Button
            resources.ApplyResources(this.Beamline6Button, "Beamline6Button");
            this.Beamline6Button.AccessibleName = null;
            this.Beamline6Button.BackgroundImage = null;
            this.Beamline6Button.Font = null;
            this.Beamline6Button.Name = "Beamline6Button";
            this.Beamline6Button.UseVisualStyleBackColor = true;
            this.Beamline6Button.Click += new System.EventHandler(this.Beamline1Button_Click);

            // resources for Beamline5Button
            resources.ApplyResources(this.Beamline5Button, "Beamline5Button");
            this.Beamline5Button.AccessibleName = null;
            this.Beamline5Button.BackgroundImage = null;
            this.Beamline5Button.Font = null;
            this.Beamline5Button.Name = "Beamline5Button";
            this.Beamline5Button.UseVisualStyleBackColor = true;
            this.Beamline5Button.Click += new System.EventHandler(this.Beamline1Button_Click);

            // resources for Beamline4Button
            resources.ApplyResources(this.Beamline4Button, "Beamline4Button");
            this.Beamline4Button.AccessibleName = null;
            this.Beamline4Button.BackgroundImage = null;
            this.Beamline4Button.Font = null;
            this.Beamline4Button.Name = "Beamline4Button";
            this.Beamline4Button.UseVisualStyleBackColor = true;
            this.Beamline4Button.Click += new System.EventHandler(this.Beamline1Button_Click);

            // resources for Beamline3Button
            resources.ApplyResources(this.Beamline3Button, "Beamline3Button");
            this.Beamline3Button.AccessibleName = null;
            this.Beamline3Button.BackgroundImage = null;
            this.Beamline3Button.Font = null;
            this.Beamline3Button.Name = "Beamline3Button";
            this.Beamline3Button.UseVisualStyleBackColor = true;
            this.Beamline3Button.Click += new System.EventHandler(this.Beamline1Button_Click);

            // resources for Beamline2Button
            resources.ApplyResources(this.Beamline2Button, "Beamline2Button");
            this.Beamline2Button.AccessibleName = null;
            this.Beamline2Button.BackgroundImage = null;
            this.Beamline2Button.Font = null;
            this.Beamline2Button.Name = "Beamline2Button";
            this.Beamline2Button.UseVisualStyleBackColor = true;
            this.Beamline2Button.Click += new System.EventHandler(this.Beamline1Button_Click);

            // resources for Beamline1Button
            resources.ApplyResources(this.Beamline1Button, "Beamline1Button");
            this.Beamline1Button.AccessibleName = null;
            this.Beamline1Button.BackgroundImage = null;
            this.Beamline1Button.Font = null;
            this.Beamline1Button.Name = "Beamline1Button";
            this.Beamline1Button.UseVisualStyleBackColor = true;
            this.Beamline1Button.Click += new System.EventHandler(this.Beamline1Button_Click);

            // resources for GetVersionButton
            this.GetVersionButton.AccessibleDescription = null;
            this.GetVersionButton.AccessibleName = null;
            resources.ApplyResources(this.GetVersionButton, "GetVersionButton");
            this.GetVersionButton.BackgroundImage = null;
            this.GetVersionButton.Name = "GetVersionButton";
            this.GetVersionButton.UseVisualStyleBackColor = true;
            this.GetVersionButton.Click += new System.EventHandler(this.GetVersionButton_Click);

            // resources for WriteCalButton
            this.WriteCalButton.AccessibleDescription = null;
            this.WriteCalButton.AccessibleName = null;
            resources.ApplyResources(this.WriteCalButton, "WriteCalButton");
            this.WriteCalButton.BackgroundImage = null;
            this.WriteCalButton.Name = "WriteCalButton";
            this.WriteCalButton.UseVisualStyleBackColor = true;
            this.WriteCalButton.Click += new System.EventHandler(this.WriteCalButton_Click);

            // resources for ReadOffsetsCombo
            this.ReadOffsetsCombo.AccessibleDescription = null;
            this.ReadOffsetsCombo.AccessibleName = null;
            resources.ApplyResources(this.ReadOffsetsCombo, "ReadOffsetsCombo");
            this.ReadOffsetsCombo.BackgroundImage = null;
            this.ReadOffsetsCombo.DropDownWidth = 100;
            this.ReadOffsetsCombo.Font = null;
            this.ReadOffsetsCombo.FormattingEnabled = true;
            this.ReadOffsetsCombo.Items.AddRange(new object[] {
            resources.GetString("ReadOffsetsCombo.Items"),
            resources.GetString("ReadOffsetsCombo.Items1"),
            resources.GetString("ReadOffsetsCombo.Items2")});
            this.ReadOffsetsCombo.Name = "ReadOffsetsCombo";

            // resources for ReadOffsetsButton
            this.ReadOffsetsButton.AccessibleDescription = null;
            this.ReadOffsetsButton.AccessibleName = null;
            resources.ApplyResources(this.ReadOffsetsButton, "ReadOffsetsButton");
            this.ReadOffsetsButton.BackgroundImage = null;
            this.ReadOffsetsButton.Name = "ReadOffsetsButton";
            this.ReadOffsetsButton.UseVisualStyleBackColor = true;
            this.ReadOffsetsButton.Click += new System.EventHandler(this.ReadOffsetsButton_Click);

            // resources for WriteOffsetsCombo
            this.WriteOffsetsCombo.AccessibleDescription = null;
            this.WriteOffsetsCombo.AccessibleName = null;
            resources.ApplyResources(this.WriteOffsetsCombo, "WriteOffsetsCombo");
            this.WriteOffsetsCombo.BackgroundImage = null;
            this.WriteOffsetsCombo.DropDownWidth = 100;
            this.WriteOffsetsCombo.Font = null;
            this.WriteOffsetsCombo.FormattingEnabled = true;
            this.WriteOffsetsCombo.Items.AddRange(new object[] {
            resources.GetString("WriteOffsetsCombo.Items"),
            resources.GetString("WriteOffsetsCombo.Items1"),
            resources.GetString("WriteOffsetsCombo.Items2"),
            resources.GetString("WriteOffsetsCombo.Items3"),
            resources.GetString("WriteOffsetsCombo.Items4"),
            resources.GetString("WriteOffsetsCombo.Items5"),
            resources.GetString("WriteOffsetsCombo.Items6"),
            resources.GetString("WriteOffsetsCombo.Items7")});
            this.WriteOffsetsCombo.Name = "WriteOffsetsCombo";

            // resources for WriteOffsetsButton
            this.WriteOffsetsButton.AccessibleDescription = null;
            this.WriteOffsetsButton.AccessibleName = null;
            resources.ApplyResources(this.WriteOffsetsButton, "WriteOffsetsButton");
            this.WriteOffsetsButton.BackgroundImage = null;
            this.WriteOffsetsButton.Name = "WriteOffsetsButton";
            this.WriteOffsetsButton.UseVisualStyleBackColor = true;
            this.WriteOffsetsButton.Click += new System.EventHandler(this.WriteOffsetsButton_Click);
            
            // resources for GetLastSpotButton
            this.GetLastSpotButton.AccessibleDescription = null;
            this.GetLastSpotButton.AccessibleName = null;
            resources.ApplyResources(this.GetLastSpotButton, "GetLastSpotButton");
            this.GetLastSpotButton.BackgroundImage = null;
            this.GetLastSpotButton.Name = "GetLastSpotButton";
            this.GetLastSpotButton.UseVisualStyleBackColor = true;
            this.GetLastSpotButton.Click += new System.EventHandler(this.GetLastSpotButton_Click);

            // resources for FCU_NECU_DisplayTabControl
            this.FCU_NECU_DisplayTabControl.AccessibleDescription = null;
            this.FCU_NECU_DisplayTabControl.AccessibleName = null;
            resources.ApplyResources(this.FCU_NECU_DisplayTabControl, "FCU_NECU_DisplayTabControl");
            this.FCU_NECU_DisplayTabControl.BackgroundImage = null;
            this.FCU_NECU_DisplayTabControl.Controls.Add(this.FCUDisplayTab);
            this.FCU_NECU_DisplayTabControl.Controls.Add(this.NECUDisplayTab);
            this.FCU_NECU_DisplayTabControl.Name = "FCU_NECU_DisplayTabControl";
            this.FCU_NECU_DisplayTabControl.SelectedIndex = 0;
            
            // resources for FCUDisplayTab
            this.FCUDisplayTab.AccessibleDescription = null;
            this.FCUDisplayTab.AccessibleName = null;
            resources.ApplyResources(this.FCUDisplayTab, "FCUDisplayTab");
            this.FCUDisplayTab.BackgroundImage = null;
            this.FCUDisplayTab.Controls.Add(this.XAxisGraphFCU);
            this.FCUDisplayTab.Controls.Add(this.fcu_ywidth_readback_edit);
            this.FCUDisplayTab.Controls.Add(this.label24);
            this.FCUDisplayTab.Controls.Add(this.fcu_xposition_readback_edit);
            this.FCUDisplayTab.Controls.Add(this.fcu_xwidth_readback_edit);
            this.FCUDisplayTab.Controls.Add(this.YAxisGraphFCU);
            this.FCUDisplayTab.Controls.Add(this.label27);
            this.FCUDisplayTab.Controls.Add(this.label21);
            this.FCUDisplayTab.Controls.Add(this.fcu_yposition_readback_edit);
            this.FCUDisplayTab.Controls.Add(this.PositionGraphFCU);
            this.FCUDisplayTab.Controls.Add(this.label25);
            this.FCUDisplayTab.Font = null;
            this.FCUDisplayTab.Name = "FCUDisplayTab";
            this.FCUDisplayTab.UseVisualStyleBackColor = true;

            // resources for XAxisGraphFCU
            this.XAxisGraphFCU.AccessibleDescription = null;
            this.XAxisGraphFCU.AccessibleName = null;
            resources.ApplyResources(this.XAxisGraphFCU, "XAxisGraphFCU");
            this.XAxisGraphFCU.BackgroundImage = null;
            this.XAxisGraphFCU.Caption = "X Axis";
            this.XAxisGraphFCU.Name = "XAxisGraphFCU";
            this.XAxisGraphFCU.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot2});
            this.XAxisGraphFCU.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis3});
            this.XAxisGraphFCU.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis3});
            this.scatterPlot2.FillMode = NationalInstruments.UI.PlotFillMode.Lines;
            this.scatterPlot2.LineColor = System.Drawing.Color.Yellow;
            this.scatterPlot2.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.scatterPlot2.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.scatterPlot2.LineToBaseColor = System.Drawing.Color.Yellow;
            this.scatterPlot2.LineToBaseWidth = 5F;
            this.scatterPlot2.LineWidth = 2F;
            this.scatterPlot2.XAxis = this.xAxis3;
            this.scatterPlot2.YAxis = this.yAxis3;
            this.xAxis3.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxis3.Range = new NationalInstruments.UI.Range(-1D, 32D);
            this.yAxis3.Range = new NationalInstruments.UI.Range(-2.5E-11D, 2.5E-10D);

            // resources for fcu_ywidth_readback_edit
            this.fcu_ywidth_readback_edit.AccessibleDescription = null;
            this.fcu_ywidth_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.fcu_ywidth_readback_edit, "fcu_ywidth_readback_edit");
            this.fcu_ywidth_readback_edit.BackColor = System.Drawing.Color.Black;
            this.fcu_ywidth_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.fcu_ywidth_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
            this.fcu_ywidth_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.fcu_ywidth_readback_edit.Name = "fcu_ywidth_readback_edit";
            
            // resources for label24
            this.label24.AccessibleDescription = null;
            this.label24.AccessibleName = null;
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            
            // resources for fcu_xposition_readback_edit
            this.fcu_xposition_readback_edit.AccessibleDescription = null;
            this.fcu_xposition_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.fcu_xposition_readback_edit, "fcu_xposition_readback_edit");
            this.fcu_xposition_readback_edit.BackColor = System.Drawing.Color.Black;
            this.fcu_xposition_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.fcu_xposition_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
            this.fcu_xposition_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.fcu_xposition_readback_edit.Name = "fcu_xposition_readback_edit";

            // resources for fcu_xwidth_readback_edit
            this.fcu_xwidth_readback_edit.AccessibleDescription = null;
            this.fcu_xwidth_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.fcu_xwidth_readback_edit, "fcu_xwidth_readback_edit");
            this.fcu_xwidth_readback_edit.BackColor = System.Drawing.Color.Black;
            this.fcu_xwidth_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.fcu_xwidth_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
            this.fcu_xwidth_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.fcu_xwidth_readback_edit.Name = "fcu_xwidth_readback_edit";

            // resources for YAxisGraphFCU
            this.YAxisGraphFCU.AccessibleDescription = null;
            this.YAxisGraphFCU.AccessibleName = null;
            resources.ApplyResources(this.YAxisGraphFCU, "YAxisGraphFCU");
            this.YAxisGraphFCU.BackgroundImage = null;
            this.YAxisGraphFCU.Caption = "Y Axis";
            this.YAxisGraphFCU.Name = "YAxisGraphFCU";
            this.YAxisGraphFCU.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot3});
            this.YAxisGraphFCU.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis4});
            this.YAxisGraphFCU.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis4});
            this.YAxisGraphFCU.PlotDataChanged += new NationalInstruments.UI.XYPlotDataChangedEventHandler(this.YAxisGraphFCU_PlotDataChanged);
            this.scatterPlot3.FillMode = NationalInstruments.UI.PlotFillMode.Lines;
            this.scatterPlot3.LineColor = System.Drawing.Color.Yellow;
            this.scatterPlot3.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.scatterPlot3.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.scatterPlot3.LineToBaseColor = System.Drawing.Color.Yellow;
            this.scatterPlot3.LineToBaseWidth = 5F;
            this.scatterPlot3.LineWidth = 2F;
            this.scatterPlot3.XAxis = this.xAxis4;
            this.scatterPlot3.YAxis = this.yAxis4;
            this.xAxis4.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxis4.Range = new NationalInstruments.UI.Range(-1D, 32D);
            this.yAxis4.Range = new NationalInstruments.UI.Range(-2.5E-11D, 2.5E-10D);

            // resources for label27
            this.label27.AccessibleDescription = null;
            this.label27.AccessibleName = null;
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";

            // resources for label21
            this.label21.AccessibleDescription = null;
            this.label21.AccessibleName = null;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";

            // resources for fcu_yposition_readback_edit
            this.fcu_yposition_readback_edit.AccessibleDescription = null;
            this.fcu_yposition_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.fcu_yposition_readback_edit, "fcu_yposition_readback_edit");
            this.fcu_yposition_readback_edit.BackColor = System.Drawing.Color.Black;
            this.fcu_yposition_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.fcu_yposition_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
            this.fcu_yposition_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.fcu_yposition_readback_edit.Name = "fcu_yposition_readback_edit";
            
            // resources for PositionGraphFCU
            this.PositionGraphFCU.AccessibleDescription = null;
            this.PositionGraphFCU.AccessibleName = null;
            resources.ApplyResources(this.PositionGraphFCU, "PositionGraphFCU");
            this.PositionGraphFCU.BackgroundImage = null;
            this.PositionGraphFCU.Caption = "Beam Position";
            this.PositionGraphFCU.Name = "PositionGraphFCU";
            this.PositionGraphFCU.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot1});
            this.PositionGraphFCU.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis2});
            this.PositionGraphFCU.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis2});
            this.scatterPlot1.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.scatterPlot1.PointSize = new System.Drawing.Size(15, 15);
            this.scatterPlot1.PointStyle = NationalInstruments.UI.PointStyle.SolidDiamond;
            this.scatterPlot1.XAxis = this.xAxis2;
            this.scatterPlot1.YAxis = this.yAxis2;
            this.xAxis2.MajorDivisions.GridColor = System.Drawing.Color.Lime;
            this.xAxis2.MajorDivisions.GridVisible = true;
            this.xAxis2.MajorDivisions.Interval = 1D;
            this.xAxis2.MajorDivisions.TickLength = 1F;
            this.xAxis2.MinorDivisions.GridColor = System.Drawing.Color.Lime;
            this.xAxis2.MinorDivisions.GridVisible = true;
            this.xAxis2.MinorDivisions.TickLength = 1F;
            this.xAxis2.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxis2.Range = new NationalInstruments.UI.Range(-1D, 32D);
            this.yAxis2.MajorDivisions.GridColor = System.Drawing.Color.Lime;
            this.yAxis2.MajorDivisions.GridVisible = true;
            this.yAxis2.MajorDivisions.Interval = 1D;
            this.yAxis2.MajorDivisions.TickLength = 1F;
            this.yAxis2.MinorDivisions.GridColor = System.Drawing.Color.Lime;
            this.yAxis2.MinorDivisions.GridVisible = true;
            this.yAxis2.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxis2.Range = new NationalInstruments.UI.Range(-1D, 32D);

            // resources for label25
            this.label25.AccessibleDescription = null;
            this.label25.AccessibleName = null;
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            
            // resources for NECUDisplayTab
            this.NECUDisplayTab.AccessibleDescription = null;
            this.NECUDisplayTab.AccessibleName = null;
            resources.ApplyResources(this.NECUDisplayTab, "NECUDisplayTab");
            this.NECUDisplayTab.BackgroundImage = null;
            this.NECUDisplayTab.Controls.Add(this.XAxisGraphNECU);
            this.NECUDisplayTab.Controls.Add(this.necu_ywidth_readback_edit);
            this.NECUDisplayTab.Controls.Add(this.label50);
            this.NECUDisplayTab.Controls.Add(this.necu_xposition_readback_edit);
            this.NECUDisplayTab.Controls.Add(this.necu_xwidth_readback_edit);
            this.NECUDisplayTab.Controls.Add(this.YAxisGraphNECU);
            this.NECUDisplayTab.Controls.Add(this.label54);
            this.NECUDisplayTab.Controls.Add(this.label55);
            this.NECUDisplayTab.Controls.Add(this.necu_yposition_readback_edit);
            this.NECUDisplayTab.Controls.Add(this.PositionGraphNECU);
            this.NECUDisplayTab.Controls.Add(this.label56);
            this.NECUDisplayTab.Font = null;
            this.NECUDisplayTab.Name = "NECUDisplayTab";
            this.NECUDisplayTab.UseVisualStyleBackColor = true;
            
            // resources for XAxisGraphNECU
            this.XAxisGraphNECU.AccessibleDescription = null;
            this.XAxisGraphNECU.AccessibleName = null;
            resources.ApplyResources(this.XAxisGraphNECU, "XAxisGraphNECU");
            this.XAxisGraphNECU.BackgroundImage = null;
            this.XAxisGraphNECU.Caption = "X Axis";
            this.XAxisGraphNECU.Name = "XAxisGraphNECU";
            this.XAxisGraphNECU.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot6});
            this.XAxisGraphNECU.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis7});
            this.XAxisGraphNECU.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis7});
            this.scatterPlot6.FillMode = NationalInstruments.UI.PlotFillMode.Lines;
            this.scatterPlot6.LineColor = System.Drawing.Color.Yellow;
            this.scatterPlot6.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.scatterPlot6.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.scatterPlot6.LineToBaseColor = System.Drawing.Color.Yellow;
            this.scatterPlot6.LineToBaseWidth = 5F;
            this.scatterPlot6.LineWidth = 2F;
            this.scatterPlot6.XAxis = this.xAxis7;
            this.scatterPlot6.YAxis = this.yAxis7;
            this.xAxis7.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxis7.Range = new NationalInstruments.UI.Range(-1D, 32D);
            this.yAxis7.Range = new NationalInstruments.UI.Range(-2.5E-11D, 2.5E-10D);

            // resources for necu_ywidth_readback_edit
            this.necu_ywidth_readback_edit.AccessibleDescription = null;
            this.necu_ywidth_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.necu_ywidth_readback_edit, "necu_ywidth_readback_edit");
            this.necu_ywidth_readback_edit.BackColor = System.Drawing.Color.Black;
            this.necu_ywidth_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.necu_ywidth_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
            this.necu_ywidth_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.necu_ywidth_readback_edit.Name = "necu_ywidth_readback_edit";
            
            // resources for label50
            this.label50.AccessibleDescription = null;
            this.label50.AccessibleName = null;
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            
            // resources for necu_xposition_readback_edit
            this.necu_xposition_readback_edit.AccessibleDescription = null;
            this.necu_xposition_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.necu_xposition_readback_edit, "necu_xposition_readback_edit");
            this.necu_xposition_readback_edit.BackColor = System.Drawing.Color.Black;
            this.necu_xposition_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.necu_xposition_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
            this.necu_xposition_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.necu_xposition_readback_edit.Name = "necu_xposition_readback_edit";
            
            // resources for necu_xwidth_readback_edit
            this.necu_xwidth_readback_edit.AccessibleDescription = null;
            this.necu_xwidth_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.necu_xwidth_readback_edit, "necu_xwidth_readback_edit");
            this.necu_xwidth_readback_edit.BackColor = System.Drawing.Color.Black;
            this.necu_xwidth_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.necu_xwidth_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
            this.necu_xwidth_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.necu_xwidth_readback_edit.Name = "necu_xwidth_readback_edit";
            
            // resources for YAxisGraphNECU
            this.YAxisGraphNECU.AccessibleDescription = null;
            this.YAxisGraphNECU.AccessibleName = null;
            resources.ApplyResources(this.YAxisGraphNECU, "YAxisGraphNECU");
            this.YAxisGraphNECU.BackgroundImage = null;
            this.YAxisGraphNECU.Caption = "Y Axis";
            this.YAxisGraphNECU.Name = "YAxisGraphNECU";
            this.YAxisGraphNECU.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot7});
            this.YAxisGraphNECU.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis8});
            this.YAxisGraphNECU.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis8});
            this.scatterPlot7.FillMode = NationalInstruments.UI.PlotFillMode.Lines;
            this.scatterPlot7.LineColor = System.Drawing.Color.Yellow;
            this.scatterPlot7.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.scatterPlot7.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.scatterPlot7.LineToBaseColor = System.Drawing.Color.Yellow;
            this.scatterPlot7.LineToBaseWidth = 5F;
            this.scatterPlot7.LineWidth = 2F;
            this.scatterPlot7.XAxis = this.xAxis8;
            this.scatterPlot7.YAxis = this.yAxis8;
            this.xAxis8.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxis8.Range = new NationalInstruments.UI.Range(-1D, 32D);
            this.yAxis8.Range = new NationalInstruments.UI.Range(-2.5E-11D, 2.5E-10D);

            // resources for label54
            this.label54.AccessibleDescription = null;
            this.label54.AccessibleName = null;
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            
            // resources for label55
            this.label55.AccessibleDescription = null;
            this.label55.AccessibleName = null;
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            
            // resources for necu_yposition_readback_edit
            this.necu_yposition_readback_edit.AccessibleDescription = null;
            this.necu_yposition_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.necu_yposition_readback_edit, "necu_yposition_readback_edit");
            this.necu_yposition_readback_edit.BackColor = System.Drawing.Color.Black;
            this.necu_yposition_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.necu_yposition_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
            this.necu_yposition_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.necu_yposition_readback_edit.Name = "necu_yposition_readback_edit";
            
            // resources for PositionGraphNECU
            this.PositionGraphNECU.AccessibleDescription = null;
            this.PositionGraphNECU.AccessibleName = null;
            resources.ApplyResources(this.PositionGraphNECU, "PositionGraphNECU");
            this.PositionGraphNECU.BackgroundImage = null;
            this.PositionGraphNECU.Caption = "Beam Position";
            this.PositionGraphNECU.Name = "PositionGraphNECU";
            this.PositionGraphNECU.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot8});
            this.PositionGraphNECU.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis9});
            this.PositionGraphNECU.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis9});
            this.scatterPlot8.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.scatterPlot8.PointSize = new System.Drawing.Size(15, 15);
            this.scatterPlot8.PointStyle = NationalInstruments.UI.PointStyle.SolidDiamond;
            this.scatterPlot8.XAxis = this.xAxis9;
            this.scatterPlot8.YAxis = this.yAxis9;
            this.xAxis9.MajorDivisions.GridColor = System.Drawing.Color.Lime;
            this.xAxis9.MajorDivisions.GridVisible = true;
            this.xAxis9.MajorDivisions.Interval = 1D;
            this.xAxis9.MajorDivisions.TickLength = 1F;
            this.xAxis9.MinorDivisions.GridColor = System.Drawing.Color.Lime;
            this.xAxis9.MinorDivisions.GridVisible = true;
            this.xAxis9.MinorDivisions.TickLength = 1F;
            this.xAxis9.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxis9.Range = new NationalInstruments.UI.Range(-1D, 13D);
            this.yAxis9.MajorDivisions.GridColor = System.Drawing.Color.Lime;
            this.yAxis9.MajorDivisions.GridVisible = true;
            this.yAxis9.MajorDivisions.Interval = 1D;
            this.yAxis9.MajorDivisions.TickLength = 1F;
            this.yAxis9.MinorDivisions.GridColor = System.Drawing.Color.Lime;
            this.yAxis9.MinorDivisions.GridVisible = true;
            this.yAxis9.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxis9.Range = new NationalInstruments.UI.Range(-1D, 32D);
            
            // resources for label56
            this.label56.AccessibleDescription = null;
            this.label56.AccessibleName = null;
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";

            // resources for groupBox2
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.NECUStatusLabel);
            this.groupBox2.ForeColor = System.Drawing.Color.DarkBlue;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            
            // resources for NECUStatusLabel
            this.NECUStatusLabel.AccessibleDescription = null;
            this.NECUStatusLabel.AccessibleName = null;
            resources.ApplyResources(this.NECUStatusLabel, "NECUStatusLabel");
            this.NECUStatusLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.NECUStatusLabel.Name = "NECUStatusLabel";
            
            // resources for XDRPrepareCheck
            this.XDRPrepareCheck.AccessibleDescription = null;
            this.XDRPrepareCheck.AccessibleName = null;
            resources.ApplyResources(this.XDRPrepareCheck, "XDRPrepareCheck");
            this.XDRPrepareCheck.BackgroundImage = null;
            this.XDRPrepareCheck.Checked = true;
            this.XDRPrepareCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.XDRPrepareCheck.Font = null;
            this.XDRPrepareCheck.Name = "XDRPrepareCheck";
            this.XDRPrepareCheck.UseVisualStyleBackColor = true;

            // resources for ClearErrorsButton
            this.ClearErrorsButton.AccessibleDescription = null;
            this.ClearErrorsButton.AccessibleName = null;
            resources.ApplyResources(this.ClearErrorsButton, "ClearErrorsButton");
            this.ClearErrorsButton.BackgroundImage = null;
            this.ClearErrorsButton.Name = "ClearErrorsButton";
            this.ClearErrorsButton.UseVisualStyleBackColor = true;
            this.ClearErrorsButton.Click += new System.EventHandler(this.ClearErrorsButton_Click_1);
            
            // resources for RCUStatusBox
            this.RCUStatusBox.AccessibleDescription = null;
            this.RCUStatusBox.AccessibleName = null;
            resources.ApplyResources(this.RCUStatusBox, "RCUStatusBox");
            this.RCUStatusBox.BackgroundImage = null;
            this.RCUStatusBox.Controls.Add(this.RCUStatusLabel);
            this.RCUStatusBox.ForeColor = System.Drawing.Color.DarkBlue;
            this.RCUStatusBox.Name = "RCUStatusBox";
            this.RCUStatusBox.TabStop = false;
            
            // resources for RCUStatusLabel
            this.RCUStatusLabel.AccessibleDescription = null;
            this.RCUStatusLabel.AccessibleName = null;
            resources.ApplyResources(this.RCUStatusLabel, "RCUStatusLabel");
            this.RCUStatusLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.RCUStatusLabel.Name = "RCUStatusLabel";
            
            // resources for LiveDataGroupBox
            this.LiveDataGroupBox.AccessibleDescription = null;
            this.LiveDataGroupBox.AccessibleName = null;
            resources.ApplyResources(this.LiveDataGroupBox, "LiveDataGroupBox");
            this.LiveDataGroupBox.BackgroundImage = null;
            this.LiveDataGroupBox.Controls.Add(this.LiveDataTabControl);
            this.LiveDataGroupBox.Name = "LiveDataGroupBox";
            this.LiveDataGroupBox.TabStop = false;

            // resources for LiveDataTabControl
            this.LiveDataTabControl.AccessibleDescription = null;
            this.LiveDataTabControl.AccessibleName = null;
            resources.ApplyResources(this.LiveDataTabControl, "LiveDataTabControl");
            this.LiveDataTabControl.BackgroundImage = null;
            this.LiveDataTabControl.Controls.Add(this.SGCULiveDataTab);
            this.LiveDataTabControl.Controls.Add(this.RCULiveDataTab);
            this.LiveDataTabControl.Controls.Add(this.FCULiveDataTab);
            this.LiveDataTabControl.Controls.Add(this.NECULiveDataTab);
            this.LiveDataTabControl.Name = "LiveDataTabControl";
            this.LiveDataTabControl.SelectedIndex = 0;

            // resources for SGCULiveDataTab
            this.SGCULiveDataTab.AccessibleDescription = null;
            this.SGCULiveDataTab.AccessibleName = null;
            resources.ApplyResources(this.SGCULiveDataTab, "SGCULiveDataTab");
            this.SGCULiveDataTab.BackColor = System.Drawing.Color.Transparent;
            this.SGCULiveDataTab.BackgroundImage = null;
            this.SGCULiveDataTab.Controls.Add(this.SGCUContainer);
            this.SGCULiveDataTab.Font = null;
            this.SGCULiveDataTab.Name = "SGCULiveDataTab";
            this.SGCULiveDataTab.UseVisualStyleBackColor = true;
            
            // resources for SGCUContainer
            this.SGCUContainer.AccessibleDescription = null;
            this.SGCUContainer.AccessibleName = null;
            resources.ApplyResources(this.SGCUContainer, "SGCUContainer");
            this.SGCUContainer.BackgroundImage = null;
            this.SGCUContainer.Controls.Add(this.tabControl1);
            this.SGCUContainer.Font = null;
            this.SGCUContainer.Name = "SGCUContainer";
            
            // resources for tabControl1
            this.tabControl1.AccessibleDescription = null;
            this.tabControl1.AccessibleName = null;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.BackgroundImage = null;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = null;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            
            // resources for tabPage1
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.sgcu_beam_current_command_edit);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.sgcu_dose_command_edit);
            this.tabPage1.Controls.Add(this.sgcu_xsmps_current_command_edit);
            this.tabPage1.Controls.Add(this.sgcu_ysmps_current_command_edit);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            
            // resources for tabPage2
            this.tabPage2.AccessibleDescription = null;
            this.tabPage2.AccessibleName = null;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackgroundImage = null;
            this.tabPage2.Controls.Add(this.label32);
            this.tabPage2.Controls.Add(this.sgcu_beam_current_readback_edit);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.sgcu_ysmps_voltage_readback_edit);
            this.tabPage2.Controls.Add(this.sgcu_xsmps_current_readback_edit);
            this.tabPage2.Controls.Add(this.sgcu_dose_rate_readback_edit);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.sgcu_ysmps_current_readback_edit);
            this.tabPage2.Controls.Add(this.sgcu_xsmps_voltage_readback_edit);
            this.tabPage2.Controls.Add(this.sgcu_dose_readback_edit);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Font = null;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;

            // resources for RCULiveDataTab
            this.RCULiveDataTab.AccessibleDescription = null;
            this.RCULiveDataTab.AccessibleName = null;
            resources.ApplyResources(this.RCULiveDataTab, "RCULiveDataTab");
            this.RCULiveDataTab.BackColor = System.Drawing.Color.Transparent;
            this.RCULiveDataTab.BackgroundImage = null;
            this.RCULiveDataTab.Controls.Add(this.RCUContainer);
            this.RCULiveDataTab.Font = null;
            this.RCULiveDataTab.Name = "RCULiveDataTab";
            this.RCULiveDataTab.UseVisualStyleBackColor = true;
            
            // resources for RCUContainer
            this.RCUContainer.AccessibleDescription = null;
            this.RCUContainer.AccessibleName = null;
            resources.ApplyResources(this.RCUContainer, "RCUContainer");
            this.RCUContainer.BackgroundImage = null;
            this.RCUContainer.Controls.Add(this.groupBox7);
            this.RCUContainer.Font = null;
            this.RCUContainer.Name = "RCUContainer";
            
            // resources for groupBox7
            this.groupBox7.AccessibleDescription = null;
            this.groupBox7.AccessibleName = null;
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.BackgroundImage = null;
            this.groupBox7.Controls.Add(this.label31);
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Controls.Add(this.rcu_dose_readback_edit);
            this.groupBox7.Controls.Add(this.rcu_fieldy_readback_edit);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Controls.Add(this.rcu_fieldx_readback_edit);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.rcu_ysmps_voltage_readback_edit);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.rcu_xsmps_voltage_readback_edit);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.rcu_dose_rate_readback_edit);
            this.groupBox7.Controls.Add(this.rcu_ysmps_current_readback_edit);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Controls.Add(this.rcu_xsmps_current_readback_edit);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            
            // resources for label31
            this.label31.AccessibleDescription = null;
            this.label31.AccessibleName = null;
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            
            // resources for label22
            this.label22.AccessibleDescription = null;
            this.label22.AccessibleName = null;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            
            // resources for rcu_dose_readback_edit
            this.rcu_dose_readback_edit.AccessibleDescription = null;
            this.rcu_dose_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.rcu_dose_readback_edit, "rcu_dose_readback_edit");
            this.rcu_dose_readback_edit.BackColor = System.Drawing.Color.Black;
            this.rcu_dose_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.rcu_dose_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
            this.rcu_dose_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.rcu_dose_readback_edit.Name = "rcu_dose_readback_edit";
            
            // resources for rcu_fieldy_readback_edit
            this.rcu_fieldy_readback_edit.AccessibleDescription = null;
            this.rcu_fieldy_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.rcu_fieldy_readback_edit, "rcu_fieldy_readback_edit");
            this.rcu_fieldy_readback_edit.BackColor = System.Drawing.Color.Black;
            this.rcu_fieldy_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.rcu_fieldy_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.rcu_fieldy_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.rcu_fieldy_readback_edit.Name = "rcu_fieldy_readback_edit";

            // resources for label23
            this.label23.AccessibleDescription = null;
            this.label23.AccessibleName = null;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            
            // resources for rcu_fieldx_readback_edit
            this.rcu_fieldx_readback_edit.AccessibleDescription = null;
            this.rcu_fieldx_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.rcu_fieldx_readback_edit, "rcu_fieldx_readback_edit");
            this.rcu_fieldx_readback_edit.BackColor = System.Drawing.Color.Black;
            this.rcu_fieldx_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.rcu_fieldx_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.rcu_fieldx_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.rcu_fieldx_readback_edit.Name = "rcu_fieldx_readback_edit";
            
            // resources for label16
            this.label16.AccessibleDescription = null;
            this.label16.AccessibleName = null;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            
            // resources for rcu_ysmps_voltage_readback_edit
            this.rcu_ysmps_voltage_readback_edit.AccessibleDescription = null;
            this.rcu_ysmps_voltage_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.rcu_ysmps_voltage_readback_edit, "rcu_ysmps_voltage_readback_edit");
            this.rcu_ysmps_voltage_readback_edit.BackColor = System.Drawing.Color.Black;
            this.rcu_ysmps_voltage_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.rcu_ysmps_voltage_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.rcu_ysmps_voltage_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.rcu_ysmps_voltage_readback_edit.Name = "rcu_ysmps_voltage_readback_edit";
            
            // resources for label17
            this.label17.AccessibleDescription = null;
            this.label17.AccessibleName = null;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            
            // resources for rcu_xsmps_voltage_readback_edit
            this.rcu_xsmps_voltage_readback_edit.AccessibleDescription = null;
            this.rcu_xsmps_voltage_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.rcu_xsmps_voltage_readback_edit, "rcu_xsmps_voltage_readback_edit");
            this.rcu_xsmps_voltage_readback_edit.BackColor = System.Drawing.Color.Black;
            this.rcu_xsmps_voltage_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.rcu_xsmps_voltage_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.rcu_xsmps_voltage_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.rcu_xsmps_voltage_readback_edit.Name = "rcu_xsmps_voltage_readback_edit";
            
            // resources for label18
            this.label18.AccessibleDescription = null;
            this.label18.AccessibleName = null;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            
            // resources for label19
            this.label19.AccessibleDescription = null;
            this.label19.AccessibleName = null;
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            
            // resources for rcu_dose_rate_readback_edit
            this.rcu_dose_rate_readback_edit.AccessibleDescription = null;
            this.rcu_dose_rate_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.rcu_dose_rate_readback_edit, "rcu_dose_rate_readback_edit");
            this.rcu_dose_rate_readback_edit.BackColor = System.Drawing.Color.Black;
            this.rcu_dose_rate_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.rcu_dose_rate_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
            this.rcu_dose_rate_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.rcu_dose_rate_readback_edit.Name = "rcu_dose_rate_readback_edit";
            
            // resources for rcu_ysmps_current_readback_edit
            this.rcu_ysmps_current_readback_edit.AccessibleDescription = null;
            this.rcu_ysmps_current_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.rcu_ysmps_current_readback_edit, "rcu_ysmps_current_readback_edit");
            this.rcu_ysmps_current_readback_edit.BackColor = System.Drawing.Color.Black;
            this.rcu_ysmps_current_readback_edit.ForeColor = System.Drawing.Color.Lime;
        }
    }
}

/*
 * Sets up part of the form's controls from localized resources: SCT strip DAC editors and plots,
 * status readouts, setup checkboxes, calibration controls and graph menu items, with their event
 * handlers.
 */
#region Namespace Inclusions

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using NationalInstruments;
using NationalInstruments.UI;

// Custom includes.
using GrayIris.Utilities;

#endregion

namespace GatewayDiagnostic
{
    public partial class GatewayDiagnosticGUI : System.Windows.Forms.Form
    {
     
        /// <summary>
        /// Only sets properties on existing control fields and constructs none, so those fields
        /// must be created before this runs.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GatewayDiagnosticGUI));
            // 
            // SCTStripDacXLabel4
            // 
            SCTStripDacXLabel4.AccessibleName = null;
            resources.ApplyResources(SCTStripDacXLabel4, "SCTStripDacXLabel4");
            SCTStripDacXLabel4.Name = "SCTStripDacXLabel4";
            // 
            // SCTStripDacXLabel1
            // 
            SCTStripDacXLabel1.AccessibleDescription = null;
            SCTStripDacXLabel1.AccessibleName = null;
            resources.ApplyResources(SCTStripDacXLabel1, "SCTStripDacXLabel1");
            SCTStripDacXLabel1.Name = "SCTStripDacXLabel1";
            // 
            // SCTStripDacXLabel3
            // 
            SCTStripDacXLabel3.AccessibleDescription = null;
            SCTStripDacXLabel3.AccessibleName = null;
            resources.ApplyResources(SCTStripDacXLabel3, "SCTStripDacXLabel3");
            SCTStripDacXLabel3.Name = "SCTStripDacXLabel3";
            // 
            // SCTXStripDacEditArray1
            // 
            SCTXStripDacEditArray1.AccessibleDescription = null;
            SCTXStripDacEditArray1.AccessibleName = null;
            resources.ApplyResources(SCTXStripDacEditArray1, "SCTXStripDacEditArray1");
            SCTXStripDacEditArray1.BackgroundImage = null;
            SCTXStripDacEditArray1.Font = null;
            SCTXStripDacEditArray1.ItemTemplate.AccessibleDescription = null;
            SCTXStripDacEditArray1.ItemTemplate.AccessibleName = null;
            SCTXStripDacEditArray1.ItemTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SCTXStripDacEditArray1.ItemTemplate.Anchor")));
            SCTXStripDacEditArray1.ItemTemplate.AutoSize = ((bool)(resources.GetObject("SCTXStripDacEditArray1.ItemTemplate.AutoSize")));
            SCTXStripDacEditArray1.ItemTemplate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SCTXStripDacEditArray1.ItemTemplate.Dock")));
            SCTXStripDacEditArray1.ItemTemplate.Font = ((System.Drawing.Font)(resources.GetObject("SCTXStripDacEditArray1.ItemTemplate.Font")));
            SCTXStripDacEditArray1.ItemTemplate.FormatMode = NumericFormatMode.CreateScientificMode(3);
            SCTXStripDacEditArray1.ItemTemplate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SCTXStripDacEditArray1.ItemTemplate.ImeMode")));
            SCTXStripDacEditArray1.ItemTemplate.InteractionMode = NumericEditInteractionModes.IncrementAndDecrement;
            SCTXStripDacEditArray1.ItemTemplate.Location = ((System.Drawing.Point)(resources.GetObject("SCTXStripDacEditArray1.ItemTemplate.Location")));
            SCTXStripDacEditArray1.ItemTemplate.Name = "";
            SCTXStripDacEditArray1.ItemTemplate.OutOfRangeMode = NumericOutOfRangeMode.Ignore;
            SCTXStripDacEditArray1.ItemTemplate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SCTXStripDacEditArray1.ItemTemplate.RightToLeft")));
            SCTXStripDacEditArray1.ItemTemplate.TabIndex = ((int)(resources.GetObject("SCTXStripDacEditArray1.ItemTemplate.TabIndex")));
            SCTXStripDacEditArray1.ItemTemplate.TabStop = false;
            SCTXStripDacEditArray1.ItemTemplate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("SCTXStripDacEditArray1.ItemTemplate.TextAlign")));
            SCTXStripDacEditArray1.ItemTemplate.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("SCTXStripDacEditArray1.ItemTemplate.UpDownAlign")));
            SCTXStripDacEditArray1.Name = "SCTXStripDacEditArray1";
            SCTXStripDacEditArray1.ScaleMode = ControlArrayScaleMode.CreateFixedMode(8);
            SCTXStripDacEditArray1.ValuesChanged += new System.EventHandler(DacValuesChanged);
            // 
            // SCTStripDacXLabel2
            // 
            SCTStripDacXLabel2.AccessibleDescription = null;
            SCTStripDacXLabel2.AccessibleName = null;
            resources.ApplyResources(SCTStripDacXLabel2, "SCTStripDacXLabel2");
            SCTStripDacXLabel2.Name = "SCTStripDacXLabel2";
            // 
            // SCTXStripDacEditArray2
            // 
            SCTXStripDacEditArray2.AccessibleDescription = null;
            SCTXStripDacEditArray2.AccessibleName = null;
            resources.ApplyResources(SCTXStripDacEditArray2, "SCTXStripDacEditArray2");
            SCTXStripDacEditArray2.BackgroundImage = null;
            SCTXStripDacEditArray2.Font = null;
            SCTXStripDacEditArray2.ItemTemplate.AccessibleDescription = null;
            SCTXStripDacEditArray2.ItemTemplate.AccessibleName = null;
            SCTXStripDacEditArray2.ItemTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SCTXStripDacEditArray2.ItemTemplate.Anchor")));
            SCTXStripDacEditArray2.ItemTemplate.AutoSize = ((bool)(resources.GetObject("SCTXStripDacEditArray2.ItemTemplate.AutoSize")));
            SCTXStripDacEditArray2.ItemTemplate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SCTXStripDacEditArray2.ItemTemplate.Dock")));
            SCTXStripDacEditArray2.ItemTemplate.Font = ((System.Drawing.Font)(resources.GetObject("SCTXStripDacEditArray2.ItemTemplate.Font")));
            SCTXStripDacEditArray2.ItemTemplate.FormatMode = NumericFormatMode.CreateScientificMode(3);
            SCTXStripDacEditArray2.ItemTemplate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SCTXStripDacEditArray2.ItemTemplate.ImeMode")));
            SCTXStripDacEditArray2.ItemTemplate.InteractionMode = NumericEditInteractionModes.IncrementAndDecrement;
            SCTXStripDacEditArray2.ItemTemplate.Location = ((System.Drawing.Point)(resources.GetObject("SCTXStripDacEditArray2.ItemTemplate.Location")));
            SCTXStripDacEditArray2.ItemTemplate.Name = "";
            SCTXStripDacEditArray2.ItemTemplate.OutOfRangeMode = NumericOutOfRangeMode.Ignore;
            SCTXStripDacEditArray2.ItemTemplate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SCTXStripDacEditArray2.ItemTemplate.RightToLeft")));
            SCTXStripDacEditArray2.ItemTemplate.TabIndex = ((int)(resources.GetObject("SCTXStripDacEditArray2.ItemTemplate.TabIndex")));
            SCTXStripDacEditArray2.ItemTemplate.TabStop = false;
            SCTXStripDacEditArray2.ItemTemplate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("SCTXStripDacEditArray2.ItemTemplate.TextAlign")));
            SCTXStripDacEditArray2.ItemTemplate.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("SCTXStripDacEditArray2.ItemTemplate.UpDownAlign")));
            SCTXStripDacEditArray2.Name = "SCTXStripDacEditArray2";
            SCTXStripDacEditArray2.ScaleMode = ControlArrayScaleMode.CreateFixedMode(8);
            SCTXStripDacEditArray2.ValuesChanged += new System.EventHandler(DacValuesChanged);
            // 
            // SCTXStripDacPlot
            // 
            SCTXStripDacPlot.AccessibleDescription = null;
            SCTXStripDacPlot.AccessibleName = null;
            resources.ApplyResources(SCTXStripDacPlot, "SCTXStripDacPlot");
            SCTXStripDacPlot.BackgroundImage = null;
            SCTXStripDacPlot.Caption = "X Axis";
            SCTXStripDacPlot.Name = "SCTXStripDacPlot";
            SCTXStripDacPlot.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot5});
            this.SCTXStripDacPlot.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis6});
            this.SCTXStripDacPlot.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis6});
            // 
            // scatterPlot5
            // 
            this.scatterPlot5.FillMode = NationalInstruments.UI.PlotFillMode.ZeroBaseLine;
            this.scatterPlot5.LineColor = System.Drawing.Color.Yellow;
            this.scatterPlot5.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefined;
            this.scatterPlot5.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.scatterPlot5.LineToBaseColor = System.Drawing.Color.Yellow;
            this.scatterPlot5.LineToBaseWidth = 5F;
            this.scatterPlot5.LineWidth = 2F;
            this.scatterPlot5.XAxis = this.xAxis6;
            this.scatterPlot5.YAxis = this.yAxis6;
            // 
            // xAxis6
            // 
            this.xAxis6.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxis6.Range = new NationalInstruments.UI.Range(-1, 32);
            // 
            // yAxis6
            // 
            this.yAxis6.Range = new NationalInstruments.UI.Range(-2.5E-11, 2.5E-10);
            // 
            // SCTYStripDacPlot
            // 
            SCTYStripDacPlot.AccessibleDescription = null;
            SCTYStripDacPlot.AccessibleName = null;
            resources.ApplyResources(SCTYStripDacPlot, "SCTYStripDacPlot");
            SCTYStripDacPlot.BackgroundImage = null;
            SCTYStripDacPlot.Caption = "Y Axis";
            SCTYStripDacPlot.Name = "SCTYStripDacPlot";
            SCTYStripDacPlot.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot4});
            this.SCTYStripDacPlot.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis5});
            this.SCTYStripDacPlot.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis5});
            // 
            // scatterPlot4
            // 
            this.scatterPlot4.FillMode = NationalInstruments.UI.PlotFillMode.ZeroBaseLine;
            this.scatterPlot4.LineColor = System.Drawing.Color.Yellow;
            this.scatterPlot4.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefined;
            this.scatterPlot4.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.scatterPlot4.LineToBaseColor = System.Drawing.Color.Yellow;
            this.scatterPlot4.LineToBaseWidth = 5F;
            this.scatterPlot4.LineWidth = 2F;
            this.scatterPlot4.XAxis = this.xAxis5;
            this.scatterPlot4.YAxis = this.yAxis5;
            // 
            // xAxis5
            // 
            this.xAxis5.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxis5.Range = new NationalInstruments.UI.Range(-1, 32);
            // 
            // yAxis5
            // 
            this.yAxis5.Range = new NationalInstruments.UI.Range(-2.5E-11, 2.5E-10);
            // 
            // groupBox1
            // 
            groupBox1.AccessibleDescription = null;
            groupBox1.AccessibleName = null;
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.BackgroundImage = null;
            groupBox1.Controls.Add(this.SCTErrorEdit);
            groupBox1.Controls.Add(this.label38);
            groupBox1.Controls.Add(this.SCTTimesliceEdit);
            groupBox1.Controls.Add(this.label37);
            groupBox1.Controls.Add(this.SCTStatusLED);
            groupBox1.Controls.Add(this.SCTLastErrorEdit);
            groupBox1.Controls.Add(this.label36);
            groupBox1.Controls.Add(this.SCTLastErrorLabel);
            groupBox1.Controls.Add(this.SCTStatusMessagesSentEdit);
            groupBox1.Controls.Add(this.label30);
            groupBox1.Controls.Add(this.SCTErrorsLabel);
            groupBox1.Controls.Add(this.SCTErrorsEdit);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // SCTErrorEdit
            // 
            SCTErrorEdit.AccessibleDescription = null;
            SCTErrorEdit.AccessibleName = null;
            resources.ApplyResources(SCTErrorEdit, "SCTErrorEdit");
            SCTErrorEdit.BackColor = System.Drawing.Color.Black;
            SCTErrorEdit.ForeColor = System.Drawing.Color.Lime;
            SCTErrorEdit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
            SCTErrorEdit.InteractionMode = NumericEditInteractionModes.None;
            SCTErrorEdit.Name = "SCTErrorEdit";
            // 
            // label38
            // 
            label38.AccessibleDescription = null;
            label38.AccessibleName = null;
            resources.ApplyResources(label38, "label38");
            label38.Name = "label38";
            // 
            // SCTTimesliceEdit
            // 
            SCTTimesliceEdit.AccessibleDescription = null;
            SCTTimesliceEdit.AccessibleName = null;
            resources.ApplyResources(SCTTimesliceEdit, "SCTTimesliceEdit");
            SCTTimesliceEdit.BackColor = System.Drawing.Color.Black;
            SCTTimesliceEdit.ForeColor = System.Drawing.Color.Lime;
            SCTTimesliceEdit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
            SCTTimesliceEdit.InteractionMode = NumericEditInteractionModes.None;
            SCTTimesliceEdit.Name = "SCTTimesliceEdit";
            // 
            // label37
            // 
            label37.AccessibleDescription = null;
            label37.AccessibleName = null;
            resources.ApplyResources(label37, "label37");
            label37.Name = "label37";
            // 
            // SCTStatusLED
            // 
            SCTStatusLED.AccessibleDescription = null;
            SCTStatusLED.AccessibleName = null;
            resources.ApplyResources(SCTStatusLED, "SCTStatusLED");
            SCTStatusLED.BackgroundImage = null;
            SCTStatusLED.Font = null;
            SCTStatusLED.LedStyle = LedStyle.Round3D;
            SCTStatusLED.Name = "SCTStatusLED";
            SCTStatusLED.OffColor = System.Drawing.Color.Red;
            // 
            // SCTLastErrorEdit
            // 
            SCTLastErrorEdit.AccessibleDescription = null;
            SCTLastErrorEdit.AccessibleName = null;
            resources.ApplyResources(SCTLastErrorEdit, "SCTLastErrorEdit");
            SCTLastErrorEdit.BackColor = System.Drawing.Color.Black;
            SCTLastErrorEdit.ForeColor = System.Drawing.Color.Lime;
            SCTLastErrorEdit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
            SCTLastErrorEdit.InteractionMode = NumericEditInteractionModes.None;
            SCTLastErrorEdit.Name = "SCTLastErrorEdit";
            // 
            // label36
            // 
            label36.AccessibleDescription = null;
            label36.AccessibleName = null;
            resources.ApplyResources(label36, "label36");
            label36.Name = "label36";
            // 
            // SCTLastErrorLabel
            // 
            SCTLastErrorLabel.AccessibleDescription = null;
            SCTLastErrorLabel.AccessibleName = null;
            resources.ApplyResources(SCTLastErrorLabel, "SCTLastErrorLabel");
            SCTLastErrorLabel.Name = "SCTLastErrorLabel";
            // 
            // SCTStatusMessagesSentEdit
            // 
            SCTStatusMessagesSentEdit.AccessibleDescription = null;
            SCTStatusMessagesSentEdit.AccessibleName = null;
            resources.ApplyResources(SCTStatusMessagesSentEdit, "SCTStatusMessagesSentEdit");
            SCTStatusMessagesSentEdit.BackColor = System.Drawing.Color.Black;
            SCTStatusMessagesSentEdit.ForeColor = System.Drawing.Color.Lime;
            SCTStatusMessagesSentEdit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
            SCTStatusMessagesSentEdit.InteractionMode = NumericEditInteractionModes.None;
            SCTStatusMessagesSentEdit.Name = "SCTStatusMessagesSentEdit";
            // 
            // label30
            // 
            label30.AccessibleDescription = null;
            label30.AccessibleName = null;
            resources.ApplyResources(label30, "label30");
            label30.Name = "label30";
            // 
            // SCTErrorsLabel
            // 
            SCTErrorsLabel.AccessibleDescription = null;
            SCTErrorsLabel.AccessibleName = null;
            resources.ApplyResources(SCTErrorsLabel, "SCTErrorsLabel");
            SCTErrorsLabel.Name = "SCTErrorsLabel";
            // 
            // SCTErrorsEdit
            // 
            SCTErrorsEdit.AccessibleDescription = null;
            SCTErrorsEdit.AccessibleName = null;
            resources.ApplyResources(SCTErrorsEdit, "SCTErrorsEdit");
            SCTErrorsEdit.BackColor = System.Drawing.Color.Black;
            SCTErrorsEdit.ForeColor = System.Drawing.Color.Lime;
            SCTErrorsEdit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
            SCTErrorsEdit.InteractionMode = NumericEditInteractionModes.None;
            SCTErrorsEdit.Name = "SCTErrorsEdit";
            // 
            // SCTSetupTab
            // 
            SCTSetupTab.AccessibleDescription = null;
            SCTSetupTab.AccessibleName = null;
            resources.ApplyResources(SCTSetupTab, "SCTSetupTab");
            SCTSetupTab.BackColor = System.Drawing.Color.Transparent;
            SCTSetupTab.BackgroundImage = null;
            SCTSetupTab.Controls.Add(this.SCTLoopbackGroupBox);
            SCTSetupTab.Controls.Add(this.SCTPowerGroupBox);
            SCTSetupTab.Controls.Add(this.SCTFiberPassThruGroupBox);
            SCTSetupTab.Controls.Add(this.SCTCalibrationGroupBox);
            SCTSetupTab.Font = null;
            SCTSetupTab.Name = "SCTSetupTab";
            SCTSetupTab.UseVisualStyleBackColor = true;
            // 
            // SCTLoopbackGroupBox
            // 
            SCTLoopbackGroupBox.AccessibleDescription = null;
            SCTLoopbackGroupBox.AccessibleName = null;
            resources.ApplyResources(SCTLoopbackGroupBox, "SCTLoopbackGroupBox");
            SCTLoopbackGroupBox.BackgroundImage = null;
            SCTLoopbackGroupBox.Controls.Add(this.label40);
            SCTLoopbackGroupBox.Controls.Add(this.SCTLoopbackBeamWidthEdit);
            SCTLoopbackGroupBox.Controls.Add(this.label39);
            SCTLoopbackGroupBox.Controls.Add(this.SCTLoopbackCentroidShiftGainEdit);
            SCTLoopbackGroupBox.Controls.Add(this.SCTLoopbackADCToStripCheck);
            SCTLoopbackGroupBox.Controls.Add(this.SCTLoopbackADCToDACPrimaryCheck);
            SCTLoopbackGroupBox.Name = "SCTLoopbackGroupBox";
            SCTLoopbackGroupBox.TabStop = false;
            // 
            // label40
            // 
            label40.AccessibleDescription = null;
            label40.AccessibleName = null;
            resources.ApplyResources(label40, "label40");
            label40.Name = "label40";
            // 
            // SCTLoopbackBeamWidthEdit
            // 
            SCTLoopbackBeamWidthEdit.AccessibleDescription = null;
            SCTLoopbackBeamWidthEdit.AccessibleName = null;
            resources.ApplyResources(SCTLoopbackBeamWidthEdit, "SCTLoopbackBeamWidthEdit");
            SCTLoopbackBeamWidthEdit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
            SCTLoopbackBeamWidthEdit.InteractionMode = NumericEditInteractionModes.IncrementAndDecrement;
            SCTLoopbackBeamWidthEdit.Name = "SCTLoopbackBeamWidthEdit";
            SCTLoopbackBeamWidthEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(SCTLoopback_AfterChangeValue);
            // 
            // label39
            // 
            label39.AccessibleDescription = null;
            label39.AccessibleName = null;
            resources.ApplyResources(label39, "label39");
            label39.Name = "label39";
            // 
            // SCTLoopbackCentroidShiftGainEdit
            // 
            SCTLoopbackCentroidShiftGainEdit.AccessibleDescription = null;
            SCTLoopbackCentroidShiftGainEdit.AccessibleName = null;
            resources.ApplyResources(SCTLoopbackCentroidShiftGainEdit, "SCTLoopbackCentroidShiftGainEdit");
            SCTLoopbackCentroidShiftGainEdit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
            SCTLoopbackCentroidShiftGainEdit.InteractionMode = NumericEditInteractionModes.IncrementAndDecrement;
            SCTLoopbackCentroidShiftGainEdit.Name = "SCTLoopbackCentroidShiftGainEdit";
            SCTLoopbackCentroidShiftGainEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(SCTLoopback_AfterChangeValue);
            // 
            // SCTLoopbackADCToStripCheck
            // 
            SCTLoopbackADCToStripCheck.AccessibleDescription = null;
            SCTLoopbackADCToStripCheck.AccessibleName = null;
            resources.ApplyResources(SCTLoopbackADCToStripCheck, "SCTLoopbackADCToStripCheck");
            SCTLoopbackADCToStripCheck.BackgroundImage = null;
            SCTLoopbackADCToStripCheck.Font = null;
            SCTLoopbackADCToStripCheck.Name = "SCTLoopbackADCToStripCheck";
            SCTLoopbackADCToStripCheck.UseVisualStyleBackColor = true;
            SCTLoopbackADCToStripCheck.CheckedChanged += new System.EventHandler(SCTLoopback_CheckedChanged);
            // 
            // SCTLoopbackADCToDACPrimaryCheck
            // 
            SCTLoopbackADCToDACPrimaryCheck.AccessibleDescription = null;
            SCTLoopbackADCToDACPrimaryCheck.AccessibleName = null;
            resources.ApplyResources(SCTLoopbackADCToDACPrimaryCheck, "SCTLoopbackADCToDACPrimaryCheck");
            SCTLoopbackADCToDACPrimaryCheck.BackgroundImage = null;
            SCTLoopbackADCToDACPrimaryCheck.Font = null;
            SCTLoopbackADCToDACPrimaryCheck.Name = "SCTLoopbackADCToDACPrimaryCheck";
            SCTLoopbackADCToDACPrimaryCheck.UseVisualStyleBackColor = true;
            SCTLoopbackADCToDACPrimaryCheck.CheckedChanged += new System.EventHandler(SCTLoopback_CheckedChanged);
            // 
            // SCTPowerGroupBox
            // 
            SCTPowerGroupBox.AccessibleDescription = null;
            SCTPowerGroupBox.AccessibleName = null;
            resources.ApplyResources(SCTPowerGroupBox, "SCTPowerGroupBox");
            SCTPowerGroupBox.BackgroundImage = null;
            SCTPowerGroupBox.Controls.Add(this.SCTPowerFCUCheck);
            SCTPowerGroupBox.Controls.Add(this.SCTPowerRCUCheck);
            SCTPowerGroupBox.Controls.Add(this.SCTPowerSGCUCheck);
            SCTPowerGroupBox.Name = "SCTPowerGroupBox";
            SCTPowerGroupBox.TabStop = false;
            // 
            // SCTPowerFCUCheck
            // 
            SCTPowerFCUCheck.AccessibleDescription = null;
            SCTPowerFCUCheck.AccessibleName = null;
            resources.ApplyResources(SCTPowerFCUCheck, "SCTPowerFCUCheck");
            SCTPowerFCUCheck.BackgroundImage = null;
            SCTPowerFCUCheck.Font = null;
            SCTPowerFCUCheck.Name = "SCTPowerFCUCheck";
            SCTPowerFCUCheck.UseVisualStyleBackColor = true;
            SCTPowerFCUCheck.CheckedChanged += new System.EventHandler(SCTPower_CheckedChanged);
            // 
            // SCTPowerRCUCheck
            // 
            SCTPowerRCUCheck.AccessibleDescription = null;
            SCTPowerRCUCheck.AccessibleName = null;
            resources.ApplyResources(SCTPowerRCUCheck, "SCTPowerRCUCheck");
            SCTPowerRCUCheck.BackgroundImage = null;
            SCTPowerRCUCheck.Font = null;
            SCTPowerRCUCheck.Name = "SCTPowerRCUCheck";
            SCTPowerRCUCheck.UseVisualStyleBackColor = true;
            SCTPowerRCUCheck.CheckedChanged += new System.EventHandler(SCTPower_CheckedChanged);
            // 
            // SCTPowerSGCUCheck
            // 
            SCTPowerSGCUCheck.AccessibleDescription = null;
            SCTPowerSGCUCheck.AccessibleName = null;
            resources.ApplyResources(SCTPowerSGCUCheck, "SCTPowerSGCUCheck");
            SCTPowerSGCUCheck.BackgroundImage = null;
            SCTPowerSGCUCheck.Font = null;
            SCTPowerSGCUCheck.Name = "SCTPowerSGCUCheck";
            SCTPowerSGCUCheck.UseVisualStyleBackColor = true;
            SCTPowerSGCUCheck.CheckedChanged += new System.EventHandler(SCTPower_CheckedChanged);
            // 
            // SCTFiberPassThruGroupBox
            // 
            SCTFiberPassThruGroupBox.AccessibleDescription = null;
            SCTFiberPassThruGroupBox.AccessibleName = null;
            resources.ApplyResources(SCTFiberPassThruGroupBox, "SCTFiberPassThruGroupBox");
            SCTFiberPassThruGroupBox.BackgroundImage = null;
            SCTFiberPassThruGroupBox.Controls.Add(this.SCTFiberSGCUToRCUFCUCheck);
            SCTFiberPassThruGroupBox.Controls.Add(this.SCTFiberSGCUI3200SyncCheck);
            SCTFiberPassThruGroupBox.Controls.Add(this.SCTFiberF100ToM10CCheck);
            SCTFiberPassThruGroupBox.Controls.Add(this.SCTFiberFCUCheck);
            SCTFiberPassThruGroupBox.Controls.Add(this.SCTFiberRCUCheck);
            SCTFiberPassThruGroupBox.Controls.Add(this.SCTFiberSGCUCheck);
            SCTFiberPassThruGroupBox.Name = "SCTFiberPassThruGroupBox";
            SCTFiberPassThruGroupBox.TabStop = false;
            // 
            // SCTFiberSGCUToRCUFCUCheck
            // 
            SCTFiberSGCUToRCUFCUCheck.AccessibleDescription = null;
            SCTFiberSGCUToRCUFCUCheck.AccessibleName = null;
            resources.ApplyResources(SCTFiberSGCUToRCUFCUCheck, "SCTFiberSGCUToRCUFCUCheck");
            SCTFiberSGCUToRCUFCUCheck.BackgroundImage = null;
            SCTFiberSGCUToRCUFCUCheck.Font = null;
            SCTFiberSGCUToRCUFCUCheck.Name = "SCTFiberSGCUToRCUFCUCheck";
            SCTFiberSGCUToRCUFCUCheck.UseVisualStyleBackColor = true;
            SCTFiberSGCUToRCUFCUCheck.CheckedChanged += new System.EventHandler(SCTFiberCheck_CheckedChanged);
            // 
            // SCTFiberSGCUI3200SyncCheck
            // 
            SCTFiberSGCUI3200SyncCheck.AccessibleDescription = null;
            SCTFiberSGCUI3200SyncCheck.AccessibleName = null;
            resources.ApplyResources(SCTFiberSGCUI3200SyncCheck, "SCTFiberSGCUI3200SyncCheck");
            SCTFiberSGCUI3200SyncCheck.BackgroundImage = null;
            SCTFiberSGCUI3200SyncCheck.Font = null;
            SCTFiberSGCUI3200SyncCheck.Name = "SCTFiberSGCUI3200SyncCheck";
            SCTFiberSGCUI3200SyncCheck.UseVisualStyleBackColor = true;
            SCTFiberSGCUI3200SyncCheck.CheckedChanged += new System.EventHandler(SCTFiberCheck_CheckedChanged);
            // 
            // SCTFiberF100ToM10CCheck
            // 
            SCTFiberF100ToM10CCheck.AccessibleDescription = null;
            SCTFiberF100ToM10CCheck.AccessibleName = null;
            resources.ApplyResources(SCTFiberF100ToM10CCheck, "SCTFiberF100ToM10CCheck");
            SCTFiberF100ToM10CCheck.BackgroundImage = null;
            SCTFiberF100ToM10CCheck.Font = null;
            SCTFiberF100ToM10CCheck.Name = "SCTFiberF100ToM10CCheck";
            SCTFiberF100ToM10CCheck.UseVisualStyleBackColor = true;
            SCTFiberF100ToM10CCheck.CheckedChanged += new System.EventHandler(SCTFiberCheck_CheckedChanged);
            // 
            // SCTFiberFCUCheck
            // 
            SCTFiberFCUCheck.AccessibleDescription = null;
            SCTFiberFCUCheck.AccessibleName = null;
            resources.ApplyResources(SCTFiberFCUCheck, "SCTFiberFCUCheck");
            SCTFiberFCUCheck.BackgroundImage = null;
            SCTFiberFCUCheck.Font = null;
            SCTFiberFCUCheck.Name = "SCTFiberFCUCheck";
            SCTFiberFCUCheck.UseVisualStyleBackColor = true;
            SCTFiberFCUCheck.CheckedChanged += new System.EventHandler(SCTFiberCheck_CheckedChanged);
            // 
            // SCTFiberRCUCheck
            // 
            SCTFiberRCUCheck.AccessibleDescription = null;
            SCTFiberRCUCheck.AccessibleName = null;
            resources.ApplyResources(SCTFiberRCUCheck, "SCTFiberRCUCheck");
            SCTFiberRCUCheck.BackgroundImage = null;
            SCTFiberRCUCheck.Font = null;
            SCTFiberRCUCheck.Name = "SCTFiberRCUCheck";
            SCTFiberRCUCheck.UseVisualStyleBackColor = true;
            SCTFiberRCUCheck.CheckedChanged += new System.EventHandler(SCTFiberCheck_CheckedChanged);
            // 
            // SCTFiberSGCUCheck
            // 
            SCTFiberSGCUCheck.AccessibleDescription = null;
            SCTFiberSGCUCheck.AccessibleName = null;
            resources.ApplyResources(SCTFiberSGCUCheck, "SCTFiberSGCUCheck");
            SCTFiberSGCUCheck.BackgroundImage = null;
            SCTFiberSGCUCheck.Font = null;
            SCTFiberSGCUCheck.Name = "SCTFiberSGCUCheck";
            SCTFiberSGCUCheck.UseVisualStyleBackColor = true;
            SCTFiberSGCUCheck.CheckedChanged += new System.EventHandler(SCTFiberCheck_CheckedChanged);
            // 
            // SCTCalibrationGroupBox
            // 
            SCTCalibrationGroupBox.AccessibleDescription = null;
            SCTCalibrationGroupBox.AccessibleName = null;
            resources.ApplyResources(SCTCalibrationGroupBox, "SCTCalibrationGroupBox");
            SCTCalibrationGroupBox.BackgroundImage = null;
            SCTCalibrationGroupBox.Controls.Add(this.label45);
            SCTCalibrationGroupBox.Controls.Add(this.SCTSelectedDACForCalibrationEdit);
            SCTCalibrationGroupBox.Controls.Add(this.SCTUpdateCalibrationButton);
            SCTCalibrationGroupBox.Controls.Add(this.SCTEditCalibrationButton);
            SCTCalibrationGroupBox.Name = "SCTCalibrationGroupBox";
            SCTCalibrationGroupBox.TabStop = false;
            // 
            // label45
            // 
            label45.AccessibleDescription = null;
            label45.AccessibleName = null;
            resources.ApplyResources(label45, "label45");
            label45.Name = "label45";
            // 
            // SCTSelectedDACForCalibrationEdit
            // 
            SCTSelectedDACForCalibrationEdit.AccessibleDescription = null;
            SCTSelectedDACForCalibrationEdit.AccessibleName = null;
            resources.ApplyResources(SCTSelectedDACForCalibrationEdit, "SCTSelectedDACForCalibrationEdit");
            SCTSelectedDACForCalibrationEdit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
            SCTSelectedDACForCalibrationEdit.Name = "SCTSelectedDACForCalibrationEdit";
            SCTSelectedDACForCalibrationEdit.OutOfRangeMode = NumericOutOfRangeMode.Ignore;
            SCTSelectedDACForCalibrationEdit.Range = new NationalInstruments.UI.Range(0, 16);
            SCTSelectedDACForCalibrationEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(SCTSelectedDACForCalibrationEdit_AfterChangeValue);
            // 
            // SCTUpdateCalibrationButton
            // 
            SCTUpdateCalibrationButton.AccessibleDescription = null;
            SCTUpdateCalibrationButton.AccessibleName = null;
            resources.ApplyResources(SCTUpdateCalibrationButton, "SCTUpdateCalibrationButton");
            SCTUpdateCalibrationButton.BackgroundImage = null;
            SCTUpdateCalibrationButton.Name = "SCTUpdateCalibrationButton";
            SCTUpdateCalibrationButton.UseVisualStyleBackColor = true;
            SCTUpdateCalibrationButton.Click += new System.EventHandler(SCTUpdateCalibrationButton_Click);
            // 
            // SCTEditCalibrationButton
            // 
            SCTEditCalibrationButton.AccessibleDescription = null;
            SCTEditCalibrationButton.AccessibleName = null;
            resources.ApplyResources(SCTEditCalibrationButton, "SCTEditCalibrationButton");
            SCTEditCalibrationButton.BackgroundImage = null;
            SCTEditCalibrationButton.Name = "SCTEditCalibrationButton";
            SCTEditCalibrationButton.UseVisualStyleBackColor = true;
            SCTEditCalibrationButton.Click += new System.EventHandler(SCTEditCalibrationButton_Click);
            // 
            // DebugTabPage
            // 
            DebugTabPage.AccessibleDescription = null;
            DebugTabPage.AccessibleName = null;
            resources.ApplyResources(DebugTabPage, "DebugTabPage");
            DebugTabPage.BackgroundImage = null;
            DebugTabPage.Font = null;
            DebugTabPage.ImageIndex = -1;
            DebugTabPage.Name = "DebugTabPage";
            // 
            // JaggedEdgePanel
            // 
            JaggedEdgePanel.AccessibleDescription = null;
            JaggedEdgePanel.AccessibleName = null;
            resources.ApplyResources(JaggedEdgePanel, "JaggedEdgePanel");
            JaggedEdgePanel.Font = null;
            JaggedEdgePanel.Name = "JaggedEdgePanel";
            JaggedEdgePanel.Paint += new System.Windows.Forms.PaintEventHandler(JaggedEdgePanel_Paint);
            // 
            // label33
            // 
            label33.AccessibleDescription = null;
            label33.AccessibleName = null;
            resources.ApplyResources(label33, "label33");
            label33.Name = "label33";
            // 
            // UpdateEdit
            // 
            UpdateEdit.AccessibleDescription = null;
            UpdateEdit.AccessibleName = null;
            resources.ApplyResources(UpdateEdit, "UpdateEdit");
            UpdateEdit.BackColor = System.Drawing.Color.Black;
            UpdateEdit.ForeColor = System.Drawing.Color.Lime;
            UpdateEdit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
            UpdateEdit.InteractionMode = NumericEditInteractionModes.None;
            UpdateEdit.Name = "UpdateEdit";
            // 
            // groupBox11
            // 
            groupBox11.AccessibleDescription = null;
            groupBox11.AccessibleName = null;
            resources.ApplyResources(groupBox11, "groupBox11");
            groupBox11.BackgroundImage = null;
            groupBox11.Controls.Add(this.label41);
            groupBox11.Controls.Add(this.label44);
            groupBox11.Controls.Add(this.numericEditArray7);
            groupBox11.Controls.Add(this.numericEditArray8);
            groupBox11.Controls.Add(this.numericEditArray9);
            groupBox11.Font = null;
            groupBox11.Name = "groupBox11";
            groupBox11.TabStop = false;
            // 
            // label41
            // 
            label41.AccessibleDescription = null;
            label41.AccessibleName = null;
            resources.ApplyResources(label41, "label41");
            label41.Name = "label41";
            // 
            // label44
            // 
            label44.AccessibleDescription = null;
            label44.AccessibleName = null;
            resources.ApplyResources(label44, "label44");
            label44.Name = "label44";
            // 
            // numericEditArray7
            // 
            numericEditArray7.AccessibleDescription = null;
            numericEditArray7.AccessibleName = null;
            resources.ApplyResources(numericEditArray7, "numericEditArray7");
            numericEditArray7.BackgroundImage = null;
            numericEditArray7.Font = null;
            numericEditArray7.ItemTemplate.AccessibleDescription = null;
            numericEditArray7.ItemTemplate.AccessibleName = null;
            numericEditArray7.ItemTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericEditArray7.ItemTemplate.Anchor")));
            numericEditArray7.ItemTemplate.AutoSize = ((bool)(resources.GetObject("numericEditArray7.ItemTemplate.AutoSize")));
            numericEditArray7.ItemTemplate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericEditArray7.ItemTemplate.Dock")));
            numericEditArray7.ItemTemplate.Font = ((System.Drawing.Font)(resources.GetObject("numericEditArray7.ItemTemplate.Font")));
            numericEditArray7.ItemTemplate.FormatMode = NumericFormatMode.CreateScientificMode(3);
            numericEditArray7.ItemTemplate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericEditArray7.ItemTemplate.ImeMode")));
            numericEditArray7.ItemTemplate.Location = ((System.Drawing.Point)(resources.GetObject("numericEditArray7.ItemTemplate.Location")));
            numericEditArray7.ItemTemplate.Name = "";
            numericEditArray7.ItemTemplate.OutOfRangeMode = NumericOutOfRangeMode.Ignore;
            numericEditArray7.ItemTemplate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericEditArray7.ItemTemplate.RightToLeft")));
            numericEditArray7.ItemTemplate.TabIndex = ((int)(resources.GetObject("numericEditArray7.ItemTemplate.TabIndex")));
            numericEditArray7.ItemTemplate.TabStop = false;
            numericEditArray7.ItemTemplate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericEditArray7.ItemTemplate.TextAlign")));
            numericEditArray7.ItemTemplate.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericEditArray7.ItemTemplate.UpDownAlign")));
            numericEditArray7.Name = "numericEditArray7";
            numericEditArray7.ScaleMode = ControlArrayScaleMode.CreateFixedMode(8);
            // 
            // numericEditArray8
            // 
            numericEditArray8.AccessibleDescription = null;
            numericEditArray8.AccessibleName = null;
            resources.ApplyResources(numericEditArray8, "numericEditArray8");
            numericEditArray8.BackgroundImage = null;
            numericEditArray8.Font = null;
            numericEditArray8.ItemTemplate.AccessibleDescription = null;
            numericEditArray8.ItemTemplate.AccessibleName = null;
            numericEditArray8.ItemTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericEditArray8.ItemTemplate.Anchor")));
            numericEditArray8.ItemTemplate.AutoSize = ((bool)(resources.GetObject("numericEditArray8.ItemTemplate.AutoSize")));
            numericEditArray8.ItemTemplate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericEditArray8.ItemTemplate.Dock")));
            numericEditArray8.ItemTemplate.Font = ((System.Drawing.Font)(resources.GetObject("numericEditArray8.ItemTemplate.Font")));
            numericEditArray8.ItemTemplate.FormatMode = NumericFormatMode.CreateScientificMode(3);
            numericEditArray8.ItemTemplate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericEditArray8.ItemTemplate.ImeMode")));
            numericEditArray8.ItemTemplate.Location = ((System.Drawing.Point)(resources.GetObject("numericEditArray8.ItemTemplate.Location")));
            numericEditArray8.ItemTemplate.Name = "";
            numericEditArray8.ItemTemplate.OutOfRangeMode = NumericOutOfRangeMode.Ignore;
            numericEditArray8.ItemTemplate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericEditArray8.ItemTemplate.RightToLeft")));
            numericEditArray8.ItemTemplate.TabIndex = ((int)(resources.GetObject("numericEditArray8.ItemTemplate.TabIndex")));
            numericEditArray8.ItemTemplate.TabStop = false;
            numericEditArray8.ItemTemplate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericEditArray8.ItemTemplate.TextAlign")));
            numericEditArray8.ItemTemplate.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericEditArray8.ItemTemplate.UpDownAlign")));
            numericEditArray8.Name = "numericEditArray8";
            numericEditArray8.ScaleMode = ControlArrayScaleMode.CreateFixedMode(8);
            // 
            // numericEditArray9
            // 
            numericEditArray9.AccessibleDescription = null;
            numericEditArray9.AccessibleName = null;
            resources.ApplyResources(numericEditArray9, "numericEditArray9");
            numericEditArray9.BackgroundImage = null;
            numericEditArray9.Font = null;
            numericEditArray9.ItemTemplate.AccessibleDescription = null;
            numericEditArray9.ItemTemplate.AccessibleName = null;
            numericEditArray9.ItemTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericEditArray9.ItemTemplate.Anchor")));
            numericEditArray9.ItemTemplate.AutoSize = ((bool)(resources.GetObject("numericEditArray9.ItemTemplate.AutoSize")));
            numericEditArray9.ItemTemplate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericEditArray9.ItemTemplate.Dock")));
            numericEditArray9.ItemTemplate.Font = ((System.Drawing.Font)(resources.GetObject("numericEditArray9.ItemTemplate.Font")));
            numericEditArray9.ItemTemplate.FormatMode = NumericFormatMode.CreateScientificMode(3);
            numericEditArray9.ItemTemplate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericEditArray9.ItemTemplate.ImeMode")));
            numericEditArray9.ItemTemplate.Location = ((System.Drawing.Point)(resources.GetObject("numericEditArray9.ItemTemplate.Location")));
            numericEditArray9.ItemTemplate.Name = "";
            numericEditArray9.ItemTemplate.OutOfRangeMode = NumericOutOfRangeMode.Ignore;
            numericEditArray9.ItemTemplate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericEditArray9.ItemTemplate.RightToLeft")));
            numericEditArray9.ItemTemplate.TabIndex = ((int)(resources.GetObject("numericEditArray9.ItemTemplate.TabIndex")));
            numericEditArray9.ItemTemplate.TabStop = false;
            numericEditArray9.ItemTemplate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericEditArray9.ItemTemplate.TextAlign")));
            numericEditArray9.ItemTemplate.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericEditArray9.ItemTemplate.UpDownAlign")));
            numericEditArray9.Name = "numericEditArray9";
            numericEditArray9.ScaleMode = ControlArrayScaleMode.CreateFixedMode(8);
            // 
            // DataGraphMenu
            // 
            DataGraphMenu.AccessibleDescription = null;
            DataGraphMenu.AccessibleName = null;
            resources.ApplyResources(DataGraphMenu, "DataGraphMenu");
            DataGraphMenu.BackgroundImage = null;
            DataGraphMenu.Font = null;
            DataGraphMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xSMPSCurrentCMDToolStripItem,
            this.ySMPSCurrentCMDToolStripMenuItem,
            this.xSMPSCurrentRDBKToolStripMenuItem,
            this.ySMPSCurrentRDBKToolStripMenuItem,
            this.xSMPSVoltageRDBKToolStripMenuItem,
            this.ySMPSVoltageRDBKToolStripMenuItem,
            this.beamCurrentCMDToolStripMenuItem,
            this.toolStripMenuItem1,
            this.doseRDBKToolStripMenuItem,
            this.doseRateRDBKToolStripMenuItem,
            this.xSMPSCurrentVsYSMPSCurrentToolStripMenuItem});
            DataGraphMenu.Name = "DataGraphMenu";
            // 
            // xSMPSCurrentCMDToolStripItem
            // 
            xSMPSCurrentCMDToolStripItem.AccessibleDescription = null;
            xSMPSCurrentCMDToolStripItem.AccessibleName = null;
            resources.ApplyResources(xSMPSCurrentCMDToolStripItem, "xSMPSCurrentCMDToolStripItem");
            xSMPSCurrentCMDToolStripItem.BackgroundImage = null;
            xSMPSCurrentCMDToolStripItem.Name = "xSMPSCurrentCMDToolStripItem";
            xSMPSCurrentCMDToolStripItem.ShortcutKeyDisplayString = null;
            xSMPSCurrentCMDToolStripItem.Click += new System.EventHandler(DataGraphMenuItem_Click);
            // 
            // ySMPSCurrentCMDToolStripMenuItem
            // 
            ySMPSCurrentCMDToolStripMenuItem.AccessibleDescription = null;
            ySMPSCurrentCMDToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(ySMPSCurrentCMDToolStripMenuItem, "ySMPSCurrentCMDToolStripMenuItem");
            ySMPSCurrentCMDToolStripMenuItem.BackgroundImage = null;
            ySMPSCurrentCMDToolStripMenuItem.Name = "ySMPSCurrentCMDToolStripMenuItem";
            ySMPSCurrentCMDToolStripMenuItem.ShortcutKeyDisplayString = null;
            ySMPSCurrentCMDToolStripMenuItem.Click += new System.EventHandler(DataGraphMenuItem_Click);
            // 
            // xSMPSCurrentRDBKToolStripMenuItem
            // 
            xSMPSCurrentRDBKToolStripMenuItem.AccessibleDescription = null;
            xSMPSCurrentRDBKToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(xSMPSCurrentRDBKToolStripMenuItem, "xSMPSCurrentRDBKToolStripMenuItem");
            xSMPSCurrentRDBKToolStripMenuItem.BackgroundImage = null;
            xSMPSCurrentRDBKToolStripMenuItem.Name = "xSMPSCurrentRDBKToolStripMenuItem";
            xSMPSCurrentRDBKToolStripMenuItem.ShortcutKeyDisplayString = null;
            xSMPSCurrentRDBKToolStripMenuItem.Click += new System.EventHandler(DataGraphMenuItem_Click);
            // 
            // ySMPSCurrentRDBKToolStripMenuItem
            // 
            ySMPSCurrentRDBKToolStripMenuItem.AccessibleDescription = null;
            ySMPSCurrentRDBKToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(ySMPSCurrentRDBKToolStripMenuItem, "ySMPSCurrentRDBKToolStripMenuItem");
            ySMPSCurrentRDBKToolStripMenuItem.BackgroundImage = null;
            ySMPSCurrentRDBKToolStripMenuItem.Name = "ySMPSCurrentRDBKToolStripMenuItem";
            ySMPSCurrentRDBKToolStripMenuItem.ShortcutKeyDisplayString = null;
            ySMPSCurrentRDBKToolStripMenuItem.Click += new System.EventHandler(DataGraphMenuItem_Click);
            // 
            // xSMPSVoltageRDBKToolStripMenuItem
            // 
            xSMPSVoltageRDBKToolStripMenuItem.AccessibleDescription = null;
            xSMPSVoltageRDBKToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(xSMPSVoltageRDBKToolStripMenuItem, "xSMPSVoltageRDBKToolStripMenuItem");
            xSMPSVoltageRDBKToolStripMenuItem.BackgroundImage = null;
            xSMPSVoltageRDBKToolStripMenuItem.Name = "xSMPSVoltageRDBKToolStripMenuItem";
            xSMPSVoltageRDBKToolStripMenuItem.ShortcutKeyDisplayString = null;
            xSMPSVoltageRDBKToolStripMenuItem.Click += new System.EventHandler(DataGraphMenuItem_Click);
            // 
            // ySMPSVoltageRDBKToolStripMenuItem
            // 
            ySMPSVoltageRDBKToolStripMenuItem.AccessibleDescription = null;
            ySMPSVoltageRDBKToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(ySMPSVoltageRDBKToolStripMenuItem, "ySMPSVoltageRDBKToolStripMenuItem");
            ySMPSVoltageRDBKToolStripMenuItem.BackgroundImage = null;
            ySMPSVoltageRDBKToolStripMenuItem.Name = "ySMPSVoltageRDBKToolStripMenuItem";
            ySMPSVoltageRDBKToolStripMenuItem.ShortcutKeyDisplayString = null;
            ySMPSVoltageRDBKToolStripMenuItem.Click += new System.EventHandler(DataGraphMenuItem_Click);
            // 
            // beamCurrentCMDToolStripMenuItem
            // 
            beamCurrentCMDToolStripMenuItem.AccessibleDescription = null;
            beamCurrentCMDToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(beamCurrentCMDToolStripMenuItem, "beamCurrentCMDToolStripMenuItem");
            beamCurrentCMDToolStripMenuItem.BackgroundImage = null;
            beamCurrentCMDToolStripMenuItem.Name = "beamCurrentCMDToolStripMenuItem";
        }
    }
}

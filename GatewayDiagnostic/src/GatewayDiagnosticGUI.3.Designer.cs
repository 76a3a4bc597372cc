using System;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using PrivoVan;
using GatewayDiagnostic;
using GrayIris.Utilities;

namespace GatewayDiagnostic
{
    /// <summary>
    /// Summary description for GatewayDiagnosticGUI.
    /// </summary>
    public partial class GatewayDiagnosticGUI : System.Windows.Forms.Form
    {/// <summary>
     /// Required method for Designer support - do not modify
     /// the contents of this method with the code editor.
     /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GatewayDiagnosticGUI));
            this.beamCurrentCMDToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.beamCurrentCMDToolStripMenuItem.Click += new System.EventHandler(this.DataGraphMenuItem_Click);
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.AccessibleDescription = null;
            this.toolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.BackgroundImage = null;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeyDisplayString = null;
            this.toolStripMenuItem1.Click += new System.EventHandler(this.DataGraphMenuItem_Click);
            //
            // doseRDBKToolStripMenuItem
            //
            this.doseRDBKToolStripMenuItem.AccessibleDescription = null;
            this.doseRDBKToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.doseRDBKToolStripMenuItem, "doseRDBKToolStripMenuItem");
            this.doseRDBKToolStripMenuItem.BackgroundImage = null;
            this.doseRDBKToolStripMenuItem.Name = "doseRDBKToolStripMenuItem";
            this.doseRDBKToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.doseRDBKToolStripMenuItem.Click += new System.EventHandler(this.DataGraphMenuItem_Click);
            //
            // doseRateRDBKToolStripMenuItem
            //
            this.doseRateRDBKToolStripMenuItem.AccessibleDescription = null;
            this.doseRateRDBKToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.doseRateRDBKToolStripMenuItem, "doseRateRDBKToolStripMenuItem");
            this.doseRateRDBKToolStripMenuItem.BackgroundImage = null;
            this.doseRateRDBKToolStripMenuItem.Name = "doseRateRDBKToolStripMenuItem";
            this.doseRateRDBKToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.doseRateRDBKToolStripMenuItem.Click += new System.EventHandler(this.DataGraphMenuItem_Click);
            //
            // xSMPSCurrentVsYSMPSCurrentToolStripMenuItem
            //
            this.xSMPSCurrentVsYSMPSCurrentToolStripMenuItem.AccessibleDescription = null;
            this.xSMPSCurrentVsYSMPSCurrentToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.xSMPSCurrentVsYSMPSCurrentToolStripMenuItem, "xSMPSCurrentVsYSMPSCurrentToolStripMenuItem");
            this.xSMPSCurrentVsYSMPSCurrentToolStripMenuItem.BackgroundImage = null;
            this.xSMPSCurrentVsYSMPSCurrentToolStripMenuItem.Name = "xSMPSCurrentVsYSMPSCurrentToolStripMenuItem";
            this.xSMPSCurrentVsYSMPSCurrentToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.xSMPSCurrentVsYSMPSCurrentToolStripMenuItem.Click += new System.EventHandler(this.DataGraphMenuItem_Click);
            //
            // FunctionalStateLabel
            //
            this.FunctionalStateLabel.AccessibleDescription = null;
            this.FunctionalStateLabel.AccessibleName = null;
            resources.ApplyResources(this.FunctionalStateLabel, "FunctionalStateLabel");
            this.FunctionalStateLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.FunctionalStateLabel.Name = "FunctionalStateLabel";
            //
            // groupBox8
            //
            this.groupBox8.AccessibleDescription = null;
            this.groupBox8.AccessibleName = null;
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.BackgroundImage = null;
            this.groupBox8.Controls.Add(this.FunctionalStateLabel);
            this.groupBox8.ForeColor = System.Drawing.Color.DarkBlue;
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            //
            // groupBox9
            //
            this.groupBox9.AccessibleDescription = null;
            this.groupBox9.AccessibleName = null;
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.BackgroundImage = null;
            this.groupBox9.Controls.Add(this.OPStateLabel);
            this.groupBox9.ForeColor = System.Drawing.Color.DarkBlue;
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            //
            // OPStateLabel
            //
            this.OPStateLabel.AccessibleDescription = null;
            this.OPStateLabel.AccessibleName = null;
            resources.ApplyResources(this.OPStateLabel, "OPStateLabel");
            this.OPStateLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.OPStateLabel.Name = "OPStateLabel";
            //
            // groupBox10
            //
            this.groupBox10.AccessibleDescription = null;
            this.groupBox10.AccessibleName = null;
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.BackgroundImage = null;
            this.groupBox10.Controls.Add(this.ABDStateLabel);
            this.groupBox10.ForeColor = System.Drawing.Color.DarkBlue;
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            //
            // ABDStateLabel
            //
            this.ABDStateLabel.AccessibleDescription = null;
            this.ABDStateLabel.AccessibleName = null;
            resources.ApplyResources(this.ABDStateLabel, "ABDStateLabel");
            this.ABDStateLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.ABDStateLabel.Name = "ABDStateLabel";
            //
            // label34
            //
            this.label34.AccessibleDescription = null;
            this.label34.AccessibleName = null;
            resources.ApplyResources(this.label34, "label34");
            this.label34.ForeColor = System.Drawing.Color.DarkBlue;
            this.label34.Name = "label34";
            //
            // TestDefinitionFileDialog
            //
            resources.ApplyResources(this.TestDefinitionFileDialog, "TestDefinitionFileDialog");
            //
            // ErrorTestReportSaveDialog
            //
            resources.ApplyResources(this.ErrorTestReportSaveDialog, "ErrorTestReportSaveDialog");
            //
            // MapFileXDRDialog
            //
            resources.ApplyResources(this.MapFileXDRDialog, "MapFileXDRDialog");
            //
            // label59
            //
            this.label59.AccessibleDescription = null;
            this.label59.AccessibleName = null;
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            //
            // BDSUpdateEdit
            //
            this.BDSUpdateEdit.AccessibleDescription = null;
            this.BDSUpdateEdit.AccessibleName = null;
            resources.ApplyResources(this.BDSUpdateEdit, "BDSUpdateEdit");
            this.BDSUpdateEdit.BackColor = System.Drawing.Color.Black;
            this.BDSUpdateEdit.ForeColor = System.Drawing.Color.Lime;
            this.BDSUpdateEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.BDSUpdateEdit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.BDSUpdateEdit.Name = "BDSUpdateEdit";
            //
            // CommunicationBar
            //
            this.CommunicationBar.AccessibleDescription = null;
            this.CommunicationBar.AccessibleName = null;
            resources.ApplyResources(this.CommunicationBar, "CommunicationBar");
            this.CommunicationBar.BackColor = System.Drawing.Color.White;
            this.CommunicationBar.BackgroundImage = null;
            this.CommunicationBar.BarColor = System.Drawing.Color.LightBlue;
            this.CommunicationBar.BorderColor = System.Drawing.Color.White;
            this.CommunicationBar.FillStyle = PrivoVan.ColorProgressBar.FillStyles.Dashed;
            this.CommunicationBar.Font = null;
            this.CommunicationBar.ForeColor = System.Drawing.Color.White;
            this.CommunicationBar.Maximum = 100;
            this.CommunicationBar.Minimum = 0;
            this.CommunicationBar.Name = "CommunicationBar";
            this.CommunicationBar.Step = 1;
            this.CommunicationBar.Value = 0;
            //
            // GatewayDiagnosticGUI
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.label59);
            this.Controls.Add(this.BDSUpdateEdit);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.JaggedEdgePanel);
            this.Controls.Add(this.PagesTabControl);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.UpdateEdit);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.ResponseTimeEdit);
            this.Font = null;
            this.Name = "GatewayDiagnosticGUI";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.GatewayDiagnosticGUI_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GatewayDiagnosticGUI_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GatewayDiagnosticGUI_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ClientStartedLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGraph)).EndInit();
            this.SGCUStatusBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_ysmps_voltage_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_dose_rate_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_xsmps_voltage_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_dose_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_ysmps_current_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_xsmps_current_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_beam_current_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_dose_command_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_ysmps_current_command_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_xsmps_current_command_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_beam_current_command_edit)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorLED)).EndInit();
            this.SCDTabPage.ResumeLayout(false);
            this.SCDTabPage.PerformLayout();
            this.FCU_NECU_DisplayTabControl.ResumeLayout(false);
            this.FCUDisplayTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.XAxisGraphFCU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fcu_ywidth_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fcu_xposition_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fcu_xwidth_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YAxisGraphFCU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fcu_yposition_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PositionGraphFCU)).EndInit();
            this.NECUDisplayTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.XAxisGraphNECU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.necu_ywidth_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.necu_xposition_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.necu_xwidth_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YAxisGraphNECU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.necu_yposition_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PositionGraphNECU)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.RCUStatusBox.ResumeLayout(false);
            this.LiveDataGroupBox.ResumeLayout(false);
            this.LiveDataTabControl.ResumeLayout(false);
            this.SGCULiveDataTab.ResumeLayout(false);
            this.SGCUContainer.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.RCULiveDataTab.ResumeLayout(false);
            this.RCUContainer.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rcu_dose_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcu_fieldy_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcu_fieldx_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcu_ysmps_voltage_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcu_xsmps_voltage_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcu_dose_rate_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcu_ysmps_current_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcu_xsmps_current_readback_edit)).EndInit();
            this.FCULiveDataTab.ResumeLayout(false);
            this.FCUContainer.ResumeLayout(false);
            this.FCULiveDataGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fcu_ydose_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fcu_xdose_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fcu_doserate_readback_edit)).EndInit();
            this.NECULiveDataTab.ResumeLayout(false);
            this.NECULiveDataGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.necu_ydose_readback_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.necu_xdose_readback_edit)).EndInit();
            this.FCUStatusBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ResponseTimeEdit)).EndInit();
            this.PagesTabControl.ResumeLayout(false);
            this.SCTTabPage.ResumeLayout(false);
            this.SCTTabControl.ResumeLayout(false);
            this.SCTMainTab.ResumeLayout(false);
            this.ErrorTestGroupBox.ResumeLayout(false);
            this.ErrorTestGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorTestLED)).EndInit();
            this.RepeatMapGroupBox.ResumeLayout(false);
            this.RepeatMapGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ManualSCDNumFailuresEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepeatMapRunLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ManualSCDNumTimesRunEdit)).EndInit();
            this.SCTDataTab.ResumeLayout(false);
            this.SCTADCGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCTAdcEditArray.ItemTemplate)).EndInit();
            this.SCTDACGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCTDacEditArray.ItemTemplate)).EndInit();
            this.SCTStripDacGroupBox.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCTYStripDacEditArray1.ItemTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTYStripDacEditArray2.ItemTemplate)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCTXStripDacEditArray1.ItemTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTXStripDacEditArray2.ItemTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTXStripDacPlot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTYStripDacPlot)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCTErrorEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTTimesliceEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTStatusLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTLastErrorEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTStatusMessagesSentEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTErrorsEdit)).EndInit();
            this.SCTSetupTab.ResumeLayout(false);
            this.SCTLoopbackGroupBox.ResumeLayout(false);
            this.SCTLoopbackGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCTLoopbackBeamWidthEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTLoopbackCentroidShiftGainEdit)).EndInit();
            this.SCTPowerGroupBox.ResumeLayout(false);
            this.SCTPowerGroupBox.PerformLayout();
            this.SCTFiberPassThruGroupBox.ResumeLayout(false);
            this.SCTFiberPassThruGroupBox.PerformLayout();
            this.SCTCalibrationGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCTSelectedDACForCalibrationEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpdateEdit)).EndInit();
            this.groupBox11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericEditArray7.ItemTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditArray8.ItemTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditArray9.ItemTemplate)).EndInit();
            this.DataGraphMenu.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BDSUpdateEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

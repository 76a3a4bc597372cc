namespace GatewayDiagnostic {
    public partial class GatewayDiagnosticGUI : System.Windows.Forms.Form {
        private void InitializeComponentPart3() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GatewayDiagnosticGUI));
            this.rcu_ysmps_current_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.rcu_ysmps_current_readback_edit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(0));
            this.rcu_ysmps_current_readback_edit.Name = "rcu_ysmps_current_readback_edit";
            //
            // label20
            //
            this.label20.AccessibleDescription = null;
            this.label20.AccessibleName = null;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            //
            // rcu_xsmps_current_readback_edit
            //
            this.rcu_xsmps_current_readback_edit.AccessibleDescription = null;
            this.rcu_xsmps_current_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.rcu_xsmps_current_readback_edit, "rcu_xsmps_current_readback_edit");
            this.rcu_xsmps_current_readback_edit.BackColor = System.Drawing.Color.Black;
            this.rcu_xsmps_current_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.rcu_xsmps_current_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.rcu_xsmps_current_readback_edit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(0));
            this.rcu_xsmps_current_readback_edit.Name = "rcu_xsmps_current_readback_edit";
            //
            // FCULiveDataTab
            //
            this.FCULiveDataTab.AccessibleDescription = null;
            this.FCULiveDataTab.AccessibleName = null;
            resources.ApplyResources(this.FCULiveDataTab, "FCULiveDataTab");
            this.FCULiveDataTab.BackColor = System.Drawing.Color.Transparent;
            this.FCULiveDataTab.BackgroundImage = null;
            this.FCULiveDataTab.Controls.Add(this.UpdateTuningIntegrationTimeButton);
            this.FCULiveDataTab.Controls.Add(this.FCUContainer);
            this.FCULiveDataTab.Font = null;
            this.FCULiveDataTab.Name = "FCULiveDataTab";
            this.FCULiveDataTab.UseVisualStyleBackColor = true;
            //
            // UpdateTuningIntegrationTimeButton
            //
            this.UpdateTuningIntegrationTimeButton.AccessibleDescription = null;
            this.UpdateTuningIntegrationTimeButton.AccessibleName = null;
            resources.ApplyResources(this.UpdateTuningIntegrationTimeButton, "UpdateTuningIntegrationTimeButton");
            this.UpdateTuningIntegrationTimeButton.BackgroundImage = null;
            this.UpdateTuningIntegrationTimeButton.Name = "UpdateTuningIntegrationTimeButton";
            this.UpdateTuningIntegrationTimeButton.UseVisualStyleBackColor = true;
            this.UpdateTuningIntegrationTimeButton.Click += new System.EventHandler(this.UpdateTuningIntegrationTimeButton_Click);
            //
            // FCUContainer
            //
            this.FCUContainer.AccessibleDescription = null;
            this.FCUContainer.AccessibleName = null;
            resources.ApplyResources(this.FCUContainer, "FCUContainer");
            this.FCUContainer.BackgroundImage = null;
            this.FCUContainer.Controls.Add(this.FCULiveDataGroupBox);
            this.FCUContainer.Font = null;
            this.FCUContainer.Name = "FCUContainer";
            //
            // FCULiveDataGroupBox
            //
            this.FCULiveDataGroupBox.AccessibleDescription = null;
            this.FCULiveDataGroupBox.AccessibleName = null;
            resources.ApplyResources(this.FCULiveDataGroupBox, "FCULiveDataGroupBox");
            this.FCULiveDataGroupBox.BackgroundImage = null;
            this.FCULiveDataGroupBox.Controls.Add(this.label26);
            this.FCULiveDataGroupBox.Controls.Add(this.fcu_ydose_readback_edit);
            this.FCULiveDataGroupBox.Controls.Add(this.label28);
            this.FCULiveDataGroupBox.Controls.Add(this.fcu_xdose_readback_edit);
            this.FCULiveDataGroupBox.Controls.Add(this.label29);
            this.FCULiveDataGroupBox.Controls.Add(this.fcu_doserate_readback_edit);
            this.FCULiveDataGroupBox.Name = "FCULiveDataGroupBox";
            this.FCULiveDataGroupBox.TabStop = false;
            //
            // label26
            //
            this.label26.AccessibleDescription = null;
            this.label26.AccessibleName = null;
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            //
            // fcu_ydose_readback_edit
            //
            this.fcu_ydose_readback_edit.AccessibleDescription = null;
            this.fcu_ydose_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.fcu_ydose_readback_edit, "fcu_ydose_readback_edit");
            this.fcu_ydose_readback_edit.BackColor = System.Drawing.Color.Black;
            this.fcu_ydose_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.fcu_ydose_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
            this.fcu_ydose_readback_edit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(0));
            this.fcu_ydose_readback_edit.Name = "fcu_ydose_readback_edit";
            //
            // label28
            //
            this.label28.AccessibleDescription = null;
            this.label28.AccessibleName = null;
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            //
            // fcu_xdose_readback_edit
            //
            this.fcu_xdose_readback_edit.AccessibleDescription = null;
            this.fcu_xdose_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.fcu_xdose_readback_edit, "fcu_xdose_readback_edit");
            this.fcu_xdose_readback_edit.BackColor = System.Drawing.Color.Black;
            this.fcu_xdose_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.fcu_xdose_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
            this.fcu_xdose_readback_edit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(0));
            this.fcu_xdose_readback_edit.Name = "fcu_xdose_readback_edit";
            //
            // label29
            //
            this.label29.AccessibleDescription = null;
            this.label29.AccessibleName = null;
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            //
            // fcu_doserate_readback_edit
            //
            this.fcu_doserate_readback_edit.AccessibleDescription = null;
            this.fcu_doserate_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.fcu_doserate_readback_edit, "fcu_doserate_readback_edit");
            this.fcu_doserate_readback_edit.BackColor = System.Drawing.Color.Black;
            this.fcu_doserate_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.fcu_doserate_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
            this.fcu_doserate_readback_edit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(0));
            this.fcu_doserate_readback_edit.Name = "fcu_doserate_readback_edit";
            //
            // NECULiveDataTab
            //
            this.NECULiveDataTab.AccessibleDescription = null;
            this.NECULiveDataTab.AccessibleName = null;
            resources.ApplyResources(this.NECULiveDataTab, "NECULiveDataTab");
            this.NECULiveDataTab.BackgroundImage = null;
            this.NECULiveDataTab.Controls.Add(this.NECULiveDataGroupBox);
            this.NECULiveDataTab.Font = null;
            this.NECULiveDataTab.Name = "NECULiveDataTab";
            this.NECULiveDataTab.UseVisualStyleBackColor = true;
            //
            // NECULiveDataGroupBox
            //
            this.NECULiveDataGroupBox.AccessibleDescription = null;
            this.NECULiveDataGroupBox.AccessibleName = null;
            resources.ApplyResources(this.NECULiveDataGroupBox, "NECULiveDataGroupBox");
            this.NECULiveDataGroupBox.BackgroundImage = null;
            this.NECULiveDataGroupBox.Controls.Add(this.label57);
            this.NECULiveDataGroupBox.Controls.Add(this.necu_ydose_readback_edit);
            this.NECULiveDataGroupBox.Controls.Add(this.label58);
            this.NECULiveDataGroupBox.Controls.Add(this.necu_xdose_readback_edit);
            this.NECULiveDataGroupBox.Name = "NECULiveDataGroupBox";
            this.NECULiveDataGroupBox.TabStop = false;
            //
            // label57
            //
            this.label57.AccessibleDescription = null;
            this.label57.AccessibleName = null;
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            //
            // necu_ydose_readback_edit
            //
            this.necu_ydose_readback_edit.AccessibleDescription = null;
            this.necu_ydose_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.necu_ydose_readback_edit, "necu_ydose_readback_edit");
            this.necu_ydose_readback_edit.BackColor = System.Drawing.Color.Black;
            this.necu_ydose_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.necu_ydose_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
            this.necu_ydose_readback_edit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(0));
            this.necu_ydose_readback_edit.Name = "necu_ydose_readback_edit";
            //
            // label58
            //
            this.label58.AccessibleDescription = null;
            this.label58.AccessibleName = null;
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            //
            // necu_xdose_readback_edit
            //
            this.necu_xdose_readback_edit.AccessibleDescription = null;
            this.necu_xdose_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.necu_xdose_readback_edit, "necu_xdose_readback_edit");
            this.necu_xdose_readback_edit.BackColor = System.Drawing.Color.Black;
            this.necu_xdose_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.necu_xdose_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
            this.necu_xdose_readback_edit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(0));
            this.necu_xdose_readback_edit.Name = "necu_xdose_readback_edit";
            //
            // MapLoadedLabel
            //
            this.MapLoadedLabel.AccessibleDescription = null;
            this.MapLoadedLabel.AccessibleName = null;
            resources.ApplyResources(this.MapLoadedLabel, "MapLoadedLabel");
            this.MapLoadedLabel.BackColor = System.Drawing.SystemColors.Control;
            this.MapLoadedLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MapLoadedLabel.ForeColor = System.Drawing.Color.Green;
            this.MapLoadedLabel.Name = "MapLoadedLabel";
            //
            // FCUStatusBox
            //
            this.FCUStatusBox.AccessibleDescription = null;
            this.FCUStatusBox.AccessibleName = null;
            resources.ApplyResources(this.FCUStatusBox, "FCUStatusBox");
            this.FCUStatusBox.BackgroundImage = null;
            this.FCUStatusBox.Controls.Add(this.FCUStatusLabel);
            this.FCUStatusBox.ForeColor = System.Drawing.Color.DarkBlue;
            this.FCUStatusBox.Name = "FCUStatusBox";
            this.FCUStatusBox.TabStop = false;
            //
            // FCUStatusLabel
            //
            this.FCUStatusLabel.AccessibleDescription = null;
            this.FCUStatusLabel.AccessibleName = null;
            resources.ApplyResources(this.FCUStatusLabel, "FCUStatusLabel");
            this.FCUStatusLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.FCUStatusLabel.Name = "FCUStatusLabel";
            //
            // label1
            //
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // ResponseTimeEdit
            //
            this.ResponseTimeEdit.AccessibleDescription = null;
            this.ResponseTimeEdit.AccessibleName = null;
            resources.ApplyResources(this.ResponseTimeEdit, "ResponseTimeEdit");
            this.ResponseTimeEdit.BackColor = System.Drawing.Color.Black;
            this.ResponseTimeEdit.ForeColor = System.Drawing.Color.Lime;
            this.ResponseTimeEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.ResponseTimeEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(0));
            this.ResponseTimeEdit.Name = "ResponseTimeEdit";
            //
            // PagesTabControl
            //
            this.PagesTabControl.AccessibleDescription = null;
            this.PagesTabControl.AccessibleName = null;
            this.PagesTabControl.ActiveColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.PagesTabControl, "PagesTabControl");
            this.PagesTabControl.BackColor = System.Drawing.SystemColors.Control;
            this.PagesTabControl.BackgroundImage = null;
            this.PagesTabControl.BorderColor = System.Drawing.Color.FromArgb(213, 50, 7);
            this.PagesTabControl.Controls.Add(this.SCDTabPage);
            this.PagesTabControl.Controls.Add(this.SCTTabPage);
            this.PagesTabControl.Controls.Add(this.DebugTabPage);
            this.PagesTabControl.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.PagesTabControl.ImageIndex = -1;
            this.PagesTabControl.ImageList = null;
            this.PagesTabControl.InactiveColor = System.Drawing.Color.FromArgb(213, 50, 7);
            this.PagesTabControl.Name = "PagesTabControl";
            this.PagesTabControl.ScrollButtonStyle = ((GrayIris.Utilities.UI.Controls.YaScrollButtonStyle)(0));
            this.PagesTabControl.SelectedIndex = 0;
            this.PagesTabControl.SelectedTab = this.SCDTabPage;
            this.PagesTabControl.TabDock = System.Windows.Forms.DockStyle.Top;
            this.PagesTabControl.TabDrawer = null;
            this.PagesTabControl.TabFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            //
            // SCTTabPage
            //
            this.SCTTabPage.AccessibleDescription = null;
            this.SCTTabPage.AccessibleName = null;
            resources.ApplyResources(this.SCTTabPage, "SCTTabPage");
            this.SCTTabPage.BackgroundImage = null;
            this.SCTTabPage.Controls.Add(this.SCTTabControl);
            this.SCTTabPage.Font = null;
            this.SCTTabPage.ImageIndex = -1;
            this.SCTTabPage.Name = "SCTTabPage";
            //
            // SCTTabControl
            //
            this.SCTTabControl.AccessibleDescription = null;
            this.SCTTabControl.AccessibleName = null;
            resources.ApplyResources(this.SCTTabControl, "SCTTabControl");
            this.SCTTabControl.BackgroundImage = null;
            this.SCTTabControl.Controls.Add(this.SCTMainTab);
            this.SCTTabControl.Controls.Add(this.SCTDataTab);
            this.SCTTabControl.Controls.Add(this.SCTSetupTab);
            this.SCTTabControl.Font = null;
            this.SCTTabControl.Name = "SCTTabControl";
            this.SCTTabControl.SelectedIndex = 0;
            //
            // SCTMainTab
            //
            this.SCTMainTab.AccessibleDescription = null;
            this.SCTMainTab.AccessibleName = null;
            resources.ApplyResources(this.SCTMainTab, "SCTMainTab");
            this.SCTMainTab.BackColor = System.Drawing.Color.Transparent;
            this.SCTMainTab.BackgroundImage = null;
            this.SCTMainTab.Controls.Add(this.ErrorTestGroupBox);
            this.SCTMainTab.Controls.Add(this.RepeatMapGroupBox);
            this.SCTMainTab.Controls.Add(this.ErrorTestLiveLog);
            this.SCTMainTab.Controls.Add(this.ClearErrorTestLiveLogButton);
            this.SCTMainTab.Font = null;
            this.SCTMainTab.Name = "SCTMainTab";
            this.SCTMainTab.UseVisualStyleBackColor = true;
            //
            // ErrorTestGroupBox
            //
            this.ErrorTestGroupBox.AccessibleDescription = null;
            this.ErrorTestGroupBox.AccessibleName = null;
            resources.ApplyResources(this.ErrorTestGroupBox, "ErrorTestGroupBox");
            this.ErrorTestGroupBox.BackgroundImage = null;
            this.ErrorTestGroupBox.Controls.Add(this.label49);
            this.ErrorTestGroupBox.Controls.Add(this.ErrorTestDescriptionEdit);
            this.ErrorTestGroupBox.Controls.Add(this.label48);
            this.ErrorTestGroupBox.Controls.Add(this.ErrorTestSiteEdit);
            this.ErrorTestGroupBox.Controls.Add(this.label47);
            this.ErrorTestGroupBox.Controls.Add(this.ErrorTestTesterEdit);
            this.ErrorTestGroupBox.Controls.Add(this.label35);
            this.ErrorTestGroupBox.Controls.Add(this.ErrorTestLED);
            this.ErrorTestGroupBox.Controls.Add(this.StopErrorTestButton);
            this.ErrorTestGroupBox.Controls.Add(this.RunErrorTestButton);
            this.ErrorTestGroupBox.Name = "ErrorTestGroupBox";
            this.ErrorTestGroupBox.TabStop = false;
            //
            // label49
            //
            this.label49.AccessibleDescription = null;
            this.label49.AccessibleName = null;
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            //
            // ErrorTestDescriptionEdit
            //
            this.ErrorTestDescriptionEdit.AccessibleDescription = null;
            this.ErrorTestDescriptionEdit.AccessibleName = null;
            resources.ApplyResources(this.ErrorTestDescriptionEdit, "ErrorTestDescriptionEdit");
            this.ErrorTestDescriptionEdit.BackgroundImage = null;
            this.ErrorTestDescriptionEdit.Font = null;
            this.ErrorTestDescriptionEdit.Name = "ErrorTestDescriptionEdit";
            //
            // label48
            //
            this.label48.AccessibleDescription = null;
            this.label48.AccessibleName = null;
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            //
            // ErrorTestSiteEdit
            //
            this.ErrorTestSiteEdit.AccessibleDescription = null;
            this.ErrorTestSiteEdit.AccessibleName = null;
            resources.ApplyResources(this.ErrorTestSiteEdit, "ErrorTestSiteEdit");
            this.ErrorTestSiteEdit.BackgroundImage = null;
            this.ErrorTestSiteEdit.Font = null;
            this.ErrorTestSiteEdit.Name = "ErrorTestSiteEdit";
            //
            // label47
            //
            this.label47.AccessibleDescription = null;
            this.label47.AccessibleName = null;
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            //
            // ErrorTestTesterEdit
            //
            this.ErrorTestTesterEdit.AccessibleDescription = null;
            this.ErrorTestTesterEdit.AccessibleName = null;
            resources.ApplyResources(this.ErrorTestTesterEdit, "ErrorTestTesterEdit");
            this.ErrorTestTesterEdit.BackgroundImage = null;
            this.ErrorTestTesterEdit.Font = null;
            this.ErrorTestTesterEdit.Name = "ErrorTestTesterEdit";
            //
            // label35
            //
            this.label35.AccessibleDescription = null;
            this.label35.AccessibleName = null;
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            //
            // ErrorTestLED
            //
            this.ErrorTestLED.AccessibleDescription = null;
            this.ErrorTestLED.AccessibleName = null;
            resources.ApplyResources(this.ErrorTestLED, "ErrorTestLED");
            this.ErrorTestLED.BackgroundImage = null;
            this.ErrorTestLED.Font = null;
            this.ErrorTestLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.ErrorTestLED.Name = "ErrorTestLED";
            //
            // StopErrorTestButton
            //
            this.StopErrorTestButton.AccessibleDescription = null;
            this.StopErrorTestButton.AccessibleName = null;
            resources.ApplyResources(this.StopErrorTestButton, "StopErrorTestButton");
            this.StopErrorTestButton.BackgroundImage = null;
            this.StopErrorTestButton.Name = "StopErrorTestButton";
            this.StopErrorTestButton.UseVisualStyleBackColor = true;
            this.StopErrorTestButton.Click += new System.EventHandler(this.StopErrorTestButton_Click);
            //
            // RunErrorTestButton
            //
            this.RunErrorTestButton.AccessibleDescription = null;
            this.RunErrorTestButton.AccessibleName = null;
            resources.ApplyResources(this.RunErrorTestButton, "RunErrorTestButton");
            this.RunErrorTestButton.BackgroundImage = null;
            this.RunErrorTestButton.Name = "RunErrorTestButton";
            this.RunErrorTestButton.UseVisualStyleBackColor = true;
            this.RunErrorTestButton.Click += new System.EventHandler(this.RunErrorTestButton_Click);
            //
            // RepeatMapGroupBox
            //
            this.RepeatMapGroupBox.AccessibleDescription = null;
            this.RepeatMapGroupBox.AccessibleName = null;
            resources.ApplyResources(this.RepeatMapGroupBox, "RepeatMapGroupBox");
            this.RepeatMapGroupBox.BackgroundImage = null;
            this.RepeatMapGroupBox.Controls.Add(this.MapRunListButton);
            this.RepeatMapGroupBox.Controls.Add(this.label68);
            this.RepeatMapGroupBox.Controls.Add(this.NumberRoomsCombo);
            this.RepeatMapGroupBox.Controls.Add(this.CycleMuxCheck);
            this.RepeatMapGroupBox.Controls.Add(this.label46);
            this.RepeatMapGroupBox.Controls.Add(this.label15);
            this.RepeatMapGroupBox.Controls.Add(this.ManualSCDNumFailuresEdit);
            this.RepeatMapGroupBox.Controls.Add(this.RepeatMapRunLED);
            this.RepeatMapGroupBox.Controls.Add(this.label14);
            this.RepeatMapGroupBox.Controls.Add(this.ManualSCDNumTimesRunEdit);
            this.RepeatMapGroupBox.Controls.Add(this.RepeatMapStopButton);
            this.RepeatMapGroupBox.Controls.Add(this.RepeatMapRunButton);
            this.RepeatMapGroupBox.Name = "RepeatMapGroupBox";
            this.RepeatMapGroupBox.TabStop = false;
            //
            // MapRunListButton
            //
            this.MapRunListButton.AccessibleDescription = null;
            this.MapRunListButton.AccessibleName = null;
            resources.ApplyResources(this.MapRunListButton, "MapRunListButton");
            this.MapRunListButton.BackgroundImage = null;
            this.MapRunListButton.Name = "MapRunListButton";
            this.MapRunListButton.UseVisualStyleBackColor = true;
            this.MapRunListButton.Click += new System.EventHandler(this.MapRunListButton_Click);
            //
            // label68
            //
            this.label68.AccessibleDescription = null;
            this.label68.AccessibleName = null;
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            //
            // NumberRoomsCombo
            //
            this.NumberRoomsCombo.AccessibleDescription = null;
            this.NumberRoomsCombo.AccessibleName = null;
            resources.ApplyResources(this.NumberRoomsCombo, "NumberRoomsCombo");
            this.NumberRoomsCombo.BackgroundImage = null;
            this.NumberRoomsCombo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NumberRoomsCombo.Font = null;
            this.NumberRoomsCombo.FormattingEnabled = true;
            this.NumberRoomsCombo.Items.AddRange(new object[] {
            resources.GetString("NumberRoomsCombo.Items"),
            resources.GetString("NumberRoomsCombo.Items1"),
            resources.GetString("NumberRoomsCombo.Items2"),
            resources.GetString("NumberRoomsCombo.Items3"),
            resources.GetString("NumberRoomsCombo.Items4"),
            resources.GetString("NumberRoomsCombo.Items5")});
            this.NumberRoomsCombo.Name = "NumberRoomsCombo";
            this.NumberRoomsCombo.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            //
            // CycleMuxCheck
            //
            this.CycleMuxCheck.AccessibleDescription = null;
            this.CycleMuxCheck.AccessibleName = null;
            resources.ApplyResources(this.CycleMuxCheck, "CycleMuxCheck");
            this.CycleMuxCheck.BackgroundImage = null;
            this.CycleMuxCheck.Font = null;
            this.CycleMuxCheck.Name = "CycleMuxCheck";
            this.CycleMuxCheck.UseVisualStyleBackColor = true;
            this.CycleMuxCheck.CheckedChanged += new System.EventHandler(this.CycleMuxCheck_CheckedChanged);
            //
            // label46
            //
            this.label46.AccessibleDescription = null;
            this.label46.AccessibleName = null;
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            //
            // label15
            //
            this.label15.AccessibleDescription = null;
            this.label15.AccessibleName = null;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            //
            // ManualSCDNumFailuresEdit
            //
            this.ManualSCDNumFailuresEdit.AccessibleDescription = null;
            this.ManualSCDNumFailuresEdit.AccessibleName = null;
            resources.ApplyResources(this.ManualSCDNumFailuresEdit, "ManualSCDNumFailuresEdit");
            this.ManualSCDNumFailuresEdit.BackColor = System.Drawing.Color.Black;
            this.ManualSCDNumFailuresEdit.ForeColor = System.Drawing.Color.Lime;
            this.ManualSCDNumFailuresEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.ManualSCDNumFailuresEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(0));
            this.ManualSCDNumFailuresEdit.Name = "ManualSCDNumFailuresEdit";
            //
            // RepeatMapRunLED
            //
            this.RepeatMapRunLED.AccessibleDescription = null;
            this.RepeatMapRunLED.AccessibleName = null;
            resources.ApplyResources(this.RepeatMapRunLED, "RepeatMapRunLED");
            this.RepeatMapRunLED.BackgroundImage = null;
            this.RepeatMapRunLED.Font = null;
            this.RepeatMapRunLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.RepeatMapRunLED.Name = "RepeatMapRunLED";
            //
            // label14
            //
            this.label14.AccessibleDescription = null;
            this.label14.AccessibleName = null;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            //
            // ManualSCDNumTimesRunEdit
            //
            this.ManualSCDNumTimesRunEdit.AccessibleDescription = null;
            this.ManualSCDNumTimesRunEdit.AccessibleName = null;
            resources.ApplyResources(this.ManualSCDNumTimesRunEdit, "ManualSCDNumTimesRunEdit");
            this.ManualSCDNumTimesRunEdit.BackColor = System.Drawing.Color.Black;
            this.ManualSCDNumTimesRunEdit.ForeColor = System.Drawing.Color.Lime;
            this.ManualSCDNumTimesRunEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.ManualSCDNumTimesRunEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(0));
            this.ManualSCDNumTimesRunEdit.Name = "ManualSCDNumTimesRunEdit";
            //
            // RepeatMapStopButton
            //
            this.RepeatMapStopButton.AccessibleDescription = null;
            this.RepeatMapStopButton.AccessibleName = null;
            resources.ApplyResources(this.RepeatMapStopButton, "RepeatMapStopButton");
            this.RepeatMapStopButton.BackgroundImage = null;
            this.RepeatMapStopButton.Name = "RepeatMapStopButton";
            this.RepeatMapStopButton.UseVisualStyleBackColor = true;
            this.RepeatMapStopButton.Click += new System.EventHandler(this.RepeatMapStopButton_Click);
            //
            // RepeatMapRunButton
            //
            this.RepeatMapRunButton.AccessibleDescription = null;
            this.RepeatMapRunButton.AccessibleName = null;
            resources.ApplyResources(this.RepeatMapRunButton, "RepeatMapRunButton");
            this.RepeatMapRunButton.BackgroundImage = null;
            this.RepeatMapRunButton.Name = "RepeatMapRunButton";
            this.RepeatMapRunButton.UseVisualStyleBackColor = true;
            this.RepeatMapRunButton.Click += new System.EventHandler(this.RepeatMapRunButton_Click);
            //
            // ErrorTestLiveLog
            //
            this.ErrorTestLiveLog.AccessibleDescription = null;
            this.ErrorTestLiveLog.AccessibleName = null;
            resources.ApplyResources(this.ErrorTestLiveLog, "ErrorTestLiveLog");
            this.ErrorTestLiveLog.BackColor = System.Drawing.Color.Black;
            this.ErrorTestLiveLog.BackgroundImage = null;
            this.ErrorTestLiveLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ErrorTestLiveLog.DetectUrls = false;
            this.ErrorTestLiveLog.ForeColor = System.Drawing.Color.White;
            this.ErrorTestLiveLog.Name = "ErrorTestLiveLog";
            this.ErrorTestLiveLog.ReadOnly = true;
            //
            // ClearErrorTestLiveLogButton
            //
            this.ClearErrorTestLiveLogButton.AccessibleDescription = null;
            this.ClearErrorTestLiveLogButton.AccessibleName = null;
            resources.ApplyResources(this.ClearErrorTestLiveLogButton, "ClearErrorTestLiveLogButton");
            this.ClearErrorTestLiveLogButton.BackgroundImage = null;
            this.ClearErrorTestLiveLogButton.Name = "ClearErrorTestLiveLogButton";
            this.ClearErrorTestLiveLogButton.UseVisualStyleBackColor = true;
            this.ClearErrorTestLiveLogButton.Click += new System.EventHandler(this.ClearErrorTestLiveLogButton_Click);
            //
            // SCTDataTab
            //
            this.SCTDataTab.AccessibleDescription = null;
            this.SCTDataTab.AccessibleName = null;
            resources.ApplyResources(this.SCTDataTab, "SCTDataTab");
            this.SCTDataTab.BackColor = System.Drawing.Color.Transparent;
            this.SCTDataTab.BackgroundImage = null;
            this.SCTDataTab.Controls.Add(this.CalibrationOffButton);
            this.SCTDataTab.Controls.Add(this.SCTADCGroupBox);
            this.SCTDataTab.Controls.Add(this.SCTDACGroupBox);
            this.SCTDataTab.Controls.Add(this.SCTStripDacGroupBox);
            this.SCTDataTab.Controls.Add(this.groupBox1);
            this.SCTDataTab.Font = null;
            this.SCTDataTab.Name = "SCTDataTab";
            this.SCTDataTab.UseVisualStyleBackColor = true;
            //
            // CalibrationOffButton
            //
            this.CalibrationOffButton.AccessibleDescription = null;
            this.CalibrationOffButton.AccessibleName = null;
            resources.ApplyResources(this.CalibrationOffButton, "CalibrationOffButton");
            this.CalibrationOffButton.BackgroundImage = null;
            this.CalibrationOffButton.Font = null;
            this.CalibrationOffButton.Name = "CalibrationOffButton";
            this.CalibrationOffButton.UseVisualStyleBackColor = true;
            this.CalibrationOffButton.Click += new System.EventHandler(this.CalibrationOffButton_Click);
            //
            // SCTADCGroupBox
            //
            this.SCTADCGroupBox.AccessibleDescription = null;
            this.SCTADCGroupBox.AccessibleName = null;
            resources.ApplyResources(this.SCTADCGroupBox, "SCTADCGroupBox");
            this.SCTADCGroupBox.BackgroundImage = null;
            this.SCTADCGroupBox.Controls.Add(this.SCTAdcEditArray);
            this.SCTADCGroupBox.Name = "SCTADCGroupBox";
            this.SCTADCGroupBox.TabStop = false;
            //
            // SCTAdcEditArray
            //
            this.SCTAdcEditArray.AccessibleDescription = null;
            this.SCTAdcEditArray.AccessibleName = null;
            resources.ApplyResources(this.SCTAdcEditArray, "SCTAdcEditArray");
            this.SCTAdcEditArray.BackColor = System.Drawing.Color.Transparent;
            this.SCTAdcEditArray.BackgroundImage = null;
            this.SCTAdcEditArray.Font = null;
            this.SCTAdcEditArray.ForeColor = System.Drawing.Color.White;
            this.SCTAdcEditArray.ItemTemplate.AccessibleDescription = null;
            this.SCTAdcEditArray.ItemTemplate.AccessibleName = null;
            this.SCTAdcEditArray.ItemTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SCTAdcEditArray.ItemTemplate.Anchor")));
            this.SCTAdcEditArray.ItemTemplate.AutoSize = ((bool)(resources.GetObject("SCTAdcEditArray.ItemTemplate.AutoSize")));
            this.SCTAdcEditArray.ItemTemplate.BackColor = System.Drawing.Color.Black;
            this.SCTAdcEditArray.ItemTemplate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SCTAdcEditArray.ItemTemplate.Dock")));
            this.SCTAdcEditArray.ItemTemplate.Font = ((System.Drawing.Font)(resources.GetObject("SCTAdcEditArray.ItemTemplate.Font")));
            this.SCTAdcEditArray.ItemTemplate.ForeColor = System.Drawing.Color.Lime;
            this.SCTAdcEditArray.ItemTemplate.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(3);
            this.SCTAdcEditArray.ItemTemplate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SCTAdcEditArray.ItemTemplate.ImeMode")));
            this.SCTAdcEditArray.ItemTemplate.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(0));
            this.SCTAdcEditArray.ItemTemplate.Location = ((System.Drawing.Point)(resources.GetObject("SCTAdcEditArray.ItemTemplate.Location")));
            this.SCTAdcEditArray.ItemTemplate.Name = "";
            this.SCTAdcEditArray.ItemTemplate.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            this.SCTAdcEditArray.ItemTemplate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SCTAdcEditArray.ItemTemplate.RightToLeft")));
            this.SCTAdcEditArray.ItemTemplate.TabIndex = ((int)(resources.GetObject("SCTAdcEditArray.ItemTemplate.TabIndex")));
            this.SCTAdcEditArray.ItemTemplate.TabStop = false;
            this.SCTAdcEditArray.ItemTemplate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("SCTAdcEditArray.ItemTemplate.TextAlign")));
            this.SCTAdcEditArray.ItemTemplate.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("SCTAdcEditArray.ItemTemplate.UpDownAlign")));
            this.SCTAdcEditArray.Name = "SCTAdcEditArray";
            this.SCTAdcEditArray.ScaleMode = NationalInstruments.UI.ControlArrayScaleMode.CreateFixedMode(4);
            //
            // SCTDACGroupBox
            //
            this.SCTDACGroupBox.AccessibleDescription = null;
            this.SCTDACGroupBox.AccessibleName = null;
            resources.ApplyResources(this.SCTDACGroupBox, "SCTDACGroupBox");
            this.SCTDACGroupBox.BackgroundImage = null;
            this.SCTDACGroupBox.Controls.Add(this.label53);
            this.SCTDACGroupBox.Controls.Add(this.label51);
            this.SCTDACGroupBox.Controls.Add(this.label52);
            this.SCTDACGroupBox.Controls.Add(this.SCTDacEditArray);
            this.SCTDACGroupBox.Name = "SCTDACGroupBox";
            this.SCTDACGroupBox.TabStop = false;
            //
            // label53
            //
            this.label53.AccessibleDescription = null;
            this.label53.AccessibleName = null;
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            //
            // label51
            //
            this.label51.AccessibleDescription = null;
            this.label51.AccessibleName = null;
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            //
            // label52
            //
            this.label52.AccessibleDescription = null;
            this.label52.AccessibleName = null;
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            //
            // SCTDacEditArray
            //
            this.SCTDacEditArray.AccessibleDescription = null;
            this.SCTDacEditArray.AccessibleName = null;
            resources.ApplyResources(this.SCTDacEditArray, "SCTDacEditArray");
            this.SCTDacEditArray.BackgroundImage = null;
            this.SCTDacEditArray.Font = null;
            this.SCTDacEditArray.ItemTemplate.AccessibleDescription = null;
            this.SCTDacEditArray.ItemTemplate.AccessibleName = null;
            this.SCTDacEditArray.ItemTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SCTDacEditArray.ItemTemplate.Anchor")));
            this.SCTDacEditArray.ItemTemplate.AutoSize = ((bool)(resources.GetObject("SCTDacEditArray.ItemTemplate.AutoSize")));
            this.SCTDacEditArray.ItemTemplate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SCTDacEditArray.ItemTemplate.Dock")));
            this.SCTDacEditArray.ItemTemplate.Font = ((System.Drawing.Font)(resources.GetObject("SCTDacEditArray.ItemTemplate.Font")));
            this.SCTDacEditArray.ItemTemplate.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(3);
            this.SCTDacEditArray.ItemTemplate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SCTDacEditArray.ItemTemplate.ImeMode")));
            this.SCTDacEditArray.ItemTemplate.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.SCTDacEditArray.ItemTemplate.Location = ((System.Drawing.Point)(resources.GetObject("SCTDacEditArray.ItemTemplate.Location")));
            this.SCTDacEditArray.ItemTemplate.Name = "";
            this.SCTDacEditArray.ItemTemplate.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            this.SCTDacEditArray.ItemTemplate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SCTDacEditArray.ItemTemplate.RightToLeft")));
            this.SCTDacEditArray.ItemTemplate.TabIndex = ((int)(resources.GetObject("SCTDacEditArray.ItemTemplate.TabIndex")));
            this.SCTDacEditArray.ItemTemplate.TabStop = false;
            this.SCTDacEditArray.ItemTemplate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("SCTDacEditArray.ItemTemplate.TextAlign")));
            this.SCTDacEditArray.ItemTemplate.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("SCTDacEditArray.ItemTemplate.UpDownAlign")));
            this.SCTDacEditArray.Name = "SCTDacEditArray";
            this.SCTDacEditArray.ScaleMode = NationalInstruments.UI.ControlArrayScaleMode.CreateFixedMode(16);
            this.SCTDacEditArray.ValuesChanged += new System.EventHandler(this.DacValuesChanged);
            //
            // SCTStripDacGroupBox
            //
            this.SCTStripDacGroupBox.AccessibleDescription = null;
            this.SCTStripDacGroupBox.AccessibleName = null;
            resources.ApplyResources(this.SCTStripDacGroupBox, "SCTStripDacGroupBox");
            this.SCTStripDacGroupBox.BackgroundImage = null;
            this.SCTStripDacGroupBox.Controls.Add(this.panel3);
            this.SCTStripDacGroupBox.Controls.Add(this.panel2);
            this.SCTStripDacGroupBox.Controls.Add(this.SCTXStripDacPlot);
            this.SCTStripDacGroupBox.Controls.Add(this.SCTYStripDacPlot);
            this.SCTStripDacGroupBox.Name = "SCTStripDacGroupBox";
            this.SCTStripDacGroupBox.TabStop = false;
            //
            // panel3
            //
            this.panel3.AccessibleDescription = null;
            this.panel3.AccessibleName = null;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.Silver;
            this.panel3.BackgroundImage = null;
            this.panel3.Controls.Add(this.SCTYStripDacBankSelect);
            this.panel3.Controls.Add(this.SCTStripDacYLabel4);
            this.panel3.Controls.Add(this.SCTStripDacYLabel1);
            this.panel3.Controls.Add(this.SCTStripDacYLabel3);
            this.panel3.Controls.Add(this.SCTYStripDacEditArray1);
            this.panel3.Controls.Add(this.SCTStripDacYLabel2);
            this.panel3.Controls.Add(this.SCTYStripDacEditArray2);
            this.panel3.Font = null;
            this.panel3.Name = "panel3";
            //
            // SCTYStripDacBankSelect
            //
            this.SCTYStripDacBankSelect.AccessibleDescription = null;
            this.SCTYStripDacBankSelect.AccessibleName = null;
            resources.ApplyResources(this.SCTYStripDacBankSelect, "SCTYStripDacBankSelect");
            this.SCTYStripDacBankSelect.BackgroundImage = null;
            this.SCTYStripDacBankSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SCTYStripDacBankSelect.Font = null;
            this.SCTYStripDacBankSelect.FormattingEnabled = true;
            this.SCTYStripDacBankSelect.Items.AddRange(new object[] {
            resources.GetString("SCTYStripDacBankSelect.Items"),
            resources.GetString("SCTYStripDacBankSelect.Items1")});
            this.SCTYStripDacBankSelect.Name = "SCTYStripDacBankSelect";
            this.SCTYStripDacBankSelect.SelectedIndexChanged += new System.EventHandler(this.SCTStripDacBankSelect_SelectedIndexChanged);
            //
            // SCTStripDacYLabel4
            //
            this.SCTStripDacYLabel4.AccessibleDescription = null;
            this.SCTStripDacYLabel4.AccessibleName = null;
            resources.ApplyResources(this.SCTStripDacYLabel4, "SCTStripDacYLabel4");
            this.SCTStripDacYLabel4.Name = "SCTStripDacYLabel4";
            //
            // SCTStripDacYLabel1
            //
            this.SCTStripDacYLabel1.AccessibleDescription = null;
            this.SCTStripDacYLabel1.AccessibleName = null;
            resources.ApplyResources(this.SCTStripDacYLabel1, "SCTStripDacYLabel1");
            this.SCTStripDacYLabel1.Name = "SCTStripDacYLabel1";
            //
            // SCTStripDacYLabel3
            //
            this.SCTStripDacYLabel3.AccessibleDescription = null;
            this.SCTStripDacYLabel3.AccessibleName = null;
            resources.ApplyResources(this.SCTStripDacYLabel3, "SCTStripDacYLabel3");
            this.SCTStripDacYLabel3.Name = "SCTStripDacYLabel3";
            //
            // SCTYStripDacEditArray1
            //
            this.SCTYStripDacEditArray1.AccessibleDescription = null;
            this.SCTYStripDacEditArray1.AccessibleName = null;
            resources.ApplyResources(this.SCTYStripDacEditArray1, "SCTYStripDacEditArray1");
            this.SCTYStripDacEditArray1.BackgroundImage = null;
            this.SCTYStripDacEditArray1.Font = null;
            this.SCTYStripDacEditArray1.ItemTemplate.AccessibleDescription = null;
            this.SCTYStripDacEditArray1.ItemTemplate.AccessibleName = null;
            this.SCTYStripDacEditArray1.ItemTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SCTYStripDacEditArray1.ItemTemplate.Anchor")));
            this.SCTYStripDacEditArray1.ItemTemplate.AutoSize = ((bool)(resources.GetObject("SCTYStripDacEditArray1.ItemTemplate.AutoSize")));
            this.SCTYStripDacEditArray1.ItemTemplate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SCTYStripDacEditArray1.ItemTemplate.Dock")));
            this.SCTYStripDacEditArray1.ItemTemplate.Font = ((System.Drawing.Font)(resources.GetObject("SCTYStripDacEditArray1.ItemTemplate.Font")));
            this.SCTYStripDacEditArray1.ItemTemplate.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(3);
            this.SCTYStripDacEditArray1.ItemTemplate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SCTYStripDacEditArray1.ItemTemplate.ImeMode")));
            this.SCTYStripDacEditArray1.ItemTemplate.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.SCTYStripDacEditArray1.ItemTemplate.Location = ((System.Drawing.Point)(resources.GetObject("SCTYStripDacEditArray1.ItemTemplate.Location")));
            this.SCTYStripDacEditArray1.ItemTemplate.Name = "";
            this.SCTYStripDacEditArray1.ItemTemplate.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            this.SCTYStripDacEditArray1.ItemTemplate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SCTYStripDacEditArray1.ItemTemplate.RightToLeft")));
            this.SCTYStripDacEditArray1.ItemTemplate.TabIndex = ((int)(resources.GetObject("SCTYStripDacEditArray1.ItemTemplate.TabIndex")));
            this.SCTYStripDacEditArray1.ItemTemplate.TabStop = false;
            this.SCTYStripDacEditArray1.ItemTemplate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("SCTYStripDacEditArray1.ItemTemplate.TextAlign")));
            this.SCTYStripDacEditArray1.ItemTemplate.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("SCTYStripDacEditArray1.ItemTemplate.UpDownAlign")));
            this.SCTYStripDacEditArray1.Name = "SCTYStripDacEditArray1";
            this.SCTYStripDacEditArray1.ScaleMode = NationalInstruments.UI.ControlArrayScaleMode.CreateFixedMode(8);
            this.SCTYStripDacEditArray1.ValuesChanged += new System.EventHandler(this.DacValuesChanged);
            //
            // SCTStripDacYLabel2
            //
            this.SCTStripDacYLabel2.AccessibleDescription = null;
            this.SCTStripDacYLabel2.AccessibleName = null;
            resources.ApplyResources(this.SCTStripDacYLabel2, "SCTStripDacYLabel2");
            this.SCTStripDacYLabel2.Name = "SCTStripDacYLabel2";
            //
            // SCTYStripDacEditArray2
            //
            this.SCTYStripDacEditArray2.AccessibleDescription = null;
            this.SCTYStripDacEditArray2.AccessibleName = null;
            resources.ApplyResources(this.SCTYStripDacEditArray2, "SCTYStripDacEditArray2");
            this.SCTYStripDacEditArray2.BackgroundImage = null;
            this.SCTYStripDacEditArray2.Font = null;
            this.SCTYStripDacEditArray2.ItemTemplate.AccessibleDescription = null;
            this.SCTYStripDacEditArray2.ItemTemplate.AccessibleName = null;
            this.SCTYStripDacEditArray2.ItemTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SCTYStripDacEditArray2.ItemTemplate.Anchor")));
            this.SCTYStripDacEditArray2.ItemTemplate.AutoSize = ((bool)(resources.GetObject("SCTYStripDacEditArray2.ItemTemplate.AutoSize")));
            this.SCTYStripDacEditArray2.ItemTemplate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SCTYStripDacEditArray2.ItemTemplate.Dock")));
            this.SCTYStripDacEditArray2.ItemTemplate.Font = ((System.Drawing.Font)(resources.GetObject("SCTYStripDacEditArray2.ItemTemplate.Font")));
            this.SCTYStripDacEditArray2.ItemTemplate.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(3);
            this.SCTYStripDacEditArray2.ItemTemplate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SCTYStripDacEditArray2.ItemTemplate.ImeMode")));
            this.SCTYStripDacEditArray2.ItemTemplate.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.SCTYStripDacEditArray2.ItemTemplate.Location = ((System.Drawing.Point)(resources.GetObject("SCTYStripDacEditArray2.ItemTemplate.Location")));
            this.SCTYStripDacEditArray2.ItemTemplate.Name = "";
            this.SCTYStripDacEditArray2.ItemTemplate.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            this.SCTYStripDacEditArray2.ItemTemplate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SCTYStripDacEditArray2.ItemTemplate.RightToLeft")));
            this.SCTYStripDacEditArray2.ItemTemplate.TabIndex = ((int)(resources.GetObject("SCTYStripDacEditArray2.ItemTemplate.TabIndex")));
            this.SCTYStripDacEditArray2.ItemTemplate.TabStop = false;
            this.SCTYStripDacEditArray2.ItemTemplate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("SCTYStripDacEditArray2.ItemTemplate.TextAlign")));
            this.SCTYStripDacEditArray2.ItemTemplate.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("SCTYStripDacEditArray2.ItemTemplate.UpDownAlign")));
            this.SCTYStripDacEditArray2.Name = "SCTYStripDacEditArray2";
            this.SCTYStripDacEditArray2.ScaleMode = NationalInstruments.UI.ControlArrayScaleMode.CreateFixedMode(8);
            this.SCTYStripDacEditArray2.ValuesChanged += new System.EventHandler(this.DacValuesChanged);
            //
            // panel2
            //
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.Silver;
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.SCTXStripDacBankSelect);
            this.panel2.Controls.Add(this.SCTStripDacXLabel4);
            this.panel2.Controls.Add(this.SCTStripDacXLabel1);
            this.panel2.Controls.Add(this.SCTStripDacXLabel3);
            this.panel2.Controls.Add(this.SCTXStripDacEditArray1);
            this.panel2.Controls.Add(this.SCTStripDacXLabel2);
            this.panel2.Controls.Add(this.SCTXStripDacEditArray2);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            //
            // SCTXStripDacBankSelect
            //
            this.SCTXStripDacBankSelect.AccessibleDescription = null;
            this.SCTXStripDacBankSelect.AccessibleName = null;
            resources.ApplyResources(this.SCTXStripDacBankSelect, "SCTXStripDacBankSelect");
            this.SCTXStripDacBankSelect.BackgroundImage = null;
            this.SCTXStripDacBankSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SCTXStripDacBankSelect.Font = null;
            this.SCTXStripDacBankSelect.FormattingEnabled = true;
            this.SCTXStripDacBankSelect.Items.AddRange(new object[] {
            resources.GetString("SCTXStripDacBankSelect.Items"),
            resources.GetString("SCTXStripDacBankSelect.Items1")});
            this.SCTXStripDacBankSelect.Name = "SCTXStripDacBankSelect";
            this.SCTXStripDacBankSelect.SelectedIndexChanged += new System.EventHandler(this.SCTStripDacBankSelect_SelectedIndexChanged);
            //
            // SCTStripDacXLabel4
            //
            this.SCTStripDacXLabel4.AccessibleDescription = null;
        }
    }
}

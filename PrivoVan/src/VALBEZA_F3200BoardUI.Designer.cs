using GrayIris.Utilities;

namespace PrivoVan
{
    public partial class VALBEZA_F3200BoardUI : VALBEZABoardUI
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VALBEZA_F3200BoardUI));
            this.panel3.Controls.Add(this.groupBox2114);
            this.panel3.Controls.Add(this.label1144);
            this.panel3.Controls.Add(this.groupBox116);
            this.panel3.Controls.Add(this.groupBox13);
            this.panel3.Location = new System.Drawing.Point(344, 8);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(176, 292);
            this.panel3.TabIndex = 9;
            // 
            // groupBox35
            // 
            this.groupBox35.Controls.Add(this.ConnectorOptical);
            this.groupBox35.Controls.Add(this.ConnectorBNC);
            this.groupBox35.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox35.Location = new System.Drawing.Point(11, 203);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Size = new System.Drawing.Size(152, 64);
            this.groupBox35.TabIndex = 35;
            this.groupBox35.TabStop = false;
            this.groupBox35.Text = "Connector";
            // 
            // ConnectorOptical
            // 
            this.ConnectorOptical.AccessibleDescription = "2";
            this.ConnectorOptical.AutoSize = true;
            this.ConnectorOptical.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConnectorOptical.Location = new System.Drawing.Point(75, 29);
            this.ConnectorOptical.Name = "ConnectorOptical";
            this.ConnectorOptical.Size = new System.Drawing.Size(67, 20);
            this.ConnectorOptical.TabIndex = 1;
            this.ConnectorOptical.TabStop = true;
            this.ConnectorOptical.Text = "Optical";
            this.ConnectorOptical.UseVisualStyleBackColor = true;
            this.ConnectorOptical.CheckedChanged += new System.EventHandler(this.Connector_CheckedChanged);
            // 
            // ConnectorBNC
            // 
            this.ConnectorBNC.AccessibleDescription = "1";
            this.ConnectorBNC.AutoSize = true;
            this.ConnectorBNC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConnectorBNC.Location = new System.Drawing.Point(11, 28);
            this.ConnectorBNC.Name = "ConnectorBNC";
            this.ConnectorBNC.Size = new System.Drawing.Size(53, 20);
            this.ConnectorBNC.TabIndex = 0;
            this.ConnectorBNC.TabStop = true;
            this.ConnectorBNC.Text = "BNC";
            this.ConnectorBNC.UseVisualStyleBackColor = true;
            this.ConnectorBNC.CheckedChanged += new System.EventHandler(this.Connector_CheckedChanged);
            // 
            // groupBox2114
            // 
            this.groupBox2114.Controls.Add(this.FallingEdgeRadioButton);
            this.groupBox2114.Controls.Add(this.RisingEdgeRadioButton);
            this.groupBox2114.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2114.Location = new System.Drawing.Point(8, 80);
            this.groupBox2114.Name = "groupBox2114";
            this.groupBox2114.Size = new System.Drawing.Size(152, 64);
            this.groupBox2114.TabIndex = 32;
            this.groupBox2114.TabStop = false;
            this.groupBox2114.Text = "Gate Polarity";
            // 
            // FallingEdgeRadioButton
            // 
            this.FallingEdgeRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("FallingEdgeRadioButton.Image")));
            this.FallingEdgeRadioButton.Location = new System.Drawing.Point(85, 20);
            this.FallingEdgeRadioButton.Name = "FallingEdgeRadioButton";
            this.FallingEdgeRadioButton.Size = new System.Drawing.Size(56, 40);
            this.FallingEdgeRadioButton.TabIndex = 43;
            this.FallingEdgeRadioButton.CheckedChanged += new System.EventHandler(this.FallingEdgeRadioButton_CheckedChanged);
            // 
            // RisingEdgeRadioButton
            // 
            this.RisingEdgeRadioButton.Checked = true;
            this.RisingEdgeRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("RisingEdgeRadioButton.Image")));
            this.RisingEdgeRadioButton.Location = new System.Drawing.Point(13, 20);
            this.RisingEdgeRadioButton.Name = "RisingEdgeRadioButton";
            this.RisingEdgeRadioButton.Size = new System.Drawing.Size(56, 40);
            this.RisingEdgeRadioButton.TabIndex = 42;
            this.RisingEdgeRadioButton.TabStop = true;
            this.RisingEdgeRadioButton.CheckedChanged += new System.EventHandler(this.RisingEdgeRadioButton_CheckedChanged);
            // 
            // label1144
            // 
            this.label1144.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1144.Location = new System.Drawing.Point(0, 0);
            this.label1144.Name = "label1144";
            this.label1144.Size = new System.Drawing.Size(152, 23);
            this.label1144.TabIndex = 9;
            this.label1144.Text = "TRIGger";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.TriggerPointsInfiniteButton);
            this.groupBox13.Controls.Add(this.TriggerPointsInput);
            this.groupBox13.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox13.Location = new System.Drawing.Point(8, 144);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(152, 56);
            this.groupBox13.TabIndex = 29;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Trigger Points";
            // 
            // TriggerPointsInfiniteButton
            // 
            this.TriggerPointsInfiniteButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.TriggerPointsInfiniteButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TriggerPointsInfiniteButton.Location = new System.Drawing.Point(104, 24);
            this.TriggerPointsInfiniteButton.Name = "TriggerPointsInfiniteButton";
            this.TriggerPointsInfiniteButton.Size = new System.Drawing.Size(40, 24);
            this.TriggerPointsInfiniteButton.TabIndex = 43;
            this.TriggerPointsInfiniteButton.Text = "INF";
            this.TriggerPointsInfiniteButton.Click += new System.EventHandler(this.TriggerPointsInfiniteButton_Click);
            // 
            // TriggerPointsInput
            // 
            this.TriggerPointsInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TriggerPointsInput.Location = new System.Drawing.Point(8, 24);
            this.TriggerPointsInput.Name = "TriggerPointsInput";
            this.TriggerPointsInput.Size = new System.Drawing.Size(96, 22);
            this.TriggerPointsInput.TabIndex = 42;
            this.TriggerPointsInput.Text = "0";
            this.TriggerPointsInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TriggerPointsInput.Value = 0;
            this.TriggerPointsInput.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
            this.TriggerPointsInput.UserChangeEvent += new PrivoVan.Screen_Controls.InfiniteUINT32Input.UserChange(this.TriggerPointsInput_UserChangeEvent);
            // 
            // CalibrateButton
            // 
            this.CalibrateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CalibrateButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrateButton.Location = new System.Drawing.Point(287, 8);
            this.CalibrateButton.Name = "CalibrateButton";
            this.CalibrateButton.Size = new System.Drawing.Size(88, 24);
            this.CalibrateButton.TabIndex = 51;
            this.CalibrateButton.Text = "Calibrate";
            this.CalibrateButton.Click += new System.EventHandler(this.CalibrateButton_Click);
            // 
            // CalCurrentLED
            // 
            this.CalCurrentLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.CalCurrentLED.Location = new System.Drawing.Point(75, 46);
            this.CalCurrentLED.Name = "CalCurrentLED";
            this.CalCurrentLED.OffColor = System.Drawing.Color.DarkGray;
            this.CalCurrentLED.Size = new System.Drawing.Size(32, 32);
            this.CalCurrentLED.TabIndex = 8;
            // 
            // CalCurrentSwitch
            // 
            this.CalCurrentSwitch.Location = new System.Drawing.Point(11, 39);
            this.CalCurrentSwitch.Name = "CalCurrentSwitch";
            this.CalCurrentSwitch.Size = new System.Drawing.Size(64, 43);
            this.CalCurrentSwitch.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
            this.CalCurrentSwitch.TabIndex = 63;
            this.CalCurrentSwitch.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.CalCurrentSwitch_StateChanged);
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.label63);
            this.panel5.Controls.Add(this.label62);
            this.panel5.Controls.Add(this.CalValue31);
            this.panel5.Controls.Add(this.CalValue30);
            this.panel5.Controls.Add(this.CalValue29);
            this.panel5.Controls.Add(this.CalValue32);
            this.panel5.Controls.Add(this.CalValue27);
            this.panel5.Controls.Add(this.CalValue26);
            this.panel5.Controls.Add(this.CalValue25);
            this.panel5.Controls.Add(this.CalValue28);
            this.panel5.Controls.Add(this.CalValue23);
            this.panel5.Controls.Add(this.CalValue22);
            this.panel5.Controls.Add(this.CalValue21);
            this.panel5.Controls.Add(this.CalValue24);
            this.panel5.Controls.Add(this.CalValue19);
            this.panel5.Controls.Add(this.CalValue18);
            this.panel5.Controls.Add(this.CalValue17);
            this.panel5.Controls.Add(this.CalValue20);
            this.panel5.Controls.Add(this.groupBox20);
            this.panel5.Controls.Add(this.CalValue7);
            this.panel5.Controls.Add(this.CalValue6);
            this.panel5.Controls.Add(this.CalValue5);
            this.panel5.Controls.Add(this.label57);
            this.panel5.Controls.Add(this.GainLabel8);
            this.panel5.Controls.Add(this.label56);
            this.panel5.Controls.Add(this.GainLabel7);
            this.panel5.Controls.Add(this.label55);
            this.panel5.Controls.Add(this.GainLabel6);
            this.panel5.Controls.Add(this.label53);
            this.panel5.Controls.Add(this.GainLabel5);
            this.panel5.Controls.Add(this.CalValue8);
            this.panel5.Controls.Add(this.CalLed8);
            this.panel5.Controls.Add(this.CalLed7);
            this.panel5.Controls.Add(this.CalLed6);
            this.panel5.Controls.Add(this.CalLed5);
            this.panel5.Controls.Add(this.label45);
            this.panel5.Controls.Add(this.CalValue3);
            this.panel5.Controls.Add(this.CalValue2);
            this.panel5.Controls.Add(this.CalValue1);
            this.panel5.Controls.Add(this.label47);
            this.panel5.Controls.Add(this.GainLabel4);
            this.panel5.Controls.Add(this.label46);
            this.panel5.Controls.Add(this.GainLabel3);
            this.panel5.Controls.Add(this.label39);
            this.panel5.Controls.Add(this.GainLabel2);
            this.panel5.Controls.Add(this.label38);
            this.panel5.Controls.Add(this.GainLabel1);
            this.panel5.Controls.Add(this.CalValue4);
            this.panel5.Controls.Add(this.CalLed4);
            this.panel5.Controls.Add(this.CalLed3);
            this.panel5.Controls.Add(this.CalLed2);
            this.panel5.Controls.Add(this.CalLed1);
            this.panel5.Controls.Add(this.CalLed9);
            this.panel5.Controls.Add(this.CalValue9);
            this.panel5.Controls.Add(this.CalValue10);
            this.panel5.Controls.Add(this.CalLed11);
            this.panel5.Controls.Add(this.CalLed12);
            this.panel5.Controls.Add(this.CalValue11);
            this.panel5.Controls.Add(this.CalValue15);
            this.panel5.Controls.Add(this.CalValue14);
            this.panel5.Controls.Add(this.CalValue13);
            this.panel5.Controls.Add(this.CalValue12);
            this.panel5.Controls.Add(this.CalValue16);
            this.panel5.Controls.Add(this.CalLed10);
            this.panel5.Controls.Add(this.CalibrationClearButton);
            this.panel5.Controls.Add(this.label58);
            this.panel5.Controls.Add(this.CalibrateButton);
            this.panel5.Controls.Add(this.groupBox2113);
            this.panel5.Controls.Add(this.label32);
            this.panel5.Controls.Add(this.label31);
            this.panel5.Controls.Add(this.label28);
            this.panel5.Controls.Add(this.label25);
            this.panel5.Controls.Add(this.CalLed29);
            this.panel5.Controls.Add(this.label50);
            this.panel5.Controls.Add(this.label52);
            this.panel5.Controls.Add(this.label59);
            this.panel5.Controls.Add(this.label60);
            this.panel5.Controls.Add(this.CalLed31);
            this.panel5.Controls.Add(this.CalLed32);
            this.panel5.Controls.Add(this.CalLed30);
            this.panel5.Controls.Add(this.CalLed25);
            this.panel5.Controls.Add(this.label27);
            this.panel5.Controls.Add(this.label33);
            this.panel5.Controls.Add(this.label48);
            this.panel5.Controls.Add(this.label49);
            this.panel5.Controls.Add(this.CalLed27);
            this.panel5.Controls.Add(this.CalLed28);
            this.panel5.Controls.Add(this.CalLed26);
            this.panel5.Controls.Add(this.CalLed21);
            this.panel5.Controls.Add(this.label21);
            this.panel5.Controls.Add(this.label22);
            this.panel5.Controls.Add(this.label23);
            this.panel5.Controls.Add(this.label24);
            this.panel5.Controls.Add(this.CalLed23);
            this.panel5.Controls.Add(this.CalLed24);
            this.panel5.Controls.Add(this.CalLed22);
            this.panel5.Controls.Add(this.CalLed17);
            this.panel5.Controls.Add(this.label10);
            this.panel5.Controls.Add(this.label17);
            this.panel5.Controls.Add(this.label18);
            this.panel5.Controls.Add(this.label20);
            this.panel5.Controls.Add(this.CalLed19);
            this.panel5.Controls.Add(this.CalLed20);
            this.panel5.Controls.Add(this.CalLed18);
            this.panel5.Controls.Add(this.CalLed13);
            this.panel5.Controls.Add(this.Calibrated12LED);
            this.panel5.Controls.Add(this.label37);
            this.panel5.Controls.Add(this.GainLabel14);
            this.panel5.Controls.Add(this.label36);
            this.panel5.Controls.Add(this.GainLabel13);
            this.panel5.Controls.Add(this.label30);
            this.panel5.Controls.Add(this.GainLabel16);
            this.panel5.Controls.Add(this.label29);
            this.panel5.Controls.Add(this.GainLabel15);
            this.panel5.Controls.Add(this.CalLed15);
            this.panel5.Controls.Add(this.Calibrated14LED);
            this.panel5.Controls.Add(this.CalLed16);
            this.panel5.Controls.Add(this.Calibrated15LED);
            this.panel5.Controls.Add(this.CalLed14);
            this.panel5.Controls.Add(this.Calibrated13LED);
            this.panel5.Location = new System.Drawing.Point(536, 8);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(413, 485);
            this.panel5.TabIndex = 23;
            // 
            // label63
            // 
            this.label63.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.Location = new System.Drawing.Point(279, 176);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(40, 16);
            this.label63.TabIndex = 274;
            this.label63.Text = "Valid";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label62
            // 
            this.label62.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.Location = new System.Drawing.Point(140, 176);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(40, 16);
            this.label62.TabIndex = 273;
            this.label62.Text = "Valid";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CalValue31
            // 
            this.CalValue31.BackColor = System.Drawing.Color.Black;
            this.CalValue31.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue31.ForeColor = System.Drawing.Color.Lime;
            this.CalValue31.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue31.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue31.Location = new System.Drawing.Point(332, 336);
            this.CalValue31.Name = "CalValue31";
            this.CalValue31.Size = new System.Drawing.Size(74, 22);
            this.CalValue31.TabIndex = 266;
            this.CalValue31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue30
            // 
            this.CalValue30.BackColor = System.Drawing.Color.Black;
            this.CalValue30.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue30.ForeColor = System.Drawing.Color.Lime;
            this.CalValue30.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue30.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue30.Location = new System.Drawing.Point(332, 312);
            this.CalValue30.Name = "CalValue30";
            this.CalValue30.Size = new System.Drawing.Size(74, 22);
            this.CalValue30.TabIndex = 265;
            this.CalValue30.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue29
            // 
            this.CalValue29.BackColor = System.Drawing.Color.Black;
            this.CalValue29.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue29.ForeColor = System.Drawing.Color.Lime;
            this.CalValue29.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue29.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue29.Location = new System.Drawing.Point(332, 288);
            this.CalValue29.Name = "CalValue29";
            this.CalValue29.Size = new System.Drawing.Size(74, 22);
            this.CalValue29.TabIndex = 264;
            this.CalValue29.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue32
            // 
            this.CalValue32.BackColor = System.Drawing.Color.Black;
            this.CalValue32.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue32.ForeColor = System.Drawing.Color.Lime;
            this.CalValue32.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue32.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue32.Location = new System.Drawing.Point(332, 360);
            this.CalValue32.Name = "CalValue32";
            this.CalValue32.Size = new System.Drawing.Size(74, 22);
            this.CalValue32.TabIndex = 267;
            this.CalValue32.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue27
            // 
            this.CalValue27.BackColor = System.Drawing.Color.Black;
            this.CalValue27.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue27.ForeColor = System.Drawing.Color.Lime;
            this.CalValue27.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue27.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue27.Location = new System.Drawing.Point(332, 241);
            this.CalValue27.Name = "CalValue27";
            this.CalValue27.Size = new System.Drawing.Size(74, 22);
            this.CalValue27.TabIndex = 254;
            this.CalValue27.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue26
            // 
            this.CalValue26.BackColor = System.Drawing.Color.Black;
            this.CalValue26.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue26.ForeColor = System.Drawing.Color.Lime;
            this.CalValue26.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue26.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue26.Location = new System.Drawing.Point(332, 217);
            this.CalValue26.Name = "CalValue26";
            this.CalValue26.Size = new System.Drawing.Size(74, 22);
            this.CalValue26.TabIndex = 253;
            this.CalValue26.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue25
            // 
            this.CalValue25.BackColor = System.Drawing.Color.Black;
            this.CalValue25.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue25.ForeColor = System.Drawing.Color.Lime;
            this.CalValue25.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue25.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue25.Location = new System.Drawing.Point(332, 193);
            this.CalValue25.Name = "CalValue25";
            this.CalValue25.Size = new System.Drawing.Size(74, 22);
            this.CalValue25.TabIndex = 252;
            this.CalValue25.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue28
            // 
            this.CalValue28.BackColor = System.Drawing.Color.Black;
            this.CalValue28.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue28.ForeColor = System.Drawing.Color.Lime;
            this.CalValue28.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue28.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue28.Location = new System.Drawing.Point(332, 265);
            this.CalValue28.Name = "CalValue28";
            this.CalValue28.Size = new System.Drawing.Size(74, 22);
            this.CalValue28.TabIndex = 255;
            this.CalValue28.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue23
            // 
            this.CalValue23.BackColor = System.Drawing.Color.Black;
            this.CalValue23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue23.ForeColor = System.Drawing.Color.Lime;
            this.CalValue23.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue23.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue23.Location = new System.Drawing.Point(192, 433);
            this.CalValue23.Name = "CalValue23";
            this.CalValue23.Size = new System.Drawing.Size(74, 22);
            this.CalValue23.TabIndex = 242;
            this.CalValue23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue22
            // 
            this.CalValue22.BackColor = System.Drawing.Color.Black;
            this.CalValue22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue22.ForeColor = System.Drawing.Color.Lime;
            this.CalValue22.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue22.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue22.Location = new System.Drawing.Point(192, 409);
            this.CalValue22.Name = "CalValue22";
            this.CalValue22.Size = new System.Drawing.Size(74, 22);
            this.CalValue22.TabIndex = 241;
            this.CalValue22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue21
            // 
            this.CalValue21.BackColor = System.Drawing.Color.Black;
            this.CalValue21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue21.ForeColor = System.Drawing.Color.Lime;
            this.CalValue21.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue21.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue21.Location = new System.Drawing.Point(192, 385);
            this.CalValue21.Name = "CalValue21";
            this.CalValue21.Size = new System.Drawing.Size(74, 22);
            this.CalValue21.TabIndex = 240;
            this.CalValue21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue24
            // 
            this.CalValue24.BackColor = System.Drawing.Color.Black;
            this.CalValue24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue24.ForeColor = System.Drawing.Color.Lime;
            this.CalValue24.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue24.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue24.Location = new System.Drawing.Point(192, 457);
            this.CalValue24.Name = "CalValue24";
            this.CalValue24.Size = new System.Drawing.Size(74, 22);
            this.CalValue24.TabIndex = 243;
            this.CalValue24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue19
            // 
            this.CalValue19.BackColor = System.Drawing.Color.Black;
            this.CalValue19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue19.ForeColor = System.Drawing.Color.Lime;
            this.CalValue19.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue19.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue19.Location = new System.Drawing.Point(192, 336);
            this.CalValue19.Name = "CalValue19";
            this.CalValue19.Size = new System.Drawing.Size(74, 22);
            this.CalValue19.TabIndex = 230;
            this.CalValue19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue18
            // 
            this.CalValue18.BackColor = System.Drawing.Color.Black;
            this.CalValue18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue18.ForeColor = System.Drawing.Color.Lime;
            this.CalValue18.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue18.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue18.Location = new System.Drawing.Point(192, 312);
            this.CalValue18.Name = "CalValue18";
            this.CalValue18.Size = new System.Drawing.Size(74, 22);
            this.CalValue18.TabIndex = 229;
            this.CalValue18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue17
            // 
            this.CalValue17.BackColor = System.Drawing.Color.Black;
            this.CalValue17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue17.ForeColor = System.Drawing.Color.Lime;
            this.CalValue17.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue17.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue17.Location = new System.Drawing.Point(192, 288);
            this.CalValue17.Name = "CalValue17";
            this.CalValue17.Size = new System.Drawing.Size(74, 22);
            this.CalValue17.TabIndex = 228;
            this.CalValue17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue20
            // 
            this.CalValue20.BackColor = System.Drawing.Color.Black;
            this.CalValue20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue20.ForeColor = System.Drawing.Color.Lime;
            this.CalValue20.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue20.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue20.Location = new System.Drawing.Point(192, 360);
            this.CalValue20.Name = "CalValue20";
            this.CalValue20.Size = new System.Drawing.Size(74, 22);
            this.CalValue20.TabIndex = 231;
            this.CalValue20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.ShowGains);
            this.groupBox20.Controls.Add(this.ShowOffsets);
            this.groupBox20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox20.Location = new System.Drawing.Point(8, 125);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(173, 48);
            this.groupBox20.TabIndex = 223;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Bank Select";
            // 
            // ShowGains
            // 
            this.ShowGains.AccessibleDescription = "1";
            this.ShowGains.Location = new System.Drawing.Point(91, 16);
            this.ShowGains.Name = "ShowGains";
            this.ShowGains.Size = new System.Drawing.Size(61, 24);
            this.ShowGains.TabIndex = 1;
            this.ShowGains.Text = "Gains";
            this.ShowGains.CheckedChanged += new System.EventHandler(this.ShowGains_CheckedChanged);
            // 
            // ShowOffsets
            // 
            this.ShowOffsets.AccessibleDescription = "0";
            this.ShowOffsets.Checked = true;
            this.ShowOffsets.Location = new System.Drawing.Point(16, 16);
            this.ShowOffsets.Name = "ShowOffsets";
            this.ShowOffsets.Size = new System.Drawing.Size(67, 24);
            this.ShowOffsets.TabIndex = 0;
            this.ShowOffsets.TabStop = true;
            this.ShowOffsets.Text = "Offsets";
            this.ShowOffsets.CheckedChanged += new System.EventHandler(this.ShowOffsets_CheckedChanged);
            // 
            // CalValue7
            // 
            this.CalValue7.BackColor = System.Drawing.Color.Black;
            this.CalValue7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue7.ForeColor = System.Drawing.Color.Lime;
            this.CalValue7.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue7.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue7.Location = new System.Drawing.Point(54, 337);
            this.CalValue7.Name = "CalValue7";
            this.CalValue7.Size = new System.Drawing.Size(74, 22);
            this.CalValue7.TabIndex = 161;
            this.CalValue7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue6
            // 
            this.CalValue6.BackColor = System.Drawing.Color.Black;
            this.CalValue6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue6.ForeColor = System.Drawing.Color.Lime;
            this.CalValue6.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue6.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue6.Location = new System.Drawing.Point(54, 313);
            this.CalValue6.Name = "CalValue6";
            this.CalValue6.Size = new System.Drawing.Size(74, 22);
            this.CalValue6.TabIndex = 160;
            this.CalValue6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue5
            // 
            this.CalValue5.BackColor = System.Drawing.Color.Black;
            this.CalValue5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue5.ForeColor = System.Drawing.Color.Lime;
            this.CalValue5.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue5.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue5.Location = new System.Drawing.Point(54, 289);
            this.CalValue5.Name = "CalValue5";
            this.CalValue5.Size = new System.Drawing.Size(74, 22);
            this.CalValue5.TabIndex = 158;
            this.CalValue5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label57
            // 
            this.label57.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label57.Location = new System.Drawing.Point(30, 355);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(24, 32);
            this.label57.TabIndex = 156;
            this.label57.Text = "8";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GainLabel8
            // 
            this.GainLabel8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GainLabel8.Location = new System.Drawing.Point(30, 355);
            this.GainLabel8.Name = "GainLabel8";
            this.GainLabel8.Size = new System.Drawing.Size(24, 32);
            this.GainLabel8.TabIndex = 155;
            this.GainLabel8.Text = "8";
            this.GainLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label56
            // 
            this.label56.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.Location = new System.Drawing.Point(30, 331);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(24, 32);
            this.label56.TabIndex = 154;
            this.label56.Text = "7";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GainLabel7
            // 
            this.GainLabel7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GainLabel7.Location = new System.Drawing.Point(30, 331);
            this.GainLabel7.Name = "GainLabel7";
            this.GainLabel7.Size = new System.Drawing.Size(24, 32);
            this.GainLabel7.TabIndex = 153;
            this.GainLabel7.Text = "7";
            this.GainLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label55
            // 
            this.label55.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.Location = new System.Drawing.Point(30, 307);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(24, 32);
            this.label55.TabIndex = 151;
            this.label55.Text = "6";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GainLabel6
            // 
            this.GainLabel6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GainLabel6.Location = new System.Drawing.Point(30, 307);
            this.GainLabel6.Name = "GainLabel6";
            this.GainLabel6.Size = new System.Drawing.Size(24, 32);
            this.GainLabel6.TabIndex = 150;
            this.GainLabel6.Text = "6";
            this.GainLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label53
            // 
            this.label53.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.Location = new System.Drawing.Point(30, 283);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(24, 32);
            this.label53.TabIndex = 148;
            this.label53.Text = "5";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GainLabel5
            // 
            this.GainLabel5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GainLabel5.Location = new System.Drawing.Point(30, 283);
            this.GainLabel5.Name = "GainLabel5";
            this.GainLabel5.Size = new System.Drawing.Size(24, 32);
            this.GainLabel5.TabIndex = 149;
            this.GainLabel5.Text = "5";
            this.GainLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CalValue8
            // 
            this.CalValue8.BackColor = System.Drawing.Color.Black;
            this.CalValue8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue8.ForeColor = System.Drawing.Color.Lime;
            this.CalValue8.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue8.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue8.Location = new System.Drawing.Point(54, 361);
            this.CalValue8.Name = "CalValue8";
            this.CalValue8.Size = new System.Drawing.Size(74, 22);
            this.CalValue8.TabIndex = 163;
            this.CalValue8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalLed8
            // 
            this.CalLed8.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.CalLed8.Location = new System.Drawing.Point(5, 360);
            this.CalLed8.Name = "CalLed8";
            this.CalLed8.OffColor = System.Drawing.Color.DarkGray;
            this.CalLed8.Size = new System.Drawing.Size(24, 24);
            this.CalLed8.TabIndex = 171;
            // 
            // CalLed7
            // 
            this.CalLed7.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.CalLed7.Location = new System.Drawing.Point(5, 336);
            this.CalLed7.Name = "CalLed7";
            this.CalLed7.OffColor = System.Drawing.Color.DarkGray;
            this.CalLed7.Size = new System.Drawing.Size(24, 24);
            this.CalLed7.TabIndex = 169;
            // 
            // CalLed6
            // 
            this.CalLed6.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.CalLed6.Location = new System.Drawing.Point(5, 312);
            this.CalLed6.Name = "CalLed6";
            this.CalLed6.OffColor = System.Drawing.Color.DarkGray;
            this.CalLed6.Size = new System.Drawing.Size(24, 24);
            this.CalLed6.TabIndex = 167;
            // 
            // CalLed5
            // 
            this.CalLed5.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.CalLed5.Location = new System.Drawing.Point(5, 288);
            this.CalLed5.Name = "CalLed5";
            this.CalLed5.OffColor = System.Drawing.Color.DarkGray;
            this.CalLed5.Size = new System.Drawing.Size(24, 24);
            this.CalLed5.TabIndex = 165;
            // 
            // label45
            // 
            this.label45.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.Location = new System.Drawing.Point(9, 176);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(40, 16);
            this.label45.TabIndex = 147;
            this.label45.Text = "Valid";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CalValue3
            // 
            this.CalValue3.BackColor = System.Drawing.Color.Black;
            this.CalValue3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue3.ForeColor = System.Drawing.Color.Lime;
            this.CalValue3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue3.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue3.Location = new System.Drawing.Point(54, 241);
            this.CalValue3.Name = "CalValue3";
            this.CalValue3.Size = new System.Drawing.Size(74, 22);
            this.CalValue3.TabIndex = 135;
            this.CalValue3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue2
            // 
            this.CalValue2.BackColor = System.Drawing.Color.Black;
            this.CalValue2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue2.ForeColor = System.Drawing.Color.Lime;
            this.CalValue2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue2.Location = new System.Drawing.Point(54, 217);
            this.CalValue2.Name = "CalValue2";
            this.CalValue2.Size = new System.Drawing.Size(74, 22);
            this.CalValue2.TabIndex = 132;
            this.CalValue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue1
            // 
            this.CalValue1.BackColor = System.Drawing.Color.Black;
            this.CalValue1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue1.ForeColor = System.Drawing.Color.Lime;
            this.CalValue1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue1.Location = new System.Drawing.Point(54, 193);
            this.CalValue1.Name = "CalValue1";
            this.CalValue1.Size = new System.Drawing.Size(74, 22);
            this.CalValue1.TabIndex = 130;
            this.CalValue1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label47
            // 
            this.label47.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(30, 259);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(24, 32);
            this.label47.TabIndex = 129;
            this.label47.Text = "4";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GainLabel4
            // 
            this.GainLabel4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GainLabel4.Location = new System.Drawing.Point(30, 259);
            this.GainLabel4.Name = "GainLabel4";
            this.GainLabel4.Size = new System.Drawing.Size(24, 32);
            this.GainLabel4.TabIndex = 128;
            this.GainLabel4.Text = "4";
            this.GainLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label46
            // 
            this.label46.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(30, 235);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(24, 32);
            this.label46.TabIndex = 126;
            this.label46.Text = "3";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GainLabel3
            // 
            this.GainLabel3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GainLabel3.Location = new System.Drawing.Point(30, 235);
            this.GainLabel3.Name = "GainLabel3";
            this.GainLabel3.Size = new System.Drawing.Size(24, 32);
            this.GainLabel3.TabIndex = 127;
            this.GainLabel3.Text = "3";
            this.GainLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(30, 211);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(24, 32);
            this.label39.TabIndex = 124;
            this.label39.Text = "2";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GainLabel2
            // 
            this.GainLabel2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GainLabel2.Location = new System.Drawing.Point(30, 211);
            this.GainLabel2.Name = "GainLabel2";
            this.GainLabel2.Size = new System.Drawing.Size(24, 32);
            this.GainLabel2.TabIndex = 125;
            this.GainLabel2.Text = "2";
            this.GainLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(30, 187);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(24, 32);
            this.label38.TabIndex = 123;
            this.label38.Text = "1";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GainLabel1
            // 
            this.GainLabel1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GainLabel1.Location = new System.Drawing.Point(30, 187);
            this.GainLabel1.Name = "GainLabel1";
            this.GainLabel1.Size = new System.Drawing.Size(24, 32);
            this.GainLabel1.TabIndex = 122;
            this.GainLabel1.Text = "1";
            this.GainLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CalValue4
            // 
            this.CalValue4.BackColor = System.Drawing.Color.Black;
            this.CalValue4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue4.ForeColor = System.Drawing.Color.Lime;
            this.CalValue4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue4.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue4.Location = new System.Drawing.Point(54, 265);
            this.CalValue4.Name = "CalValue4";
            this.CalValue4.Size = new System.Drawing.Size(74, 22);
            this.CalValue4.TabIndex = 137;
            this.CalValue4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalLed4
            // 
            this.CalLed4.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.CalLed4.Location = new System.Drawing.Point(5, 264);
            this.CalLed4.Name = "CalLed4";
            this.CalLed4.OffColor = System.Drawing.Color.DarkGray;
            this.CalLed4.Size = new System.Drawing.Size(24, 24);
            this.CalLed4.TabIndex = 144;
            // 
            // CalLed3
            // 
            this.CalLed3.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.CalLed3.Location = new System.Drawing.Point(5, 240);
            this.CalLed3.Name = "CalLed3";
            this.CalLed3.OffColor = System.Drawing.Color.DarkGray;
            this.CalLed3.Size = new System.Drawing.Size(24, 24);
            this.CalLed3.TabIndex = 142;
            // 
            // CalLed2
            // 
            this.CalLed2.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.CalLed2.Location = new System.Drawing.Point(5, 216);
            this.CalLed2.Name = "CalLed2";
            this.CalLed2.OffColor = System.Drawing.Color.DarkGray;
            this.CalLed2.Size = new System.Drawing.Size(24, 24);
            this.CalLed2.TabIndex = 140;
            // 
            // CalLed1
            // 
            this.CalLed1.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.CalLed1.Location = new System.Drawing.Point(5, 192);
            this.CalLed1.Name = "CalLed1";
            this.CalLed1.OffColor = System.Drawing.Color.DarkGray;
            this.CalLed1.Size = new System.Drawing.Size(24, 24);
            this.CalLed1.TabIndex = 139;
            // 
            // CalLed9
            // 
            this.CalLed9.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.CalLed9.Location = new System.Drawing.Point(5, 384);
            this.CalLed9.Name = "CalLed9";
            this.CalLed9.OffColor = System.Drawing.Color.DarkGray;
            this.CalLed9.Size = new System.Drawing.Size(24, 24);
            this.CalLed9.TabIndex = 190;
            // 
            // CalValue9
            // 
            this.CalValue9.BackColor = System.Drawing.Color.Black;
            this.CalValue9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue9.ForeColor = System.Drawing.Color.Lime;
            this.CalValue9.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue9.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue9.Location = new System.Drawing.Point(54, 385);
            this.CalValue9.Name = "CalValue9";
            this.CalValue9.Size = new System.Drawing.Size(74, 22);
            this.CalValue9.TabIndex = 182;
            this.CalValue9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue10
            // 
            this.CalValue10.BackColor = System.Drawing.Color.Black;
            this.CalValue10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue10.ForeColor = System.Drawing.Color.Lime;
            this.CalValue10.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue10.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue10.Location = new System.Drawing.Point(54, 409);
            this.CalValue10.Name = "CalValue10";
            this.CalValue10.Size = new System.Drawing.Size(74, 22);
            this.CalValue10.TabIndex = 183;
            this.CalValue10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalLed11
            // 
            this.CalLed11.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.CalLed11.Location = new System.Drawing.Point(5, 432);
            this.CalLed11.Name = "CalLed11";
            this.CalLed11.OffColor = System.Drawing.Color.DarkGray;
            this.CalLed11.Size = new System.Drawing.Size(24, 24);
            this.CalLed11.TabIndex = 194;
            // 
            // CalLed12
            // 
            this.CalLed12.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.CalLed12.Location = new System.Drawing.Point(5, 456);
            this.CalLed12.Name = "CalLed12";
            this.CalLed12.OffColor = System.Drawing.Color.DarkGray;
            this.CalLed12.Size = new System.Drawing.Size(24, 24);
            this.CalLed12.TabIndex = 196;
            // 
            // CalValue11
            // 
            this.CalValue11.BackColor = System.Drawing.Color.Black;
            this.CalValue11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue11.ForeColor = System.Drawing.Color.Lime;
            this.CalValue11.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue11.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue11.Location = new System.Drawing.Point(54, 433);
            this.CalValue11.Name = "CalValue11";
            this.CalValue11.Size = new System.Drawing.Size(74, 22);
            this.CalValue11.TabIndex = 186;
            this.CalValue11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue15
            // 
            this.CalValue15.BackColor = System.Drawing.Color.Black;
            this.CalValue15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue15.ForeColor = System.Drawing.Color.Lime;
            this.CalValue15.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue15.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue15.Location = new System.Drawing.Point(192, 241);
            this.CalValue15.Name = "CalValue15";
            this.CalValue15.Size = new System.Drawing.Size(74, 22);
            this.CalValue15.TabIndex = 210;
            this.CalValue15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalValue14
            // 
            this.CalValue14.BackColor = System.Drawing.Color.Black;
            this.CalValue14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalValue14.ForeColor = System.Drawing.Color.Lime;
            this.CalValue14.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalValue14.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalValue14.Location = new System.Drawing.Point(192, 217);
            this.CalValue14.Name = "CalValue14";
        }
    }
}

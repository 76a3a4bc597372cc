/*
 * A composite WinForms control for one power supply. Two switches sit in a narrow left column; two
 * readback fields, one command field and unit labels sit in a grid; minus and plus buttons step
 * the command field. Almost every public property passes straight through to child controls: it
 * reads one child and writes the same value to one or more of them, and the Category attribute
 * groups these properties in the designer's property grid. The channel properties route names to
 * the Channel_Readback or Channel_Command of a particular field or switch. The constructor builds
 * the whole layout through InitializeComponent, which also attaches the two button handlers.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;

#endregion

namespace SolriVia
{
    /// <summary>
    /// This is a specific power supply control intended to be used with my power supply loop control.
    /// This control has 2 digital switch controls and 3 analog value fields.
    /// The switches enable the supply and reset it.
    /// Two value fields display readbacks and the third holds the command value.
    /// </summary>
    [ToolboxItem(true)]
    public class PowerSupply_2DigIns : BasePowerSupply
    {
        /// <summary>
        /// Step passed unchanged to VALBEZAValueField3 by both buttons. It starts at 1, and nothing
        /// here checks its range or sign.
        /// </summary>
        private double _IncrementValue = 1;

        /// <summary>
        /// Dispose disposes this container only when it is non-null, so a null value is tolerated.
        /// </summary>
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Button CommandIncrementButton;
        private Button CommandDecrementButton;
        private Label Title;
        private TableLayoutPanel tableLayoutPanel2;
        private Label EnableSwitchLabel;
        /// <summary>
        /// EnableSwitch exposes both of its channels, command through Channel_Enable and readback
        /// through Channel_Enabled. ResetSwitch exposes only its command channel, through
        /// Channel_Reset.
        /// </summary>
        private VALBEZASwitch EnableSwitch;
        private VALBEZAValueField VALBEZAValueField2;
        /// <summary>
        /// Fields 1 and 2 are the readback rows, grid rows 3 and 4. Field 3, in row 5, is the
        /// command value that the buttons step.
        /// </summary>
        private VALBEZAValueField VALBEZAValueField1;
        private VALBEZAValueField VALBEZAValueField3;
        private Label SideLabel3;
        private Label SideLabel2;
        private Label SideLabel1;
        private VALBEZASwitch ResetSwitch;
        private Label ResetSwitchLabel;

        #region Public Properties

        [Category("VALBEZA Properties")]
        public double IncrementValue
        {
            get { return _IncrementValue; }
            set { _IncrementValue = value; }
        }

        /// <summary>
        /// The getter reads only the decrement button. The two buttons therefore report one shared
        /// font only while their fonts are changed through this setter.
        /// </summary>
        [Category("VALBEZA Properties")]
        public Font ButtonFont
        {
            get { return CommandDecrementButton.Font; }
            set
            {
                CommandDecrementButton.Font = value;
                CommandIncrementButton.Font = value;
            }
        }

        [Category("VALBEZA Properties")]
        public string Label1Text
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        [Category("VALBEZA Properties")]
        public string Label2Text
        {
            get { return EnableSwitchLabel.Text; }
            set { EnableSwitchLabel.Text = value; }
        }

        [Category("VALBEZA Properties")]
        public string Label3Text
        {
            get { return ResetSwitchLabel.Text; }
            set { ResetSwitchLabel.Text = value; }
        }

        /// <summary>
        /// Covers the header label and both switch captions, not the unit labels, which have
        /// SideLabelFont. The getter reflects label1 alone.
        /// </summary>
        [Category("VALBEZA Properties")]
        public Font LabelFont
        {
            get { return label1.Font; }
            set
            {
                label1.Font = value;
                EnableSwitchLabel.Font = value;
                ResetSwitchLabel.Font = value;
            }
        }

        [Category("VALBEZA Properties")]
        public Font SideLabelFont
        {
            get { return SideLabel1.Font; }
            set
            {
                SideLabel1.Font = value;
                SideLabel2.Font = value;
                SideLabel3.Font = value;
            }
        }

        [Category("VALBEZA Properties")]
        public string SideLabel1Text
        {
            get { return SideLabel1.Text; }
            set { SideLabel1.Text = value; }
        }

        [Category("VALBEZA Properties")]
        public string SideLabel2Text
        {
            get { return SideLabel2.Text; }
            set { SideLabel2.Text = value; }
        }

        [Category("VALBEZA Properties")]
        public string SideLabel3Text
        {
            get { return SideLabel3.Text; }
            set { SideLabel3.Text = value; }
        }

        [Category("VALBEZA Properties")]
        public Color VALBEZASwitchOnColor
        {
            get { return EnableSwitch.OnColor; }
            set
            {
                EnableSwitch.OnColor = value;
                ResetSwitch.OnColor = value;
            }
        }

        [Category("VALBEZA Properties")]
        public Color VALBEZASwitchOffColor
        {
            get { return EnableSwitch.OffColor; }
            set
            {
                EnableSwitch.OffColor = value;
                ResetSwitch.OffColor = value;
            }
        }

        [Category("VALBEZA Properties")]
        public NumericFormatMode VALBEZAValueFieldFormatMode
        {
            get { return VALBEZAValueField1.FormatMode; }
            set
            {
                VALBEZAValueField1.FormatMode = value;
                VALBEZAValueField2.FormatMode = value;
                VALBEZAValueField3.FormatMode = value;
            }
        }

        /// <summary>
        /// Sets all five data-bound children (three fields, two switches) to one rate.
        /// InitializeComponent starts each at 200, and the getter reads field 1.
        /// </summary>
        [Category("VALBEZA Properties")]
        public long VALBEZAScreenControlUpdateRate
        {
            get { return VALBEZAValueField1.UpdateRate; }
            set
            {
                VALBEZAValueField1.UpdateRate = value;
                VALBEZAValueField2.UpdateRate = value;
                VALBEZAValueField3.UpdateRate = value;
                EnableSwitch.UpdateRate = value;
                ResetSwitch.UpdateRate = value;
            }
        }

        /// <summary>
        /// The command colours affect only VALBEZAValueField3. The readback colours below affect
        /// fields 1 and 2 and are read from field 1.
        /// </summary>
        [Category("VALBEZA Properties")]
        public Color VALBEZAValueFieldCommandForeColor
        {
            get { return VALBEZAValueField3.ForeColor; }
            set { VALBEZAValueField3.ForeColor = value; }
        }

        [Category("VALBEZA Properties")]
        public Color VALBEZAValueFieldReadbackForeColor
        {
            get { return VALBEZAValueField1.ForeColor; }
            set
            {
                VALBEZAValueField1.ForeColor = value;
                VALBEZAValueField2.ForeColor = value;
            }
        }

        [Category("VALBEZA Properties")]
        public Color VALBEZAValueFieldCommandBackColor
        {
            get { return VALBEZAValueField3.BackColor; }
            set { VALBEZAValueField3.BackColor = value; }
        }

        /// <summary>
        /// Reads field 1 only. Field 2 is kept equal only when it is styled through this setter.
        /// </summary>
        [Category("VALBEZA Properties")]
        public Color VALBEZAValueFieldReadbackBackColor
        {
            get { return VALBEZAValueField1.BackColor; }
            set
            {
                VALBEZAValueField1.BackColor = value;
                VALBEZAValueField2.BackColor = value;
            }
        }
        [Category("VALBEZA Properties")]
        public Font VALBEZAValueFieldFont
        {
            get { return VALBEZAValueField1.Font; }
            set
            {
                VALBEZAValueField1.Font = value;
                VALBEZAValueField2.Font = value;
                VALBEZAValueField3.Font = value;
            }
        }

        [Category("VALBEZA Properties")]
        public Color TitleForeColor
        {
            get { return Title.ForeColor; }
            set { Title.ForeColor = value; }
        }

        [Category("VALBEZA Properties")]
        public Color TitleBackColor
        {
            get { return Title.BackColor; }
            set { Title.BackColor = value; }
        }

        [Category("VALBEZA Properties")]
        public Font TitleFont
        {
            get { return Title.Font; }
            set { Title.Font = value; }
        }

        [Category("VALBEZA Properties")]
        public string TitleText
        {
            get { return Title.Text; }
            set { Title.Text = value; }
        }


        /// <summary>
        /// Readback1 feeds field 1 in row 3, above Readback2's field 2 in row 4. The command
        /// field's readback channel is not exposed and stays null from InitializeComponent.
        /// </summary>
        [Category("VALBEZA Properties")]
        public string Channel_Readback1
        {
            get { return VALBEZAValueField1.Channel_Readback; }
            set { VALBEZAValueField1.Channel_Readback = value; }
        }

        [Category("VALBEZA Properties")]
        public string Channel_Readback2
        {
            get { return VALBEZAValueField2.Channel_Readback; }
            set { VALBEZAValueField2.Channel_Readback = value; }
        }

        [Category("VALBEZA Properties")]
        public string Channel_Command1
        {
            get { return VALBEZAValueField3.Channel_Command; }
            set { VALBEZAValueField3.Channel_Command = value; }
        }


        /// <summary>
        /// Channel_Enabled is EnableSwitch's readback channel, while Channel_Enable below is the
        /// same switch's command channel.
        /// </summary>
        [Category("VALBEZA Properties")]
        public string Channel_Enabled
        {
            get { return EnableSwitch.Channel_Readback; }
            set { EnableSwitch.Channel_Readback = value; }
        }

        [Category("VALBEZA Properties")]
        public string Channel_Reset
        {
            get { return ResetSwitch.Channel_Command; }
            set { ResetSwitch.Channel_Command = value; }
        }

        [Category("VALBEZA Properties")]
        public string Channel_Enable
        {
            get { return EnableSwitch.Channel_Command; }
            set { EnableSwitch.Channel_Command = value; }
        }

        /// <summary>
        /// Hides or shows the enable switch together with its caption. The inner panel's percentage
        /// rows keep their share, so the space stays empty rather than collapsing.
        /// </summary>
        [Category("VALBEZA Properties")]
        public bool EnableSwitchVisible
        {
            get { return EnableSwitch.Visible; }
            set
            {
                EnableSwitch.Visible = value;
                EnableSwitchLabel.Visible = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// All child controls exist only after InitializeComponent returns. Every property above
        /// dereferences a child, so none may be touched earlier.
        /// </summary>
        public PowerSupply_2DigIns()
        {
            InitializeComponent();
        }

        #endregion  //Constructors

        #region Event Handlers

        /// <summary>
        /// Delegates to field 3 with the current step. Whatever that field does with the new value
        /// (limits, sending it out) happens inside it.
        /// </summary>
        private void CommandDecrementButton_Click(object sender, EventArgs e)
        {
            VALBEZAValueField3.DecreaseValue(_IncrementValue);
        }

        private void CommandIncrementButton_Click(object sender, EventArgs e)
        {
            VALBEZAValueField3.IncreaseValue(_IncrementValue);
        }

        #endregion  //Event Handlers

        #region Component Designer generated code

        /// <summary>
        /// Releases the container only on an explicit dispose, not on the finalizer path. The base
        /// call must still run in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while children are added and configured, then resumed and performed
        /// once at the end. The outer grid has 5 percentage columns and 7 rows. The last row is a
        /// fixed 20 px for the buttons, so of the 124 px height, 104 px is split by percent. Each
        /// field row gets about 22% of that, roughly 23 px. In the same way, the first column takes
        /// 22.8% of 141 px, about 32 px, which is why the fields start at x = 32. Column 3, at
        /// about 1%, is a thin gap before the unit labels. The switch panel spans rows 2 to 6 of
        /// column 0, and the title spans all five columns of row 1.
        /// </summary>
        private void InitializeComponent()
        {
            var fullAnchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            tableLayoutPanel1 = new TableLayoutPanel();
            SideLabel3 = new Label();
            SideLabel2 = new Label();
            SideLabel1 = new Label();
            tableLayoutPanel2 = new TableLayoutPanel();
            EnableSwitchLabel = new Label();
            EnableSwitch = new VALBEZASwitch();
            Title = new Label();
            label1 = new Label();
            CommandDecrementButton = new Button();
            CommandIncrementButton = new Button();
            VALBEZAValueField2 = new VALBEZAValueField();
            VALBEZAValueField1 = new VALBEZAValueField();
            VALBEZAValueField3 = new VALBEZAValueField();
            ResetSwitch = new VALBEZASwitch();
            ResetSwitchLabel = new Label();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();

            // tableLayoutPanel1
            tableLayoutPanel1.Anchor = fullAnchor;
            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.83203F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 29.94571F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 29.94571F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 1.016201F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.26035F));
            tableLayoutPanel1.Controls.Add(SideLabel3, 4, 5);
            tableLayoutPanel1.Controls.Add(SideLabel2, 4, 4);
            tableLayoutPanel1.Controls.Add(SideLabel1, 4, 3);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 2);
            tableLayoutPanel1.Controls.Add(Title, 0, 1);
            tableLayoutPanel1.Controls.Add(label1, 1, 2);
            tableLayoutPanel1.Controls.Add(CommandDecrementButton, 1, 6);
            tableLayoutPanel1.Controls.Add(CommandIncrementButton, 2, 6);
            tableLayoutPanel1.Controls.Add(VALBEZAValueField2, 1, 4);
            tableLayoutPanel1.Controls.Add(VALBEZAValueField1, 1, 3);
            tableLayoutPanel1.Controls.Add(VALBEZAValueField3, 1, 5);
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 7;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.9569877F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 15.39581F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 17.61871F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 22.00949F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 22.00949F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 22.00949F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(141, 124);
            tableLayoutPanel1.TabIndex = 0;

            // SideLabel3
            SideLabel3.Anchor = fullAnchor;
            SideLabel3.AutoSize = true;
            SideLabel3.Location = new Point(119, 78);
            SideLabel3.Margin = new Padding(2, 0, 2, 0);
            SideLabel3.Name = "SideLabel3";
            SideLabel3.Size = new Size(20, 22);
            SideLabel3.TabIndex = 20;
            SideLabel3.Text = "mA";
            SideLabel3.TextAlign = ContentAlignment.MiddleLeft;

            // SideLabel2
            SideLabel2.Anchor = fullAnchor;
            SideLabel2.AutoSize = true;
            SideLabel2.Location = new Point(119, 56);
            SideLabel2.Margin = new Padding(2, 0, 2, 0);
            SideLabel2.Name = "SideLabel2";
            SideLabel2.Size = new Size(20, 22);
            SideLabel2.TabIndex = 19;
            SideLabel2.Text = "mA";
            SideLabel2.TextAlign = ContentAlignment.MiddleLeft;

            // SideLabel1
            SideLabel1.Anchor = fullAnchor;
            SideLabel1.AutoSize = true;
            SideLabel1.Location = new Point(119, 34);
            SideLabel1.Margin = new Padding(2, 0, 2, 0);
            SideLabel1.Name = "SideLabel1";
            SideLabel1.Size = new Size(20, 22);
            SideLabel1.TabIndex = 18;
            SideLabel1.Text = "kV";
            SideLabel1.TextAlign = ContentAlignment.MiddleLeft;

            // tableLayoutPanel2
            tableLayoutPanel2.Anchor = fullAnchor;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(ResetSwitch, 0, 3);
            tableLayoutPanel2.Controls.Add(EnableSwitchLabel, 0, 0);
            tableLayoutPanel2.Controls.Add(EnableSwitch, 0, 1);
            tableLayoutPanel2.Controls.Add(ResetSwitchLabel, 0, 2);
            tableLayoutPanel2.Location = new Point(3, 19);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 4;
            tableLayoutPanel1.SetRowSpan(tableLayoutPanel2, 5);
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 41F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 35F));
            tableLayoutPanel2.Size = new Size(26, 102);
            tableLayoutPanel2.TabIndex = 19;

            // EnableSwitchLabel
            EnableSwitchLabel.Anchor = fullAnchor;
            EnableSwitchLabel.AutoSize = true;
            EnableSwitchLabel.Location = new Point(0, 0);
            EnableSwitchLabel.Margin = new Padding(0);
            EnableSwitchLabel.Name = "EnableSwitchLabel";
            EnableSwitchLabel.Size = new Size(26, 12);
            EnableSwitchLabel.TabIndex = 19;
            EnableSwitchLabel.Text = "Ena";
            EnableSwitchLabel.TextAlign = ContentAlignment.TopCenter;

            // EnableSwitch
            EnableSwitch.Anchor = fullAnchor;
            EnableSwitch.Channel_Command = "";
            EnableSwitch.Channel_Readback = "";
            EnableSwitch.Location = new Point(0, 12);
            EnableSwitch.Margin = new Padding(0);
            EnableSwitch.Name = "EnableSwitch";
            EnableSwitch.OffColor = SystemColors.Control;
            EnableSwitch.OnColor = SystemColors.Control;
            EnableSwitch.Size = new Size(26, 41);
            EnableSwitch.TabIndex = 20;
            EnableSwitch.UpdateRate = 200L;

            // Title
            Title.Anchor = fullAnchor;
            Title.BackColor = Color.Black;
            tableLayoutPanel1.SetColumnSpan(Title, 5);
            Title.ForeColor = Color.White;
            Title.Location = new Point(0, 0);
            Title.Margin = new Padding(0);
            Title.Name = "Title";
            Title.Size = new Size(141, 16);
            Title.TabIndex = 16;
            Title.Text = "Scan Magnet";
            Title.TextAlign = ContentAlignment.MiddleCenter;

            // label1
            label1.Anchor = fullAnchor;
            label1.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(label1, 4);
            label1.Location = new Point(34, 16);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new Size(105, 18);
            label1.TabIndex = 17;
            label1.Text = "Voltage(kV)";
            label1.TextAlign = ContentAlignment.MiddleCenter;

            // CommandDecrementButton
            CommandDecrementButton.Anchor = fullAnchor;
            CommandDecrementButton.Location = new Point(32, 100);
            CommandDecrementButton.Margin = new Padding(0);
            CommandDecrementButton.Name = "CommandDecrementButton";
            CommandDecrementButton.Size = new Size(42, 24);
            CommandDecrementButton.TabIndex = 2;
            CommandDecrementButton.Text = "-";
            CommandDecrementButton.UseVisualStyleBackColor = true;
            CommandDecrementButton.Click += CommandDecrementButton_Click;

            // CommandIncrementButton
            CommandIncrementButton.Anchor = fullAnchor;
            CommandIncrementButton.Location = new Point(74, 100);
            CommandIncrementButton.Margin = new Padding(0);
            CommandIncrementButton.Name = "CommandIncrementButton";
            CommandIncrementButton.Size = new Size(42, 24);
            CommandIncrementButton.TabIndex = 3;
            CommandIncrementButton.Text = "+";
            CommandIncrementButton.UseVisualStyleBackColor = true;
            CommandIncrementButton.Click += CommandIncrementButton_Click;

            // VALBEZAValueField2
            VALBEZAValueField2.Anchor = fullAnchor;
            VALBEZAValueField2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            VALBEZAValueField2.Channel_Command = "";
            VALBEZAValueField2.Channel_Readback = null;
            tableLayoutPanel1.SetColumnSpan(VALBEZAValueField2, 2);
            VALBEZAValueField2.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(3);
            VALBEZAValueField2.Location = new Point(32, 56);
            VALBEZAValueField2.Margin = new Padding(0);
            VALBEZAValueField2.Name = "VALBEZAValueField2";
            VALBEZAValueField2.Size = new Size(84, 22);
            VALBEZAValueField2.TabIndex = 21;
            VALBEZAValueField2.UpdateRate = 200L;

            // VALBEZAValueField1
            VALBEZAValueField1.Anchor = fullAnchor;
            VALBEZAValueField1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            VALBEZAValueField1.Channel_Command = "";
            VALBEZAValueField1.Channel_Readback = null;
            tableLayoutPanel1.SetColumnSpan(VALBEZAValueField1, 2);
            VALBEZAValueField1.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(3);
            VALBEZAValueField1.Location = new Point(32, 34);
            VALBEZAValueField1.Margin = new Padding(0);
            VALBEZAValueField1.Name = "VALBEZAValueField1";
            VALBEZAValueField1.Size = new Size(84, 22);
            VALBEZAValueField1.TabIndex = 22;
            VALBEZAValueField1.UpdateRate = 200L;

            // VALBEZAValueField3
            VALBEZAValueField3.Anchor = fullAnchor;
            VALBEZAValueField3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            VALBEZAValueField3.Channel_Command = "";
            VALBEZAValueField3.Channel_Readback = null;
            tableLayoutPanel1.SetColumnSpan(VALBEZAValueField3, 2);
            VALBEZAValueField3.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(3);
            VALBEZAValueField3.Location = new Point(32, 78);
            VALBEZAValueField3.Margin = new Padding(0);
            VALBEZAValueField3.Name = "VALBEZAValueField3";
            VALBEZAValueField3.Size = new Size(84, 22);
            VALBEZAValueField3.TabIndex = 23;
            VALBEZAValueField3.UpdateRate = 200L;

            // ResetSwitch
            ResetSwitch.Anchor = fullAnchor;
            ResetSwitch.Channel_Command = "";
            ResetSwitch.Channel_Readback = "";
            ResetSwitch.Location = new Point(0, 65);
            ResetSwitch.Margin = new Padding(0);
            ResetSwitch.Name = "ResetSwitch";
            ResetSwitch.OffColor = SystemColors.Control;
            ResetSwitch.OnColor = SystemColors.Control;
            ResetSwitch.Size = new Size(26, 37);
            ResetSwitch.TabIndex = 21;
            ResetSwitch.UpdateRate = 200L;

            // ResetSwitchLabel
            ResetSwitchLabel.Anchor = fullAnchor;
            ResetSwitchLabel.AutoSize = true;
            ResetSwitchLabel.Location = new Point(0, 53);
            ResetSwitchLabel.Margin = new Padding(0);
            ResetSwitchLabel.Name = "ResetSwitchLabel";
            ResetSwitchLabel.Size = new Size(26, 12);
            ResetSwitchLabel.TabIndex = 24;
            ResetSwitchLabel.Text = "Rst";
            ResetSwitchLabel.TextAlign = ContentAlignment.TopCenter;

            // PowerSupply_2DigIns
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(tableLayoutPanel1);
            Name = "PowerSupply_2DigIns";
            Size = new Size(141, 124);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}

// Stand-in for the Measurement Studio NumericEdit control: a number box that formats its value (FormatMode),
// keeps it in Range (OutOfRangeMode), takes typed text and up/down buttons (InteractionMode), and raises
// AfterChangeValue whenever the value changes, whether code or the user changed it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.UI.WindowsForms
{
    public class NumericEdit : Control, ISupportInitialize
    {
        private const int ButtonWidth = 14;
        private readonly TextBox box = new TextBox { BorderStyle = BorderStyle.None };
        private double value;
        private Range range = new Range(double.NegativeInfinity, double.PositiveInfinity);
        private NumericFormatMode formatMode = NumericFormatMode.CreateSimpleDoubleMode(2);
        private NumericEditInteractionModes interactionMode = NumericEditInteractionModes.Automatic;
        private NumericOutOfRangeMode outOfRangeMode = NumericOutOfRangeMode.Ignore;
        private LeftRightAlignment upDownAlign = LeftRightAlignment.Right;
        private string unitLabel = "";
        private bool initializing;
        private string shown = "";
        private BorderStyle borderStyle = BorderStyle.Fixed3D;

        public NumericEdit()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = SystemColors.Window;
            Size = new Size(80, 20);
            box.KeyDown += BoxKeyDown;
            box.Leave += (s, e) => Commit();
            box.MouseDown += (s, e) => OnMouseDown(Translate(e));
            box.MouseUp += (s, e) => OnMouseUp(Translate(e));
            box.MouseClick += (s, e) => OnMouseClick(Translate(e));
            box.MouseWheel += (s, e) => { if (Has(NumericEditInteractionModes.UseMouseWheel)) Step(Math.Sign(e.Delta)); };
            Controls.Add(box);
            ShowValue();
            LayoutBox();
        }

        public event AfterChangeNumericValueEventHandler AfterChangeValue;

        /// <summary>Raised with AfterChangeValue.</summary>
        public event EventHandler ValueChanged;

        /// <summary>The value; a set changes it only once coerced to Range when OutOfRangeMode says so.</summary>
        public double Value
        {
            get { return value; }
            set { SetValue(value); }
        }

        public Range Range
        {
            get { return range; }
            set
            {
                range = value;
                if (!initializing)
                    SetValue(this.value);
            }
        }

        public double RangeMin
        {
            get { return range.Minimum; }
            set { Range = new Range(value, Math.Max(value, range.Maximum)); }
        }

        public double RangeMax
        {
            get { return range.Maximum; }
            set { Range = new Range(Math.Min(value, range.Minimum), value); }
        }


        public NumericFormatMode FormatMode
        {
            get { return formatMode; }
            set { formatMode = value ?? NumericFormatMode.CreateSimpleDoubleMode(2); ShowValue(); }
        }

        public NumericEditInteractionModes InteractionMode
        {
            get { return interactionMode; }
            set { interactionMode = value; ShowValue(); LayoutBox(); }
        }

        public NumericOutOfRangeMode OutOfRangeMode
        {
            get { return outOfRangeMode; }
            set
            {
                outOfRangeMode = value;
                if (!initializing)
                    SetValue(this.value);
            }
        }

        public HorizontalAlignment TextAlign
        {
            get { return box.TextAlign; }
            set { box.TextAlign = value; }
        }

        public LeftRightAlignment UpDownAlign
        {
            get { return upDownAlign; }
            set { upDownAlign = value; LayoutBox(); Invalidate(); }
        }

        /// <summary>Text shown after the number, such as "pA".</summary>
        public string UnitLabel
        {
            get { return unitLabel; }
            set { unitLabel = value ?? ""; ShowValue(); }
        }

        /// <summary>The value as shown.</summary>
        public override string Text
        {
            get { return box.Text; }
            set
            {
                double parsed;
                if (formatMode.TryParse(StripUnit(value), out parsed))
                    SetValue(parsed);
            }
        }

        /// <summary>Sets Value on the control's own thread, later when called from another thread.</summary>
        public void SetValueSchedule(double value)
        {
            if (InvokeRequired)
                BeginInvoke((MethodInvoker)(() => SetValue(value)));
            else
                SetValue(value);
        }

        public BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; Invalidate(); }
        }

        public void Select(int start, int length)
        {
            box.Focus();
            box.Select(start, length);
        }

        public void BeginInit()
        {
            initializing = true;
        }

        /// <summary>Ends the designer's setup: the value is coerced to the range it was given, without events.</summary>
        public void EndInit()
        {
            initializing = false;
            if (outOfRangeMode != NumericOutOfRangeMode.Ignore)
                value = range.Coerce(value);
            ShowValue();
        }

        protected virtual void OnAfterChangeValue(AfterChangeNumericValueEventArgs e)
        {
            AfterChangeValue?.Invoke(this, e);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void SetValue(double newValue)
        {
            // Every OutOfRangeMode except Ignore coerces the value to Range here, so a value
            // outside Range never throws; in Measurement Studio the ThrowException mode throws
            // instead.
            if (outOfRangeMode != NumericOutOfRangeMode.Ignore && !initializing)
                newValue = range.Coerce(newValue);
            double old = value;
            value = newValue;
            ShowValue();
            if (!old.Equals(newValue) && !initializing)
                OnAfterChangeValue(new AfterChangeNumericValueEventArgs(old, newValue));
        }

        private bool Has(NumericEditInteractionModes mode) => (interactionMode & mode) != 0;

        private void ShowValue()
        {
            box.ReadOnly = !Has(NumericEditInteractionModes.TextInput);
            box.BackColor = BackColor;
            box.ForeColor = ForeColor;
            shown = formatMode.FormatDouble(value) + (unitLabel.Length > 0 ? " " + unitLabel : "");
            box.Text = shown;
        }

        private string StripUnit(string text)
        {
            text = (text ?? "").Trim();
            return unitLabel.Length > 0 && text.EndsWith(unitLabel, StringComparison.Ordinal) ? text.Substring(0, text.Length - unitLabel.Length) : text;
        }

        /// <summary>Takes what the user typed; text that is not a number puts the current value back.</summary>
        private void Commit()
        {
            double parsed;
            if (box.Text == shown)
                return;
            if (!box.ReadOnly && formatMode.TryParse(StripUnit(box.Text), out parsed))
                SetValue(parsed);
            else
                ShowValue();
        }

        private void Step(int direction)
        {
            if (direction != 0)
                SetValue(value + direction);
        }

        private void BoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Commit();
                e.SuppressKeyPress = true;
            }
            else if (Has(NumericEditInteractionModes.Buttons) && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                Step(e.KeyCode == Keys.Up ? 1 : -1);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                ShowValue();
            }
        }

        private MouseEventArgs Translate(MouseEventArgs e) =>
            new MouseEventArgs(e.Button, e.Clicks, e.X + box.Left, e.Y + box.Top, e.Delta);

        private Rectangle ButtonArea =>
            !Has(NumericEditInteractionModes.Buttons) ? Rectangle.Empty
            : upDownAlign == LeftRightAlignment.Left ? new Rectangle(0, 0, ButtonWidth, Height)
            : new Rectangle(Width - ButtonWidth, 0, ButtonWidth, Height);

        private void LayoutBox()
        {
            Rectangle buttons = ButtonArea;
            int left = 2 + (upDownAlign == LeftRightAlignment.Left ? buttons.Width : 0);
            int width = Math.Max(1, Width - 4 - buttons.Width);
            box.SetBounds(left, Math.Max(1, (Height - box.Height) / 2), width, box.Height);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutBox();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            box.Font = Font;
            LayoutBox();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            box.BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            box.ForeColor = ForeColor;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            box.Enabled = Enabled;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            box.Focus();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Rectangle buttons = ButtonArea;
            if (Enabled && buttons.Contains(e.Location))
                Step(e.Y < buttons.Top + buttons.Height / 2 ? 1 : -1);
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var back = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(back, ClientRectangle);
            if (borderStyle == BorderStyle.Fixed3D)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
            else if (borderStyle == BorderStyle.FixedSingle)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.WindowFrame, ButtonBorderStyle.Solid);
            Rectangle buttons = ButtonArea;
            if (buttons.IsEmpty)
                return;
            var up = new Rectangle(buttons.X, buttons.Y, buttons.Width, buttons.Height / 2);
            var down = new Rectangle(buttons.X, up.Bottom, buttons.Width, buttons.Height - up.Height);
            ControlPaint.DrawScrollButton(e.Graphics, up, ScrollButton.Up, Enabled ? ButtonState.Normal : ButtonState.Inactive);
            ControlPaint.DrawScrollButton(e.Graphics, down, ScrollButton.Down, Enabled ? ButtonState.Normal : ButtonState.Inactive);
        }
    }
}

// Stand-in for the Measurement Studio Boolean controls: Led (a lamp that shows Value in OnColor / OffColor)
// and Switch (a push button or toggle the user flips; it shows its state and Caption). Both raise StateChanged
// whenever Value changes, whether code or the user changed it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NationalInstruments.UI.WindowsForms
{
    public abstract class Boolean : Control, ISupportInitialize
    {
        private bool value;
        private Color onColor = Color.Lime;
        private Color offColor = Color.DarkGreen;

        protected Boolean()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
        }

        public event ActionEventHandler StateChanged;

        public bool Value
        {
            get { return value; }
            set
            {
                if (this.value == value)
                    return;
                this.value = value;
                Invalidate();
                OnStateChanged(new ActionEventArgs());
            }
        }

        public Color OnColor
        {
            get { return onColor; }
            set { onColor = value; Invalidate(); }
        }

        public Color OffColor
        {
            get { return offColor; }
            set { offColor = value; Invalidate(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected virtual void OnStateChanged(ActionEventArgs e)
        {
            StateChanged?.Invoke(this, e);
        }

        protected Color StateColor => value ? onColor : offColor;
    }

    public class Led : Boolean
    {
        public Led()
        {
            Size = new Size(32, 32);
        }

        public LedStyle LedStyle { get; set; } = LedStyle.Round3D;

        public Border Border { get; set; } = Border.None;

        /// <summary>A round lamp in the colour of the state, lit from its centre.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var path = new GraphicsPath())
            {
                // Always a round lamp, because LedStyle and Border are stored but never read; the
                // real Led draws the shape and the border that they name.
                path.AddEllipse(2, 2, Math.Max(1, Width - 5), Math.Max(1, Height - 5));
                using (var fill = new PathGradientBrush(path) { CenterColor = ControlPaint.Light(StateColor), SurroundColors = new[] { StateColor } })
                    g.FillPath(fill, path);
                using (var edge = new Pen(ControlPaint.Dark(StateColor), 2))
                    g.DrawPath(edge, path);
            }
        }
    }

    public class Switch : Boolean
    {
        private SwitchStyle switchStyle = SwitchStyle.PushButton3D;
        private string caption = "";
        private Color captionBackColor = SystemColors.Control;
        private Font captionFont;

        public Switch()
        {
            Size = new Size(64, 64);
        }

        public SwitchStyle SwitchStyle
        {
            get { return switchStyle; }
            set { switchStyle = value; Invalidate(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; Invalidate(); }
        }

        public Color CaptionBackColor
        {
            get { return captionBackColor; }
            set { captionBackColor = value; Invalidate(); }
        }

        public Font CaptionFont
        {
            get { return captionFont ?? Font; }
            set { captionFont = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            Value = !Value;
            base.OnClick(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)
                Value = !Value;
            base.OnKeyDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            var body = ClientRectangle;
            if (caption.Length > 0)
            {
                int captionHeight = TextRenderer.MeasureText(caption, CaptionFont).Height;
                var captionArea = new Rectangle(0, 0, Width, captionHeight);
                using (var back = new SolidBrush(captionBackColor))
                    g.FillRectangle(back, captionArea);
                TextRenderer.DrawText(g, caption, CaptionFont, captionArea, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                body = new Rectangle(0, captionHeight, Width, Math.Max(1, Height - captionHeight));
            }
            body.Inflate(-2, -2);
            // Only PushButton3D has its own look here, and every other SwitchStyle is drawn as the
            // same toggle; the real Switch draws each style differently.
            if (switchStyle == SwitchStyle.PushButton3D)
            {
                ControlPaint.DrawButton(g, body, Value ? ButtonState.Pushed : ButtonState.Normal);
                var lamp = new Rectangle(body.X + body.Width / 4, body.Y + body.Height / 4, body.Width / 2, body.Height / 2);
                using (var fill = new SolidBrush(StateColor))
                    g.FillRectangle(fill, lamp);
                return;
            }
            // A toggle: a slot with a lever on the upper (on) or lower (off) half.
            ControlPaint.DrawBorder3D(g, body, Border3DStyle.Sunken);
            var lever = new Rectangle(body.X + 2, Value ? body.Y + 2 : body.Y + body.Height / 2, body.Width - 4, body.Height / 2 - 2);
            ControlPaint.DrawButton(g, lever, ButtonState.Normal);
            using (var fill = new SolidBrush(StateColor))
                g.FillRectangle(fill, Rectangle.Inflate(lever, -lever.Width / 4, -lever.Height / 4));
        }
    }
}

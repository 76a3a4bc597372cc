// Stand-in for the ColorProgressBar control: a progress bar drawn in BarColor inside BorderColor, solid or in
// dashes (FillStyle), showing Value between Minimum and Maximum; Oscillate moves it back and forth as an
// activity sign. The project names it PrivoVan.ColorProgressBar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrivoVan
{
    /// <summary>
    /// Draws Value as a bar inside a border, two pixels in from the edge, with a width proportional
    /// to (Value − Minimum) / (Maximum − Minimum). The bar is solid or made of dashes two-thirds
    /// the inner height (at least 2 px) with 2 px gaps. Setting Minimum or Maximum moves the other
    /// bound along when they would cross, and clamps Value again. Oscillate reverses direction when
    /// the next step would leave the range.
    /// </summary>
    public class ColorProgressBar : Control
    {
        public enum FillStyles { Solid, Dashed }

        private int minimum;
        private int maximum = 100;
        private int value;
        private int direction = 1;
        private Color barColor = Color.FromArgb(255, 128, 128);
        private Color borderColor = Color.Black;
        private FillStyles fillStyle = FillStyles.Solid;

        public ColorProgressBar()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            Size = new Size(150, 15);
        }

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; if (maximum < minimum) maximum = minimum; Value = this.value; }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; if (minimum > maximum) minimum = maximum; Value = this.value; }
        }

        /// <summary>The position, kept within Minimum..Maximum.</summary>
        public int Value
        {
            get { return value; }
            set
            {
                this.value = Math.Max(minimum, Math.Min(maximum, value));
                Invalidate();
            }
        }

        public int Step { get; set; } = 10;

        public Color BarColor
        {
            get { return barColor; }
            set { barColor = value; Invalidate(); }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        public FillStyles FillStyle
        {
            get { return fillStyle; }
            set { fillStyle = value; Invalidate(); }
        }

        /// <summary>Moves the bar by step, turning back at Minimum and Maximum.</summary>
        public void Oscillate(int step)
        {
            int next = value + direction * step;
            if (next > maximum || next < minimum)
            {
                direction = -direction;
                next = value + direction * step;
            }
            Value = next;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (var back = new SolidBrush(BackColor))
                g.FillRectangle(back, ClientRectangle);
            var inner = Rectangle.Inflate(ClientRectangle, -2, -2);
            int span = maximum - minimum;
            int filled = span <= 0 ? 0 : (int)((long)inner.Width * (value - minimum) / span);
            using (var bar = new SolidBrush(barColor))
            {
                if (fillStyle == FillStyles.Solid)
                    g.FillRectangle(bar, inner.X, inner.Y, filled, inner.Height);
                else
                {
                    int dash = Math.Max(2, inner.Height * 2 / 3);
                    for (int x = 0; x < filled; x += dash + 2)
                        g.FillRectangle(bar, inner.X + x, inner.Y, Math.Min(dash, filled - x), inner.Height);
                }
            }
            using (var border = new Pen(borderColor))
                g.DrawRectangle(border, 0, 0, Width - 1, Height - 1);
        }
    }
}

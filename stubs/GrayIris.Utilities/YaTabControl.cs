// Stand-in for GrayIris.Utilities.UI.Controls (YaTabControl, YaTabPage, VsTabDrawer, YaScrollButtonStyle): a tab
// strip over its YaTabPage children. Clicking a tab shows its page, then raises Click; EnableTabs(false) greys the
// other tabs so the user stays on the current page until EnableTabs(true).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GrayIris.Utilities.UI.Controls
{
    /// <summary>
    /// Keeps every YaTabPage child sized to the page area beside a strip whose height follows the
    /// tab font, and shows only the selected page. Adding the first page selects it, and removing
    /// the selected page selects the first one left. Tabs run left to right, each as wide as its
    /// text plus 16 px and any image, shrunk together when the sum exceeds the width, but never
    /// below 8 px. Painting and mouse hit-testing use the same layout, and while EnableTabs(false)
    /// holds, clicks on other tabs are ignored. Select ignores pages that are not children or
    /// already selected, and otherwise raises SelectedIndexChanged. A page's text change repaints
    /// the strip.
    /// </summary>
    public enum YaScrollButtonStyle { Always, Never, SingleButton }

    public class YaTabPage : Panel, ISupportInitialize
    {
        public int ImageIndex { get; set; } = -1;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Parent?.Invalidate();
        }
    }

    /// <summary>Draws one tab of the strip in the Visual Studio look: a raised box for the active tab.</summary>
    public class VsTabDrawer : Component
    {
        public virtual void DrawTab(Graphics g, Rectangle bounds, string text, Font font, Image image, Color back, Color fore, Color border, bool active, bool enabled)
        {
            using (var fill = new SolidBrush(back))
                g.FillRectangle(fill, bounds);
            using (var pen = new Pen(border))
            {
                if (active)
                    g.DrawLines(pen, new[] { new Point(bounds.Left, bounds.Bottom), new Point(bounds.Left, bounds.Top), new Point(bounds.Right - 1, bounds.Top), new Point(bounds.Right - 1, bounds.Bottom) });
                else
                    g.DrawLine(pen, bounds.Right - 1, bounds.Top + 3, bounds.Right - 1, bounds.Bottom - 3);
            }
            var textArea = bounds;
            if (image != null)
            {
                g.DrawImage(image, bounds.Left + 3, bounds.Top + (bounds.Height - image.Height) / 2);
                textArea = Rectangle.FromLTRB(bounds.Left + image.Width + 3, bounds.Top, bounds.Right, bounds.Bottom);
            }
            TextRenderer.DrawText(g, text, font, textArea, enabled ? fore : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    public class YaTabControl : Control, ISupportInitialize
    {
        private YaTabPage selected;
        private bool tabsEnabled = true;
        private Font tabFont;
        private DockStyle tabDock = DockStyle.Top;

        public YaTabControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            Size = new Size(300, 200);
        }

        public event EventHandler SelectedIndexChanged;

        public Color ActiveColor { get; set; } = SystemColors.Control;
        public Color InactiveColor { get; set; } = SystemColors.ControlDark;
        public Color BorderColor { get; set; } = SystemColors.ControlDark;
        public ImageList ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
        public YaScrollButtonStyle ScrollButtonStyle { get; set; } = YaScrollButtonStyle.Always;
        public VsTabDrawer TabDrawer { get; set; }

        public Font TabFont
        {
            get { return tabFont ?? Font; }
            set { tabFont = value; PerformLayout(); Invalidate(); }
        }

        /// <summary>The side of the strip: Bottom puts it under the pages, anything else on top.</summary>
        public DockStyle TabDock
        {
            get { return tabDock; }
            set { tabDock = value; PerformLayout(); Invalidate(); }
        }

        private IList<YaTabPage> Pages => Controls.OfType<YaTabPage>().ToList();

        public YaTabPage SelectedTab
        {
            get { return selected; }
            set { Select(value); }
        }

        public int SelectedIndex
        {
            get { return selected == null ? -1 : Pages.IndexOf(selected); }
            set
            {
                IList<YaTabPage> pages = Pages;
                Select(value >= 0 && value < pages.Count ? pages[value] : null);
            }
        }

        /// <summary>Lets the user switch tabs (true) or keeps them on the current page (false).</summary>
        public void EnableTabs(bool enable)
        {
            tabsEnabled = enable;
            Invalidate();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private int StripHeight => TextRenderer.MeasureText("Tg", TabFont).Height + 8;

        private Rectangle PageArea =>
            tabDock == DockStyle.Bottom ? new Rectangle(1, 1, Math.Max(1, Width - 2), Math.Max(1, Height - StripHeight - 2))
            : new Rectangle(1, StripHeight + 1, Math.Max(1, Width - 2), Math.Max(1, Height - StripHeight - 2));

        /// <summary>The tab rectangles, as wide as their texts, narrowed together when they do not fit.</summary>
        private List<Rectangle> TabBounds()
        {
            IList<YaTabPage> pages = Pages;
            int[] widths = pages.Select(p => TextRenderer.MeasureText(p.Text, TabFont).Width + 16 + (ImageOf(p)?.Width ?? 0)).ToArray();
            double scale = Math.Min(1.0, (Width - 4) / (double)Math.Max(1, widths.Sum()));
            int top = tabDock == DockStyle.Bottom ? Height - StripHeight : 0, x = 2;
            var bounds = new List<Rectangle>();
            foreach (int w in widths)
            {
                int width = Math.Max(8, (int)(w * scale));
                bounds.Add(new Rectangle(x, top, width, StripHeight));
                x += width;
            }
            return bounds;
        }

        private Image ImageOf(YaTabPage page) =>
            ImageList != null && page.ImageIndex >= 0 && page.ImageIndex < ImageList.Images.Count ? ImageList.Images[page.ImageIndex] : null;

        private void Select(YaTabPage page)
        {
            if (page != null && !Controls.Contains(page))
                return;
            if (page == selected)
                return;
            selected = page;
            foreach (YaTabPage p in Pages)
                p.Visible = p == selected;
            Invalidate();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is YaTabPage page)
            {
                page.Bounds = PageArea;
                page.Visible = selected == null;
                if (selected == null)
                    selected = page;
                Invalidate();
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control == selected)
            {
                selected = null;
                Select(Pages.FirstOrDefault());
            }
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            foreach (YaTabPage page in Pages)
                page.Bounds = PageArea;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            List<Rectangle> bounds = TabBounds();
            IList<YaTabPage> pages = Pages;
            for (int i = 0; i < bounds.Count; i++)
                if (bounds[i].Contains(e.Location) && (tabsEnabled || pages[i] == selected))
                    Select(pages[i]);
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (var back = new SolidBrush(BackColor))
                g.FillRectangle(back, ClientRectangle);
            VsTabDrawer drawer = TabDrawer ?? new VsTabDrawer();
            List<Rectangle> bounds = TabBounds();
            IList<YaTabPage> pages = Pages;
            for (int i = 0; i < bounds.Count; i++)
            {
                bool active = pages[i] == selected;
                drawer.DrawTab(g, bounds[i], pages[i].Text, TabFont, ImageOf(pages[i]), active ? ActiveColor : InactiveColor,
                    ForeColor, BorderColor, active, tabsEnabled || active);
            }
            using (var pen = new Pen(BorderColor))
                g.DrawRectangle(pen, Rectangle.Inflate(PageArea, 1, 1));
        }
    }
}

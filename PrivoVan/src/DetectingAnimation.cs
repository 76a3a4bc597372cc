using System.Drawing;
using System.Windows.Forms;

namespace PrivoVan
{
    /// <summary>
    /// The small window shown over the detection dialog while the ports are searched for loops.
    /// Detection runs on the window thread, so the prompt is painted once when it is shown.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DetectingAnimation : Form
    {
        private Label DetectingLabel;
        private ProgressBar DetectingBar;

        public DetectingAnimation()
        {
            DetectingLabel = new Label();
            DetectingLabel.Text = "Detecting loops...";
            DetectingLabel.Font = new Font("Arial", 12F, FontStyle.Bold);
            DetectingLabel.Location = new Point(10, 10);
            DetectingLabel.Size = new Size(220, 24);
            DetectingBar = new ProgressBar();
            DetectingBar.Style = ProgressBarStyle.Marquee;
            DetectingBar.Location = new Point(10, 40);
            DetectingBar.Size = new Size(220, 16);
            Controls.Add(DetectingLabel);
            Controls.Add(DetectingBar);
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.White;
            ClientSize = new Size(240, 66);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
        }

        public void SetMdiParent(Form form)
        {
            TopMost = false;
            MdiParent = form;
        }

        public void ShowPrompt()
        {
            Show();
            Refresh();
        }
    }
}

/*
 * Small modal dialog that turns a fitted peak position into an energy calibration point for the
 * D100 board. It shows the bin it was given and reads an energy from the user. Add passes the pair
 * to the graph's D100 board and closes with OK, while Cancel closes without changes.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PrivoVan;

namespace PSI.Boards
{
    /// <summary>
    /// Energy calibration dialog of the D100 spectrum graph: pairs the fitted peak centre (a bin)
    /// with the energy the user enters and adds the point to the board's calibration.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class VALBEZA_D100BoardCalibrate : Form
    {
        /// <summary>
        /// Supplies the D100 board through _D100 at the moment Add is pressed.
        /// </summary>
        private readonly valbezaScatterGraph graph;
        /// <summary>
        /// Shown to one decimal place but passed on unrounded.
        /// </summary>
        private readonly float bin;
        private readonly TextBox energyBox = new TextBox();

        public VALBEZA_D100BoardCalibrate(valbezaScatterGraph graph, float bin)
        {
            this.graph = graph;
            this.bin = bin;
            Text = "D100 Energy Calibration";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 100);
            Label binLabel = new Label { Text = "Peak centre (bin): " + bin.ToString("f1"), Location = new Point(10, 10), AutoSize = true };
            Label energyLabel = new Label { Text = "Energy:", Location = new Point(10, 38), AutoSize = true };
            energyBox.Location = new Point(100, 35);
            energyBox.Width = 140;
            Button ok = new Button { Text = "Add", Location = new Point(85, 68), DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", Location = new Point(170, 68), DialogResult = DialogResult.Cancel };
            ok.Click += Ok_Click;
            Controls.AddRange(new Control[] { binLabel, energyLabel, energyBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The OK button's DialogResult would close the dialog; setting None keeps it open when
        /// there is no board or the text does not parse. Parsing uses the current culture, so "1,5"
        /// is one and a half under a comma-decimal locale.
        /// </summary>
        private void Ok_Click(object sender, EventArgs e)
        {
            float energy;
            if (graph._D100 == null || !float.TryParse(energyBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out energy))
            {
                DialogResult = DialogResult.None;
                return;
            }
            graph._D100.CalibrateAdd(bin, energy);
        }
    }
}

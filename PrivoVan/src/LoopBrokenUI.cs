/*
 * Shows a top-most 672×157 window with a single "Broken" label in 15.75 pt Arial. The public label
 * and broken flag are exposed so outside code can change the text or track state; this class only
 * sets their initial values.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PrivoVan
{
    [ComVisible(false)]
    public class LoopBrokenUI : Form
    {
        #region Data storage

        public Label label1;
        /// <summary>
        /// Starts false, and nothing in this class changes it, so any meaning comes from code that
        /// holds the form.
        /// </summary>
        public bool broken = false;

        #endregion

        public LoopBrokenUI()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "Broken";
            // 
            // LoopBrokenUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 157);
            this.Controls.Add(this.label1);
            this.Name = "LoopBrokenUI";
            this.Text = "LoopBrokenUI";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
    }
}

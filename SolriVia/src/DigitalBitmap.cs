using Interpreter;
using System.Windows.Forms;
using GrayIris.Utilities;
using System.ComponentModel;

namespace SolriVia
{
    /// <summary>
    /// Control with no behaviour of its own beyond the PTCScreenControl base and a component
    /// container.
    /// </summary>
    public class DigitalBitmap : PTCScreenControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        public DigitalBitmap()
        {
            InitializeComponent();
        }
    }
}

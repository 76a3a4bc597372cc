using System.ComponentModel;
using System.Windows.Forms;

namespace SolriVia
{
    /// <summary>
    /// Summary description for BasePowerSupply.
    /// </summary>
    public class BasePowerSupply : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Empty base panel that adds only the designer container and font autoscaling for derived
        /// supply panels to build on.
        /// </summary>
        public BasePowerSupply()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is released only on an explicit Dispose, not from the
            // finalizer path; base.Dispose always runs last.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            //
            // BasePowerSupply
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}

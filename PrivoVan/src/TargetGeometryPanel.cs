/*
 * Holds four numeric editors for a target's length, height, width and radius, each in centimetres,
 * and exposes their values as properties that read and write the controls directly. SetGeometry
 * enables only the editors that matter for the chosen shape, and ResetParams sets every value back
 * to zero. The designer setup gives each editor a range from 0 to positive infinity and a
 * two-decimal display, and starts the radius editor disabled. The enabled state only changes when
 * SetGeometry is called.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace PrivoVan
{
	/// <summary>
	/// Panel for entering the target geometry dimensions.
	/// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class TargetGeometryPanel : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Each dimension has a label and an editor. The editors keep the only copy of the values;
        /// the panel stores no separate fields.
        /// </summary>
        private Label CargoLengthLabel;
        private NumericEdit CargoLengthParam;
        private Label CargoHeightLabel;
        private NumericEdit CargoHeightParam;
        private Label CargoWidthLabel;
        private NumericEdit CargoWidthParam;
        private Label CargoRadiusLabel;
        private NumericEdit CargoRadiusParam;
        private Label TargetGeometryLengthUnitsLabel;
        private Label TargetGeometryHeightUnitsLabel;
        private Label TargetGeometryWidthUnitsLabel;
        private Label TargetGeometryRadiusUnitsLabel;

        [Category("Target Geometry Parameters")]
        public double TargetLength
        {
            // Reads straight from the editor, so this returns whatever the control holds, even
            // while SetGeometry has it disabled.
            get { return CargoLengthParam.Value; }
            set { CargoLengthParam.Value = value; }
        }
        [Category("Target Geometry Parameters")]
        public double TargetHeight
        {
            get { return CargoHeightParam.Value; }
            set { CargoHeightParam.Value = value; }
        }
        [Category("Target Geometry Parameters")]
        public double TargetWidth
        {
            get { return CargoWidthParam.Value; }
            set { CargoWidthParam.Value = value; }
        }
        [Category("Target Geometry Parameters")]
        public double TargetRadius
        {
            get { return CargoRadiusParam.Value; }
            set { CargoRadiusParam.Value = value; }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// InitializeComponent must run before any property or method is used, because it creates
        /// the editors they all work on.
        /// </summary>
        public TargetGeometryPanel() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Reset all geometry parameter values to 0
        /// </summary>
        public void ResetParams()
        {
            // Zero is the lower bound of each editor's range. Enabled states are left as they are.
            CargoLengthParam.Value = 0.0;
            CargoWidthParam.Value = 0.0;
            CargoHeightParam.Value = 0.0;
            CargoRadiusParam.Value = 0.0;
        }

        /// <summary>
        /// Enable only specific controls depending on targe geometry selection
        /// </summary>
        /// <param name="type">Geometric shape of target</param>
        public void SetGeometry(TargetGeometryTypes type)
        {
            // A shape other than these three leaves every editor as it was. Example: cylinder
            // enables length and radius, and disables width and height.
            switch(type)
            {
                case TargetGeometryTypes.rectangle:
                    CargoLengthParam.Enabled = true;
                    CargoWidthParam.Enabled = true;
                    CargoHeightParam.Enabled = true;
                    CargoRadiusParam.Enabled = false;
                    break;
                case TargetGeometryTypes.sphere:
                    CargoLengthParam.Enabled = false;
                    CargoWidthParam.Enabled = false;
                    CargoHeightParam.Enabled = false;
                    CargoRadiusParam.Enabled = true;
                    break;
                case  TargetGeometryTypes.cylinder:
                    CargoLengthParam.Enabled = true;
                    CargoWidthParam.Enabled = false;
                    CargoHeightParam.Enabled = false;
                    CargoRadiusParam.Enabled = true;
                    break;
            }   
        }

        /// <summary>
        /// Releases the designer container only when disposing is true, then lets the base control
        /// free its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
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
        private void InitializeComponent() {
            this.CargoLengthLabel = new System.Windows.Forms.Label();
            this.CargoLengthParam = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CargoHeightLabel = new System.Windows.Forms.Label();
            this.CargoHeightParam = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CargoWidthLabel = new System.Windows.Forms.Label();
            this.CargoWidthParam = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CargoRadiusLabel = new System.Windows.Forms.Label();
            this.CargoRadiusParam = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.TargetGeometryLengthUnitsLabel = new System.Windows.Forms.Label();
            this.TargetGeometryHeightUnitsLabel = new System.Windows.Forms.Label();
            this.TargetGeometryWidthUnitsLabel = new System.Windows.Forms.Label();
            this.TargetGeometryRadiusUnitsLabel = new System.Windows.Forms.Label();
            
            ((System.ComponentModel.ISupportInitialize)(this.CargoLengthParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CargoHeightParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CargoWidthParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CargoRadiusParam)).BeginInit();
            this.SuspendLayout();
            // 
            // CargoLengthLabel
            // 
            this.CargoLengthLabel.BackColor = System.Drawing.Color.Transparent;
            this.CargoLengthLabel.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CargoLengthLabel.ForeColor = System.Drawing.Color.Black;
            this.CargoLengthLabel.Location = new System.Drawing.Point(8, 8);
            this.CargoLengthLabel.Name = "CargoLengthLabel";
            this.CargoLengthLabel.Size = new System.Drawing.Size(64, 24);
            this.CargoLengthLabel.TabIndex = 88;
            this.CargoLengthLabel.Text = "Length";
            this.CargoLengthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CargoLengthParam
            // 
            this.CargoLengthParam.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CargoLengthParam.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
            this.CargoLengthParam.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Automatic;
            this.CargoLengthParam.Location = new System.Drawing.Point(72, 8);
            this.CargoLengthParam.Name = "CargoLengthParam";
            this.CargoLengthParam.Range = new NationalInstruments.UI.Range(0, System.Double.PositiveInfinity);
            this.CargoLengthParam.Size = new System.Drawing.Size(72, 22);
            this.CargoLengthParam.TabIndex = 0;
            this.CargoLengthParam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CargoHeightLabel
            // 
            this.CargoHeightLabel.BackColor = System.Drawing.Color.Transparent;
            this.CargoHeightLabel.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CargoHeightLabel.ForeColor = System.Drawing.Color.Black;
            this.CargoHeightLabel.Location = new System.Drawing.Point(8, 32);
            this.CargoHeightLabel.Name = "CargoHeightLabel";
            this.CargoHeightLabel.Size = new System.Drawing.Size(64, 24);
            this.CargoHeightLabel.TabIndex = 90;
            this.CargoHeightLabel.Text = "Height";
            this.CargoHeightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CargoHeightParam
            // 
            this.CargoHeightParam.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CargoHeightParam.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
            this.CargoHeightParam.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Automatic;
            this.CargoHeightParam.Location = new System.Drawing.Point(72, 32);
            this.CargoHeightParam.Name = "CargoHeightParam";
            this.CargoHeightParam.Range = new NationalInstruments.UI.Range(0, System.Double.PositiveInfinity);
            this.CargoHeightParam.Size = new System.Drawing.Size(72, 22);
            this.CargoHeightParam.TabIndex = 1;
            this.CargoHeightParam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CargoWidthLabel
            // 
            this.CargoWidthLabel.BackColor = System.Drawing.Color.Transparent;
            this.CargoWidthLabel.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CargoWidthLabel.ForeColor = System.Drawing.Color.Black;
            this.CargoWidthLabel.Location = new System.Drawing.Point(8, 56);
            this.CargoWidthLabel.Name = "CargoWidthLabel";
            this.CargoWidthLabel.Size = new System.Drawing.Size(64, 24);
            this.CargoWidthLabel.TabIndex = 92;
            this.CargoWidthLabel.Text = "Width";
            this.CargoWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CargoWidthParam
            // 
            this.CargoWidthParam.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CargoWidthParam.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
            this.CargoWidthParam.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Automatic;
            this.CargoWidthParam.Location = new System.Drawing.Point(72, 56);
            this.CargoWidthParam.Name = "CargoWidthParam";
            this.CargoWidthParam.Range = new NationalInstruments.UI.Range(0, System.Double.PositiveInfinity);
            this.CargoWidthParam.Size = new System.Drawing.Size(72, 22);
            this.CargoWidthParam.TabIndex = 2;
            this.CargoWidthParam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CargoRadiusLabel
            // 
            this.CargoRadiusLabel.BackColor = System.Drawing.Color.Transparent;
            this.CargoRadiusLabel.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CargoRadiusLabel.ForeColor = System.Drawing.Color.Black;
            this.CargoRadiusLabel.Location = new System.Drawing.Point(8, 80);
            this.CargoRadiusLabel.Name = "CargoRadiusLabel";
            this.CargoRadiusLabel.Size = new System.Drawing.Size(64, 24);
            this.CargoRadiusLabel.TabIndex = 94;
            this.CargoRadiusLabel.Text = "Radius";
            this.CargoRadiusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CargoRadiusParam
            // 
            this.CargoRadiusParam.Enabled = false;
            this.CargoRadiusParam.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CargoRadiusParam.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
            this.CargoRadiusParam.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Automatic;
            this.CargoRadiusParam.Location = new System.Drawing.Point(72, 80);
            this.CargoRadiusParam.Name = "CargoRadiusParam";
            this.CargoRadiusParam.Range = new NationalInstruments.UI.Range(0, System.Double.PositiveInfinity);
            this.CargoRadiusParam.Size = new System.Drawing.Size(72, 22);
            this.CargoRadiusParam.TabIndex = 3;
            this.CargoRadiusParam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TargetGeometryLengthUnitsLabel
            // 
            this.TargetGeometryLengthUnitsLabel.BackColor = System.Drawing.Color.Transparent;
            this.TargetGeometryLengthUnitsLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.TargetGeometryLengthUnitsLabel.ForeColor = System.Drawing.Color.DimGray;
            this.TargetGeometryLengthUnitsLabel.Location = new System.Drawing.Point(144, 8);
            this.TargetGeometryLengthUnitsLabel.Name = "TargetGeometryLengthUnitsLabel";
            this.TargetGeometryLengthUnitsLabel.Size = new System.Drawing.Size(32, 24);
            this.TargetGeometryLengthUnitsLabel.TabIndex = 159;
            this.TargetGeometryLengthUnitsLabel.Text = "cm";
            this.TargetGeometryLengthUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TargetGeometryHeightUnitsLabel
            // 
            this.TargetGeometryHeightUnitsLabel.BackColor = System.Drawing.Color.Transparent;
            this.TargetGeometryHeightUnitsLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.TargetGeometryHeightUnitsLabel.ForeColor = System.Drawing.Color.DimGray;
            this.TargetGeometryHeightUnitsLabel.Location = new System.Drawing.Point(144, 32);
            this.TargetGeometryHeightUnitsLabel.Name = "TargetGeometryHeightUnitsLabel";
            this.TargetGeometryHeightUnitsLabel.Size = new System.Drawing.Size(32, 24);
            this.TargetGeometryHeightUnitsLabel.TabIndex = 160;
            this.TargetGeometryHeightUnitsLabel.Text = "cm";
            this.TargetGeometryHeightUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TargetGeometryWidthUnitsLabel
            // 
            this.TargetGeometryWidthUnitsLabel.BackColor = System.Drawing.Color.Transparent;
            this.TargetGeometryWidthUnitsLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.TargetGeometryWidthUnitsLabel.ForeColor = System.Drawing.Color.DimGray;
            this.TargetGeometryWidthUnitsLabel.Location = new System.Drawing.Point(144, 56);
            this.TargetGeometryWidthUnitsLabel.Name = "TargetGeometryWidthUnitsLabel";
            this.TargetGeometryWidthUnitsLabel.Size = new System.Drawing.Size(32, 24);
            this.TargetGeometryWidthUnitsLabel.TabIndex = 161;
            this.TargetGeometryWidthUnitsLabel.Text = "cm";
            this.TargetGeometryWidthUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TargetGeometryRadiusUnitsLabel
            // 
            this.TargetGeometryRadiusUnitsLabel.BackColor = System.Drawing.Color.Transparent;
            this.TargetGeometryRadiusUnitsLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.TargetGeometryRadiusUnitsLabel.ForeColor = System.Drawing.Color.DimGray;
            this.TargetGeometryRadiusUnitsLabel.Location = new System.Drawing.Point(144, 80);
            this.TargetGeometryRadiusUnitsLabel.Name = "TargetGeometryRadiusUnitsLabel";
            this.TargetGeometryRadiusUnitsLabel.Size = new System.Drawing.Size(32, 24);
            this.TargetGeometryRadiusUnitsLabel.TabIndex = 162;
            this.TargetGeometryRadiusUnitsLabel.Text = "cm";
            this.TargetGeometryRadiusUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TargetGeometryPanel
            // 
            this.Controls.Add(this.TargetGeometryRadiusUnitsLabel);
            this.Controls.Add(this.TargetGeometryWidthUnitsLabel);
            this.Controls.Add(this.TargetGeometryHeightUnitsLabel);
            this.Controls.Add(this.TargetGeometryLengthUnitsLabel);
            this.Controls.Add(this.CargoRadiusLabel);
            this.Controls.Add(this.CargoRadiusParam);
            this.Controls.Add(this.CargoLengthLabel);
            this.Controls.Add(this.CargoLengthParam);
            this.Controls.Add(this.CargoHeightLabel);
            this.Controls.Add(this.CargoHeightParam);
            this.Controls.Add(this.CargoWidthLabel);
            this.Controls.Add(this.CargoWidthParam);
            this.Name = "TargetGeometryPanel";
            this.Size = new System.Drawing.Size(184, 112);
            ((System.ComponentModel.ISupportInitialize)(this.CargoLengthParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CargoHeightParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CargoWidthParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CargoRadiusParam)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

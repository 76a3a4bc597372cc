// Stand-in for the Measurement Studio NumericEditArray control: a column of NumericEdit items made from
// ItemTemplate, as many as ScaleMode fixes, read and written as a double[]; ValuesChanged is raised when any
// item's value changes (once per SetValues call).
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NationalInstruments.UI.WindowsForms
{
    public class NumericEditArray : Control, ISupportInitialize
    {
        private ControlArrayScaleMode scaleMode = ControlArrayScaleMode.CreateFixedMode(1);
        private bool settingValues;
        private bool changedWhileSetting;
        private bool initializing;

        public NumericEditArray()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            ItemTemplate = new NumericEdit();
        }

        public event EventHandler ValuesChanged;

        /// <summary>The item every element copies (format, range, interaction, font, alignment).</summary>
        public NumericEdit ItemTemplate { get; }

        public ControlArrayScaleMode ScaleMode
        {
            get { return scaleMode; }
            set
            {
                scaleMode = value ?? ControlArrayScaleMode.CreateFixedMode(1);
                if (!initializing)
                    BuildItems();
            }
        }

        public double[] GetValues()
        {
            var values = new double[Controls.Count];
            for (int i = 0; i < values.Length; i++)
                values[i] = ((NumericEdit)Controls[i]).Value;
            return values;
        }

        public void SetValues(double[] values)
        {
            settingValues = true;
            changedWhileSetting = false;
            try
            {
                for (int i = 0; i < values.Length && i < Controls.Count; i++)
                    ((NumericEdit)Controls[i]).Value = values[i];
            }
            finally
            {
                settingValues = false;
            }
            if (changedWhileSetting)
                OnValuesChanged(EventArgs.Empty);
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            BuildItems();
        }

        protected virtual void OnValuesChanged(EventArgs e)
        {
            ValuesChanged?.Invoke(this, e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutItems();
        }

        private void BuildItems()
        {
            double[] old = GetValues();
            SuspendLayout();
            while (Controls.Count > 0)
                Controls[0].Dispose();
            for (int i = 0; i < scaleMode.Count; i++)
            {
                var item = new NumericEdit
                {
                    Font = ItemTemplate.Font,
                    BackColor = ItemTemplate.BackColor,
                    ForeColor = ItemTemplate.ForeColor,
                    FormatMode = ItemTemplate.FormatMode,
                    InteractionMode = ItemTemplate.InteractionMode,
                    Range = ItemTemplate.Range,
                    OutOfRangeMode = ItemTemplate.OutOfRangeMode,
                    TextAlign = ItemTemplate.TextAlign,
                    UpDownAlign = ItemTemplate.UpDownAlign,
                    Height = ItemTemplate.Height,
                    TabIndex = i,
                    Value = i < old.Length ? old[i] : ItemTemplate.Value,
                };
                item.AfterChangeValue += ItemChanged;
                Controls.Add(item);
            }
            LayoutItems();
            ResumeLayout();
        }

        private void LayoutItems()
        {
            int y = 0;
            foreach (Control item in Controls)
            {
                item.SetBounds(0, y, Width, item.Height);
                y += item.Height + 1;
            }
        }

        private void ItemChanged(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (settingValues)
                changedWhileSetting = true;
            else
                OnValuesChanged(EventArgs.Empty);
        }
    }
}

/*
 * Keeps a list of OutputWaveform objects in step with a ListBox, entry for entry by index. Both
 * add paths go through AddWaveform, which rejects an empty or duplicate name. After every add or
 * remove, UpdateWaveform is raised with the whole list. Selecting an entry resizes it to the
 * current static NumSamples and plots it. A user close only hides the form, so the list survives
 * reopening.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using NationalInstruments.Analysis.SignalGeneration;
using NationalInstruments.UI.WindowsForms;

namespace PrivoVan
{
    /// <summary>
    /// The list of output waveforms that the A500 scope slots can drive: standard ones made by a
    /// function generator (sine, square, triangle with amplitude and offset) and custom ones read
    /// from a text file of sample values. Every waveform has the scope's waveform size; the sample
    /// count and time come from the controller's time base.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class WaveformEditor : Form
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void UpdateWaveformListDelegate(List<OutputWaveform> waveforms);
        public event UpdateWaveformListDelegate UpdateWaveform;

        /// <summary>
        /// Static, so shared by every editor. It stays 1024 until SetWaveformSize or SetTimeBase
        /// changes it.
        /// </summary>
        public static short NumSamples = 1024;
        public static short SampleTime = 0;

        private VALBEZA_A500LoopController A500;
        /// <summary>
        /// Index i here is always item i of WaveformList, because every add and remove changes both
        /// at the same position.
        /// </summary>
        private List<OutputWaveform> waveforms = new List<OutputWaveform>();

        private ListBox WaveformList;
        private TextBox NameText;
        private ComboBox TypeCombo;
        private NumericUpDown AmplitudeEdit;
        private NumericUpDown OffsetEdit;
        private Button AddStandardButton;
        private Button LoadCustomButton;
        private Button RemoveButton;
        private WaveformGraph PreviewGraph;
        private OpenFileDialog CustomFileDialog;

        public WaveformEditor(VALBEZA_A500LoopController A500)
        {
            this.A500 = A500;
            InitializeComponent();
        }

        public static void SetWaveformSize(short numSamples)
        {
            NumSamples = numSamples;
        }

        public void SetTimeBase(short numSamples, short sampleTime)
        {
            NumSamples = numSamples;
            SampleTime = sampleTime;
        }

        /// <summary>
        /// Returns the editor's own list rather than a copy, so a caller's changes would leave
        /// WaveformList out of step.
        /// </summary>
        public List<OutputWaveform> GetWaveformList()
        {
            return waveforms;
        }

        private void AddWaveform(OutputWaveform waveform)
        {
            // The name is placed in the static SearchForName before Exists runs with the
            // FindNamedWaveform predicate. On rejection the message goes to processException and
            // nothing is added.
            OutputWaveform.SearchForName = waveform.Name;
            if (waveform.Name == "" || waveforms.Exists(OutputWaveform.FindNamedWaveform))
            {
                valbezaForm.processException(new BririMexException("Give the waveform a new name"), false);
                return;
            }
            waveforms.Add(waveform);
            WaveformList.Items.Add(waveform.Name);
            // The new last index always differs from the old selection, so this raises
            // SelectedIndexChanged and previews the waveform before subscribers are told.
            WaveformList.SelectedIndex = WaveformList.Items.Count - 1;
            if (UpdateWaveform != null)
                UpdateWaveform(waveforms);
        }

        private void AddStandardButton_Click(object sender, EventArgs e)
        {
            // NumSamples is fixed into the standard waveform here, when it is created.
            AddWaveform(new StandardOutputWaveform(NameText.Text, (BasicFunctionGeneratorSignal)TypeCombo.SelectedItem,
                (double)AmplitudeEdit.Value, (double)OffsetEdit.Value, NumSamples));
        }

        /// <summary>
        /// A custom waveform file holds sample values separated by line breaks, commas or spaces.
        /// </summary>
        private void LoadCustomButton_Click(object sender, EventArgs e)
        {
            if (CustomFileDialog.ShowDialog() != DialogResult.OK)
                return;
            List<float> samples = new List<float>();
            try
            {
                // RemoveEmptyEntries turns "1, 2\r\n3" into 1, 2 and 3. InvariantCulture requires
                // a period as the decimal mark. A single bad token discards the whole file, while
                // an empty file gives an empty waveform.
                foreach (string value in File.ReadAllText(CustomFileDialog.FileName).Split(new char[] { '\r', '\n', ',', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                    samples.Add(Convert.ToSingle(value, CultureInfo.InvariantCulture));
            }
            catch (Exception)
            {
                valbezaForm.processException(new BririMexException("Could not read " + CustomFileDialog.FileName), false);
                return;
            }
            // With no name typed, "ramp.csv" becomes "ramp".
            string name = (NameText.Text != "") ? NameText.Text : Path.GetFileNameWithoutExtension(CustomFileDialog.FileName);
            AddWaveform(new CustomOutputWaveform(name, CustomFileDialog.FileName, samples.ToArray()));
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            if (WaveformList.SelectedIndex < 0)
                return;
            // The list entry goes first while SelectedIndex still points at the same ListBox item;
            // removing the ListBox item first could change the index read for the list.
            waveforms.RemoveAt(WaveformList.SelectedIndex);
            WaveformList.Items.RemoveAt(WaveformList.SelectedIndex);
            PreviewGraph.ClearData();
            if (UpdateWaveform != null)
                UpdateWaveform(waveforms);
        }

        private void WaveformList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (WaveformList.SelectedIndex < 0)
                return;
            OutputWaveform waveform = waveforms[WaveformList.SelectedIndex];
            // Applies any time-base change made since the waveform was created before it is drawn.
            waveform.NumberSamples = NumSamples;
            PreviewGraph.PlotY(Array.ConvertAll<float, double>(waveform.GetWaveformData(), OutputWaveform.FloatToDouble));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a user close is turned into Hide; other close reasons, such as application
            // exit, go through normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// A null text leaves the control's default text.
        /// </summary>
        private Control Add(Control control, int x, int y, int width, string text)
        {
            control.Location = new Point(x, y);
            control.Width = width;
            if (text != null)
                control.Text = text;
            Controls.Add(control);
            return control;
        }

        /// <summary>
        /// Amplitude keeps NumericUpDown's default minimum of 0, so it ranges 0 to 32767 and starts
        /// at 1000. Offset ranges from -32768 to 32767. The type list holds only Sine, Square and
        /// Triangle with Sine preselected, so SelectedItem is never null in
        /// AddStandardButton_Click.
        /// </summary>
        private void InitializeComponent()
        {
            WaveformList = (ListBox)Add(new ListBox(), 8, 8, 160, null);
            WaveformList.Height = 200;
            WaveformList.SelectedIndexChanged += new EventHandler(WaveformList_SelectedIndexChanged);
            Add(new Label(), 180, 12, 70, "Name");
            NameText = (TextBox)Add(new TextBox(), 256, 8, 140, null);
            Add(new Label(), 180, 42, 70, "Type");
            TypeCombo = (ComboBox)Add(new ComboBox(), 256, 38, 140, null);
            TypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            TypeCombo.Items.AddRange(new object[] { BasicFunctionGeneratorSignal.Sine, BasicFunctionGeneratorSignal.Square, BasicFunctionGeneratorSignal.Triangle });
            TypeCombo.SelectedIndex = 0;
            Add(new Label(), 180, 72, 70, "Amplitude");
            AmplitudeEdit = (NumericUpDown)Add(new NumericUpDown(), 256, 68, 100, null);
            AmplitudeEdit.Maximum = 32767;
            AmplitudeEdit.Value = 1000;
            Add(new Label(), 180, 102, 70, "Offset");
            OffsetEdit = (NumericUpDown)Add(new NumericUpDown(), 256, 98, 100, null);
            OffsetEdit.Minimum = -32768;
            OffsetEdit.Maximum = 32767;
            AddStandardButton = (Button)Add(new Button(), 180, 130, 216, "Add Standard Waveform");
            AddStandardButton.Click += new EventHandler(AddStandardButton_Click);
            LoadCustomButton = (Button)Add(new Button(), 180, 160, 216, "Load Custom Waveform...");
            LoadCustomButton.Click += new EventHandler(LoadCustomButton_Click);
            RemoveButton = (Button)Add(new Button(), 180, 190, 216, "Remove");
            RemoveButton.Click += new EventHandler(RemoveButton_Click);
            PreviewGraph = (WaveformGraph)Add(new WaveformGraph(), 8, 220, 388, null);
            PreviewGraph.Height = 160;
            PreviewGraph.Plots.Add(new NationalInstruments.UI.WaveformPlot());
            CustomFileDialog = new OpenFileDialog();
            CustomFileDialog.Filter = "Waveform (*.txt;*.csv)|*.txt;*.csv|All files (*.*)|*.*";
            ClientSize = new Size(404, 388);
            Text = "Waveform Editor";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
        }
    }
}

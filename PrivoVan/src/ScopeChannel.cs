/*
 * Holds the settings of one scope slot in a small dialog and carries them to its owner. The owner
 * supplies boards through SetBoards followed by InitializeBoards, and waveform names through
 * UpdateAvailableWaveforms. The Assign and Unassign buttons copy the control values into the
 * public fields and raise ParametersChanged with this slot's index. An output slot produces its
 * samples from the chosen waveform. An input slot is sized by InitializeScopeData and filled piece
 * by piece through SetInputWaveformSegment. Methods that may be called off the UI thread marshal
 * through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PrivoVan
{
    /// <summary>
    /// One waveform slot of the A500 scope: the board (loop and address) and channel it records
    /// or drives, whether it is an input or an output, and for an output the waveform uploaded to
    /// it. Applying the settings raises ParametersChanged; the A500 window then assigns the slot
    /// on the device and reports back through LoadSuccess, UnloadSuccess or UnassignWaveform.
    /// An input slot keeps the samples read back from the scope.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ScopeChannel : Form
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void ParametersChangedDelegate(int index);
        /// <summary>
        /// Raised by TriggerUpdate; handlers receive index to tell which slot changed.
        /// </summary>
        public event ParametersChangedDelegate ParametersChanged;

        /// <summary>
        /// Set by the owner; TriggerUpdate passes it unchanged to ParametersChanged.
        /// </summary>
        public int index;
        public bool assigned = false;
        public bool input = true;
        public byte channel = 0;
        public byte channelCount = 1;
        public int loopNumber = 0;
        public int address = 0;
        public string device = null;

        /// <summary>
        /// Indexed in step with BoardCombo's items, so the two must only change together through
        /// SetBoards and InitializeBoards.
        /// </summary>
        private VALBEZABoard[] boards = new VALBEZABoard[0];
        private List<OutputWaveform> waveforms = new List<OutputWaveform>();
        private float[] inputData = new float[0];

        private ComboBox BoardCombo;
        private RadioButton InputRadio;
        private RadioButton OutputRadio;
        private NumericUpDown ChannelEdit;
        private NumericUpDown ChannelCountEdit;
        private NumericUpDown FullScaleEdit;
        private ComboBox WaveformCombo;
        private Button AssignButton;
        private Button UnassignButton;
        private Label StatusLabel;

        public ScopeChannel()
        {
            InitializeComponent();
        }

        public void SetBoards(VALBEZABoard[] boards)
        {
            this.boards = boards;
        }

        /// <summary>
        /// Rebuilds the board list from the array last given to SetBoards and selects the first
        /// entry when there is one.
        /// </summary>
        public void InitializeBoards()
        {
            BoardCombo.Items.Clear();
            foreach (VALBEZABoard board in boards)
                BoardCombo.Items.Add(board.Name + " on " + board.Loop.Name);
            if (BoardCombo.Items.Count > 0)
                BoardCombo.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs on the UI thread. The old selection is restored only if a waveform with the same
        /// name is still offered; otherwise nothing is selected.
        /// </summary>
        public void UpdateAvailableWaveforms(List<OutputWaveform> waveforms)
        {
            this.waveforms = waveforms;
            MethodInvoker update = delegate
            {
                object selected = WaveformCombo.SelectedItem;
                WaveformCombo.Items.Clear();
                foreach (OutputWaveform waveform in waveforms)
                    WaveformCombo.Items.Add(waveform.Name);
                if (selected != null && WaveformCombo.Items.Contains(selected))
                    WaveformCombo.SelectedItem = selected;
            };
            if (InvokeRequired)
                Invoke(update);
            else
                update();
        }

        /// <summary>
        /// Setting WindowState brings the window back if it was minimised before it is focused.
        /// </summary>
        public void ShowScopeChannel()
        {
            Show();
            WindowState = FormWindowState.Normal;
            Focus();
        }

        /// <summary>
        /// Takes the settings from the controls and asks for the slot to be assigned.
        /// </summary>
        private void AssignButton_Click(object sender, EventArgs e)
        {
            // With no selection the settings are left as they were and no event is raised.
            if (BoardCombo.SelectedIndex < 0)
            {
                StatusLabel.Text = "Select a board";
                return;
            }
            VALBEZABoard board = boards[BoardCombo.SelectedIndex];
            input = InputRadio.Checked;
            if (!input && GetOutputWaveform() == null)
            {
                StatusLabel.Text = "Select an output waveform";
                return;
            }
            // Only 9-bit loops carry a loop number; any other loop kind records 0.
            loopNumber = (board.Loop is VALBEZALoop9Bit) ? ((VALBEZALoop9Bit)board.Loop).LoopNumber : 0;
            address = board.Address;
            // Strips the enum prefix, so a device type named DEVICE_TYPE_ABC is stored as "ABC".
            device = board.DeviceType.ToString().Replace("DEVICE_TYPE_", "");
            // The control limits (channel 0..31, count 1..32) keep these values inside a byte.
            channel = (byte)ChannelEdit.Value;
            channelCount = (byte)ChannelCountEdit.Value;
            // assigned becomes true before the owner is notified, because the owner acts on the
            // fields during the event.
            assigned = true;
            StatusLabel.Text = "Assigning...";
            TriggerUpdate();
        }

        private void UnassignButton_Click(object sender, EventArgs e)
        {
            // Clears the flag first so the owner sees the slot as unassigned when the event fires.
            UnassignWaveform();
            StatusLabel.Text = "Unassigning...";
            TriggerUpdate();
        }

        public void TriggerUpdate()
        {
            if (ParametersChanged != null)
                ParametersChanged(index);
        }

        public void LoadSuccess()
        {
            // Built from the fields saved by AssignButton_Click.
            StatusLabel.Text = "Assigned " + device + " (" + address + ") on loop " + loopNumber + (input ? " input" : " output");
        }

        public void UnloadSuccess()
        {
            StatusLabel.Text = "Unassigned";
        }

        public void UnassignWaveform()
        {
            // Shared by the button handler and by the owner, which may call it from another
            // thread.
            MethodInvoker update = delegate { assigned = false; StatusLabel.Text = "Unassigned"; };
            if (InvokeRequired)
                Invoke(update);
            else
                update();
        }

        public void Clear()
        {
            UnassignWaveform();
            // Drops the recorded samples; InitializeScopeData must be called again before segments
            // can be stored.
            inputData = new float[0];
        }

        public double GetFullScale(byte channel)
        {
            // Every channel gets the single value from FullScaleEdit, which defaults to 32768 and
            // is limited to 1..1,000,000.
            return (double)FullScaleEdit.Value;
        }

        public OutputWaveform GetOutputWaveform()
        {
            // SearchForName is static, so it is shared by every slot; it is set just before Find
            // runs with FindNamedWaveform.
            OutputWaveform.SearchForName = (string)WaveformCombo.SelectedItem;
            return waveforms.Find(OutputWaveform.FindNamedWaveform);
        }

        public float[] GetOutputWaveformData()
        {
            OutputWaveform waveform = GetOutputWaveform();
            if (waveform == null)
                return new float[0];
            // The waveform's sample count is overwritten with the editor's current setting before
            // its data is generated.
            waveform.NumberSamples = WaveformEditor.NumSamples;
            return waveform.GetWaveformData();
        }

        public void InitializeScopeData(int count)
        {
            inputData = new float[count];
        }

        public void SetInputWaveformSegment(int startIndex, float[] data)
        {
            // The copy is limited to the room left after startIndex. For example, with a
            // 1000-sample buffer, a 200-sample segment at 900 copies only 100.
            Array.Copy(data, 0, inputData, startIndex, Math.Min(data.Length, inputData.Length - startIndex));
        }

        public float[] GetInputWaveformData()
        {
            return inputData;
        }

        /// <summary>
        /// Closing hides the window so the slot keeps its settings.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close by the user is turned into a hide; closes for other reasons, such as
            // shutdown, go ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Places a control at a fixed position and width, adds it to the form and returns it for
        /// casting. A null text keeps the control's own default.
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

        private void InitializeComponent()
        {
            Add(new Label(), 8, 12, 80, "Board");
            BoardCombo = (ComboBox)Add(new ComboBox(), 96, 8, 220, null);
            BoardCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            InputRadio = (RadioButton)Add(new RadioButton(), 96, 36, 80, "Input");
            InputRadio.Checked = true;
            OutputRadio = (RadioButton)Add(new RadioButton(), 180, 36, 80, "Output");
            Add(new Label(), 8, 68, 80, "Channel");
            ChannelEdit = (NumericUpDown)Add(new NumericUpDown(), 96, 64, 60, null);
            ChannelEdit.Maximum = 31;
            Add(new Label(), 8, 98, 80, "Channels");
            ChannelCountEdit = (NumericUpDown)Add(new NumericUpDown(), 96, 94, 60, null);
            ChannelCountEdit.Minimum = 1;
            ChannelCountEdit.Maximum = 32;
            Add(new Label(), 8, 128, 80, "Full scale");
            FullScaleEdit = (NumericUpDown)Add(new NumericUpDown(), 96, 124, 100, null);
            FullScaleEdit.Maximum = 1000000;
            FullScaleEdit.Minimum = 1;
            FullScaleEdit.Value = 32768;
            Add(new Label(), 8, 158, 80, "Waveform");
            WaveformCombo = (ComboBox)Add(new ComboBox(), 96, 154, 220, null);
            WaveformCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            AssignButton = (Button)Add(new Button(), 96, 188, 100, "Assign");
            AssignButton.Click += new EventHandler(AssignButton_Click);
            UnassignButton = (Button)Add(new Button(), 204, 188, 100, "Unassign");
            UnassignButton.Click += new EventHandler(UnassignButton_Click);
            StatusLabel = (Label)Add(new Label(), 8, 222, 310, "Unassigned");
            ClientSize = new Size(328, 250);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
        }
    }
}

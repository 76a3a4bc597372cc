using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrivoVan
{
    /// <summary>
    /// Base of the board testers: a tab control whose tabs are painted by TabColors (tab 0 is the
    /// setup tab with the tester, device, serial number, date, time and file fields) and the
    /// Start, Cancel, Reset and File buttons, which call the virtuals the testers override.
    /// </summary>
    public class VALBEZABoardTester : UserControl
    {
        public delegate void ChangeTabDelegate(int index);

        protected TabControl TesterTabControl;
        protected TabPage SetupTabPage;
        protected Label label1, label2, label3, label4, label5, label6;
        protected TextBox TesterInput, DeviceTypeInput, SerialNumberInput, DateInput, TimeInput, FileInput;
        protected Button FileSelectButton, StartButton, CancelButton, ResetButton, FileButton;
        protected Color[] TabColors = new Color[] { SystemColors.Control };
        /// <summary>
        /// Set by the Cancel button; the test threads poll it between steps.
        /// </summary>
        protected volatile bool _Cancel = false;

        public VALBEZABoardTester()
        {
            TesterTabControl = new TabControl();
            SetupTabPage = new TabPage();
            StartButton = NewButton("Start", 6, StartButton_Click);
            CancelButton = NewButton("Cancel", 87, CancelButton_Click);
            ResetButton = NewButton("Reset", 168, ResetButton_Click);
            FileButton = NewButton("File", 249, FileButton_Click);
            CancelButton.Enabled = false;
            FileButton.Enabled = false;
            string[] names = { "Tester:", "Device type:", "Serial number:", "Date:", "Time:", "File:" };
            TextBox[] inputs = { TesterInput = new TextBox(), DeviceTypeInput = new TextBox(), SerialNumberInput = new TextBox(), DateInput = new TextBox(), TimeInput = new TextBox(), FileInput = new TextBox() };
            Label[] labels = { label2 = new Label(), label5 = new Label(), label1 = new Label(), label3 = new Label(), label6 = new Label(), label4 = new Label() };
            for (int i = 0; i < inputs.Length; i++)
            {
                labels[i].Text = names[i];
                labels[i].TextAlign = ContentAlignment.MiddleRight;
                labels[i].SetBounds(20, 27 + 30 * i, 115, 22);
                inputs[i].SetBounds(141, 27 + 30 * i, 132, 22);
                SetupTabPage.Controls.Add(labels[i]);
                SetupTabPage.Controls.Add(inputs[i]);
            }
            FileSelectButton = new Button();
            FileSelectButton.Text = "...";
            FileSelectButton.SetBounds(279, 177, 30, 22);
            FileSelectButton.Click += new EventHandler(FileSelectButton_Click);
            SetupTabPage.Controls.Add(FileSelectButton);
            SetupTabPage.Text = "Setup";
            TesterTabControl.Controls.Add(SetupTabPage);
            TesterTabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
            TesterTabControl.DrawItem += new DrawItemEventHandler(TesterTabControl_DrawItem);
            TesterTabControl.SetBounds(6, 35, 777, 332);
            Controls.Add(TesterTabControl);
            Size = new Size(786, 385);
        }

        /// <summary>
        /// Places a control on a parent; the testers build their tabs with it.
        /// </summary>
        protected static T Add<T>(Control parent, T control, int x, int y, int width, int height, string text) where T : Control
        {
            control.SetBounds(x, y, width, height);
            if (text != null)
                control.Text = text;
            parent.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// A read-only result grid with the given columns, placed on a tab.
        /// </summary>
        protected static DataGridView AddGrid(Control parent, DataGridView grid, int x, int y, int width, int height, params DataGridViewColumn[] columns)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.AddRange(columns);
            return Add(parent, grid, x, y, width, height, null);
        }

        protected static DataGridViewTextBoxColumn Column(DataGridViewTextBoxColumn column, string header)
        {
            column.HeaderText = header;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            return column;
        }

        /// <summary>
        /// Adds a test tab laid out as the testers show each test: a bold title, the result LED
        /// under it and the tab's own Run button at the bottom.
        /// </summary>
        protected TabPage AddTestTab(TabPage tab, string text, Label title, valbezaLED led, Button run, EventHandler click)
        {
            tab.Text = text;
            TesterTabControl.Controls.Add(tab);
            Add(tab, title, 6, 8, 160, 16, text + " Test").Font = new Font(Font, FontStyle.Bold);
            led.OffColor = Color.DarkGreen;
            Add(tab, led, 9, 27, 35, 35, null);
            if (run != null)
            {
                Add(tab, run, 9, 272, 75, 23, "Run");
                run.Click += click;
            }
            return tab;
        }

        private Button NewButton(string text, int x, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(x, 3, 75, 26);
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Paints each tab's header in its TabColors entry; tabs past the end of the array keep
        /// the control colour.
        /// </summary>
        private void TesterTabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            Color color = e.Index < TabColors.Length ? TabColors[e.Index] : SystemColors.Control;
            using (Brush back = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, TesterTabControl.TabPages[e.Index].Text, Font, e.Bounds, Color.Black);
        }

        /// <summary>
        /// Selects a tab and repaints the headers; the test threads call it through
        /// ChangeTabDelegate and Invoke.
        /// </summary>
        protected void ChangeTab(int index)
        {
            TesterTabControl.SelectedIndex = index;
            TesterTabControl.Refresh();
        }

        /// <summary>
        /// Enables Start and Reset and disables Cancel, or the reverse while a test runs. Saving
        /// is disabled when a test starts. Called from the test threads, so it marshals to the UI
        /// thread.
        /// </summary>
        protected virtual void EnableControlButtons(bool enable)
        {
            MethodInvoker set = delegate
            {
                StartButton.Enabled = enable;
                ResetButton.Enabled = enable;
                CancelButton.Enabled = !enable;
                if (!enable)
                    FileButton.Enabled = false;
                TesterTabControl.Refresh();
            };
            if (InvokeRequired)
                Invoke(set);
            else
                set();
        }

        /// <summary>
        /// Every setup field must hold text.
        /// </summary>
        protected virtual bool ValidateSetup()
        {
            return TesterInput.Text.Trim() != "" && DeviceTypeInput.Text.Trim() != "" && SerialNumberInput.Text.Trim() != ""
                && DateInput.Text.Trim() != "" && TimeInput.Text.Trim() != "";
        }

        protected virtual bool Start()
        {
            return false;
        }

        protected virtual bool Reset()
        {
            return true;
        }

        protected virtual bool File()
        {
            return false;
        }

        /// <summary>
        /// The time field is filled in when a run starts.
        /// </summary>
        private void StartButton_Click(object sender, EventArgs e)
        {
            TimeInput.Text = DateTime.Now.ToShortTimeString();
            Start();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            _Cancel = true;
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            Reset();
        }

        private void FileButton_Click(object sender, EventArgs e)
        {
            File();
        }

        private void FileSelectButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "CSV files|*.csv";
            dialog.OverwritePrompt = false;
            if (dialog.ShowDialog() == DialogResult.OK)
                FileInput.Text = dialog.FileName;
        }
    }
}

/*
 * A combo box that raises one UserChangeEvent when the user commits a value: on a list selection,
 * on Return or Tab, or on leaving the box after editing its text. A private flag tracks text
 * changes since the last raise. selectedIndexChanged tells handlers whether that raise came from a
 * selection (true) or from a key or leave (false). previousText changes only when
 * ValidateUserChange is called. The value helpers act only on AddValue items and skip any other
 * item.
 */
using System;
using System.Windows.Forms;

namespace PrivoVan.Screen_Controls
{
    /// <summary>
    /// Summary description for valbezaCombo.
    /// </summary>
    /// 


    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.ComponentModel.ToolboxItem(true)]
    public class valbezaCombo : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// Set by any text change and cleared after each raise; Leave raises the event only while
        /// it is set.
        /// </summary>
        private bool textChanged;
        private string _previousText;

        private bool _selectedIndexChanged;

        private UserChange afs;

        public event UserChange UserChangeEvent { add => afs += value; remove => afs -= value; }

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public delegate void UserChange();

        public string previousText
        {
            get => _previousText;
        }

        public bool selectedIndexChanged
        {
            get => _selectedIndexChanged;
        }

        public valbezaCombo()
        {
            textChanged = false;

            TextChanged += new System.EventHandler(this.valbezaCombo_TextChanged);
            this.SelectedIndexChanged += new System.EventHandler(this.valbezaCombo_SelectedIndexChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.valbezaCombo_KeyDown);
            this.Leave += new System.EventHandler(this.valbezaCombo_Leave);
        }

        private void valbezaCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            _selectedIndexChanged = true;

            if (afs != null)
            {
                afs();
            }

            // Text reported with this raise counts as handled, so Leave raises only for edits made
            // after it.
            textChanged = false;
        }

        private void valbezaCombo_TextChanged(object sender, System.EventArgs e)
        {
            textChanged = true;
        }

        private void valbezaCombo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return and Tab raise the event even when no text was changed.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                _selectedIndexChanged = false;

                if (afs != null)
                {
                    afs();
                }

                textChanged = false;
            }
        }

        private void valbezaCombo_Leave(object sender, System.EventArgs e)
        {
            if (textChanged)
            {
                _selectedIndexChanged = false;
                if (afs != null)
                {
                    afs();
                }
                textChanged = false;
            }
        }

        /// <summary>
        /// Call this once a handler accepts the change; until then previousText keeps the earlier
        /// text.
        /// </summary>
        public void ValidateUserChange()
        {
            _previousText = Text;
        }

        /// <summary>
        /// Selects the first AddValue entry within tolerance of value; with none, the value is
        /// shown as text.
        /// </summary>
        public void SelectByValue(double value, double tolerance)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i] is AddValue && Math.Abs(((AddValue)Items[i]).Value - value) <= tolerance)
                {
                    // Setting SelectedIndex to a different index raises SelectedIndexChanged, so
                    // this also fires UserChangeEvent.
                    SelectedIndex = i;
                    return;
                }
            }
            // Setting Text marks the text as changed, so a later Leave raises the event.
            Text = value.ToString();
        }

        /// <summary>
        /// Adds one AddValue entry per number, shown with its unit prefix, e.g. 1e-9 as "1.000 nA".
        /// </summary>
        public void ItemsAddNumber(float[] numbers, VALBEZABoard.UnitTypes unit, int precision)
        {
            foreach (float number in numbers)
                Items.Add(new AddValue(VALBEZABoardUI.FilterUnitNumbers(number, precision, 'A'), number));
        }

        /// <summary>
        /// Selects the AddValue entry nearest to the value the device indicates.
        /// </summary>
        public void SelectIndicatedValue(double value)
        {
            int nearest = -1;
            for (int i = 0; i < Items.Count; i++)
            {
                // The strict < keeps the earlier item on a tie: with items 1, 2, 3 and value 2.5,
                // item 2 is chosen.
                if (Items[i] is AddValue && (nearest < 0
                    || Math.Abs(((AddValue)Items[i]).Value - value) < Math.Abs(((AddValue)Items[nearest]).Value - value)))
                    nearest = i;
            }
            // With no AddValue items, the current selection stays as it is.
            if (nearest >= 0) SelectedIndex = nearest;
        }
    }
}

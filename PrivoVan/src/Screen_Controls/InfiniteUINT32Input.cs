/*
 * A text box that accepts either a non-negative 32-bit integer or one of the words INF, Inf, inf,
 * Infinite or INFINITE. Those words are stored as UInt32.MaxValue and shown as INFINITE. Typed
 * text is parsed only when Return or Tab is pressed, or on leaving the box after the text has
 * changed. A bad entry restores the last accepted text. Subscribers to UserChangeEvent learn
 * whether each parse succeeded.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PrivoVan.Screen_Controls
{
    [ToolboxItem(true)]
    [ComVisible(false)]
    public class InfiniteUINT32Input : System.Windows.Forms.TextBox
    {

        /// <summary>
        /// Set by every Text change, including the control's own writes, and cleared after each
        /// parse so that Leave does not parse the same text again.
        /// </summary>
        private bool textChanged;

        private uint _Value;
        public uint Value
        {
            // Setting Value rewrites Text and records it as the last accepted value.
            get { return _Value; }
            set
            {
                _Value = value;
                _previousValue = value;
                Text = value.ToString();
                _previousValueText = Text;
            }
        }

        private uint _previousValue;
        /// <summary>
        /// Last accepted text, written back into the box when parsing fails.
        /// </summary>
        private string _previousValueText;



        public InfiniteUINT32Input()
        {
            TextChanged += InfiniteUINT32Input_TextChanged;
            KeyDown += InfiniteUINT32Input_KeyDown;
            Leave += InfiniteUINT32Input_Leave;
        }

        [ComVisible(false)]
        public delegate void UserChange(bool valid);
        private UserChange ry;
        public event UserChange UserChangeEvent
        {
            add { ry += value; }
            remove { ry -= value; }
        }

        /// <summary>
        /// Same result as typing INFINITE: Value becomes UInt32.MaxValue and listeners are told
        /// true.
        /// </summary>
        public void SetInfinite()
        {
            _Value = UInt32.MaxValue;
            _previousValue = _Value;
            Text = "INFINITE";
            _previousValueText = Text;
            if (ry != null)
                ry(true);
        }

        #region User Interface

        #region Events

        private void InfiniteUINT32Input_TextChanged(object sender, EventArgs e)
        {
            textChanged = true;
        }

        private void InfiniteUINT32Input_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                ProcessValue();
                // Cleared after ProcessValue because its own write to Text raises TextChanged
                // again.
                textChanged = false;
            }
        }

        private void InfiniteUINT32Input_Leave(object sender, EventArgs e)
        {
            if(textChanged)
            {
                ProcessValue();
                textChanged = false;
            }
        }
        #endregion

        private void ProcessValue()
        {
            if (Text == "INF" || Text == "INFINITE" || Text == "Infinite" || Text == "Inf" || Text == "inf")
            {
                _Value = UInt32.MaxValue;
                _previousValue = _Value;
                Text = "INFINITE";
                _previousValueText = Text;
                if (ry != null)
                    ry(true);
            }
            else
            {
                // Convert.ToUInt32 throws on empty, non-numeric, negative or over-range text such
                // as 4294967296, while "0042" is accepted and redisplayed as 42.
                try
                {
                    _Value = Convert.ToUInt32(Text);
                    _previousValue = _Value;
                    Text = _Value.ToString();
                    _previousValueText = Text;
                    if (ry != null)
                        ry(true);
                }
                catch(Exception)
                {
                    // The catch leaves _Value unchanged and only restores the text before telling
                    // listeners false.
                    Text = _previousValueText;
                    if (ry != null)
                        ry(false);
                }
            }
        }

        #endregion
    }
}

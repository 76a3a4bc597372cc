// LengthCheckInput.cs

using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;

namespace PrivoVan.Screen_Controls
{
	/// <summary>
	/// Text box that reports whether its text has the required length.
	/// </summary>
	[ToolboxItem(true),ComVisible(false)]
	public class LengthCheckInput : TextBox
	{
		/// <summary>
		/// Exact number of characters the text must have, default 10; being a byte, it cannot
		/// exceed 255.
		/// </summary>
		[Category("Parameters")]
		public byte Length
		{
			get
			{
				return _Length;
			}
			set
			{
				_Length = value;
			}
		}
		private byte _Length = 10;

		/// <summary>
		/// Set by any edit and cleared after validation, so leaving the box revalidates only when
		/// the text changed since the last check.
		/// </summary>
		private bool textChanged;
		private uint _Value;
		[Browsable(false)]
		public uint Value
		{
			get
			{
				return _Value;
			}
		}
		public LengthCheckInput()
		{
			
			this.TextChanged += new System.EventHandler(this.LengthCheckInput_TextChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LengthCheckInput_KeyDown);   
			this.Leave += new System.EventHandler(this.LengthCheckInput_Leave);

		}
		[ComVisible(false)]
		public delegate void UserChange(bool valid);
		private uint _previousValue;
		private string _previousValueText;
		public event UserChange UserChangeEvent;
		private void LengthCheckInput_TextChanged(object sender, System.EventArgs e)
		{
			textChanged = true;
		}
		/// <summary>
		/// Return and Tab validate every time, even when the text is unchanged.
		/// </summary>
		private void LengthCheckInput_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return ||	e.KeyCode == Keys.Tab)
			{
				ProcessValue();
				textChanged = false;
			}
		}

		private void LengthCheckInput_Leave(object sender, System.EventArgs e)
		{
			if (textChanged)
			{
				ProcessValue();
				textChanged = false;
			}
		}
		/// <summary>
		/// Raises UserChangeEvent with true only when the text length equals Length exactly; with
		/// no handler attached nothing happens.
		/// </summary>
		private void ProcessValue()
		{
			if(Text.Length != Length)
			{
				if (UserChangeEvent != null)
					UserChangeEvent(false); //Value Invalid
			}
			else if (UserChangeEvent != null)
				UserChangeEvent(true); //Value Valid
		}

	}
}

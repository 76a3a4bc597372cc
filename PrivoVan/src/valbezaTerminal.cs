/*
 * Provides a designer-placeable text terminal bound to a serial command channel, a readback
 * channel, or both. Most properties forward straight to the inner rich text box or Clear button.
 * linkChannelEvents decides, from which channels are set, whether keystrokes go to the command
 * channel and whether readback data is shown. With a terminator set, keys are buffered until Enter
 * and sent as one line. With none, each key is sent on its own. Readback bytes are marshalled onto
 * the UI thread before being appended.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;

namespace PrivoVan
{
	[ComVisible(false)]
	[ToolboxItem(true)]
	public class valbezaTerminal : valbezaControlElement {
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Button button1;
		private SerialCommandChannel _commandChannel;
		private SerialReadbackChannel _readbackChannel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public valbezaTerminal() : base() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// This runs after InitializeComponent, so it overrides any designer colour for the
			// button text.
			button1.ForeColor = Color.Black;
		}

		override public void valbezaInitializeControl() {
		}

		#region appearance and behavior

		/// <summary>
		/// The key handler only compares this with Terminators.none. Every other value behaves
		/// alike: the line is sent on '\r' with "\r\n" appended.
		/// </summary>
		Terminators _terminationChar = Terminators.CR;
		[Category("VALBEZA Terminal Appearance + Behavior")]
		public Terminators TerminationCharacter {
			get {
				return _terminationChar;
			}
			set {
				_terminationChar = value;
			}
		}

		[Category("VALBEZA Terminal Appearance + Behavior")]
		public bool TextAreaReadOnly {
			get {
				return this.richTextBox1.ReadOnly;
			}
			set {
				this.richTextBox1.ReadOnly = value;
			}
		}

		[Category("VALBEZA Terminal Appearance + Behavior")]
		public string TextAreaInitialText {
			get {
				return this.richTextBox1.Text;
			}
			set {
				this.richTextBox1.Text = value;
			}
		}

		[Category("VALBEZA Terminal Appearance + Behavior")]
		public Color TextAreaTextColor {
			get {
				return this.richTextBox1.ForeColor;
			}
			set {
				this.richTextBox1.ForeColor = value;
			}
		}

		[Category("VALBEZA Terminal Appearance + Behavior")]
		public Font TextAreaFont {
			get {
				return this.richTextBox1.Font;
			}
			set {
				this.richTextBox1.Font = value;
			}
		}

		[Category("VALBEZA Terminal Appearance + Behavior")]
		public Cursor TextAreaCursor {
			get {
				return this.richTextBox1.Cursor;
			}
			set {
				this.richTextBox1.Cursor = value;
			}
		}
		
		[Category("VALBEZA Terminal Appearance + Behavior")]
		public BorderStyle TextAreaBorderStyle {
			get {
				return this.richTextBox1.BorderStyle;
			}
			set {
				this.richTextBox1.BorderStyle = value;
			}
		}

		[Category("VALBEZA Terminal Appearance + Behavior")]
		public Color TextAreaBackColor {
			get {
				return this.richTextBox1.BackColor;
			}
			set {
				this.richTextBox1.BackColor = value;
			}
		}

		[Category("VALBEZA Terminal Appearance + Behavior")]
		public Color ButtonBackColor {
			get {
				return this.button1.BackColor;
			}
			set {
				this.button1.BackColor = value;
			}
		}

		[Category("VALBEZA Terminal Appearance + Behavior")]
		public Cursor ButtonCursor {
			get {
				return this.button1.Cursor;
			}
			set {
				this.button1.Cursor = value;
			}
		}

		[Category("VALBEZA Terminal Appearance + Behavior")]
		public FlatStyle ButtonFlatStyle {
			get {
				return this.button1.FlatStyle;
			}
			set {
				this.button1.FlatStyle = value;
			}
		}

		[Category("VALBEZA Terminal Appearance + Behavior")]
		public Font ButtonTextFont {
			get {
				return this.button1.Font;
			}
			set {
				this.button1.Font = value;
			}
		}

		[Category("VALBEZA Terminal Appearance + Behavior")]
		public Color ButtonTextColor {
			get {
				return this.button1.ForeColor;
			}
			set {
				this.button1.ForeColor = value;
			}
		}
		
		[Category("VALBEZA Terminal Appearance + Behavior")]
		public bool ButtonVisible {
			get {
				return this.button1.Visible;
			}
			set {
				this.button1.Visible = value;
			}
		}

		[Category("VALBEZA Terminal Appearance + Behavior")]
		public ContentAlignment ButtonTextAlign {
			get {
				return this.button1.TextAlign;
			}
			set {
				this.button1.TextAlign = value;
			}
		}

		[Category("VALBEZA Terminal Appearance + Behavior")]
		public string ButtonText {
			get {
				return this.button1.Text;
			}
			set {
				this.button1.Text = value;
			}
		}

		/// <summary>
		/// Always false, and it is hidden from the property grid.
		/// </summary>
		[Browsable( false )]
		public override bool Readback {
			get {
				return false;
			}
		}

		#endregion

		#region public members invoking methods from richTextBox

		/// <summary>
		/// Invoke runs the append on the control's UI thread and blocks the caller until it
		/// finishes, so other threads can call this.
		/// </summary>
		public void AppendText(string text) {
			MethodInvoker m = delegate {this.richTextBox1.AppendText(text);};
			this.Invoke(m);
		}

		/// <summary>
		/// This runs directly with no Invoke, so call it from the UI thread. It does not reset the
		/// pending input buffer, unlike the Clear button.
		/// </summary>
		public void Clear() {
			this.richTextBox1.Clear();
		}
		#endregion

		#region update control

		/// <summary>
		/// Each byte becomes a char (code points 0–255) appended through a separate Invoke,
		/// followed by one newline. The single delegate captures x, and because Invoke is
		/// synchronous each call reads the current index. For example, the bytes of "OK" append
		/// "O", then "K", then "\n".
		/// </summary>
		public override void updateField(DataType data) {
			byte[] dataString = (byte[])data.data;
			
			MethodInvoker updateDelegate = null;
			for (int x = 0; x < dataString.Length; x++) {
				if (updateDelegate == null) updateDelegate = delegate {richTextBox1.AppendText(((char)dataString[x]) + "");};
				this.Invoke(updateDelegate);
			}
			this.Invoke((MethodInvoker)delegate {richTextBox1.AppendText("\n");});
		}
		#endregion

		#region control channel interface

		[Category("VALBEZA Control Channel Linking")]
		public SerialCommandChannel SerialCommandChannel {
			get {
				return _commandChannel;
			}
			set {
				_commandChannel = value;
			}
		}

		[Category("VALBEZA Control Channel Linking")]
		public SerialReadbackChannel SerialReadbackChannel {
			get {
				return _readbackChannel;
			}
			set {
				_readbackChannel = value;
			}
		}

		[Browsable( false )]
		public override Channel channel {
			// A fresh, empty Channel is returned only as a non-null marker when either serial
			// channel is set.
			get {
				if (_commandChannel != null || _readbackChannel != null) {
					return new Channel();
				} else {
					return null;
				}
			}
		}

		public override void linkChannelEvents() {
			determineChannelState();
		}

		/// <summary>
		/// With both channels, typing is sent and readback is shown. With only the command channel,
		/// typing is sent. With only the readback channel, the terminal is display-only and keys
		/// reach no channel. With neither, nothing is wired. canSendToChannel is set only when a
		/// command channel exists.
		/// </summary>
		private void determineChannelState() {
			if (this._readbackChannel != null && this._commandChannel != null) {
				this.richTextBox1.KeyPress += new KeyPressEventHandler(this.richTextBox1_KeyPress);
				this._readbackChannel.updateControls += new controlUpdate(updateField);
				this._readbackChannel.connectedToControl = true;
				this._commandChannel.connectedToControl = true;
				canSendToChannel = true;
			} else if (this._readbackChannel == null && this._commandChannel != null) {
				this.richTextBox1.KeyPress += new KeyPressEventHandler(this.richTextBox1_KeyPress);
				this._commandChannel.connectedToControl = true;
				canSendToChannel = true;
			} else if (this._readbackChannel != null && this._commandChannel == null) {
				this._readbackChannel.updateControls += new controlUpdate(updateField);
				this._readbackChannel.connectedToControl = true;
			} else {
				// do nothing
			}
		}
		#endregion

		#region side effects
		
		/// <summary>
		/// Holds the text typed since the last send. It is reset on a successful send, on Escape,
		/// and by the Clear button.
		/// </summary>
		string currentUserInput = "";

		/// <summary>
		/// e.Handled is never set, so the text box still echoes each key locally.
		/// </summary>
		private void richTextBox1_KeyPress(object sender, KeyPressEventArgs e) {
			if (_terminationChar != Terminators.none) {
				// Enter sends the buffer plus "\r\n" as ASCII bytes. For example, typing "ab",
				// Backspace, "c", Enter sends "ac\r\n". If setValue throws, the buffer is not
				// cleared and keeps the appended "\r\n".
				if (e.KeyChar == '\r') {
					try {
						currentUserInput += "\r\n";
						this._commandChannel.setValue(new ByteArrayData(new ASCIIEncoding().GetBytes(currentUserInput)));
						currentUserInput = "";
					} catch(BririMexException ex) {
						valbezaForm.processException(ex, false);
					}
				} else if (e.KeyChar == 8) {
					if (currentUserInput.Length > 0) {
						currentUserInput = currentUserInput.Substring(0, currentUserInput.Length-1);
					}
				} else if (e.KeyChar == 27) {
					this.richTextBox1.Clear();
					currentUserInput = "";
				} else {
					currentUserInput += e.KeyChar;
				}
			} else {
				// With no terminator, every key is sent alone as a single ASCII byte, including
				// Enter, Backspace and Escape.
				currentUserInput = "";
				currentUserInput += e.KeyChar;
				this._commandChannel.setValue(new ByteArrayData(new ASCIIEncoding().GetBytes(currentUserInput)));
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// richTextBox1
			// 
			this.richTextBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.richTextBox1.Location = new System.Drawing.Point(0, 0);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(208, 136);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.Text = "";
			// 
			// button1
			// 
			this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.button1.Location = new System.Drawing.Point(0, 136);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(208, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "Clear";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// valbezaTerminal
			// 
			this.Controls.Add(this.button1);
			this.Controls.Add(this.richTextBox1);
			this.Name = "valbezaTerminal";
			this.Size = new System.Drawing.Size(208, 160);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
		private void button1_Click(object sender, System.EventArgs e)
		{
			// Clearing the buffer too keeps an unsent partial line from being sent later.
			this.richTextBox1.Clear();
			currentUserInput = "";
		}
	}
}

// Stand-in for GrayIris.Utilities.General.ExceptionForm: the window that reports an error to the user with its
// message and details. processException also writes the error to standard error.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GrayIris.Utilities.General
{
    public class ExceptionForm : Form
    {
        public ExceptionForm(Exception exception)
        {
            Text = "Error";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(480, 260);
            MinimizeBox = false;
            MaximizeBox = false;
            var message = new Label { Text = exception.Message, Dock = DockStyle.Top, Height = 48, Padding = new Padding(8), Font = new Font(Font, FontStyle.Bold) };
            var details = new TextBox { Text = exception.ToString(), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(details);
            Controls.Add(message);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        /// <summary>Shows the error: modeless when modeless is set (the caller goes on at once), else as a dialog.</summary>
        public static void processException(Exception exception, bool modeless) => processException(null, exception, modeless);

        /// <summary>Shows the error over owner, on the thread of owner (or of the program's first window).</summary>
        public static void processException(Control owner, Exception exception, bool modeless)
        {
            Console.Error.WriteLine(exception);
            Control host = owner != null && owner.IsHandleCreated ? owner : Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            MethodInvoker show = () =>
            {
                var form = new ExceptionForm(exception);
                Form window = host != null && !host.IsDisposed ? host.FindForm() : null;
                if (window != null && !window.Visible)
                    window = null;
                if (modeless)
                    form.Show(window);
                else
                    form.ShowDialog(window);
            };
            if (host == null || !host.InvokeRequired)
                show();
            else if (modeless)
                host.BeginInvoke(show);
            else
                host.Invoke(show);
        }
    }
}

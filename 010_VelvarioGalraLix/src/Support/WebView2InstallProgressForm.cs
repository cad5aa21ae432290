/*
 * Small fixed-size window with one centred status label, used to show progress while WebView2
 * installs. It has no title-bar buttons. UpdateStatus may be called from any thread, and it moves
 * the label update onto the form's own thread.
 */
using System;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Support
{
    /// <summary>
    /// A tiny form to show “Please wait…” while we install.
    /// </summary>
    sealed class WebView2InstallProgressForm : Form
    {
        readonly Label _label;
        internal WebView2InstallProgressForm()
        {
            Text = "Installing WebView2";
            Size = new Size(360, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            // Without a control box the title bar shows no buttons, so the window is normally
            // closed from code.
            ControlBox = false;

            _label = new Label
            {
                Text = "Please wait…",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter
            };
            Controls.Add(_label);
        }
        internal void UpdateStatus(string message)
        {
            // Invoke runs this method again on the form's thread, where InvokeRequired is false,
            // and blocks the caller until the label is set. The form's handle must already exist
            // for Invoke to work.
            if (InvokeRequired)
                Invoke(new Action<string>(UpdateStatus), message);
            else
                _label.Text = message;
        }
    }
}

using System;
using System.Windows.Forms;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.GalraLix.Utils.Dispatchers
{
    /// <summary>
    /// Runs web view work on the thread that owns the control: at once when already on it,
    /// otherwise queued to it.
    /// </summary>
    public class WinFormsDispatcher : Dispatcher
    {
        private readonly Control _control;

        public WinFormsDispatcher(Control control)
        {
            _control = control ?? throw new ArgumentNullException(nameof(control));
        }

        public override void Invoke(Action action)
        {
            if (_control.InvokeRequired)
            {
                _control.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}

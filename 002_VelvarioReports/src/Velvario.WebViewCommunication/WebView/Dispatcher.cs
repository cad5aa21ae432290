using System;

namespace Velvario.WebViewCommunication.WebView
{
    /// <summary>
    /// Runs work on the thread that owns a web view.
    /// </summary>
    public abstract class Dispatcher
    {
        public abstract void Invoke(Action action);
    }
}

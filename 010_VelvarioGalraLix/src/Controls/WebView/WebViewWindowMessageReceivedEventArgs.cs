/*
 * Immutable data for a received window message: the source address and the message text, both set
 * only in the constructor.
 */
using System;

namespace Velvario.GalraLix.Controls.WebView
{
    public sealed class WebViewWindowMessageReceivedEventArgs : EventArgs
    {
        public string SourceUri { get; }

        public string Message { get; }

        public WebViewWindowMessageReceivedEventArgs(string sourceUri, string message)
        {
            SourceUri = sourceUri;
            Message = message;
        }
    }
}

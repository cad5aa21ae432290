/*
 * Event data for one received window message: its source and raw JSON text, both set at
 * construction and read-only.
 */
using System;

namespace Velvario.WebViewCommunication.WebView
{
    public class WindowMessageReceivedEventArgs : EventArgs
    {
        public WindowMessageReceivedEventArgs(string source, string messageJson)
        {
            Source = source;
            MessageJson = messageJson;
        }

        public string Source { get; }

        public string MessageJson { get; }
    }
}

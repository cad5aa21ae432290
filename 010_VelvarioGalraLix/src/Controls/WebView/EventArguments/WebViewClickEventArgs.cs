using System;

namespace Velvario.GalraLix.Controls.WebView.EventArguments
{
    /// <summary>
    /// Represents the event arguments triggered by a click event onto the web view control.
    /// </summary>
    public class WebViewClickEventArgs : EventArgs
    {
    }
}

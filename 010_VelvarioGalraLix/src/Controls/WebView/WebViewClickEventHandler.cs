/*
 * Declares the click callback type, which passes the sender and a WebViewClickEventArgs.
 */
using Velvario.GalraLix.Controls.WebView.EventArguments;

namespace Velvario.GalraLix.Controls.WebView
{
    public delegate void WebViewClickEventHandler(object sender, WebViewClickEventArgs e);
}

/*
 * Contract for a browser control: initialization, navigation, window messages as JSON text both
 * ways, a dispatcher and a manager it creates, and export of the page as PDF or PNG streams.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace Velvario.WebViewCommunication.WebView
{
    /// <summary>
    /// A browser control showing one of the program's local pages.
    /// </summary>
    public interface IWebView
    {
        bool IsInitialized { get; }

        event EventHandler<WindowMessageReceivedEventArgs> WindowMessageReceived;

        Task Initialize();

        WebViewManager InitializeWebViewManager();

        void Navigate(string url);

        Dispatcher CreateWebViewDispatcher();

        void PostWindowMessage(string messageJson);

        Task<Stream> PrintToPdfStream();

        Task<Stream> ExportToPng(bool fullsize = true);
    }
}

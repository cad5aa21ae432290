/*
 * Wraps an IWebView, sends its incoming window messages to a CommunicationManager, and puts off
 * the control's setup until the first Navigate. Subclasses supply the three setup steps.
 */
using System;
using System.Threading.Tasks;
using Velvario.WebViewCommunication.Communication;

namespace Velvario.WebViewCommunication.WebView
{
    /// <summary>
    /// Owns a web view's messaging and prepares the control before its first navigation:
    /// hardening settings, serving local resources and the window message protocol.
    /// </summary>
    public abstract class WebViewManager
    {
        private bool _prepared;

        protected WebViewManager(IWebView webView)
        {
            WebView = webView ?? throw new ArgumentNullException(nameof(webView));
            CommunicationManager = new CommunicationManager(webView);
            // Subscribed in the constructor, so messages are forwarded from the start.
            webView.WindowMessageReceived += (sender, e) => CommunicationManager.OnWindowMessageReceived(e.MessageJson);
        }

        public IWebView WebView { get; }

        public CommunicationManager CommunicationManager { get; }

        public async Task Navigate(string url)
        {
            // Setup runs once: Initialize only if needed, then settings, resource loading and the
            // message protocol, in that order. _prepared is set only after all three finish, so if
            // one throws, the next Navigate runs the whole setup again.
            if (!_prepared)
            {
                if (!WebView.IsInitialized)
                {
                    await WebView.Initialize();
                }

                ApplyDefaultWebViewSettings();
                SetupWebResourceLoading();
                await SetupAgnosticWindowMessageProtocol();
                _prepared = true;
            }

            WebView.Navigate(url);
        }

        protected abstract void ApplyDefaultWebViewSettings();

        protected abstract void SetupWebResourceLoading();

        protected abstract Task SetupAgnosticWindowMessageProtocol();
    }
}

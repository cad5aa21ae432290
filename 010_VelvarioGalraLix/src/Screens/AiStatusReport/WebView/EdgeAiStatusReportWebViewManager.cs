/*
 * Hardens an Edge WebView2 control for an AI status report screen, sends requests under a fixed
 * URL prefix to a local resource loader, and injects a script that gives pages a messaging bridge
 * to the host. Each protected override throws NullReferenceException when the view or its
 * CoreWebView2 is null, so they can only run once the core exists.
 */
using System;
using System.Threading.Tasks;

using Velvario.WebViewCommunication.WebView;

using Microsoft.Web.WebView2.Core;

namespace Velvario.GalraLix.Screens.AiStatusReport.WebView
{
    public class EdgeAiStatusReportWebViewManager : WebViewManager
    {
        /// <summary>
        /// Keeps the view with its Edge type so the overrides can reach CoreWebView2 and its
        /// Settings.
        /// </summary>
        public readonly EdgeAiStatusReportWebView EdgeWebView;

        public EdgeAiStatusReportWebViewManager(EdgeAiStatusReportWebView webView)
            : base(webView)
        {
            EdgeWebView = webView;
        }

        protected override void ApplyDefaultWebViewSettings()
        {
            if (EdgeWebView == null)
            {
                throw new NullReferenceException("EdgeWebView");
            }
            if (EdgeWebView.CoreWebView2 == null)
            {
                throw new NullReferenceException("CoreWebView2");
            }
            if (EdgeWebView.CoreWebView2.Settings == null)
            {
                throw new NullReferenceException("Settings");
            }

            // Disable browser functionalities (for hardening)
            EdgeWebView.CoreWebView2.Settings.AreDevToolsEnabled = false;
            // With default dialogs off, WebView2 raises ScriptDialogOpening instead of showing
            // alert or confirm boxes itself.
            EdgeWebView.CoreWebView2.Settings.AreDefaultScriptDialogsEnabled = false;
            EdgeWebView.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            EdgeWebView.CoreWebView2.Settings.IsBuiltInErrorPageEnabled = false;
            EdgeWebView.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
            EdgeWebView.CoreWebView2.Settings.IsPasswordAutosaveEnabled = false;
            EdgeWebView.CoreWebView2.Settings.IsGeneralAutofillEnabled = false;
            EdgeWebView.CoreWebView2.Settings.IsSwipeNavigationEnabled = false;
            EdgeWebView.CoreWebView2.Settings.IsStatusBarEnabled = false;
        }

        protected override void SetupWebResourceLoading()
        {
            if (EdgeWebView == null)
            {
                throw new NullReferenceException("EdgeWebView");
            }
            if (EdgeWebView.CoreWebView2 == null)
            {
                throw new NullReferenceException("CoreWebView2");
            }

            // The trailing wildcard makes every URL that starts with WebAppUrl, such as WebAppUrl
            // plus "/index.html", raise WebResourceRequested, for all resource contexts.
            EdgeWebView.CoreWebView2.AddWebResourceRequestedFilter($"{WebAppUrl}*", CoreWebView2WebResourceContext.All);
            EdgeWebView.CoreWebView2.WebResourceRequested += CoreWebView2_WebResourceRequested;
        }

        /// <summary>
        /// An exception escaping an async void handler is rethrown on the synchronization context
        /// rather than returned to a caller, so every exception is caught and dropped here.
        /// </summary>
        private async void CoreWebView2_WebResourceRequested(object sender, CoreWebView2WebResourceRequestedEventArgs e)
        {
            try
            {
                await EdgeAiStatusReportLocalResourcesLoader.ProcessLocalResourceRequest(EdgeWebView, sender, e);
            }
            catch (Exception)
            {
            }
        }

        protected override Task SetupAgnosticWindowMessageProtocol()
        {
            if (EdgeWebView == null)
            {
                throw new NullReferenceException("EdgeWebView");
            }
            if (EdgeWebView.CoreWebView2 == null)
            {
                throw new NullReferenceException("CoreWebView2");
            }

            // The script runs in each new document before that page's own scripts. A call to
            // HA_SendMessage("x") posts "x" to the host, and each host message reaches the
            // registered callback as e.data.
            return EdgeWebView.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(
                @"
                window.external = {
                    HA_SendMessage: message => {
                        window.chrome.webview.postMessage(message);
                    },
                    HA_RegisterMessageReceiver: callback => {
                        window.chrome.webview.addEventListener('message', e => callback(e.data));
                    }
                };
            ");
        }

        /// <summary>
        /// The prefix has no trailing slash, and the filter above appends only the wildcard.
        /// </summary>
        public static readonly string WebAppUrl = $"https://pp365-ai-status-report";
    }
}

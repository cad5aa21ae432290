/*
 * Sets up a local page in WebView2 before its first navigation. It turns off the browser's own UI
 * features, answers every request under the page's URL from manifest resources of an assembly, and
 * injects a script that gives the page a window.external object for sending and receiving
 * messages. All three overrides act on webView.CoreWebView2, so that object must already exist
 * when they run. Each request is served fresh from the resources, with its content type taken from
 * the file extension and caching disabled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using Velvario.Views.AiStatusReport;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.GalraLix.Screens
{
    /// <summary>
    /// Prepares a LocalPageWebView before its first navigation: browser features off, the page's
    /// files served from the embedded resources, and window.external mapped onto WebView2's
    /// messages.
    /// </summary>
    public class LocalPageWebViewManager : WebViewManager
    {
        /// <summary>
        /// Keys are lowercase extensions without the dot. Any extension not listed here is served
        /// as text/plain.
        /// </summary>
        private static readonly IDictionary<string, string> ContentTypeByExtension = new Dictionary<string, string>
        {
            {"html", "text/html; charset=utf-8"},
            {"css", "text/css; charset=utf-8"},
            {"js", "application/javascript; charset=utf-8"},
            {"json", "application/json; charset=utf-8"},
            {"ico", "image/x-icon"},
            {"png", "image/png"},
            {"svg", "image/svg+xml"},
        };

        private readonly LocalPageWebView webView;

        public LocalPageWebViewManager(LocalPageWebView webView) : base(webView)
        {
            this.webView = webView;
        }

        protected override void ApplyDefaultWebViewSettings()
        {
            CoreWebView2Settings settings = webView.CoreWebView2.Settings;
            settings.AreDevToolsEnabled = false;
            settings.AreDefaultScriptDialogsEnabled = false;
            settings.AreDefaultContextMenusEnabled = false;
            settings.IsBuiltInErrorPageEnabled = false;
            settings.AreBrowserAcceleratorKeysEnabled = false;
            settings.IsPasswordAutosaveEnabled = false;
            settings.IsGeneralAutofillEnabled = false;
            settings.IsSwipeNavigationEnabled = false;
            settings.IsStatusBarEnabled = false;
        }

        protected override void SetupWebResourceLoading()
        {
            // Only requests whose URI starts with WebAppUrl raise WebResourceRequested. Requests
            // of every resource context are included, not just documents.
            webView.CoreWebView2.AddWebResourceRequestedFilter(webView.WebAppUrl + "*", CoreWebView2WebResourceContext.All);
            webView.CoreWebView2.WebResourceRequested += CoreWebView2_WebResourceRequested;
        }

        /// <summary>
        /// "/js/app.js" is served from the resource ResourcesNamespace + ".js.app.js"; a missing
        /// resource gets a 404 with no body.
        /// </summary>
        private void CoreWebView2_WebResourceRequested(object sender, CoreWebView2WebResourceRequestedEventArgs e)
        {
            // Only the path is used, so a query or fragment is dropped: "/a.js?v=2" maps to the
            // same resource as "/a.js".
            string path = new Uri(e.Request.Uri).AbsolutePath;
            // Each slash becomes a dot, so namespace "N" and path "/css/site.css" look up
            // "N.css.site.css". The stream is null when there is no such resource.
            Stream content = webView.ResourcesAssembly.GetManifestResourceStream(webView.ResourcesNamespace + path.Replace('/', '.'));
            // This is the text after the last dot. A path with no dot yields the whole path, which
            // matches no entry and so gets text/plain.
            string extension = path.Split('.').Last().ToLowerInvariant();
            if (!ContentTypeByExtension.TryGetValue(extension, out string contentType))
            {
                contentType = "text/plain; charset=utf-8";
            }
            // Headers are separated by Environment.NewLine. Because of no-store, the page never
            // caches and always reloads from the resources.
            string headers = "Content-Type: " + contentType + System.Environment.NewLine + "Cache-Control: no-cache, max-age=0, must-revalidate, no-store";
            // WebView2 reads the body after this handler returns; the wrapper disposes it once read.
            e.Response = content != null
                ? webView.Environment.CreateWebResourceResponse(new AutoDisposeOnReadStream(content), 200, "OK", headers)
                : webView.Environment.CreateWebResourceResponse(null, 404, "Not Found", headers);
        }

        protected override Task SetupAgnosticWindowMessageProtocol()
        {
            // The script runs on each new document before the page's own scripts, so they can call
            // window.external at once. Every HA_RegisterMessageReceiver call adds another
            // listener, so registering twice delivers each message twice.
            return webView.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(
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
    }
}

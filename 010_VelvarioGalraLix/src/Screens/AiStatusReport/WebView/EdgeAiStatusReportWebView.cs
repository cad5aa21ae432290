/*
 * Serves the AI status report page from files embedded in the assembly that defines
 * AiStatusReportViewController, and wraps WebView2 as the IWebView the report screen drives. A
 * request's URL path is turned into a manifest resource name, and a response is built from that
 * resource. The response gets a content type chosen by extension, no-cache headers, and status
 * 200, or 404 when the resource is missing. The web view creates its environment once, using a
 * user data folder per process. After core initialization, it re-raises navigation and web-message
 * events as its own NavigationStarted, NavigationFinished and WindowMessageReceived.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velvario.GalraLix.Utils.Dispatchers;
using Velvario.Reports.Core;
using Velvario.Views.AiStatusReport;
using Velvario.WebViewCommunication.WebView;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace Velvario.GalraLix.Screens.AiStatusReport.WebView
{
    internal static class EdgeAiStatusReportLocalResourcesLoader
    {
        private const string LocalResourcesNamespace = "Velvario.Views.AiStatusReport.Web";

        /// <summary>
        /// Keys are lower-case extensions without the dot. Lookups lower-case the extension first
        /// and fall back to the "default" plain-text entry, so "/img/Logo.PNG" resolves to
        /// image/png.
        /// </summary>
        private static readonly IDictionary<string, string> ContentTypeByExtension = new Dictionary<string, string>
        {
            {"default", "text/plain; charset=utf-8"},
            {"html", "text/html; charset=utf-8"},
            {"css", "text/css; charset=utf-8"},
            {"js", "application/javascript; charset=utf-8"},
            {"ico", "image/x-icon"},
            {"png", "image/png"},
            {"svg", "image/svg+xml"},
        };

        #region Fields

        private static Assembly _Assembly;

        #endregion

        #region Properties

        /// <summary>
        /// Resolved on first use and cached; embedded files are looked up only in this assembly.
        /// </summary>
        private static Assembly AiStatusReportAssembly {
            get {
                if (_Assembly == null)
                {
                    _Assembly = Assembly.GetAssembly(typeof(AiStatusReportViewController));
                }
                return _Assembly;
            }
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Resolves the URI to an embedded resource and assigns the built response to the event
        /// args. Only the URL path is used, so query strings play no part in the lookup or the
        /// content type.
        /// </summary>
        internal static async Task ProcessLocalResourceRequest(
            EdgeAiStatusReportWebView webView,
            object sender,
            CoreWebView2WebResourceRequestedEventArgs e
            )
        {
            var requestUri = new Uri(e.Request.Uri);
            var contentStream = await GetLocalResourceStream(GetLocalResourcePath(requestUri));
            var response = GetResponse(webView, contentStream, requestUri.AbsolutePath);
            e.Response = response;
        }

        #endregion

        #region Private methods

        private static CoreWebView2WebResourceResponse GetResponse(
            EdgeAiStatusReportWebView webView,
            Stream contentStream,
            string requestUri
            )
        {
            // Headers are built even for a 404, so a missing file still carries a content type
            // derived from its extension.
            string headerString = GetHeaderString(GetResponseHeaders(GetContentTypeByExtension(GetExtensionFromUri(requestUri))));
            int webStatusCode = 200;
            string reasonPhrase = "OK";
            if (contentStream == null)
            {
                webStatusCode = 404;
                reasonPhrase = "Not Found";
            }
            return webView.Environment.CreateWebResourceResponse(contentStream, webStatusCode, reasonPhrase, headerString);
        }

        private static string GetLocalResourcePath(Uri uri)
        {
            // Maps the URL path to a manifest resource name: "/js/app.js" becomes
            // "Velvario.Views.AiStatusReport.Web.js.app.js". Only slashes are replaced, so folder
            // and file names must match the embedded names exactly.
            var resourcePath = uri.LocalPath.Replace('/', '.');
            // LocalPath normally begins with a slash, which already supplies the separating dot;
            // this only adds one when it does not.
            if (!resourcePath.StartsWith("."))
            {
                resourcePath = "." + resourcePath;
            }
            return LocalResourcesNamespace + resourcePath;
        }

        /// <summary>
        /// Returns null when no resource has exactly that name, which GetResponse turns into a 404.
        /// </summary>
        private static async Task<Stream> GetLocalResourceStream(string localResourcePath)
        {
            var stream = AiStatusReportAssembly.GetManifestResourceStream(localResourcePath);
            if (stream == null)
            {
                return null;
            }
            return new AutoDisposeOnReadStream(stream);
        }

        private static string GetContentTypeByExtension(string extension)
        {
            if (ContentTypeByExtension.TryGetValue(extension.ToLower(), out var contentType))
            {
                return contentType;
            }
            return ContentTypeByExtension["default"];
        }

        /// <summary>
        /// Takes the text after the last dot of the whole path, so "/css/site.min.css" gives "css".
        /// A path with no dot returns the entire path, which misses the table and falls back to
        /// plain text.
        /// </summary>
        private static string GetExtensionFromUri(string uri)
        {
            try
            {
                var lastLocalPathSegment = uri.Split('.');
                return lastLocalPathSegment[lastLocalPathSegment.Length - 1];
            }
            catch (Exception)
            {
                return "";
            }
        }

        private static string GetHeaderString(IDictionary<string, string> headers)
        {
            // Produces one "Name: value" line per header joined by the platform newline, the
            // single-string form CreateWebResourceResponse takes.
            var headerStrings = headers.Select(kvp => kvp.Key + ": " + kvp.Value);
            return String.Join(Environment.NewLine, headerStrings);
        }

        private static IDictionary<string, string> GetResponseHeaders(string contentType)
        {
            // The cache directives stop the browser from reusing an older copy of an embedded file
            // between loads.
            return new Dictionary<string, string>
            {
                {"Content-Type", contentType},
                {"Cache-Control", "no-cache, max-age=0, must-revalidate, no-store"}
            };
        }
        #endregion
    }

    /// <summary>
    /// WebView implementation for Microsoft Edge WebView2 for <c>AiStatusReportScreen</c>.
    /// </summary>
    public class EdgeAiStatusReportWebView : WebView2, IWebView
    {
        #region Fields

        private EdgeAiStatusReportWebViewManager _webViewManager;

        #endregion

        #region Properties

        public bool IsInitialized => false;

        /// <summary>
        /// Set once by Initialize and reused after that. The report screen's PDF export also
        /// creates its temporary web view on this environment.
        /// </summary>
        public CoreWebView2Environment Environment { get; private set; }

        #endregion

        #region Events

        public event EventHandler<WindowMessageReceivedEventArgs> WindowMessageReceived;
        public event EventHandler NavigationStarted;
        public event EventHandler NavigationFinished;

        #endregion

        public EdgeAiStatusReportWebView()
        {
            this.CoreWebView2InitializationCompleted += EdgeWebView_CoreWebView2InitializationCompleted;
        }

        /// <summary>
        /// Places the folder under the temp path and product name, with a suffix one higher than
        /// the number of running processes sharing this executable's name. With two such processes
        /// running, this one included, the folder ends in WebView_AiStatusReport_3.
        /// </summary>
        private static string GetUserDataFolder()
        {
            string tempDataPath = Path.GetTempPath();
            string executableName = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
            string applicationProcessCount = (Process.GetProcessesByName(executableName).Count() + 1).ToString();
            return Path.Combine(tempDataPath, Application.ProductName, $@"WebView_AiStatusReport_{applicationProcessCount}");
        }

        /// <summary>
        /// Creates the environment only on the first call and then initializes the control against
        /// it; later calls reuse the same environment and user data folder.
        /// </summary>
        public async Task Initialize()
        {
            if (Environment == null)
            {
                Environment = await CoreWebView2Environment.CreateAsync(null, GetUserDataFolder());
            }
            await this.EnsureCoreWebView2Async(Environment);
        }

        #region Public methods

        public WebViewManager InitializeWebViewManager()
        {
            // Each call replaces any earlier manager with a new one bound to this view.
            _webViewManager = new EdgeAiStatusReportWebViewManager(this);
            return _webViewManager;
        }

        #endregion

        #region Event handlers


        /// <summary>
        /// CoreWebView2 exists only after initialization completes, so the native event
        /// subscriptions are made here instead of in the constructor.
        /// </summary>
        private void EdgeWebView_CoreWebView2InitializationCompleted(object sender,
            CoreWebView2InitializationCompletedEventArgs e)
        {
            this.CoreWebView2.WebMessageReceived += CoreWebView2_WebMessageReceived;
            this.CoreWebView2.NavigationStarting += CoreWebView2_NavigationStarting;
            this.CoreWebView2.NavigationCompleted += CoreWebView2_NavigationCompleted;
        }

        private void CoreWebView2_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            NavigationStarted?.Invoke(this, e);
        }

        private void CoreWebView2_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            NavigationFinished?.Invoke(this, e);
        }

        private void CoreWebView2_WebMessageReceived(object sender,
            CoreWebView2WebMessageReceivedEventArgs e)
        {
            try
            {
                // Forwards the source URL and raw JSON. Exceptions from building the args or from
                // any subscriber are swallowed by the catch below.
                WindowMessageReceivedEventArgs args = new WindowMessageReceivedEventArgs(e.Source, e.WebMessageAsJson);
                WindowMessageReceived?.Invoke(this, args);
            }
            catch (Exception)
            {
                // Ignore webView messages that we fail to deserialize.
                // They are not aimed at us.
            }
        }

        #endregion

        #region IWebView implementation

        /// <summary>
        /// Sets Source instead while CoreWebView2 is still null, and goes straight to
        /// CoreWebView2.Navigate once it exists.
        /// </summary>
        public void Navigate(string url)
        {
            if (this.CoreWebView2 != null)
            {
                this.CoreWebView2.Navigate(url);
            }
            else
            {
                this.Source = new Uri(url);
            }
        }
        

        #endregion

        public Dispatcher CreateWebViewDispatcher()
        {
            return new WinFormsDispatcher(this);
        }

        public void PostWindowMessage(string messageJson)
        {
            // Needs CoreWebView2 to be initialized, and the argument must already be serialized
            // JSON.
            this.CoreWebView2.PostWebMessageAsJson(messageJson);
        }

        public Task<Stream> PrintToPdfStream()
        {
            // Prints the current page with default settings, unlike the screen's HTML export,
            // which sets orientation, background printing and header options itself.
            return CoreWebView2.PrintToPdfStreamAsync(CoreWebView2.Environment.CreatePrintSettings());
        }

        public Task<Stream> ExportToPng(bool fullsize = true)
        {
            return Task.FromResult<Stream>(null);
        }

    }
}

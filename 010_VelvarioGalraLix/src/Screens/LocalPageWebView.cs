using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Velvario.GalraLix.Utils.Dispatchers;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.GalraLix.Screens
{
    /// <summary>
    /// The WebView2 browser of a view that shows one of the program's own pages. The page's files
    /// are served from the embedded resources under ResourcesNamespace of ResourcesAssembly, for
    /// every request below WebAppUrl; the page talks to its controller through window messages.
    /// </summary>
    public class LocalPageWebView : WebView2, IWebView
    {
        private readonly string userDataFolderName;

        public string WebAppUrl { get; }

        public Assembly ResourcesAssembly { get; }

        public string ResourcesNamespace { get; }

        public CoreWebView2Environment Environment { get; private set; }

        public bool IsInitialized => CoreWebView2 != null;

        public event EventHandler<WindowMessageReceivedEventArgs> WindowMessageReceived;

        public LocalPageWebView(string webAppUrl, Assembly resourcesAssembly, string resourcesNamespace, string userDataFolderName)
        {
            WebAppUrl = webAppUrl;
            ResourcesAssembly = resourcesAssembly;
            ResourcesNamespace = resourcesNamespace;
            this.userDataFolderName = userDataFolderName;
            // Hidden until its browser has started: a browser that fails to start shows nothing.
            Visible = false;
            CoreWebView2InitializationCompleted += LocalPageWebView_CoreWebView2InitializationCompleted;
        }

        /// <summary>
        /// One folder per running copy of the program: the count of processes with this exe name
        /// plus one.
        /// </summary>
        private string GetUserDataFolder()
        {
            string executableName = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
            string processCount = (Process.GetProcessesByName(executableName).Count() + 1).ToString();
            return Path.Combine(Path.GetTempPath(), Application.ProductName, userDataFolderName + "_" + processCount);
        }

        public async Task Initialize()
        {
            if (Environment == null)
            {
                Environment = await CoreWebView2Environment.CreateAsync(null, GetUserDataFolder());
            }
            await EnsureCoreWebView2Async(Environment);
        }

        public WebViewManager InitializeWebViewManager()
        {
            return new LocalPageWebViewManager(this);
        }

        private void LocalPageWebView_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            if (CoreWebView2 != null)
            {
                CoreWebView2.WebMessageReceived += CoreWebView2_WebMessageReceived;
                Visible = true;
            }
        }

        private void CoreWebView2_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            WindowMessageReceived?.Invoke(this, new WindowMessageReceivedEventArgs(e.Source, e.WebMessageAsJson));
        }

        /// <summary>
        /// Before the core exists, setting Source starts initialization and then navigates.
        /// </summary>
        public void Navigate(string url)
        {
            if (CoreWebView2 != null)
            {
                CoreWebView2.Navigate(url);
            }
            else
            {
                Source = new Uri(url);
            }
        }

        public Dispatcher CreateWebViewDispatcher()
        {
            return new WinFormsDispatcher(this);
        }

        /// <summary>
        /// Until its browser has started there is no page to take the message; like the IE view's,
        /// it is dropped.
        /// </summary>
        public void PostWindowMessage(string messageJson)
        {
            CoreWebView2?.PostWebMessageAsJson(messageJson);
        }

        public Task<Stream> PrintToPdfStream()
        {
            return CoreWebView2.PrintToPdfStreamAsync(CoreWebView2.Environment.CreatePrintSettings());
        }

        /// <summary>
        /// The page as shown, as a PNG image.
        /// </summary>
        public async Task<Stream> ExportToPng(bool fullsize = true)
        {
            MemoryStream stream = new MemoryStream();
            await CoreWebView2.CapturePreviewAsync(CoreWebView2CapturePreviewImageFormat.Png, stream);
            stream.Position = 0;
            return stream;
        }
    }
}

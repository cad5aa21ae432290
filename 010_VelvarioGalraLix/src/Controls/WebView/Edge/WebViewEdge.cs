using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.src.Support;

namespace Velvario.GalraLix.Controls.WebView.Edge
{
    /// <summary>
    /// The Edge engine: a WebView2 control behind the IWebView members. The page talks back
    /// through web messages: typed ones (WebView2BaseMessage with a registered Type, such as Escape
    /// and clicks) go to their handler, all others are raised as WindowMessageReceived.
    /// </summary>
    [DesignerCategory("Code")]
    public class WebViewEdge : WebView2, IWebView
    {
        /// <summary>
        /// Handles one typed message from the page.
        /// </summary>
        public delegate void WebView2MessageHandlerDelegate(WebView2BaseMessage message, CoreWebView2WebMessageReceivedEventArgs e);

        /// <summary>
        /// Thrown by Initialize when the WebView2 runtime can't be started.
        /// </summary>
        public class WebViewEdgeFailedInitializationException : Exception
        {
            public WebViewEdgeFailedInitializationException(Exception innerException)
                : base("The Edge web view could not be initialized: " + innerException.Message, innerException)
            {
            }
        }

        /// <summary>
        /// Runs in every document: Escape and clicks on registered elements are posted to the
        /// program as typed messages.
        /// </summary>
        private const string DocumentScript = @"
            document.addEventListener('keydown', function (e) {
                if (e.key === 'Escape') {
                    window.chrome.webview.postMessage(JSON.stringify({ Type: '" + WebView2MessageTypes.OnEscDown + @"' }));
                }
            });";

        private readonly Dictionary<string, WebView2MessageHandlerDelegate> m_MessageHandlers = new Dictionary<string, WebView2MessageHandlerDelegate>();

        /// <summary>
        /// The click handlers of the current document, by the key its listener posts.
        /// </summary>
        private readonly Dictionary<string, WebViewClickEventHandler> m_ClickHandlers = new Dictionary<string, WebViewClickEventHandler>();

        private bool m_DocumentLoaded;

        #region IWebView Interface Members
        /// <inheritdoc />
        public Control Control => this;

        /// <inheritdoc />
        public bool AllowNavigation { get; set; } = true;

        /// <inheritdoc />
        public bool ScrollBarsEnabled { get; set; } = true;

        /// <inheritdoc />
        public new event EventHandler<WebViewNavigationStartingEventArgs> NavigationStarting;

        /// <inheritdoc />
        public event EventHandler<WebViewDocumentCompletedEventArgs> DocumentCompleted;

        /// <inheritdoc />
        public event EventHandler CanGoBackChanged;

        /// <inheritdoc />
        public event EventHandler EscPressed;

        /// <inheritdoc />
        public event EventHandler<WebViewWindowMessageReceivedEventArgs> WindowMessageReceived;
        #endregion

        public WebViewEdge()
        {
            m_MessageHandlers.Add(WebView2MessageTypes.OnEscDown, (message, e) => EscPressed?.Invoke(this, EventArgs.Empty));
            m_MessageHandlers.Add(WebView2MessageTypes.OnClick, OnClickMessage);

            CoreWebView2InitializationCompleted += WebViewEdge_CoreWebView2InitializationCompleted;
            base.NavigationStarting += WebViewEdge_NavigationStarting;
            NavigationCompleted += WebViewEdge_NavigationCompleted;
            WebMessageReceived += WebViewEdge_WebMessageReceived;
        }

        /// <summary>
        /// Whether the WebView2 runtime is installed on this machine.
        /// </summary>
        public static bool HasEdgeWebView2Runtime()
        {
            return WebView2RuntimeInstaller.IsRuntimeAvailable();
        }

        /// <summary>
        /// Starts the browser, with its data in the temp folder (the program folder may not be
        /// writable).
        /// </summary>
        public async Task Initialize()
        {
            try
            {
                string userDataFolder = Path.Combine(Path.GetTempPath(), Application.ProductName, "WebView");
                CoreWebView2Environment environment = await CoreWebView2Environment.CreateAsync(null, userDataFolder, null);
                await EnsureCoreWebView2Async(environment);
            }
            catch (Exception ex)
            {
                throw new WebViewEdgeFailedInitializationException(ex);
            }
        }

        private async void WebViewEdge_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            if (!e.IsSuccess)
                return;

            CoreWebView2.HistoryChanged += (s, args) => CanGoBackChanged?.Invoke(this, EventArgs.Empty);
            await CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(DocumentScript);
        }

        private void WebViewEdge_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            // Like the IE control: once a document is shown, leaving it needs AllowNavigation.
            if (m_DocumentLoaded && !AllowNavigation)
            {
                e.Cancel = true;
                return;
            }

            var eventArgs = new WebViewNavigationStartingEventArgs()
            {
                Url = new Uri(e.Uri),
                Cancel = e.Cancel,
            };

            NavigationStarting?.Invoke(this, eventArgs);

            if (eventArgs.Cancel)
            {
                e.Cancel = true;
                return;
            }

            // The elements listened to go with the document being left.
            m_ClickHandlers.Clear();
        }

        private async void WebViewEdge_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            m_DocumentLoaded = true;

            if (!ScrollBarsEnabled)
            {
                await ExecuteScriptAsync("document.documentElement.style.overflow = 'hidden'; document.body.style.overflow = 'hidden';");
            }

            DocumentCompleted?.Invoke(this, new WebViewDocumentCompletedEventArgs()
            {
                Url = Source,
                IsSuccess = e.IsSuccess,
                Error = e.IsSuccess ? null : e.WebErrorStatus.ToString(),
            });
        }

        private void WebViewEdge_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            // A message posted as text arrives as a JSON string; its content is the message.
            string json = e.WebMessageAsJson;
            JToken token = JToken.Parse(json);
            if (token.Type == JTokenType.String)
                json = (string)token;

            WebView2BaseMessage message = null;
            try
            {
                message = JsonConvert.DeserializeObject<WebView2BaseMessage>(json);
            }
            catch (JsonException)
            {
                // Not a typed message: raised as it is below.
            }

            if (message?.Type != null && m_MessageHandlers.TryGetValue(message.Type, out WebView2MessageHandlerDelegate handler))
            {
                // The handler runs after this event has returned to the browser.
                SynchronizationContext.Current.Post(ExecuteMessageHandler, MessageHandlerExecutionState.Create(message, e, handler));
                return;
            }

            WindowMessageReceived?.Invoke(this, new WebViewWindowMessageReceivedEventArgs(e.Source, json));
        }

        private static void ExecuteMessageHandler(object state)
        {
            var executionState = (MessageHandlerExecutionState)state;
            executionState.MessageHandler(executionState.Message, executionState.WebMessageEventArgs);
        }

        private void OnClickMessage(WebView2BaseMessage message, CoreWebView2WebMessageReceivedEventArgs e)
        {
            string key = (string)message.Message?["key"];
            if (key != null && m_ClickHandlers.TryGetValue(key, out WebViewClickEventHandler handler))
            {
                handler(this, new WebViewClickEventArgs());
            }
        }

        #region IWebView Methods
        /// <inheritdoc />
        public async Task<string> GetAttributeValue(string elementId)
        {
            string json = await ExecuteScriptAsync("document.getElementById(" + JsonConvert.SerializeObject(elementId) + ").value");
            return JsonConvert.DeserializeObject<string>(json);
        }

        /// <inheritdoc />
        public async Task SetAttributeValue(string elementId, string value)
        {
            await ExecuteScriptAsync("document.getElementById(" + JsonConvert.SerializeObject(elementId) + ").value = " + JsonConvert.SerializeObject(value) + ";");
        }

        /// <inheritdoc />
        public async Task SetAttribute(string elementId, string attributeName, string attributeValue)
        {
            await ExecuteScriptAsync("document.getElementById(" + JsonConvert.SerializeObject(elementId) + ").setAttribute("
                + JsonConvert.SerializeObject(attributeName) + ", " + JsonConvert.SerializeObject(attributeValue) + ");");
        }

        /// <inheritdoc />
        public void Navigate(string url)
        {
            Source = new Uri(url);
        }

        /// <inheritdoc />
        public void PostWindowMessage(string messageJson)
        {
            CoreWebView2.PostWebMessageAsJson(messageJson);
        }

        /// <inheritdoc />
        public async Task<object> InvokeScript(string functionName, params object[] args)
        {
            string json = await ExecuteScriptAsync(functionName + "(" + string.Join(", ", args.Select(arg => JsonConvert.SerializeObject(arg))) + ")");
            return JsonConvert.DeserializeObject(json);
        }

        /// <summary>
        /// The code runs as the body of a function, so it may return (the value is dropped), as
        /// with the IE engine.
        /// </summary>
        public async Task ExecuteJs(string jsCode)
        {
            await ExecuteScriptAsync("(function () {" + jsCode + "})();");
        }

        /// <summary>
        /// A null value deletes the cookie.
        /// </summary>
        public void SetCookie(string urlName, string cookieName, string cookieData)
        {
            CoreWebView2CookieManager cookieManager = CoreWebView2.CookieManager;
            if (cookieData == null)
            {
                cookieManager.DeleteCookies(cookieName, urlName);
                return;
            }

            CoreWebView2Cookie cookie = cookieManager.CreateCookie(cookieName, cookieData, new Uri(urlName).Host, "/");
            cookieManager.AddOrUpdateCookie(cookie);
        }

        /// <inheritdoc />
        public async Task<Dictionary<string, string>> GetCookies()
        {
            List<CoreWebView2Cookie> cookies = await CoreWebView2.CookieManager.GetCookiesAsync(Source?.ToString());
            var result = new Dictionary<string, string>();
            foreach (CoreWebView2Cookie cookie in cookies)
            {
                // The first cookie of a name wins, as with the IE engine.
                if (!result.ContainsKey(cookie.Name))
                    result.Add(cookie.Name, cookie.Value);
            }

            return result;
        }

        /// <summary>
        /// Handlers are added, not replaced, so registering twice fires twice. The listener is
        /// added to the element of the current document, so register after DocumentCompleted.
        /// </summary>
        public void RegisterClickEventHandler(string elementId, WebViewClickEventHandler clickEventHandler)
        {
            string key = Guid.NewGuid().ToString("N");
            m_ClickHandlers.Add(key, clickEventHandler);

            _ = ExecuteScriptAsync(@"
                (function () {
                    var element = document.getElementById(" + JsonConvert.SerializeObject(elementId) + @");
                    if (element) {
                        element.addEventListener('click', function () {
                            window.chrome.webview.postMessage(JSON.stringify({ Type: '" + WebView2MessageTypes.OnClick + @"', Message: { key: '" + key + @"' } }));
                        });
                    }
                })();");
        }
        #endregion
    }
}

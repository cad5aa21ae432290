/*
 * Hosts the Erix chat page inside a WebView2 control and connects it to the desktop planner.
 * SetupErixWebView builds launch parameters, BuildErixUrl turns them into the chat URL, and
 * SetupErixWebViewWithUrlParams navigates the shared Global.app.ErixWebView2, wiring its handlers
 * and startup scripts only on first use. Messages posted by the page go first to the local bridge,
 * then to the tool dispatcher Erix_CallTool, which runs graph queries or mutations on the open
 * MPPFile and posts results back by callback id. The version and config fetched over HTTP are held
 * in static fields, and CanAddErixAi (version 4) chooses between the AI chat page and the older
 * chat page everywhere.
 */
using Velvario.GalraLix.src;
using Velvario.GalraLix.src.Forms.Onboarding;
using Velvario.GalraLix.src.UPS;
using Velvario.Graph.Mpp;
using Velvario.Graph.Mpp.Helpers;
using Velvario.Graph.Mpp.Models;
using ValdeTra.src.support.Tracking;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using VelvarioErixLocalEngine_PCL.src;

namespace Velvario.GalraLix
{
    /// <summary>
    /// Static and holds process-wide state: the cached WebView2 environment, the fetched version
    /// and the AI config. Every caller shares these values.
    /// </summary>
    public static class ErixHelper
    {
        /// <summary>
        /// When the navigated URL contains the stable or beta chat URL, IsNavigatingToErixAi treats
        /// the page as the AI chat. That switches on the header layout and the state messages sent
        /// after navigation.
        /// </summary>
        public static string ErixAIAppChatUrl = "https://assistant.example/app/Chat";
        public static string ErixAIAppChatUrlBeta = $"https://beta.assistant.example/app/Chat";
        /// <summary>
        /// OnNavigationStarting matches these two pages, and HelpButtonActionName, by substring. It
        /// opens them outside the WebView and cancels the in-view navigation.
        /// </summary>
        public static string HowDoIPageUrl = $"https://www.planner-site.example/how-do-i";
        public static string ArticlesPageUrl = $"https://www.planner-site.example/articles";
        public static string ErixAiHelpPageUrl = $"https://www.planner-site.example/articles/erix-ai-help";
        public static string HelpButtonActionName = "HelpButtonClicked";
        /// <summary>
        /// Query-string keys. In AI mode GetSupportedUrlParameters whitelists them by these exact
        /// names, so renaming one drops it from the URL.
        /// </summary>
        private const string ClientAppUrlParameterName = "clientApp";
        private const string ClientVerUrlParameterName = "clientVer";
        private const string PredMsgUrlParameterName = "predMsg";
        private const string SourceUrlParameterName = "launchSrc";
        private const string AppNameUrlParameterName = "appName";
        private const string AppVersionUrlParameterName = "appVersion";
        private const string AppPlatformUrlParameterName = "appPlatform";

        /// <summary>
        /// Action and tool names the page posts in its messages. HandleErixAIMessage and
        /// Erix_CallTool compare against them with exact string equality.
        /// </summary>
        public static string Erix3CallToolActioName = "Erix3-CallTool";
        public static string Erix_ToolName_CreateWithErix = "Erix-CallCreateProjectWithErix";
        public static string Erix_ToolName_CreateBlankProject = "Erix-CallCreateBlankProject";

        /// <summary>
        /// Starts at 3 until FetchErixVersionAsync replaces it. Only the value 4 turns on the AI
        /// path through CanAddErixAi.
        /// </summary>
        private static int _erixVersion = 3;
        /// <summary>
        /// Starts from the default model, so GetErixAiConfig returns something usable before
        /// FetchErixAiConfigAsync has run.
        /// </summary>
        private static UPSClient_PCL.src.Models.Erix.ErixAiConfigModel _erixAiConfig = UPSClient_PCL.src.Models.Erix.ErixAiConfigModel.GetDefault();

        /// <summary>
        /// Serialized with Newtonsoft.Json for the SetApplicationContext message. Its three values
        /// are also copied into the launch URL, so the property names become the JSON field names
        /// the page receives.
        /// </summary>
        private sealed class ApplicationContext
        {
            public string AppName { get; set; }
            public string AppVersion { get; set; }
            public string AppPlatform { get; set; }
        }

        public static class Scripts
        {
            /// <summary>
            /// Hides the floating button created by GetCustomButtonScript. If no element with that
            /// id exists, it does nothing.
            /// </summary>
            public const string HideButtonScript =
            @"
                var tryErixbutton = document.getElementById('tryErixAIButton');
                if (tryErixbutton !== null && tryErixbutton !== undefined) {
                    tryErixbutton.style.display = 'none';
                }
            ";

            /// <summary>
            /// Registered to run on every new document during first-time setup, so each page load
            /// gets a fresh ErixLocalBridge object. SendMessage forwards strings through
            /// window.chrome.webview.postMessage, which raises WebMessageReceived on the host.
            /// </summary>
            public const string ErixLocalBridgeScript = @"
                var ErixLocalBridge = {
                    _erixWindow: null,

                    _mustOpenOnProjectInfo: false,

                    Setup: function (erixWindowRef) {
                        ErixLocalBridge._erixWindow = erixWindowRef;
                    },

                    SendMessage: function (messageStr) {
                        window.chrome.webview.postMessage(messageStr);
                    },

                    SetMustOpenOnProjectInfo: function (val) {
                        ErixLocalBridge._mustOpenOnProjectInfo = val;
                    },

                    MustOpenOnProjectInfo: function () {
                        return ErixLocalBridge._mustOpenOnProjectInfo;
                    }
                };
            ";

            /// <summary>
            /// Hides every element with the chat-window-header class. It runs after the AI chat
            /// page finishes loading.
            /// </summary>
            public const string HideChatWindowHeaderScript = @"
                var elements = document.getElementsByClassName('chat-window-header');
                for (var i = 0; i < elements.length; i++) {
                    elements[i].style.display = 'none';
                }
            ";

            /// <summary>
            /// If a button with id tryErixAIButton already exists, the script only shows it again,
            /// so running it twice does not add a second button. Otherwise it creates the button in
            /// the top-right corner. buttonText is placed inside a single-quoted JS string, and a
            /// click sends the page to the beta chat URL.
            /// </summary>
            public static string GetCustomButtonScript(string buttonText)
            {
                return $@"
                    var tryErixbutton = document.getElementById('tryErixAIButton');
                    if (tryErixbutton !== null && tryErixbutton !== undefined) {{
                        tryErixbutton.style.display = 'block'; // Show the button
                    }} else {{
                        var tryErixAI = document.createElement('div');
                        tryErixAI.id = 'tryErixAIButton';
                        tryErixAI.style.position = 'absolute';
                        tryErixAI.style.top = '0px';
                        tryErixAI.style.right = '5px';
                        tryErixAI.style.zIndex = '5';
                        tryErixAI.style.margin = '4px';
                        tryErixAI.style.fontSize = '11px';
                        tryErixAI.style.fontWeight = '600';
                        tryErixAI.style.padding = '6px';
                        tryErixAI.style.paddingBottom = '7px';
                        tryErixAI.style.backgroundColor = '#456BD9';
                        tryErixAI.style.color = 'white';
                        tryErixAI.style.borderRadius = '50px';
                        tryErixAI.style.cursor = 'pointer';
                        tryErixAI.innerText = '✨ {buttonText}';
                        tryErixAI.onclick = function() {{
                            window.location.href = '{ErixAIAppChatUrlBeta}';
                        }};
                        document.body.appendChild(tryErixAI);
                    }}
                ";
            }
        }

        /// <summary>
        /// Created on first request and returned unchanged afterwards, so every WebView2 using
        /// GetWebView2Environment shares one user-data folder.
        /// </summary>
        private static CoreWebView2Environment _environment { set; get; }
        /// <summary>
        /// The first call picks the folder through GetUserDataFolder and creates the environment
        /// with no explicit browser path. Later calls return the cached instance without awaiting
        /// anything.
        /// </summary>
        public static async Task<CoreWebView2Environment> GetWebView2Environment()
        {
            if (_environment != null)
                return _environment;

            var userDataFolder = GetUserDataFolder();
            _environment = await CoreWebView2Environment.CreateAsync(null, userDataFolder);
            return _environment;
        }

        /// <summary>
        /// Counts running processes named like the entry assembly's file and adds one. With only
        /// this instance running the count is 1, giving id 2. If the lookup throws, the error is
        /// tracked and 0 is returned.
        /// </summary>
        static int GetInstanceId()
        {
            try
            {
                return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location)).Count() + 1;
            }
            catch (Exception e)
            {
                Tracking.TrackError(e);
            }
            return 0;
        }

        /// <summary>
        /// Builds the WebView2 user-data path as temp folder, product name, then "WebView_Erix_"
        /// plus the instance id. For example, with one running instance the folder is
        /// &lt;temp&gt;\&lt;ProductName&gt;\WebView_Erix_2. Separate instances get separate
        /// folders.
        /// </summary>
        static string GetUserDataFolder()
        {
            var localAppDataFolder = Path.GetTempPath();
            var instanceId = GetInstanceId().ToString();
            return Path.Combine(localAppDataFolder, Application.ProductName, "WebView_Erix_" + instanceId);
        }
        
        /// <summary>
        /// Public entry point: turns the launch source and optional opening message into URL
        /// parameters, then runs the common setup or navigation.
        /// </summary>
        public static async Task SetupErixWebView(ErixLaunchSource source, string openingMessage = null)
        {
            var urlParams = GetErixLaunchParameters(source, openingMessage);
            await SetupErixWebViewWithUrlParams(urlParams);
        }

        /// <summary>
        /// clientVer is always "2" and launchSrc is the enum name of source. predMsg is added
        /// whenever the message is non-empty, even if it is only whitespace. The app name, version
        /// and platform are added only in AI mode and only for a message with visible characters.
        /// </summary>
        private static Dictionary<string, string> GetErixLaunchParameters(ErixLaunchSource source, string openingMessage)
        {
            var urlParams = new Dictionary<string, string>
            {
                [ClientAppUrlParameterName] = UPSHelper.GetPlatform(),
                [ClientVerUrlParameterName] = "2",
                [SourceUrlParameterName] = source.ToString()
            };

            // Whitespace-only messages still reach the dictionary here. In AI mode
            // GetPredMessageValue drops them later, while the older path passes them through
            // unchanged.
            if (!string.IsNullOrEmpty(openingMessage))
            {
                urlParams[PredMsgUrlParameterName] = openingMessage;
            }

            if (CanAddErixAi() && !string.IsNullOrWhiteSpace(openingMessage))
            {
                var applicationContext = GetApplicationContext();
                urlParams[AppNameUrlParameterName] = applicationContext.AppName;
                urlParams[AppVersionUrlParameterName] = applicationContext.AppVersion;
                urlParams[AppPlatformUrlParameterName] = applicationContext.AppPlatform;
            }
            return urlParams;
        }

        /// <summary>
        /// Every call sets the email cookie and builds the URL. After that it either only changes
        /// Source or, on the first call, also wires handlers and scripts. Any exception, including
        /// one from an uninitialized CoreWebView2, is tracked and swallowed, so the view may stay
        /// unnavigated.
        /// </summary>
        public static async Task SetupErixWebViewWithUrlParams(Dictionary<string, string> urlParameters)
        {
            try
            {
                var url = BuildErixUrl(urlParameters);
                // Reads CoreWebView2 before the first-use branch, so the control's CoreWebView2
                // must already be initialized when this method is called.
                SetUserEmailCookie(url, Global.UPSEngine.Email);

                // erixWasUsed guards handler wiring. Adding the handlers again would make every
                // navigation and message be handled more than once.
                if (Global.app.erixWasUsed)
                {
                    // Just update Source when already initialized
                    Global.app.ErixWebView2.Source = new Uri(url);
                }
                else
                {
                    // Do the full setup only when we enter the webview for the first time

                    Global.app.ErixWebView2.NavigationStarting += OnNavigationStarting;
                    Global.app.ErixWebView2.NavigationCompleted += OnNavigationCompleted;
                    Global.app.ErixWebView2.WebMessageReceived += OnWebMessageReceived;

                    // Registered before Source is set, so the first document the view loads
                    // already has ErixLocalBridge defined.
                    await Global.app.ErixWebView2.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(Scripts.ErixLocalBridgeScript);

                    // Produces "HPP" or "PV", with "_STORE" appended for store installs. For
                    // example, HPP mode in a store build gives "HPP_STORE".
                    var erixFrom = (Global.HPPMode ? "HPP" : "PV") + (Global.InStore ? "_STORE" : "");
                    var userEmail = Global.UPSEngine.Email;

                    // Disable webview default context menu (e.g.: right click menus on login box)
                    Global.app.ErixWebView2.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;

                    // Erix relies on postMessage to communicate back
                    Global.app.ErixWebView2.CoreWebView2.Settings.IsWebMessageEnabled = true;
                    // Sets the UPSEmail and ErixFrom cookies from script on every new document, at
                    // path /. This is in addition to the UserEmail cookie set through the cookie
                    // manager.
                    await Global.app.ErixWebView2.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync($"document.cookie = 'UPSEmail={userEmail}; path=/';document.cookie = 'ErixFrom={erixFrom}; path=/';");
                    // Links the host-side ErixLocalBridge to a LocalApp instance.
                    // HandleErixMessage relies on it for bridge messages.
                    ErixLocalBridge.Setup(new LocalApp());

                    // Actually lets us load websites
                    Global.app.ErixWebView2.Source = new Uri(url);

                    // Set only after all wiring has succeeded. If an earlier step throws, the next
                    // call retries the full setup.
                    Global.app.erixWasUsed = true;
                }
            }
            catch (Exception e)
            {
                Tracking.TrackError(e);
            }
        }


        /// <summary>
        /// Creates or replaces a "UserEmail" cookie scoped to the target URL's host and path /. A
        /// null email is stored as an empty value.
        /// </summary>
        private static void SetUserEmailCookie(string url, string email)
        {
            var cookieManager = Global.app.ErixWebView2.CoreWebView2.CookieManager;
            var cookie = cookieManager.CreateCookie("UserEmail", email ?? string.Empty, new Uri(url).Host, "/");
            cookieManager.AddOrUpdateCookie(cookie);
        }

        /// <summary>
        /// Picks the base URL from the beta flag and AI mode. In AI mode it builds the query by
        /// hand from whitelisted keys with UrlEncode and returns AbsoluteUri. Otherwise it uses the
        /// collection's own encoding. With no parameters the bare base URL is returned.
        /// </summary>
        private static string BuildErixUrl(IDictionary<string, string> urlParameters)
        {
            var canAddErixAi = CanAddErixAi();
            string baseUrl;
            if (UPSHelper.UseBetaVersion)
            {
                baseUrl = canAddErixAi ? ErixAIAppChatUrlBeta : "https://www.planner-site.example/erix/Chat/v2";
            }
            else
            {
                baseUrl = canAddErixAi ? ErixAIAppChatUrl : "https://www.planner-site.example/erix/Chat/v2";
            }

            // A null or empty parameter set skips query building entirely, so no '?' is appended.
            if (urlParameters == null || urlParameters.Count == 0)
                return baseUrl;

            var builder = new UriBuilder(baseUrl);
            // The base URLs carry no query, so this starts as an empty collection that the loop
            // then fills.
            var queryParameters = HttpUtility.ParseQueryString(builder.Query);

            foreach (var pair in GetSupportedUrlParameters(urlParameters, canAddErixAi))
            {
                queryParameters[pair.Key] = pair.Value;
            }

            if (canAddErixAi)
            {
                // Joins key=value pairs, each encoded with HttpUtility.UrlEncode. An entry with a
                // null key is written as its encoded value alone. For example, predMsg "Hi"
                // becomes Base64 "SGk=", which is written as predMsg=SGk%3d.
                var queryParts = queryParameters.AllKeys
                    .SelectMany(key => (queryParameters.GetValues(key) ?? new[] { string.Empty })
                        .Select(value => key == null
                            ? HttpUtility.UrlEncode(value)
                            : $"{HttpUtility.UrlEncode(key)}={HttpUtility.UrlEncode(value)}"));
                builder.Query = string.Join("&", queryParts);
                return builder.Uri.AbsoluteUri;
            }

            builder.Query = queryParameters.ToString();
            return builder.Uri.ToString();
        }

        /// <summary>
        /// Older path: yields every pair whose key is not blank, in dictionary order and without
        /// changing values. AI path: yields only the seven known keys, in a fixed order, skipping
        /// blank values and Base64-encoding predMsg as UTF-8.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, string>> GetSupportedUrlParameters(IDictionary<string, string> urlParameters, bool canAddErixAi)
        {
            if (urlParameters == null)
                yield break;

            if (!canAddErixAi)
            {
                foreach (var pair in urlParameters.Where(pair => !string.IsNullOrWhiteSpace(pair.Key)))
                {
                    yield return pair;
                }
                yield break;
            }

            // Each whitelisted key is emitted only if present with a non-blank value, so an empty
            // appName or appVersion never appears in the URL.
            if (urlParameters.TryGetValue(ClientAppUrlParameterName, out var clientApp) && !string.IsNullOrWhiteSpace(clientApp))
            {
                yield return new KeyValuePair<string, string>(ClientAppUrlParameterName, clientApp);
            }

            if (urlParameters.TryGetValue(ClientVerUrlParameterName, out var clientVer) && !string.IsNullOrWhiteSpace(clientVer))
            {
                yield return new KeyValuePair<string, string>(ClientVerUrlParameterName, clientVer);
            }

            if (urlParameters.TryGetValue(SourceUrlParameterName, out var source) && !string.IsNullOrWhiteSpace(source))
            {
                yield return new KeyValuePair<string, string>(SourceUrlParameterName, source);
            }

            if (urlParameters.TryGetValue(AppNameUrlParameterName, out var appName) && !string.IsNullOrWhiteSpace(appName))
            {
                yield return new KeyValuePair<string, string>(AppNameUrlParameterName, appName);
            }

            if (urlParameters.TryGetValue(AppVersionUrlParameterName, out var appVersion) && !string.IsNullOrWhiteSpace(appVersion))
            {
                yield return new KeyValuePair<string, string>(AppVersionUrlParameterName, appVersion);
            }

            if (urlParameters.TryGetValue(AppPlatformUrlParameterName, out var appPlatform) && !string.IsNullOrWhiteSpace(appPlatform))
            {
                yield return new KeyValuePair<string, string>(AppPlatformUrlParameterName, appPlatform);
            }

            var predMsg = GetPredMessageValue(urlParameters);
            if (!string.IsNullOrWhiteSpace(predMsg))
            {
                // In AI mode the opening message travels Base64-encoded over its UTF-8 bytes.
                // Spaces, newlines and non-ASCII text therefore arrive as a plain token.
                yield return new KeyValuePair<string, string>(PredMsgUrlParameterName, Convert.ToBase64String(Encoding.UTF8.GetBytes(predMsg)));
            }
        }

        /// <summary>
        /// Returns null when predMsg is absent or whitespace-only, so callers can use a single
        /// blank check.
        /// </summary>
        private static string GetPredMessageValue(IDictionary<string, string> urlParameters)
        {
            return urlParameters.TryGetValue(PredMsgUrlParameterName, out var predMsg) && !string.IsNullOrWhiteSpace(predMsg)
                ? predMsg
                : null;
        }

        /// <summary>
        /// Runs for every postMessage from the page. The local bridge gets the message first, and
        /// only if it does not handle it is the message parsed as a JSON AI tool call.
        /// </summary>
        private static void OnWebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            var webView = Global.app.erixWebView2;
            if (webView == null)
                return;

            if (HandleErixMessage(e, webView))
                return;

            HandleErixAIMessage(e, webView);
        }

        /// <summary>
        /// Expects a JSON object with "action" equal to the CallTool action name, plus "toolName"
        /// and "toolArgs". toolArgs is itself a JSON string, so it is deserialized a second time.
        /// Unknown actions, missing fields and any parse error yield false.
        /// </summary>
        private static bool HandleErixAIMessage(CoreWebView2WebMessageReceivedEventArgs e, WebView2 webView)
        {
            try
            {
                var messageData = JsonConvert.DeserializeObject<Dictionary<string, object>>(e.WebMessageAsJson);

                if (messageData != null && messageData.ContainsKey("action"))
                {
                    var action = messageData["action"].ToString();
                    // A missing callbackId becomes an empty string. The reply is still posted, but
                    // with an empty id.
                    var callbackId = messageData.ContainsKey("callbackId") ? messageData["callbackId"].ToString() : string.Empty;

                    if (action == Erix3CallToolActioName && messageData.ContainsKey("toolName") && messageData.ContainsKey("toolArgs"))
                    {
                        var toolName = messageData["toolName"].ToString();
                        var toolArgs = messageData["toolArgs"].ToString();
                        var toolArgsDictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(toolArgs);
                        // Runs the tool synchronously on the message-handler thread against the
                        // currently open file, passing the WebView as owner for any dialogs the
                        // tool starts.
                        var toolResult = Erix_CallTool(webView, toolName, toolArgsDictionary, Global.app.mFile);
                        var toolResultStringified = JsonConvert.SerializeObject(toolResult);
                        // callbackId is JSON-serialized so it lands in the script as a quoted JS
                        // string literal. The tool result is likewise inserted as a ready JSON
                        // value under result.data.
                        var callbackIdJson = JsonConvert.SerializeObject(callbackId);

                        // window.postMessage cannot send Dictionary<string, object> types becase the object itself is not serializable
                        // to resolve this we need to stringify it outselves by calling JsonConvert.SerializeObject and send it along as a string
                        var script = $@"
                            window.postMessage(
                                {{
                                    action: 'callback',
                                    callbackId: {callbackIdJson},
                                    result: {{
                                        data: {toolResultStringified}
                                    }}
                                }}
                            );";

                        // Not awaited. The script is queued, and true is returned before the page
                        // has received the callback.
                        webView.ExecuteScriptAsync(script);
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                // Nothing is done if we are unable to handle the message
            }

            return false;
        }

        /// <summary>
        /// TryGetWebMessageAsString throws when the posted message is not a string, for example a
        /// JSON object from the AI page. The catch turns that into false, so such messages fall
        /// through to HandleErixAIMessage.
        /// </summary>
        private static bool HandleErixMessage(CoreWebView2WebMessageReceivedEventArgs e, WebView2 webView)
        {
            try
            {
                var msg = e.TryGetWebMessageAsString();
                // Only messages ErixLocalBridge recognises as bridge URLs are handled here. A
                // bridge message that yields no response still returns false and is tried as an AI
                // message.
                if (ErixLocalBridge.IsLocalBridgeUrl(msg))
                {
                    var response = ErixLocalBridge.HandleMessageFromErix(msg);
                    if (response != null)
                    {
                        // response.ToJson() is serialized again so it appears in the script as a
                        // JS string literal, which JSON.parse turns back into an object for
                        // LocalAppBridge._onMessageReceived.
                        var js = $"LocalAppBridge._onMessageReceived(JSON.parse({JsonConvert.SerializeObject(response.ToJson())}))";
                        webView.CoreWebView2.ExecuteScriptAsync(js);
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                // Nothing is done if we are unable to handle the message
            }
            return false;
        }

        /// <summary>
        /// Help and article links are matched by substring anywhere in the URL. They are opened
        /// externally and the WebView navigation is cancelled. Any other navigation continues, and
        /// the AI chat URL also triggers the AI header layout.
        /// </summary>
        private static void OnNavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            if (Global.app.erixWebView2 == null)
                return;

            // A null Uri becomes an empty string, so the Contains checks run on a non-null value.
            var navigationUrl = e.Uri?.ToString() ?? string.Empty;
            if (navigationUrl.Contains(ArticlesPageUrl)
                || navigationUrl.Contains(HowDoIPageUrl)
                || navigationUrl.Contains(HelpButtonActionName))
            {
                PCUtils.OpenUrl(navigationUrl);
                e.Cancel = true;
                return;
            }

            if (IsNavigatingToErixAi(navigationUrl))
            {
                Global.app.SetupErixAIHeaderLayout();
            }
        }

        /// <summary>
        /// Acts only in AI mode and only when the loaded Source is a chat URL. It installs the host
        /// send function, announces the bridge, then pushes project, user, platform and application
        /// state, and finally hides the header and the floating button.
        /// </summary>
        private static void OnNavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            var webView = Global.app.erixWebView2;
            if (webView == null)
                return;
            
            if (CanAddErixAi())
            {
                if (IsNavigatingToErixAi(webView.Source?.ToString() ?? string.Empty))
                {
                    // Points LocalAppBridge.SendMessageToLocalApp at the WebView2 postMessage
                    // channel, then posts LocalAppBridgeConnected to the page. The state messages
                    // below are queued after it, so the page learns of the bridge before it
                    // receives state.
                    var script = @"
                        LocalAppBridge.SendMessageToLocalApp = (message) => {
                            window.chrome.webview.postMessage(message);
                        };

                        window.postMessage(
                            {
                                action: 'LocalAppBridgeConnected'
                            }, '*'
                        );";

                    webView.ExecuteScriptAsync(script);

                    // The project flag comes from HasProjectOpened on Global.app.mFile at the
                    // moment navigation completes. Later file changes are not resent from here.
                    ErixAI_SendHasProjectOpened(webView, HasProjectOpened(Global.app.mFile));
                    ErixAI_SendCurrentUserInfo(webView, GetUserInfo());
                    ErixAI_SendCurrentPlatform(webView);
                    ErixAI_SendApplicationContext(webView);
                    webView.ExecuteScriptAsync(Scripts.HideChatWindowHeaderScript);

                    webView.ExecuteScriptAsync(Scripts.HideButtonScript);
                }
            }
        }

        /// <summary>
        /// Posts a SetCurrentUserInfo message whose CurrentUserInfo is the whole team member object
        /// serialized by Newtonsoft.Json. Script errors are tracked, not thrown.
        /// </summary>
        private static void ErixAI_SendCurrentUserInfo(WebView2 webView, UPSClient_PCL.SubscriptionResponse.TeamMember userInfo)
        {
            try
            {
                var script
                = $@"
                    window.postMessage(
                        {{
                            action: 'SetCurrentUserInfo',
                            data: {{
                                CurrentUserInfo: {JsonConvert.SerializeObject(userInfo)}
                            }}
                        }}, '*');
                    ";

                webView.ExecuteScriptAsync(script);
            }
            catch (Exception e)
            {
                Tracking.TrackError(e);
            }
        }

        /// <summary>
        /// Always reports the Windows platform name, JSON-encoded as a string literal, in a
        /// SetCurrentPlatform message.
        /// </summary>
        private static void ErixAI_SendCurrentPlatform(WebView2 webView)
        {
            try
            {
                var script
                = $@"
                    window.postMessage(
                        {{
                            action: 'SetCurrentPlatform',
                            data: {{
                                CurrentPlatform: {JsonConvert.SerializeObject(PlatformType.Windows.ToString())}
                            }}
                        }}, '*');
                    ";

                webView.ExecuteScriptAsync(script);
            }
            catch (Exception e)
            {
                Tracking.TrackError(e);
            }
        }

        /// <summary>
        /// Skips silently when the WebView or its CoreWebView2 is missing. Otherwise it posts the
        /// same app name, version and platform that GetErixLaunchParameters puts into the URL.
        /// </summary>
        private static void ErixAI_SendApplicationContext(WebView2 webView)
        {
            try
            {
                if (webView == null || webView.CoreWebView2 == null)
                    return;

                var applicationContext = GetApplicationContext();

                var script = $@"
                    window.postMessage(
                        {{
                            action: 'SetApplicationContext',
                            data: {JsonConvert.SerializeObject(applicationContext)}
                        }}, '*');";

                webView.ExecuteScriptAsync(script);
            }
            catch (Exception e)
            {
                Tracking.TrackError(e);
            }
        }

        /// <summary>
        /// The name gets " (Store)" or " (Site)" appended depending on Global.InStore. For example,
        /// a store build named Planner gives "Planner (Store)".
        /// </summary>
        private static ApplicationContext GetApplicationContext()
        {
            var appEdition = Global.InStore ? "Store" : "Site";
            return new ApplicationContext
            {
                AppName = $"{Global.ProductName} ({appEdition})",
                AppVersion = Global.ProductVersion,
                AppPlatform = PlatformType.Windows.ToString()
            };
        }

        /// <summary>
        /// bool.ToString() gives "True" or "False", and lowering it produces the JS literals true
        /// and false inside the script.
        /// </summary>
        private static void ErixAI_SendHasProjectOpened(WebView2 webView, bool hasProjectOpened)
        {
            try
            {
                var script
                = $@"
                    window.postMessage(
                        {{
                            action: 'SetHasProjectOpened',
                            data: {{
                                HasProjectOpened: {hasProjectOpened.ToString().ToLower()}
                            }}
                        }}, '*');
                    ";

                webView.ExecuteScriptAsync(script);
            }
            catch (Exception e)
            {
                Tracking.TrackError(e);
            }
        }

        /// <summary>
        /// A file counts as opened only if it has more than one task or at least one resource. A
        /// file with a single task and no resources reports false, and a null file is false.
        /// </summary>
        public static bool HasProjectOpened(ValdeTra.Mpp.MPPFile mppFile)
        {
            if (mppFile == null)
            {
                return false;
            }

            if (mppFile.AllTasks.Count > 1)
            {
                return true;
            }

            if (mppFile.GetAllResources().Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// With no team list, returns a member built from two empty strings and "Read Only".
        /// Otherwise it returns the team member whose email matches the current user's, compared
        /// case-insensitively. If none matches, it builds one from the team name, the email and
        /// "Read Only", with nulls replaced by empty strings.
        /// </summary>
        public static UPSClient_PCL.SubscriptionResponse.TeamMember GetUserInfo()
        {
            //Initialize a read only user
            if (UPSHelper.Instance.TeamMembers == null)
            {
                return new UPSClient_PCL.SubscriptionResponse.TeamMember("", "", "Read Only");
            }
            
            // Members with a null Email never match, because the null-conditional falls back to
            // false.
            var teamMember = UPSHelper.Instance.TeamMembers.FirstOrDefault(tm => tm.Email?.Equals(UPSHelper.Instance.Email, StringComparison.InvariantCultureIgnoreCase) ?? false);
            if (teamMember == null)
            {
                teamMember = new UPSClient_PCL.SubscriptionResponse.TeamMember(UPSHelper.Instance.TeamName ?? "", UPSHelper.Instance.Email ?? "", "Read Only");
            }

            return teamMember;
        }

        /// <summary>
        /// Dispatches one tool call by name and returns the value that is serialized back to the
        /// page. Any unrecognised tool, graph call with null arguments, or exception returns null.
        /// </summary>
        public static object Erix_CallTool(IWin32Window owner, string toolName, Dictionary<string, object> toolArgsDictionary, ValdeTra.Mpp.MPPFile file)
        {
            try
            {
                // Resource data on the open file is reprocessed before every tool call, so queries
                // see current resource values. This happens even for the project-creation tools.
                Global.app.mFile?.reprocessResourceData();
                // Graph tools are matched by substring, so any tool name containing either word is
                // routed here. A name containing executeGraphMutation runs as a mutation, and
                // anything else matched here runs as a query.
                if (toolName.Contains("executeGraphQuery") || toolName.Contains("executeGraphMutation"))
                {
                    if (toolArgsDictionary != null)
                    {
                        string query = toolArgsDictionary["query"] as string;
                        var variablesJsonStringified = toolArgsDictionary["variables"].ToString();
                        // "variables" holds JSON whose "Variables" member is itself turned into
                        // JSON text and parsed again. For example, {"Variables":{"id":1}} becomes
                        // a dictionary with id = 1. A missing key throws and ends in the null
                        // result.
                        var variablesDict = (JsonConvert.DeserializeObject<Dictionary<string, object>>(variablesJsonStringified))["Variables"].ToString();
                        var variables = JsonConvert.DeserializeObject<Dictionary<string, object>>(variablesDict);
                        return toolName.Contains("executeGraphMutation") ? Erix_Data_ExecGraphMutation(file, query, variables) : Erix_Data_ExecGraphQuery(file, query, variables);
                    }
                }
                else if (toolName == Erix_ToolName_CreateWithErix)
                {
                    // Queued onto the UI thread with BeginInvoke, so the creation flow starts
                    // after this method has already returned.
                    Global.app.BeginInvoke(new Action(() =>
                    {
                        Tracking.TrackEvent(Tracking.TrackedEvents.AIErix_UsedCreateWithErix);

                        Global.app.StartCreateWithErixFlow(owner, ObCreateWithErixWebDialog.ObCreateWithErixFlowInitiator.ErixApp);
                    }));

                    // Returned immediately, before the flow has run. notifyErixBrowserAction tells
                    // the page that the app has taken over the action.
                    return new { success = false, notifyErixBrowserAction = true };
                }
                else if (toolName == Erix_ToolName_CreateBlankProject)
                {
                    Global.app.BeginInvoke(new Action(() =>
                    {
                        Tracking.TrackEvent(Tracking.TrackedEvents.AIErix_UsedFromScratch);

                        // If the user declines the confirmation dialog, the queued action stops
                        // there and the view and file stay unchanged.
                        var close = Global.app.ConfirmationDialog(null, false, null);
                        if (!close)
                        {
                            return;
                        }

                        Global.app.HideErixView();
                        // Hides the chat view before creating a new simpleTask-methodology file.
                        Global.app.FileNew(ValdeTra.Mpp.MPPFile.AgileMethodologies.simpleTask);
                    }));
                    return new { success = false, notifyErixBrowserAction = true };
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Substring check against both chat URLs, so chat URLs with query strings or sub-paths
        /// also match. Null or empty input is false.
        /// </summary>
        private static bool IsNavigatingToErixAi(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }

            return url.Contains(ErixAIAppChatUrl) || url.Contains(ErixAIAppChatUrlBeta);
        }

        /// <summary>
        /// Waits up to 50 polls of 200 ms, about 10 seconds, for the page to be complete and have
        /// the #user-message input. It then captures the page HTML and submits message through that
        /// input. It continues even if the wait runs out.
        /// </summary>
        public static async Task<string> GetHtmlSourceAndSendMessageAsync(WebView2 webView, string message)
        {
            try
            {
                if (webView == null || webView.CoreWebView2 == null)
                    return null;

                const int maxWaitAttempts = 50;
                for (var attempt = 0; attempt < maxWaitAttempts; attempt++)
                {
                    // ExecuteScriptAsync returns the script result as JSON text, so a ready page
                    // yields the string "true", which is compared case-insensitively.
                    var readyState = await webView.ExecuteScriptAsync("document.readyState === 'complete' && document.getElementById('user-message') !== null");
                    if (string.Equals(readyState, "true", StringComparison.OrdinalIgnoreCase))
                    {
                        break;
                    }

                    await Task.Delay(200);
                }

                // Captured before the message is submitted, so the returned HTML reflects the page
                // as it was before sending. The value is JSON-encoded text, as ExecuteScriptAsync
                // returns it.
                var htmlSource = await webView.ExecuteScriptAsync("document.documentElement ? document.documentElement.outerHTML : ''");

                // The message is JSON-serialized so quotes and line breaks arrive as a valid JS
                // string literal. A null message sends an empty one.
                var messageJson = JsonConvert.SerializeObject(message ?? string.Empty);
                // Sets the input's value and fires bubbling input and change events so the page
                // notices the change. It then clicks the submit button, falls back to a global
                // SubmitUserMessage function, and returns false when neither exists.
                var submissionScript = $@"
                (function() {{
                    var input = document.getElementById('user-message');
                    if (!input) {{
                        return false;
                    }}

                    input.value = {messageJson};
                    input.dispatchEvent(new Event('input', {{ bubbles: true }}));
                    input.dispatchEvent(new Event('change', {{ bubbles: true }}));

                    var submitButton = document.getElementById('user-message-submit-button');
                    if (submitButton) {{
                        submitButton.click();
                        return true;
                    }}

                    if (typeof SubmitUserMessage === 'function') {{
                        SubmitUserMessage();
                        return true;
                    }}

                    return false;
                }})();";

                // The submission result is not checked. The method returns the HTML whether or not
                // a submit actually happened.
                await webView.ExecuteScriptAsync(submissionScript);

                return htmlSource;
            }
            catch (Exception e)
            {
                Tracking.TrackError(e);
                // Errors return an empty string, while a missing WebView returns null. Callers can
                // tell the two cases apart.
                return "";
            }
        }

        /// <summary>
        ///     Uses the graph query endpoint to query the .mpp file
        /// </summary>
        /// <param name="file"></param>
        /// <param name="query"></param>
        /// <param name="variables"></param>
        /// <returns></returns>
        public static ExecuteQueryResult Erix_Data_ExecGraphQuery(ValdeTra.Mpp.MPPFile file, string query, Dictionary<string, object> variables = null)
        {
            try
            {
                // A new graph is built over the file for each call, so no query state carries over
                // between tool calls.
                var graph = new MppGraph(new ErixMppFileProvider(file));
                variables = variables ?? new Dictionary<string, object>();
                // These built-in names overwrite any caller-supplied variables with the same keys.
                variables["myName"] = UPSHelper.Instance.Email ?? "";
                variables["myNameAsResource"] = GetMyNameAsResource();
                var now = DateTime.UtcNow.Date;
                variables["today"] = now.ToString();
                // Stored as a DateTime rather than a string, one tick before the next UTC
                // midnight. For example, a UTC date D gives D 23:59:59.9999999.
                variables["endOfToday"] = DateTime.UtcNow.Date.AddDays(1).AddTicks(-1);
                DateTime tomorrowDate = DateTimeHelpers.GetTomorrow(now);
                variables["startOfTomorrow"] = tomorrowDate.ToString();
                // One minute before the day after tomorrow starts. For example, if tomorrow is D+1
                // at 00:00, this is D+1 at 23:59.
                variables["endOfTomorrow"] = tomorrowDate.AddDays(1).AddMinutes(-1).ToString();
                DateTime startOfNextWeek = DateTimeHelpers.GetNextWeekStart(now, DayOfWeek.Monday);
                variables["startOfNextWeek"] = startOfNextWeek.ToString();
                // The week is taken from the helper's Monday-based start. endOfNextWeek is that
                // Monday plus 7 days minus one minute, which is Sunday at 23:59. The two-week end
                // adds 14 days the same way.
                variables["endOfNextWeek"] = startOfNextWeek.AddDays(7).AddMinutes(-1).ToString();
                variables["endOfNextTwoWeeks"] = startOfNextWeek.AddDays(14).AddMinutes(-1).ToString();
                // Also stored as a DateTime, not a string. From UTC date D it is D plus 31 days
                // minus one minute, which is D+30 at 23:59.
                variables["endOf30Days"] = now.AddDays(31).AddMinutes(-1);
                return graph.ExecuteQuery(query, variables);
            }
            catch (Exception)
            {
            }
            // Any failure building the graph or running the query yields null, which the caller
            // serializes back to the page.
            return null;
        }

        /// <summary>
        /// Injects the same derived variables as Erix_Data_ExecGraphQuery but runs ExecuteMutation,
        /// so changes land in the file passed in. Any exception yields null.
        /// </summary>
        public static ExecuteQueryResult Erix_Data_ExecGraphMutation(ValdeTra.Mpp.MPPFile file, string query, Dictionary<string, object> variables = null)
        {
            try
            {
                var graph = new MppGraph(new ErixMppFileProvider(file));
                variables = variables ?? new Dictionary<string, object>();
                variables["myName"] = UPSHelper.Instance.Email ?? "";
                variables["myNameAsResource"] = GetMyNameAsResource();
                var now = DateTime.UtcNow.Date;
                variables["today"] = now.ToString();
                variables["endOfToday"] = DateTime.UtcNow.Date.AddDays(1).AddTicks(-1);
                DateTime tomorrowDate = DateTimeHelpers.GetTomorrow(now);
                variables["startOfTomorrow"] = tomorrowDate.ToString();
                variables["endOfTomorrow"] = tomorrowDate.AddDays(1).AddMinutes(-1).ToString();
                DateTime startOfNextWeek = DateTimeHelpers.GetNextWeekStart(now, DayOfWeek.Monday);
                variables["startOfNextWeek"] = startOfNextWeek.ToString();
                variables["endOfNextWeek"] = startOfNextWeek.AddDays(7).AddMinutes(-1).ToString();
                variables["endOfNextTwoWeeks"] = startOfNextWeek.AddDays(14).AddMinutes(-1).ToString();
                variables["endOf30Days"] = now.AddDays(31).AddMinutes(-1);
                return graph.ExecuteMutation(query, variables);
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Reads the version number as plain text from the site and trims it. Text that is not an
        /// integer resets the version to 3, because TryParse has already written 0 into the field.
        /// A network error leaves the previous value in place.
        /// </summary>
        public static async Task FetchErixVersionAsync()
        {
            try
            {
                var httpClient = new HttpClient();
                var urlResponse = await httpClient.GetStringAsync($"https://www.planner-site.example/ERIX_VERSION.txt");
                var erixVersion = urlResponse.Trim();
                if (int.TryParse(erixVersion, out _erixVersion) == false)
                {
                    _erixVersion = 3;
                }
            }
            catch (Exception e)
            {
                Tracking.TrackError(e);
            }
        }

        /// <summary>
        /// Stores and returns the fetched config. An empty body, a body that deserializes to null,
        /// or any error resets it to the default model, so the cached config is never left null by
        /// this method.
        /// </summary>
        public static async Task<UPSClient_PCL.src.Models.Erix.ErixAiConfigModel> FetchErixAiConfigAsync()
        {
            try
            {
                var httpClient = new HttpClient();
                var urlResponse = await httpClient.GetStringAsync("https://planner-site.example/ERIXAI_CFG.json");
                var jsonString = urlResponse.Trim();

                if (!string.IsNullOrEmpty(jsonString))
                {
                    _erixAiConfig = JsonConvert.DeserializeObject<UPSClient_PCL.src.Models.Erix.ErixAiConfigModel>(jsonString)
                        ?? UPSClient_PCL.src.Models.Erix.ErixAiConfigModel.GetDefault();
                }
                else
                {
                    _erixAiConfig = UPSClient_PCL.src.Models.Erix.ErixAiConfigModel.GetDefault();
                }
            }
            catch (Exception e)
            {
                Tracking.TrackError(e);
                _erixAiConfig = UPSClient_PCL.src.Models.Erix.ErixAiConfigModel.GetDefault();
            }

            return _erixAiConfig;
        }

        public static int GetErixVersion()
        {
            return _erixVersion;
        }

        public static UPSClient_PCL.src.Models.Erix.ErixAiConfigModel GetErixAiConfig()
        {
            return _erixAiConfig;
        }

        /// <summary>
        /// The AI path is chosen only when the fetched version is exactly 4. Before
        /// FetchErixVersionAsync succeeds the version is 3, so the older chat page is used.
        /// </summary>
        public static bool CanAddErixAi()
        {
            return GetErixVersion() == 4;
        }

        /// <summary>
        /// returns the name of the user from the teamMember list, if not found, returns the email
        /// </summary>
        /// <returns></returns>
        private static string GetMyNameAsResource()
        {
            // With no team list, returns an empty string, which differs from the email fallback
            // used when the list exists but has no match.
            if (UPSHelper.Instance.TeamMembers == null)
            {
                return "";
            }

            var me = UPSHelper.Instance.TeamMembers.FirstOrDefault(tm => tm.Email?.Equals(UPSHelper.Instance.Email, StringComparison.InvariantCultureIgnoreCase) ?? false);
            if (me != null)
            {
                return me.Name;
            }
            // May return null when no email is set. The graph methods store that null as
            // myNameAsResource.
            return UPSHelper.Instance.Email;
        }
    }
}

/*
 * Adapts the WinForms WebBrowser control to IWebView. The constructor turns off drop, the context
 * menu, script error dialogs and scroll bars, then changes settings outside this instance: a
 * per-user browser emulation registry value and two WinINet options. The WebBrowser Navigating and
 * DocumentCompleted events are turned into NavigationStarting and DocumentCompleted with this
 * library's event arguments, and a cancel is copied back. DOM, script and cookie members work
 * directly on the current Document. The Task-returning members contain no await, so they finish
 * their work before returning.
 */
using Velvario.GalraLix.Controls.WebView.EventArguments;
using ValdeTra.src.support.Tracking;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Velvario.GalraLix.Controls.WebView.IE
{
    public class WebViewIE : WebBrowserEx,IWebView
    {
        #region SetCookie Imports

        /// <summary>
        /// Used by SetCookie, which discards the returned success flag.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool InternetSetCookie(
            string UrlName,
            string CookieName,
            string CookieData);

        /// <summary>
        /// SetOption always passes 0 as the handle and a pointer and size it builds itself.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool InternetSetOption(
          int hInternet,
          int dwOption,
          IntPtr lpBuffer,
          int dwBufferLength);
        #endregion

        #region IWebView Interface Methods
        /// <inheritdoc />
        public Control Control { get { return this; } }

        /// <inheritdoc />
        public event EventHandler<WebViewNavigationStartingEventArgs> NavigationStarting;

        /// <inheritdoc />
        public new event EventHandler<WebViewDocumentCompletedEventArgs> DocumentCompleted;

        /// <inheritdoc />
        public event EventHandler EscPressed;

        /// <inheritdoc />
        public event EventHandler<WebViewWindowMessageReceivedEventArgs> WindowMessageReceived;

        /// <summary>
        /// These explicit interface members forward to the inherited WebBrowser members, so the
        /// same state is reached through the interface and through the class.
        /// </summary>
        bool IWebView.AllowNavigation { get => AllowNavigation; set => AllowNavigation = value; }
        bool IWebView.CanGoBack => CanGoBack;
        bool IWebView.ScrollBarsEnabled { get => ScrollBarsEnabled; set => ScrollBarsEnabled = value; }
        event EventHandler IWebView.CanGoBackChanged { add => CanGoBackChanged += value; remove => CanGoBackChanged-= value; }

        #endregion

        /// <summary>
        /// The three static calls below run again on every construction, and each one changes
        /// registry or WinINet settings rather than settings of this control.
        /// </summary>
        public WebViewIE()
        {
            this.AllowWebBrowserDrop = false;
            this.IsWebBrowserContextMenuEnabled = false;
            this.ScriptErrorsSuppressed = true;
            this.ScrollBarsEnabled = false;

            EnforceLatestIEVersionForWebControl();           
            SupressCookiePersist();
            EndBrowserSession();

            // base.DocumentCompleted is needed because this class hides it with its own
            // DocumentCompleted event, which is raised from the handler instead.
            this.Navigating += WebViewTest_Navigating;
            base.DocumentCompleted += WebViewTest_DocumentCompleted;
        }

        private void WebViewTest_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // A navigation to exactly "about:blank#", in any letter case, is cancelled here and is
            // never reported through NavigationStarting.
            if (e.Url.ToString().Equals("about:blank#", StringComparison.InvariantCultureIgnoreCase))
            {
                e.Cancel = true;
                return;
            }

            // Cancel starts from e.Cancel, so subscribers see a cancel already set by an earlier
            // Navigating handler.
            var eventArgs = new WebViewNavigationStartingEventArgs()
            {
                Url = e.Url,
                Cancel = e.Cancel,
            };

            NavigationStarting?.Invoke(sender, eventArgs);

            // Only a true result is copied back, so subscribers can cancel a navigation but cannot
            // undo a cancel that was already set.
            if (eventArgs.Cancel)
            {
                e.Cancel = eventArgs.Cancel;
            }
        }

        private void WebViewTest_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Every completion is reported as a success with no error, whatever the loaded page
            // holds.
            var eventArgs = new WebViewDocumentCompletedEventArgs()
            {
                Url = e.Url,
                IsSuccess = true,
                Error = null,
            };

            DocumentCompleted?.Invoke(sender, eventArgs);

        }
        #region IWebView Methods

        /// <inheritdoc />
        public async Task ExecuteJs(string jsCode)
        {
            // Replacing '-' with '_' turns the GUID into a valid script identifier, so each call
            // gets a function name that no earlier call used. Each call adds one more script
            // element to the head, and the document needs a head element for this to work.
            string functionName = "dms_" + Guid.NewGuid().ToString().Replace('-', '_');
            HtmlElement head = base.Document.GetElementsByTagName("head")[0];
            HtmlElement scriptElement = base.Document.CreateElement("script");
            // The doubled braces in the format string come out as single braces, so the code
            // "alert(1)" becomes "function dms_x() {alert(1)};", where dms_x is the generated
            // name. jsCode is used as the function body, and its return value is not read.
            scriptElement.InnerText = string.Format("function {0}() {{{1}}};", functionName, jsCode);
            head.AppendChild(scriptElement);
            base.Document.InvokeScript(functionName);
        }

        void IWebView.GoBack()
        {
            this.GoBack();
        }

        void IWebView.PostWindowMessage(string messageJson)
        {
            // No-op because IE doesn't support this method.
        }

        async Task<object> IWebView.InvokeScript(string functionName, params object[] args)
        {
            // The result of Document.InvokeScript is returned directly inside an already completed
            // task.
            return base.Document.InvokeScript(functionName, args);
        }

        void IWebView.Navigate(string url)
        {
            this.Navigate(url);
        }

        /// <inheritdoc />
        public void NavigateToString(string htmlContent)
        {

            // Writes into the current document instead of navigating, and raises completion
            // explicitly below. Without a document yet, the content is loaded as the document text
            // and completion is raised by the normal document completed path.
            if (this.Document == null)
            {
                this.DocumentText = htmlContent;
                return;
            }

            this.Document.Write(htmlContent);

            // When the document has no URL, the event reports about:blank.
            var eventArgs = new WebViewDocumentCompletedEventArgs()
            {
                Url = new Uri(this.Document?.Url?.ToString() ?? "about:blank"),
                IsSuccess = true,
                Error = null,
            };

            // Posting to the current SynchronizationContext raises DocumentCompleted after this
            // method has returned, so the caller must be on a thread that has one, such as the UI
            // thread.
            var uiThread = SynchronizationContext.Current;
            uiThread.Post((_) => DocumentCompleted?.Invoke(this, eventArgs), null);
        }

        /// <inheritdoc />
        async Task<string> IWebView.GetAttributeValue(string elementId)
        {
            // GetElementById returns null for an id the document does not contain, so the chained
            // GetAttribute call throws.
            return base.Document.GetElementById(elementId).GetAttribute("value");
        }

        /// <inheritdoc />
        async Task IWebView.SetAttributeValue(string elementId, string value)
        {
            base.Document.GetElementById(elementId).SetAttribute("value", value);
        }

        /// <inheritdoc />
        public async Task SetAttribute(string elementId, string attributeName, string attributeValue)
        {
            base.Document.GetElementById(elementId).SetAttribute(attributeName, attributeValue);
        }

        /// <inheritdoc />
        public void SetCookie(string urlName, string cookieName, string cookieData)
        {
           InternetSetCookie(urlName, cookieName, cookieData);
        }

        /// <summary>
        /// Suppress the storing of cookies on the hard disk.
        /// </summary>
        /// <returns>'True' if call is successful, otherwise 'False'.</returns>
        /// <remarks>http://msdn.microsoft.com/en-us/library/aa768338(v=vs.85).aspx</remarks>
        public static bool SupressCookiePersist()
        {
            return SetOption(81, 3);
        }

        /// <summary>
        /// Will cause all cookies for currently running process to be cleared when closing Internet Explorer.
        /// </summary>
        /// <returns>'True' if call is successful, otherwise 'False'.</returns>
        public static bool EndBrowserSession()
        {
            return SetOption(42, null);
        }

        /// <summary>
        /// With a value, a four-byte unmanaged buffer holds the int and its pointer and size are
        /// passed. With null, a zero pointer and a size of 0 are passed. The buffer is freed after
        /// the call whether or not the call succeeded.
        /// </summary>
        private static bool SetOption(int settingCode, int? option)
        {
            IntPtr optionPtr = IntPtr.Zero;
            int size = 0;
            if (option != null)
            {
                size = sizeof(int);
                optionPtr = Marshal.AllocCoTaskMem(size);
                Marshal.WriteInt32(optionPtr, option.Value);
            }

            bool success = InternetSetOption(0, settingCode, optionPtr, size);

            if (optionPtr != IntPtr.Zero)
                Marshal.FreeCoTaskMem(optionPtr);

            return success;
        }

        /// <summary>
        /// Sets the browser emulation registry value so the web control uses the installed IE version.
        /// </summary>
        public static void EnforceLatestIEVersionForWebControl()
        {
            // The installed version is read from a temporary WebBrowser. Any failure in this
            // method, including a registry error, is swallowed and nothing is written.
            try
            {
                int ieInstalledVersion;
                using (var ieControl = new WebBrowser())
                {
                    ieInstalledVersion = ieControl.Version.Major;
                }

                int ieEmbededVersion = 0;
                // For example, major version 11 or higher gives 11001, 10 gives 10001, 9 gives
                // 9999 and 8 gives 8888. Below 8, the method returns without writing anything.
                if (ieInstalledVersion >= 11)
                    ieEmbededVersion = 11001;
                else if (ieInstalledVersion == 10)
                    ieEmbededVersion = 10001;
                else if (ieInstalledVersion == 9)
                    ieEmbededVersion = 9999;
                else if (ieInstalledVersion == 8)
                    ieEmbededVersion = 8888;
                else
                    return;

                // The value is named after the running executable, for example "app.exe", under
                // the current user's hive. The key is created first when it does not exist.
                var appName = Process.GetCurrentProcess().ProcessName + ".exe";
                var featureControlRegKey = @"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";
                var rk = Registry.CurrentUser.OpenSubKey(featureControlRegKey, true);
                if (rk == null)
                    rk = Registry.CurrentUser.CreateSubKey(featureControlRegKey);
                rk.SetValue(appName, ieEmbededVersion, RegistryValueKind.DWord);
                rk.Close();
            }
            catch
            {
            }
        }

        /// <inheritdoc/>
        public async Task<Dictionary<string, string>> GetCookies()
        {
            // A null cookie string returns null. An empty string returns an empty dictionary,
            // because its single empty piece has no '=' and is skipped.
            if (this.Document.Cookie == null)
            {
                return null;
            }

            var cookies = new Dictionary<string, string>();

            // Pairs are split on ';' and then on the first '='. Names are trimmed; values are not and
            // keep any further '=', so "a=1; b=x=y" gives a to "1" and b to "x=y". A pair without '=' or
            // a repeated name throws and is skipped, so the first occurrence wins.
            foreach (var cookie in this.Document.Cookie.Split(";".ToCharArray()))
            {
                try
                {
                    var info = cookie.Split(new[] { '=' }, 2);
                    cookies.Add(info[0].Trim(), info[1]);
                }
                catch (Exception)
                {
                    // If this fails, we just skip this cookie.
                }
            }

            return cookies;
        }

        /// <inheritdoc />
        public void RegisterClickEventHandler(string elementId, WebViewClickEventHandler clickEventHandler)
        {
            // Without a document, nothing is registered and no error is reported.
            if (this.Document == null)
            {
                return;
            }

            // The handler is bound to the element found now. Each call adds another subscription,
            // so registering the same id twice runs the handler twice per click.
            var element = this.Document.GetElementById(elementId);
            if (element != null)
            {
                // The sender comes from the HtmlElement event, and the arguments carry no data.
                element.Click += (s, e) =>
                {
                    clickEventHandler(s, new WebViewClickEventArgs());
                };
            }
        }

        #endregion
    }
}

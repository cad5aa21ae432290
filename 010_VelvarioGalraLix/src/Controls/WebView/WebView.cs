/*
 * A WinForms control that wraps one IWebView, chosen while InitializeComponent runs.
 * InitializeWebViewControl returns an Edge view when MainSolo.UseEdge is set and the runtime is
 * found. Otherwise it returns an IE view and clears the flag. The inner control is docked to fill
 * this one. Properties, events and methods forward to the inner view, so handlers receive whatever
 * sender the inner view raises with, not this wrapper. Initialize awaits the Edge view's own
 * initialization and does nothing for IE.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Collections.Generic;
using Velvario.GalraLix.Controls.WebView.Edge;
using System.Windows.Forms;
using Velvario.GalraLix.Controls.WebView.IE;
using ValdeTra.src.support.Tracking;
using Velvario.GalraLix.Controls.WebView.EventArguments;

namespace Velvario.GalraLix.Controls.WebView
{
    /// <summary>
    /// This attribute makes the designer open the class in the code editor instead of the visual
    /// designer.
    /// </summary>
    [DesignerCategory("Code")]
    public class WebView : Control, IWebView
    {
        #region Private members
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// The web view itself which this is a wrapper for.
        /// </summary>
        private IWebView webView;
        #endregion


        #region Public properties
        /// <inheritdoc />
        [Browsable(false)]
        public new Control Control => webView.Control;

        /// <inheritdoc />
        public bool AllowNavigation
        {
            get { return webView.AllowNavigation; }
            set { webView.AllowNavigation = value; }
        }

        /// <inheritdoc />
        public bool CanGoBack => webView.CanGoBack;

        /// <inheritdoc />
        public bool ScrollBarsEnabled
        {
            get => webView.ScrollBarsEnabled;
            set => webView.ScrollBarsEnabled = value;
        }
        #endregion

        #region IWebView Events
        /// <inheritdoc />
        public event EventHandler<WebViewNavigationStartingEventArgs> NavigationStarting
        {
            // The event accessors add and remove handlers directly on the inner view, so this
            // control keeps no handler list of its own.
            add => webView.NavigationStarting += value;
            remove => webView.NavigationStarting -= value;
        }

        /// <inheritdoc />
        public event EventHandler<WebViewDocumentCompletedEventArgs> DocumentCompleted
        {
            add => webView.DocumentCompleted += value;
            remove => webView.DocumentCompleted -= value;
        }

        /// <inheritdoc />
        public new event EventHandler CanGoBackChanged
        {
            add => webView.CanGoBackChanged += value;
            remove => webView.CanGoBackChanged -= value;
        }

        /// <inheritdoc />
        public new event EventHandler EscPressed
        {
            add => webView.EscPressed += value;
            remove => webView.EscPressed -= value;
        }

        /// <inheritdoc />
        public new event EventHandler<WebViewWindowMessageReceivedEventArgs> WindowMessageReceived
        {
            add => webView.WindowMessageReceived += value;
            remove => webView.WindowMessageReceived -= value;
        }
        #endregion

        /// <inheritdoc />
        public WebView()
        {
            // InitializeComponent creates the inner view, so webView is set before any forwarding
            // member can run.
            InitializeComponent();
            DoubleBuffered = true;

            // Focus given to this wrapper is passed on to the hosted control, so keyboard input
            // reaches the page.
            GotFocus += new EventHandler(WebView_GotFocus);
        }

        /// <summary>
        /// Passes the focus on to the hosted web view control.
        /// </summary>
        private void WebView_GotFocus(object sender, EventArgs e)
        {
            webView.Control.Focus();
        }

        /// <summary>
        /// Gets the name of the web view runtime in use.
        /// </summary>
        /// <returns></returns>
        public static string GetWebViewRuntimeName()
        {
            // Returns "IE Web View" when MainSolo.UseEdge is false or no runtime is found. Because
            // InitializeWebViewControl clears that flag after a failed Edge creation, this method
            // reports IE after such a failure. Any exception is tracked, and the method then
            // returns the fallback text.
            try
            {
                if (MainSolo.UseEdge == false)
                {
                    return "IE Web View";
                }

                if (WebViewEdge.HasEdgeWebView2Runtime())
                {
                    // Passing null asks for the version of the runtime found without an explicit
                    // browser folder.
                    string version = Microsoft.Web.WebView2.Core.CoreWebView2Environment.GetAvailableBrowserVersionString(null);
                    return  $"Edge WebView2 Runtime {version}";
                }

                return "IE Web View";
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
            return "Unable to fetch web view runtime info";
        }

        /// <summary>
        /// Creates the Edge web view when its runtime is available, otherwise falls back to the IE web view.
        /// </summary>
        private IWebView InitializeWebViewControl()
        {
            try
            {
                if (MainSolo.UseEdge && WebViewEdge.HasEdgeWebView2Runtime())
                {
                    return new WebViewEdge();
                }
            }
            catch (Exception ex)
            {
                // A creation failure is logged locally and tracked, then control falls through to
                // the IE fallback.
                Tracking.WriteLocalLogLine("Failed to create WebViewEdge" , true, false);
                Tracking.TrackError(ex);
            }

            // MainSolo.UseEdge is a shared flag. Clearing it makes later WebView instances and
            // GetWebViewRuntimeName skip Edge as well.
            MainSolo.UseEdge = false;
            return new WebViewIE();
        }


        /// <summary>
        /// Initialize this instance after it has been constructed.
        /// </summary>
        public async Task Initialize()
        {
            // Only the Edge view has a separate initialization step.
            if (webView is WebViewEdge webViewEdge)
            {
                await webViewEdge.Initialize();
            }
        }
        #region IWebView Methods
        /// <inheritdoc />
        public async Task<string> GetAttributeValue(string elementId)
        {
            return await webView.GetAttributeValue(elementId);
        }

        /// <inheritdoc />
        public async Task SetAttributeValue(string elementId, string value)
        {
            await webView.SetAttributeValue(elementId, value);
        }
        
        /// <inheritdoc />
        public void Navigate(string url)
        {
            webView.Navigate(url);
        }

        /// <inheritdoc />
        public void NavigateToString(string htmlContent)
        {
            webView.NavigateToString(htmlContent);
        }

        /// <inheritdoc />
        public void GoBack()
        {
            webView.GoBack();
        }

        /// <inheritdoc />
        public void PostWindowMessage(string messageJson)
        {
            // With the IE view this call does nothing.
            webView.PostWindowMessage(messageJson);
        }

        /// <inheritdoc />
        public async Task<object> InvokeScript(string functionName, params object[] args)
        {
            return await webView.InvokeScript(functionName, args);
        }

        /// <inheritdoc />
        public async Task ExecuteJs(string jsCode)
        {
            await webView.ExecuteJs(jsCode);
        }

        /// <inheritdoc />
        public async Task SetAttribute(string elementId, string attributeName, string attributeValue)
        {
            await webView.SetAttribute(elementId, attributeName, attributeValue);
        }

        /// <inheritdoc />
        public void SetCookie(string urlName, string cookieName, string cookieData)
        {
            webView.SetCookie(urlName, cookieName, cookieData);
        }

        /// <inheritdoc />
        public async Task<Dictionary<string, string>> GetCookies()
        {
            return await webView.GetCookies();
        }

        /// <inheritdoc />
        public void RegisterClickEventHandler(string elementId, WebViewClickEventHandler clickEventHandler)
        {
            webView.RegisterClickEventHandler(elementId, clickEventHandler);
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The inner control is in Controls, so base.Dispose disposes it along with the other
            // child controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.webView = this.InitializeWebViewControl();
            this.SuspendLayout();
            // 
            // webViewControl
            // 
            Control control = this.webView.Control;
            control.Dock = DockStyle.Fill;
            control.Location = new System.Drawing.Point(0, 0);
            control.MinimumSize = new System.Drawing.Size(20, 20);
            control.Name = "webViewControl";
            control.Size = new System.Drawing.Size(150, 150);
            control.TabIndex = 0;
            this.Controls.Add(this.webView.Control);
            // 
            // WebView
            // 
            this.Name = "WebView";
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Runs an OAuth2 authorization-code sign-in in a fixed-size dialog with an embedded browser. The
 * constructor ends the WinINet browser session, builds the form and navigates to the authorization
 * URL. When the page's URL carries a code, the title-changed handler exchanges it for an access
 * token with a form POST, stores the token on the application's shared consumer and closes with
 * OK. Denial, a failed exchange or an empty code closes with Abort, and Escape closes with Cancel.
 * The file also holds a WinINet cookie reader and a raw ActiveX host with a popup form for it.
 */
namespace Velvario.GalraLix.Sources.Forms
{
    using System;
    using System.Configuration;
    using System.ComponentModel;
    using System.IO;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using PrinoZa;
    using ValdeTra.src.support;
    using ValdeTra.src.support.Tracking;
    using Newtonsoft.Json.Linq;
    using System.Text;
    using System.Drawing;

    public partial class BaseCampLogin : Form
    {
        #region Init

        /// <summary>
        /// Both the client id and the secret are picked from app settings by Global.HPPMode, once
        /// per form instance, and feed the authorization URL and the token request.
        /// </summary>
        private readonly string _clientId = Global.HPPMode ? ConfigurationManager.AppSettings["BaseCampClientId_HPP"] : ConfigurationManager.AppSettings["BaseCampClientId_PV"];
        private readonly string _clientSecret = Global.HPPMode ? ConfigurationManager.AppSettings["BaseCampClientSecret_HPP"] : ConfigurationManager.AppSettings["BaseCampClientSecret_PV"];
        private const string AuthorizationEndpoint = "https://launchpad.37signals.com/authorization/new?type=web_server";
        private const string TokenEndpoint = "https://launchpad.37signals.com/authorization/token?type=web_server";
        /// <summary>
        /// The same redirect URL is sent in the authorization URL and the token request, since the
        /// token endpoint matches it against the one the code was issued for.
        /// </summary>
        private const string RedirectUrl = "https://www.planner-vendor.example/viewer/Dialogs/AuthenticateCloudService.aspx";

        private IContainer components;
        public WebBrowser wb;

        public BaseCampLogin()
        {
            // Tracking is hooked to Load so it fires when the dialog is shown, not when it is
            // constructed.
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);

            // Ending the WinINet session before the browser exists drops session cookies from an
            // earlier sign-in, so the sign-in page asks for credentials again.
            EndBrowserSession();
            // Must run before InitializeWbAndActiveX, because it creates wb and hooks the
            // navigation handlers that catch the redirect.
            InitializeComponent();
            InitializeWbAndActiveX();
            // With false the English designer title stays unless the language is other than "En".
            SetLanguage(false);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only a bare Escape closes the dialog as Cancel; every other key goes to default
            // processing.
            if (System.Windows.Forms.Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
        #endregion



        #region BaseCamp OAuth2
        // http://developer.basecamp.com/basecamp-next-api#docs/ApiDocsViewer?filename=OAuth.md
        public string GetAuthorizationUrl()
        {
            // Result is the endpoint followed by "&redirect_uri=<RedirectUrl>&client_id=<id>",
            // with both values appended unescaped.
            var url = new StringBuilder(new Uri(AuthorizationEndpoint).ToString());
            url.AppendFormat("&redirect_uri={0}&", RedirectUrl);
            url.AppendFormat("client_id={0}", _clientId);

            return url.ToString();
        }

        /// <summary>
        /// Exchanges an authorization code for an access token with a synchronous POST, blocking
        /// the calling thread. It throws if the request fails, if the server answers with an error
        /// status, or if the JSON has no access_token.
        /// </summary>
        public string GetAccessToken(string accessCode)
        {
            // Only the code is escaped; the id, secret and redirect URL go into the body as they
            // stand.
            var raw = System.Text.Encoding.UTF8.GetBytes(string.Format("code={0}" +
                                                                       "&client_id={1}" +
                                                                       "&client_secret={2}" +
                                                                       "&redirect_uri={3}" +
                                                                       "&grant_type=authorization_code",
                                                                       Uri.EscapeDataString(accessCode),
                                                                       _clientId,
                                                                       _clientSecret,
                                                                       RedirectUrl));
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(TokenEndpoint);
            httpWebRequest.Headers.Add("Accept-Encoding", "gzip,deflate");
            httpWebRequest.Accept = "*/*";
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "application/x-www-form-urlencoded";
            Stream requestStream = httpWebRequest.GetRequestStream();
            requestStream.Write(raw, 0, raw.Length);
            requestStream.Close();

            // The whole response body is read as one JSON object.
            StreamReader streamReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream());

            var json = JObject.Parse(streamReader.ReadToEnd());
            var accessToken = json["access_token"].ToString();

            return accessToken;
        }

        private void wb_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Navigating fires before each page loads, so the denial redirect ends the dialog with
            // Abort before that page is shown.
            if (e.Url.ToString().Contains("error=access_denied"))
            {
                DialogResult = DialogResult.Abort;
                Cursor = Cursors.Default;
                Close();
            }
        }

        private void wb_OnDocumentTitleChanged(object sender, EventArgs eventArgs)
        {
            // A title change is used as the sign that the redirect page has loaded, and its URL is
            // then checked for the code.
            if (wb.Url.ToString().Contains("code="))
            {
                // For ".../AuthenticateCloudService.aspx?code=abc123" the split gives two parts
                // and urlParts[1] is "abc123"; "code=" with nothing after it leads to Abort.
                var urlParts = wb.Url.ToString().Split('=');
                if (urlParts.Length > 1 && urlParts[1] != "")
                {
                    string accessToken;
                    try
                    {
                        accessToken = GetAccessToken(urlParts[1]);
                    }
                    catch (Exception)
                    {
                        // Any failure in the exchange closes with Abort and leaves the consumer's
                        // token untouched.
                        DialogResult = DialogResult.Abort;
                        Cursor = Cursors.Default;
                        Close();
                        return;
                    }
                    // The token is kept on the shared consumer held by Global.app, so callers read
                    // it from there after an OK result; the cast requires that instance to be a
                    // BasecampConsumer.
                    var consumer = (BasecampConsumer)Global.app.BaseCampConsumerInstance;
                    consumer.token = new OAuthToken { access_token = accessToken };
                    consumer.appName = "Project Plan 365(http://www.planner-vendor.example)";
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Abort;
                }
                // Both the success and the empty-code branches restore the cursor and close.
                Cursor = Cursors.Default;
                Close();
            }
        }

        [DllImport("wininet.dll", SetLastError = true)]
        public static extern bool InternetGetCookieEx(string url,
                                                        string cookieName,
                                                        StringBuilder cookieData,
                                                        ref int size,
                                                        Int32 dwFlags,
                                                        IntPtr lpReserved);

        private const Int32 InternetCookieHttponly = 0x2000;

        /// <summary>
        /// Reads all cookies for the URI, HttpOnly ones included, from WinINet. The first call uses
        /// a buffer of 128 * 1024 characters. If that call fails and the reported size is not
        /// negative, it retries once with that size. It returns null when the retry fails or no
        /// cookie data comes back.
        /// </summary>
        public static System.Net.CookieContainer GetUriCookieContainer(Uri uri)
        {
            System.Net.CookieContainer cookies = null;
            int datasize = 128 * 1024;
            var cookieData = new StringBuilder(datasize);
            if (!InternetGetCookieEx(uri.ToString(), null, cookieData, ref datasize, InternetCookieHttponly, IntPtr.Zero))
            {
                if (datasize < 0)
                    return null;

                cookieData = new StringBuilder(datasize);

                if (!InternetGetCookieEx(uri.ToString(), null, cookieData, ref datasize, InternetCookieHttponly, IntPtr.Zero))
                    return null;
            }

            if (cookieData.Length > 0)
            {
                cookies = new System.Net.CookieContainer();
                // WinINet returns "a=1; b=2", while SetCookies splits on commas, so replacing ';'
                // with ',' adds both as separate cookies.
                cookies.SetCookies(uri, cookieData.ToString().Replace(';', ','));
            }

            return cookies;
        }

        [DllImport("wininet.dll", EntryPoint = "InternetSetCookieEx", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool InternetSetCookieEx(string lpszUrlName, string lpszCookieName, string lpszCookieData, uint dwFlags, IntPtr dwReserved);

        [DllImport("wininet.dll", SetLastError = true)]
        private extern static bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int lpdwBufferLength);

        private void EndBrowserSession()
        {
            const int INTERNET_OPTION_END_BROWSER_SESSION = 42;
            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_END_BROWSER_SESSION, IntPtr.Zero, 0);
        }
        #endregion

        #region WebBrowser / ActiveX
        /// <summary>
        /// Opens the sign-in page in the form's browser; the navigation handlers above end the
        /// dialog once the page answers.
        /// </summary>
        private void InitializeWbAndActiveX()
        {
            wb.Navigate(GetAuthorizationUrl());
        }

        /// <summary>
        /// Hosts the ActiveX control created from the class id passed to AxHost, and raises
        /// Initialized once its interfaces are attached.
        /// </summary>
        public class RawWebBrowser : AxHost
        {
            public RawWebBrowser()
                : base("8856f961-340a-11d0-a96b-00c04fd705a2")
            {
            }

            public event EventHandler Initialized;

            protected override void AttachInterfaces()
            {
                if (Initialized != null)
                    Initialized(this, new EventArgs());
            }

            public Object ActiveXInstance
            {
                get
                {
                    // GetOcx hands out the underlying COM object for late-bound calls.
                    return GetOcx();

                }
            }
        }
        public partial class RawBrowserPopup : Form
        {
            RawWebBrowser webBrowser;

            public RawWebBrowser WebBrowser
            {
                get { return webBrowser; }
            }

            public RawBrowserPopup()
            {
                // The control fills the popup, so the starting size only matters before docking
                // takes effect.
                this.webBrowser = new RawWebBrowser() 
                {
                    Location = new Point(0, 0),
                    Size = new Size(650, 650)
                };

                this.webBrowser.Initialized += new EventHandler(webBrowser_Initialized);
                this.webBrowser.Dock = DockStyle.Fill;

                this.Controls.Add(webBrowser);
                this.webBrowser.Visible = true;
            }

            /// <summary>
            /// Raised once the control's interfaces are attached; the popup already shows the
            /// control, so nothing is left to do here.
            /// </summary>
            private void webBrowser_Initialized(object sender, EventArgs e)
            {
            }

            private void webBrowser_NewWindow(bool IsChildWindow, ref bool Cancel)
            {
                // Any request for a new window is cancelled and the popup itself closes.
                Cancel = true; // Cancel child windows
                Close();
            }
        }

        #endregion

        #region Language
        public void SetLanguage(bool ByPass)
        {
            // The condition reduces to ByPass or a language other than "En"; only then is the
            // title replaced from the dictionary.
            if (ByPass == true || (ByPass == false && Global.Language != "En"))
            {
                Text = Global.lang.FENVEVEXDictionary["kFRMOBaseCamp"].ToString();
            }
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Navigating and DocumentTitleChanged handlers hooked here are what end the sign-in,
        /// so they must be in place before the first Navigate call.
        /// </summary>
        private void InitializeComponent()
        {
            this.wb = new WebBrowser();
            this.SuspendLayout();
            // 
            // wb
            // 
            this.wb.ScrollBarsEnabled = false;
            this.wb.ScriptErrorsSuppressed = true;
            this.wb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.wb.Location = new Point(0, 0);
            this.wb.Name = "wb";
            this.wb.Size = new Size(650, 700);
            this.wb.TabIndex = 0;
            this.wb.Navigating += new WebBrowserNavigatingEventHandler(this.wb_Navigating);
            this.wb.DocumentTitleChanged += new EventHandler(this.wb_OnDocumentTitleChanged);
            // 
            // BaseCampLogin
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(650, 700);
            this.Controls.Add(this.wb);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseCampLogin";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "BaseCamp Connection";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

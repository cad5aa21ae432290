/*
 * Shows the UPS sign-in page in an embedded WebBrowser and closes once the page's cookies contain
 * UPSEmail, leaving Email and Token for the caller. The constructor picks the address from the
 * UPSEngine version flags, sets two WinINet options and a UPSApp cookie, and then navigates.
 * Navigation to any other address is cancelled and handed to PCUtils.OpenUrl. Escape closes the
 * dialog without setting the values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ValdeTra.src.support.Tracking;
using Newtonsoft.Json;

namespace Velvario.GalraLix.src.UPS
{
    public class SignInUPSDialog : Form
    {
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool InternetSetCookie(string UrlName, string CookieName, string CookieData);
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool InternetSetOption(int hInternet, int dwOption, IntPtr lpBuffer, int dwBufferLength);

        private const int INTERNET_OPTION_END_BROWSER_SESSION = 42;
        private const int INTERNET_OPTION_SUPPRESS_BEHAVIOR = 81;

        /// <summary>
        /// The constructor can replace this default with the beta or local beta address. It then
        /// adds the trial query only after the cookie has been set on the bare address.
        /// </summary>
        private readonly string _signInUrl = "https://www.portal.example/ups/Account/SignIn";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser webBrowser;

        /// <summary>
        /// Both stay null unless the sign-in cookies are found before the dialog closes.
        /// </summary>
        public string Email;
        public string Token;
        public SignInUPSDialog()
        {
            Load += (s, e) =>
            {
                Tracking.Track_DialogOpened(GetType().Name);
            };

            if (Global.UPSEngine.UseUpsBetaVersion)
            {
                _signInUrl = "https://www.portal.example/upsbeta/Account/SignIn";
            }
            else if (Global.UPSEngine.UseUpsLocalBetaVersion)
            {
                _signInUrl = UPSHelper.BaseLocalBetaUrl + "Account/SignIn";
            }

            InitializeComponent();
            // Both options are applied before the cookie is set and before navigation starts.
            SupressCookiePersist();
            EndBrowserSession();
            InternetSetCookie(_signInUrl, "UPSApp", "PPC");

            if (Global.IsProjectPlan)
                _signInUrl += "?cmd=HPU_TRIAL";

            webBrowser.Navigate(_signInUrl);
        }

        private void webBrowser_Navigating(object sender,
                                            WebBrowserNavigatingEventArgs e)
        {
            // Navigation is allowed only to the current address without the trial query, or while
            // the browser is still on about:blank, as it is for the first load.
            if (e.Url.ToString() != webBrowser.Url.ToString().Replace("?cmd=HPU_TRIAL", "") && (webBrowser.Url.ToString() != "about:blank"))
            {
                e.Cancel = true;
                PCUtils.OpenUrl(e.Url.ToString());
            }
        }

        public static bool SupressCookiePersist()
        {
            return SetOption(INTERNET_OPTION_SUPPRESS_BEHAVIOR, 3);
        }
        public static bool EndBrowserSession()
        {
            return SetOption(INTERNET_OPTION_END_BROWSER_SESSION, null);
        }

        /// <summary>
        /// A 4-byte unmanaged buffer is allocated only when a value is given; a null value passes a
        /// zero pointer and size. The buffer is freed whatever the call returns. A handle of 0
        /// applies the option to the whole process rather than one connection.
        /// </summary>
        private static bool SetOption(int settingCode, int? option)
        {
            IntPtr optionPtr = IntPtr.Zero;
            int size = 0;
            if (option.HasValue)
            {
                size = sizeof(int);
                optionPtr = Marshal.AllocCoTaskMem(size);
                Marshal.WriteInt32(optionPtr, option.Value);
            }
            bool success = InternetSetOption(0, settingCode, optionPtr, size);
            if (optionPtr != IntPtr.Zero) Marshal.FreeCoTaskMem(optionPtr);
            return success;
        }

        private void webBrowser_DocumentCompleted(object sender,
                                                    WebBrowserDocumentCompletedEventArgs e)
        {
            if (webBrowser.Document.Cookie == null) return;
            if (webBrowser.Document.Cookie.Contains("UPSEmail"))
            {
                // The cookie string is split on ';', and each matching pair keeps the text after
                // its first '='; for example, " UPSToken=abc" yields "abc". The dialog closes even
                // when no token pair is present, and Token then stays null.
                string[] key_values = webBrowser.Document.Cookie.Split(";".ToCharArray());
                foreach (string key_value in key_values)
                {
                    if (key_value.Contains("UPSEmail"))
                        Email = key_value.Substring(key_value.IndexOf("=") + 1);
                    if (key_value.Contains("UPSToken"))
                        Token = key_value.Substring(key_value.IndexOf("=") + 1);
                }
                Close();
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {

            // Only a plain Escape closes the dialog; Escape with a modifier gets default handling.
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.ScrollBarsEnabled = false;
            this.webBrowser.Size = new System.Drawing.Size(681, 589);
            this.webBrowser.TabIndex = 0;
            this.webBrowser.Url = new System.Uri("", System.UriKind.Relative);
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
            // 
            // UPSSignIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(681, 589);
            this.Controls.Add(this.webBrowser);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "UPSSignIn";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}

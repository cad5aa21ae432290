using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValdeTra.src.support.Tracking;
using Velvario.GalraLix.Controls.WebView;
using Velvario.GalraLix.Controls.WebView.Edge;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.src.UPS;
using VelvarioUPS_LocalDialogs;

namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
    /// <summary>
    /// Borderless dialog that shows one page in an Edge web view under a header with back and close
    /// buttons: either a portal address (Url) or a local page (Html). A derived dialog decides which
    /// addresses stay in the dialog (IsAllowedUrl; the others open in the browser) and reacts to
    /// clicks on the page's elements (ClickHandlersById) and to the loaded page (OnPageLoaded).
    /// </summary>
    public class HtmlDialogHost : Form
    {
        public const string NoHeaderFooterCookie = "noHeaderFooter";

        private static Image _closeButtonWhiteImage;

        /// <summary>
        /// Multiplier applied by GetScaledValue; set it before computing sizes.
        /// </summary>
        public float ScalingFactor = 1;

        /// <summary>
        /// Handlers for clicks on the page's elements, by element id; attached after each loaded
        /// document.
        /// </summary>
        public readonly Dictionary<string, WebViewClickEventHandler> ClickHandlersById = new Dictionary<string, WebViewClickEventHandler>();

        private readonly Dictionary<string, string> _placeholders = new Dictionary<string, string>();

        private Dictionary<string, string> _cookies = new Dictionary<string, string>();

        private bool _showOnlyLoading;

        /// <summary>
        /// Cursor position inside topPanel at the moment the drag began, in topPanel coordinates.
        /// </summary>
        private Point _startPoint = new Point(0, 0);
        private bool _dragging = false;

        private IContainer components;
        private Panel dialogBgPanel;
        private Panel loadingPanel;
        private PictureBox loadingPb;
        protected Panel topPanel;
        protected PictureBox btnBack;
        private PictureBox btnClose;
        private Button signOutbtn;
        protected WebViewEdge webView;

        /// <summary>
        /// The portal address the dialog opens (used when Html is not set).
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// A local page the dialog shows instead of an address.
        /// </summary>
        public string Html { get; set; }

        /// <summary>
        /// Set when the Url already carries the refApp parameter, so it is navigated as it is.
        /// </summary>
        protected bool DontReplaceReffApp { get; set; }

        /// <summary>
        /// While set, the page stays hidden behind the loading view, even once it has loaded.
        /// </summary>
        public bool ShowOnlyLoading
        {
            get => _showOnlyLoading;
            set
            {
                _showOnlyLoading = value;
                if (value)
                {
                    ShowLoading();
                }
            }
        }

        /// <summary>
        /// Whether the dialog tracks the pages it loads (HTrack).
        /// </summary>
        protected bool HTrackEnable { get; set; } = true;

        public bool WebViewEdgeInitializationFailed { get; private set; }

        public WebViewEdge.WebViewEdgeFailedInitializationException WebViewEdgeFailedInitializationException { get; private set; }

        /// <summary>
        /// The refApp parameter the portal is told this program by: "refApp=HPP" for the plan
        /// edition, "refApp=PV" otherwise, with "_STORE" for a store build.
        /// </summary>
        protected static string FromAppParam => "refApp=" + RefApp;

        private static string RefApp => (Global.IsProjectPlan ? "HPP" : "PV") + (Global.InStore ? "_STORE" : "");

        /// <summary>
        /// The close button for a dark header.
        /// </summary>
        protected static Image CloseButtonWhiteImage => _closeButtonWhiteImage ?? (_closeButtonWhiteImage = (Image)new ComponentResourceManager(typeof(HtmlDialogHost)).GetObject("btnCloseWhite.Image"));

        protected Color HeaderColor
        {
            get => topPanel.BackColor;
            set => topPanel.BackColor = value;
        }

        protected Color BorderColor
        {
            get => dialogBgPanel.BackColor;
            set => dialogBgPanel.BackColor = value;
        }

        protected Image CloseButtonImage
        {
            get => btnClose.Image;
            set => btnClose.Image = value;
        }

        protected int HeaderHeight => topPanel.Height;

        public PictureBox BtnClose => btnClose;

        public PictureBox BtnBack => btnBack;

        public Button SignOutBtn => signOutbtn;

        public HtmlDialogHost()
        {
            InitializeComponent();

            // The back button shows only while the page can go back.
            btnBack.Visible = false;
            signOutbtn.Visible = false;

            Load += HtmlDialogHost_Load;
            FormClosing += HtmlDialogHost_FormClosing;
        }

        public HtmlDialogHost(string url) : this()
        {
            Url = url;
        }

        #region Hooks for the derived dialogs
        /// <summary>
        /// Whether an address stays in the dialog; the others open in the browser.
        /// </summary>
        protected virtual bool IsAllowedUrl(Uri url)
        {
            return false;
        }

        /// <summary>
        /// Decides a navigation: true lets the page go there. Addresses IsAllowedUrl refuses open
        /// in the browser, and with ShowOnlyLoading set the dialog shows its loading view.
        /// </summary>
        protected virtual bool Navigating(Uri url, WebViewNavigationStartingEventArgs e)
        {
            if (IsAllowedUrl(url))
            {
                return true;
            }

            PCUtils.OpenUrl(url.ToString());
            if (ShowOnlyLoading)
            {
                ShowLoading();
            }
            return false;
        }

        /// <summary>
        /// Runs after each loaded document, with its cookies read (IsCookieSet, GetCookie).
        /// </summary>
        protected virtual void OnPageLoaded(Uri url)
        {
        }

        protected virtual void OnPageLoaded(Uri url, WebViewDocumentCompletedEventArgs e)
        {
            OnPageLoaded(url);
        }

        /// <summary>
        /// Run by the close button and Escape only, just before the dialog closes.
        /// </summary>
        protected virtual void OnClosePressed()
        {
        }

        /// <summary>
        /// Goes back to the previous page.
        /// </summary>
        public virtual void Back()
        {
            if (webView.CanGoBack)
            {
                webView.GoBack();
            }
        }

        /// <summary>
        /// Sets the cookies the portal page reads, before the first navigation: no header and footer,
        /// and the signed-in account.
        /// </summary>
        protected virtual void SetCustomCookies()
        {
            string site = new Uri(Url).GetLeftPart(UriPartial.Authority) + "/";
            SetCookie(site, NoHeaderFooterCookie, "true");

            if (UPSHelper.Instance.EmailToken != null)
            {
                SetCookie(site, "UPSEmail", UPSHelper.Instance.Email);
                SetCookie(site, "UPSToken", UPSHelper.Instance.Token);
            }
        }

        /// <summary>
        /// Runs before a local page is shown; SetPlaceholder fills its placeholders.
        /// </summary>
        protected virtual void OnPreparePlaceholders()
        {
        }

        /// <summary>
        /// A message the page posted to the program.
        /// </summary>
        protected virtual void OnWindowMessageReceived(WebViewWindowMessageReceivedEventArgs e)
        {
        }
        #endregion

        #region Page
        private async void HtmlDialogHost_Load(object sender, EventArgs e)
        {
            Tracking.Track_DialogOpened(GetType().Name);
            ShowLoading();

            try
            {
                await webView.Initialize();
            }
            catch (WebViewEdge.WebViewEdgeFailedInitializationException ex)
            {
                // Without the WebView2 runtime the dialog closes; the caller reads the failure.
                WebViewEdgeFailedInitializationException = ex;
                WebViewEdgeInitializationFailed = true;
                Tracking.TrackError(ex);
                Close();
                return;
            }

            webView.AllowNavigation = true;
            webView.NavigationStarting += WebView_NavigationStarting;
            webView.DocumentCompleted += WebView_DocumentCompleted;
            webView.CanGoBackChanged += (s, args) => btnBack.Visible = webView.CanGoBack;
            webView.EscPressed += (s, args) =>
            {
                OnClosePressed();
                Close();
            };
            webView.WindowMessageReceived += (s, args) => OnWindowMessageReceived(args);

            if (Html != null)
            {
                OnPreparePlaceholders();
                string html = Html;
                foreach (KeyValuePair<string, string> placeholder in _placeholders)
                {
                    html = html.Replace(placeholder.Key, placeholder.Value);
                }

                webView.NavigateToString(html);
            }
            else
            {
                SetCustomCookies();
                webView.Navigate(DontReplaceReffApp ? Url : UPSHelper.AddQueryParameter(Url, "refApp", RefApp));
            }
        }

        private void WebView_NavigationStarting(object sender, WebViewNavigationStartingEventArgs e)
        {
            if (!Navigating(e.Url, e))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs for every completed document, so the click handlers are attached to each page's
        /// elements.
        /// </summary>
        private async void WebView_DocumentCompleted(object sender, WebViewDocumentCompletedEventArgs e)
        {
            foreach (KeyValuePair<string, WebViewClickEventHandler> clickHandler in ClickHandlersById)
            {
                webView.RegisterClickEventHandler(clickHandler.Key, clickHandler.Value);
            }

            _cookies = await webView.GetCookies() ?? new Dictionary<string, string>();

            if (!ShowOnlyLoading)
            {
                HideLoading();
                webView.Show();
                webView.Focus();
            }

            OnPageLoaded(e.Url, e);
        }

        protected void Navigate(string url)
        {
            webView.Navigate(url);
        }

        protected void SetCookie(string urlName, string cookieName, string cookieData)
        {
            webView.SetCookie(urlName, cookieName, cookieData);
        }

        /// <summary>
        /// Whether the loaded page has the cookie (with a value).
        /// </summary>
        protected bool IsCookieSet(string name)
        {
            return _cookies.TryGetValue(name, out string value) && !string.IsNullOrEmpty(value);
        }

        protected string GetCookie(string name)
        {
            return _cookies.TryGetValue(name, out string value) ? value : null;
        }

        /// <summary>
        /// Replaces a placeholder of the local page before it is shown.
        /// </summary>
        protected void SetPlaceholder(string placeholder, string value)
        {
            _placeholders[placeholder] = value;
        }

        protected async Task SetInputValueById(string id, string value)
        {
            await webView.SetAttributeValue(id, value);
        }

        protected async Task<string> GetValueFromInputById(string id)
        {
            return await webView.GetAttributeValue(id);
        }

        protected async Task CallJavascriptFunction(string functionName, params object[] args)
        {
            await webView.InvokeScript(functionName, args);
        }

        /// <summary>
        /// The function's result as text (null when it returns nothing).
        /// </summary>
        protected async Task<string> CallJavascriptFunctionReturn(string functionName, params object[] args)
        {
            object result = await webView.InvokeScript(functionName, args);
            return result?.ToString();
        }

        protected async Task ExecuteJS(string jsCode)
        {
            await webView.ExecuteJs(jsCode);
        }

        /// <summary>
        /// A page of the account client (UPSClient_PCL.src.LocalDialogs.&lt;file&gt;).
        /// </summary>
        protected static string ReadHtmlFromProject(string file)
        {
            return ReadText(typeof(UPSClient_PCL.AccountClient).GetTypeInfo().Assembly, "UPSClient_PCL.src.LocalDialogs." + file);
        }

        /// <summary>
        /// A page of the local dialogs library (VelvarioUPS_LocalDialogs.LocalDialogs.&lt;file&gt;).
        /// </summary>
        protected static string ReadHtmlFromVelvarioLocalDialogs(string file)
        {
            return ReadText(typeof(UPSLocalDialogs).GetTypeInfo().Assembly, "VelvarioUPS_LocalDialogs.LocalDialogs." + file);
        }

        /// <summary>
        /// An image of the local dialogs library in base64, for a data URI.
        /// </summary>
        protected static string ReadImageAsBase64FromVelvarioLocalDialogs(string file)
        {
            // A wrong name yields a null stream, which throws here.
            using (Stream stream = typeof(UPSLocalDialogs).GetTypeInfo().Assembly.GetManifestResourceStream("VelvarioUPS_LocalDialogs.LocalDialogs." + file))
            using (var memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                return Convert.ToBase64String(memoryStream.ToArray());
            }
        }

        private static string ReadText(Assembly assembly, string resourceName)
        {
            // A wrong name yields a null stream, which makes the StreamReader constructor throw.
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
        #endregion

        #region Layout
        /// <summary>
        /// Rounds up so scaled sizes never shrink, e.g. 670 at 1.25 gives 838.
        /// </summary>
        public int GetScaledValue(int value)
        {
            return (int)Math.Ceiling(value * ScalingFactor);
        }

        public void SetScrollBars(bool enable)
        {
            webView.ScrollBarsEnabled = enable;
        }

        /// <summary>
        /// Covers the page with the loading view.
        /// </summary>
        public void ShowLoading()
        {
            webView.Hide();
            loadingPanel.Show();
            loadingPanel.BringToFront();
        }

        public void HideLoading()
        {
            loadingPanel.Hide();
        }

        public void HideCloseButton()
        {
            btnClose.Visible = false;
        }

        protected override void OnResize(EventArgs e)
        {
            // This also fires from InitializeComponent when ClientSize is set, after the designer
            // controls exist.
            base.OnResize(e);
            int margin = 16;

            topPanel.Size = new Size(Width - 4, topPanel.Height);
            topPanel.Location = new Point(2, 2);

            int buttonTop = (topPanel.Height - btnClose.Height) / 2;
            btnBack.Location = new Point(2 + margin, buttonTop);
            btnClose.Location = new Point(Width - 2 - margin - btnClose.Width, buttonTop);
            signOutbtn.Location = new Point(Width - 4 - margin - signOutbtn.Width - btnClose.Width, (topPanel.Height - signOutbtn.Height) / 2);

            // The page and the loading view cover everything below the header.
            loadingPanel.Size = new Size(Width - 4, Height - topPanel.Height - 2);
            loadingPanel.Location = new Point(2, topPanel.Height);
            loadingPb.Location = new Point(loadingPanel.Width / 2 - loadingPb.Width / 2, loadingPanel.Height / 2 - loadingPb.Height / 2);

            webView.Size = loadingPanel.Size;
            webView.Location = loadingPanel.Location;
        }

        /// <summary>
        /// Only a bare Escape closes the dialog, through the same path as the close button.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((ModifierKeys == Keys.None) && (keyData == Keys.Escape))
            {
                OnClosePressed();
                Close();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Shows the dialog modally with the main window as the owner.
        /// </summary>
        public DialogResult ShowDialog()
        {
            // Cleared in FormClosing.
            Global.app.WebViewDialogIsShown = true;
            return ShowDialog(Global.app);
        }

        private void HtmlDialogHost_FormClosing(object sender, FormClosingEventArgs e)
        {
            Global.app.WebViewDialogIsShown = false;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Back();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only a left mouse click closes.
            if (!(e is MouseEventArgs args) || args.Button != MouseButtons.Left)
            {
                return;
            }

            OnClosePressed();
            Close();
        }

        private void signOutbtn_Click(object sender, EventArgs e)
        {
            UPSHelper.Instance.SignOut(true);
            Close();
        }

        private void topPanel_MouseDown(object sender, MouseEventArgs e)
        {
            _dragging = true;
            _startPoint = new Point(e.X, e.Y);
        }

        private void topPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragging)
            {
                // The form is borderless, so it moves by the cursor's offset from the press point.
                Point p = PointToScreen(e.Location);
                Location = new Point(p.X - _startPoint.X, p.Y - _startPoint.Y);
            }
        }

        private void topPanel_MouseUp(object sender, MouseEventArgs e)
        {
            _dragging = false;
        }

        private void topPanel_MouseCaptureChanged(object sender, EventArgs e)
        {
            _dragging = false;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmlDialogHost));
            this.dialogBgPanel = new System.Windows.Forms.Panel();
            this.webView = new Velvario.GalraLix.Controls.WebView.Edge.WebViewEdge();
            this.loadingPanel = new System.Windows.Forms.Panel();
            this.loadingPb = new System.Windows.Forms.PictureBox();
            this.topPanel = new System.Windows.Forms.Panel();
            this.signOutbtn = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.dialogBgPanel.SuspendLayout();
            this.loadingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingPb)).BeginInit();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // dialogBgPanel
            // 
            this.dialogBgPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(101)))), ((int)(((byte)(22)))));
            this.dialogBgPanel.Controls.Add(this.webView);
            this.dialogBgPanel.Controls.Add(this.loadingPanel);
            this.dialogBgPanel.Controls.Add(this.topPanel);
            this.dialogBgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dialogBgPanel.Location = new System.Drawing.Point(0, 0);
            this.dialogBgPanel.Name = "dialogBgPanel";
            this.dialogBgPanel.Size = new System.Drawing.Size(994, 763);
            this.dialogBgPanel.TabIndex = 3;
            // 
            // webView
            // 
            this.webView.AllowExternalDrop = false;
            this.webView.BackColor = System.Drawing.Color.White;
            this.webView.CreationProperties = null;
            this.webView.DefaultBackgroundColor = System.Drawing.Color.White;
            this.webView.Location = new System.Drawing.Point(2, 58);
            this.webView.MinimumSize = new System.Drawing.Size(20, 20);
            this.webView.Name = "webView";
            this.webView.Size = new System.Drawing.Size(989, 703);
            this.webView.TabIndex = 1;
            this.webView.Visible = false;
            this.webView.ZoomFactor = 1D;
            // 
            // loadingPanel
            // 
            this.loadingPanel.BackColor = System.Drawing.Color.White;
            this.loadingPanel.Controls.Add(this.loadingPb);
            this.loadingPanel.Location = new System.Drawing.Point(2, 58);
            this.loadingPanel.Name = "loadingPanel";
            this.loadingPanel.Size = new System.Drawing.Size(989, 703);
            this.loadingPanel.TabIndex = 3;
            // 
            // loadingPb
            // 
            this.loadingPb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.loadingPb.Image = global::Velvario.GalraLix.Properties.Resources.loading;
            this.loadingPb.Location = new System.Drawing.Point(462, 319);
            this.loadingPb.Name = "loadingPb";
            this.loadingPb.Size = new System.Drawing.Size(64, 64);
            this.loadingPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.loadingPb.TabIndex = 4;
            this.loadingPb.TabStop = false;
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.White;
            this.topPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.topPanel.Controls.Add(this.signOutbtn);
            this.topPanel.Controls.Add(this.btnBack);
            this.topPanel.Controls.Add(this.btnClose);
            this.topPanel.Location = new System.Drawing.Point(2, 2);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(989, 56);
            this.topPanel.TabIndex = 2;
            this.topPanel.MouseCaptureChanged += new System.EventHandler(this.topPanel_MouseCaptureChanged);
            this.topPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.topPanel_MouseDown);
            this.topPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.topPanel_MouseMove);
            this.topPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.topPanel_MouseUp);
            // 
            // signOutbtn
            // 
            this.signOutbtn.BackColor = System.Drawing.Color.White;
            this.signOutbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.signOutbtn.FlatAppearance.BorderSize = 0;
            this.signOutbtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.signOutbtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.signOutbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.signOutbtn.Font = new System.Drawing.Font("Arial", 10F);
            this.signOutbtn.ForeColor = System.Drawing.Color.Blue;
            this.signOutbtn.Location = new System.Drawing.Point(852, 12);
            this.signOutbtn.Name = "signOutbtn";
            this.signOutbtn.Size = new System.Drawing.Size(98, 33);
            this.signOutbtn.TabIndex = 5;
            this.signOutbtn.Text = "Sign Out";
            this.signOutbtn.UseVisualStyleBackColor = false;
            this.signOutbtn.Click += new System.EventHandler(this.signOutbtn_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(18, 16);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(24, 24);
            this.btnBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnBack.TabIndex = 4;
            this.btnBack.TabStop = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(952, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(24, 24);
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnClose.TabIndex = 0;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // HtmlDialogHost
            // 
            this.ClientSize = new System.Drawing.Size(994, 763);
            this.ControlBox = false;
            this.Controls.Add(this.dialogBgPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HtmlDialogHost";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dialog";
            this.dialogBgPanel.ResumeLayout(false);
            this.loadingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.webView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingPb)).EndInit();
            this.topPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

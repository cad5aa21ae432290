/*
 * Provides a borderless WinForms dialog base with a header bar, a white main panel holding a left
 * web view and a right web view, a footer, and a loading overlay shown from Load until HideLoading
 * is called. Init builds the layout once from the form's size, and OnResize recomputes it along
 * with the header buttons and the overlay, using the same 65/35 width split and FooterHeight.
 * Subclasses customise it through the virtual Back, OnClosePressed, IsAllowedUrl and
 * signOutbtn_Click hooks. Global.app.WebViewDialogIsShown is set in the parameterless ShowDialog
 * and cleared on FormClosing.
 */
using Velvario.GalraLix.Controls.WebView.Edge;
using Velvario.GalraLix.Controls.WebView;
using Velvario.GalraLix.src.Forms.BRAVAREN;
using ValdeTra.src.support;
using ValdeTra.src.support.Tracking;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Velvario.GalraLix.src.UPS;
using static Velvario.GalraLix.src.Utils.IntentTrialFlowHelper;
using System.Threading.Tasks;

namespace Velvario.GalraLix.src.Forms.BRAVAREN.StoreDialogs
{
	/// <summary>
	/// Base class for store dialog windows that can have left and right WebView panels with scaling support.
	/// </summary>
	public class StoreEnforcementDialogBase : Form
    {
        /// <summary>
        /// Multiplier read by GetScaledValue; 1 means sizes are used as given.
        /// </summary>
        public float ScalingFactor = 1;

		public const string NoHeaderFooterCookie = "noHeaderFooter";

		/// <summary>
		/// _start_point holds the cursor position inside topPanel at mouse-down, and _dragging is
		/// true from mouse-down until mouse-up or capture loss; topPanel_MouseMove needs both to
		/// move the borderless form.
		/// </summary>
		Point _start_point = new Point(0, 0);
        bool _dragging = false;
        #region Protected Controls
        /// <summary>
        /// Main content panel
        /// </summary>
        protected Panel MainPanel;
        /// <summary>
        /// Left panel containing the left web view
        /// </summary>
        protected Panel LeftPanel;
        /// <summary>
        /// Right panel containing the right web view
        /// </summary>
        protected Panel RightPanel;
        /// <summary>
        /// Footer panel with scaled dimensions
        /// </summary>
        protected FooterView FooterPanel;
        /// <summary>
        /// Left web view control
        /// </summary>
        protected WebViewEdge LeftWebView;
        /// <summary>
        /// Right web view control
        /// </summary>
        protected WebViewEdge RightWebView;
        #endregion
        /// <summary>
        /// Set by ShowLoading and cleared by HideLoading; while it is true, topPanel_Paint paints
        /// the whole header white.
        /// </summary>
        protected bool ShowingLoading = false;
        /// <summary>
        /// When true, the left panel spans the full width, no right panel is laid out, and
        /// FooterHeight drops to 0.
        /// </summary>
        protected bool IsSingleViewDialog = false; //default dialog type
        /// <summary>
        /// While true, topPanel_Paint keeps the header white.
        /// </summary>
        protected bool IsInThirdPartyFlow = false; //when opening the dialog after 3rd party app flows
        /// <summary>
        /// Chooses which of the two gray shades topPanel_Paint uses for the header.
        /// </summary>
        protected bool IsCreateAccountFlow = false;

        private System.ComponentModel.IContainer components;
        protected Panel topPanel;

        /// <summary>
        /// Overlay covering everything under the header; ShowLoading shows it, HideLoading hides it
        /// and OnResize sizes it.
        /// </summary>
        public Panel loadingPanel;

		private PictureBox loadingPb;
        protected PictureBox btnBack;
        private PictureBox btnClose;
        private Panel dialogBgPanel;
        private Button signOutbtn;

		/// <summary>
		/// Query-string fragment naming the calling app: refApp=HPP_STORE when Global.IsProjectPlan
		/// and Global.InStore are both true, and refApp=PV when both are false.
		/// </summary>
		protected static string FromAppParam => "refApp=" + (Global.IsProjectPlan ? "HPP" : "PV") + (Global.InStore ? "_STORE" : "");
        /// <summary>
        /// Single-view dialogs have no footer, so the footer and panel height math in Init and
        /// OnResize subtracts 0 instead of 35.
        /// </summary>
        protected int FooterHeight => this.IsSingleViewDialog ? 0 : 35;
        protected Color HeaderColor
        {
            get => this.topPanel.BackColor;
            set => this.topPanel.BackColor = value;
        }

        /// <summary>
        /// dialogBgPanel fills the form behind the 2-pixel-inset panels, so its color shows as the
        /// frame around them.
        /// </summary>
        protected Color BorderColor
        {
            get => this.dialogBgPanel.BackColor;
            set => this.dialogBgPanel.BackColor = value;
        }

        protected Image CloseButtonImage
        {
            get => this.btnClose.Image;
            set => this.btnClose.Image = value;
        }

        protected Image CloseButtonWhiteImage { get; private set; }

        protected int HeaderHeight => this.topPanel.Height;
        public PictureBox BtnClose
        {
            get
            {
                return this.btnClose;
            }
        }

        public PictureBox BtnBack
        {
            get
            {
                return this.btnBack;
            } 
        }
        public Button SignOutBtn 
        { 
            get 
            {
                return this.signOutbtn;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StoreEnforcementDialogBase"/> class.
        /// </summary>
        public StoreEnforcementDialogBase()
        {
            // Each dialog tracks its concrete subclass name on Load and starts with the loading
            // overlay up.
            Load += (s, e) =>
            {
                Tracking.Track_DialogOpened(this.GetType().Name);
                ShowLoading();
            };
            FormClosing += new FormClosingEventHandler(HtmlDialogHost_FormClosing);
            // Init runs inside the base constructor, before any subclass constructor body. Flags
            // such as IsSingleViewDialog therefore still hold their initializer values while the
            // panels are created. OnResize reads them again later.
            Init();
        }

        public int GetScaledValue(int value)
        {
            // Rounds up so a scaled size is never below the exact product: with ScalingFactor
            // 1.25, 35 becomes 44 (43.75 rounded up).
            int scaledValue = (int)Math.Ceiling(value * ScalingFactor);
            return scaledValue;
        }

        /// <summary>
        /// Halves the distance of a factor from 1: 1.5 gives 1.25, 2 gives 1.5 and 0.5 gives 0.75;
        /// exactly 1 comes back as 1.
        /// </summary>
        public float GetLowerScaling(float scaling)
        {
            float scaledValue = 1;

            if(scaling != 1)
            {
                scaledValue = 1 + (scaling - 1) / 2;
            }

            return scaledValue;
        }
        private void Init()
        {
            // InitializeComponent runs first so the form has its designer size, which the panel
            // initializers below use for their widths and heights.
            InitializeComponent();

            // hide header buttons
            this.btnBack.Visible = false;
            this.signOutbtn.Visible = false;

            // MainPanel must exist before the footer and the left and right panels, because each
            // of them adds itself to MainPanel.Controls.
            InitializeMainPanel();
            InitializeFooterPanel();
            InitializeLeftPanel();
            if (!IsSingleViewDialog)
            {
                InitializeRightPanel();
            }

            // The handlers are async lambdas, so they run as async void. HideSubscriptionDropdown
            // catches its own script errors to keep them from escaping these handlers.
            this.MouseDown += async (s, ev) =>
            {
                await HideSubscriptionDropdown();
            };

            this.MainPanel.MouseDown += async (s, ev) =>
            {
				await HideSubscriptionDropdown();
            };

        }
        /// <summary>
        /// Rejects every URL by default; subclasses override it to allow navigation.
        /// </summary>
        protected virtual bool IsAllowedUrl(Uri url)
        {
            return false;
        }
        /// <summary>
        /// Hook run just before Close when the user closes with the close button or Escape; empty
        /// by default.
        /// </summary>
        protected virtual void OnClosePressed()
        {

        }

        /// <summary>
        /// Hides the loading overlay
        /// </summary>
        public void HideLoading()
        {
            // Unlike ShowLoading, this touches loadingPanel directly without Invoke, so it must be
            // called on the UI thread.
            this.ShowingLoading = false;
            this.loadingPanel.Hide();
        }

        /// <summary>
        /// Shows the loading overlay
        /// </summary>
        public void ShowLoading()
        {
            // ShowingLoading is set before the marshalled call so a header repaint sees the
            // loading state. Invoke needs a created window handle; during Load the handle already
            // exists.
            this.ShowingLoading = true;
            this.Invoke(new Action(() =>
            {
                this.loadingPanel.Show();
                this.loadingPanel.BringToFront();
            }));
        }
        /// <summary>
        /// Called by the back button handler; empty by default.
        /// </summary>
        public virtual void Back()
        {

        }
        #region Private Methods

        /// <summary>
        /// Initializes the main content panel
        /// </summary>
        private void InitializeMainPanel()
        {
            // Inset by 2 pixels on every side so BorderColor shows as a frame around it.
            MainPanel = new Panel
            {
                Location = new Point(2, 2),
                Size = new Size(this.Width - 4, this.Height - 4),
                BackColor = Color.White,
                Visible = true
            };
            this.Controls.Add(MainPanel);

        }

        /// <summary>
        /// Wired to topPanel.Paint by the designer code. The split at 65% of the form width matches
        /// the left panel's width, so the tinted part of the header lines up with the left web
        /// view.
        /// </summary>
        protected void topPanel_Paint(object sender, PaintEventArgs e)
        {
            // Fill the left part of the header with the header color
            // and the rest with white
            int sideWidth = this.IsSingleViewDialog ? this.Width : (int)(this.Width * 0.65);
            var headerColor = Color.White;

            // The header stays white while loading or in the third-party flow; otherwise the left
            // part gets one of two grays depending on IsCreateAccountFlow.
            if (ShowingLoading == false && !this.IsInThirdPartyFlow)
            {
                if (this.IsCreateAccountFlow)
                {
                    headerColor = ColorTranslator.FromHtml("#fcfcfc");
                }
                else
                {
                    headerColor = ColorTranslator.FromHtml("#f3f3f3");
                }
            }
            using (Brush brush = new SolidBrush(headerColor))
            {
                e.Graphics.FillRectangle(brush, 0, 0, sideWidth, topPanel.Height);
            }

            using (Brush brush = new SolidBrush(Color.White))
            {
                // The part above the right panel is painted white in every state.
                e.Graphics.FillRectangle(brush, sideWidth, 0, topPanel.Width- sideWidth, topPanel.Height);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Back();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only a left-button mouse click closes the dialog; other buttons and non-mouse event
            // args are ignored.
            if (!(e is MouseEventArgs args) || args.Button != MouseButtons.Left)
            {
                return;
            }
            this.OnClosePressed();
            this.Close();
        }

		/// <summary>
		/// Handler for the sign-out button that ShowSignOut reveals; empty by default so subclasses
		/// supply the behaviour.
		/// </summary>
		protected virtual void signOutbtn_Click(object sender, EventArgs e)
		{
            
        }
		#endregion

		/// <summary>
		/// Initializes the footer panel with scaled dimensions
		/// </summary>
		private void InitializeFooterPanel()
        {
            // The footer sits FooterHeight plus the 4-pixel inset above the bottom. Its size is
            // scaled but its position is not: at factor 1 on the 994 by 763 form it is 994 by 35
            // at y = 763 - 35 - 4 = 724.
            var footerLocation = new Point(0, this.Height - this.FooterHeight - 4);
            var footerSize = new Size(this.GetScaledValue(this.Width), this.GetScaledValue(this.FooterHeight));
            FooterPanel = new FooterView(footerLocation, footerSize, false);
            MainPanel.Controls.Add(FooterPanel);
        }

        /// <summary>
        /// Initializes the left panel containing the left web view
        /// </summary>
        private void InitializeLeftPanel()
        {
            // At the designer width of 994, a two-view dialog gives the left panel (int)(994 *
            // 0.65) = 646 pixels.
            double widthPercentage = IsSingleViewDialog ? 1 : 0.65d;
            int panelWidth = (int)(this.Width * widthPercentage);

            LeftPanel = new Panel
            {
                Location = new Point(0, 0),
                Size = new Size(panelWidth, this.Height - this.FooterHeight)
            };

            // With Dock Fill, the panel's size governs the web view, so the explicit Size gets
            // replaced once docking lays it out.
            LeftWebView = new WebViewEdge
            {
                Location = new Point(0, 0),
                Size = new Size(panelWidth, this.Height),
                Dock = DockStyle.Fill
            };
            LeftPanel.Controls.Add(LeftWebView);

            MainPanel.Controls.Add(LeftPanel);
        }

        /// <summary>
        /// Initializes the right panel containing the right web view.
        /// Right panel is always 35% of total dialog width, footer excluded from height.
        /// </summary>
        private void InitializeRightPanel()
        {
            // The right panel starts where the left one ends and gives up 4 pixels for the border:
            // at width 994 it sits at x 646 and is (int)(994 * 0.35) - 4 = 343 wide.
            double rightPanelPercentage = 0.35d;

            int leftPanelWidth = (int)(this.Width * 0.65d);
            int rightPanelWidth = (int)(this.Width * rightPanelPercentage);

            RightPanel = new Panel
            {
                Location = new Point(leftPanelWidth, 2),
                Size = new Size(rightPanelWidth - 4, this.Height - this.FooterHeight - 2)
            };

            RightWebView = new WebViewEdge
            {
                Location = new Point(0, 0),
                Size = new Size(rightPanelWidth - 4, this.Height - 2),
                Dock = DockStyle.Fill,
            };
            RightPanel.Controls.Add(RightWebView);

            MainPanel.Controls.Add(RightPanel);
        }

        /// <summary>
        /// Sets up the billing info HTML content in the right web view control.
        /// </summary>
        /// <param name="isBusinessSelected">True if the BUSINESS plan is currently selected, false if STANDARD is selected</param>
        protected async Task InitializeRightWebView(bool isBusinessSelected, bool isUpgradeToBusiness = false, bool isExpired = false)
        {
            // Get the WebView2 environment first
            var env = await CoreWebView2Environment.CreateAsync();
            // The core must be ready before the script registrations below, which go through
            // CoreWebView2; each call creates a new default environment.
            await this.RightWebView.EnsureCoreWebView2Async(env);
            
            // Generate the script based on the selected plan
            string billingInfoScript;
            // Only the awaited script fetch runs inside the UiBlocker scope, which is disposed
            // when the using block exits, even on an exception.
            using( new UiBlocker(this))
            {
				billingInfoScript = await StoreBillingInfoHelper.GetBillingInfoSetupScript(isBusinessSelected,isUpgradeToBusiness,isExpired);
			}
           
            // Registered before navigation so the setup script runs in the document that
            // NavigateToString creates below; registrations persist for later documents in this
            // web view.
            await this.RightWebView.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(billingInfoScript);

            // Read the html string from **resource** folder
            string billingInfoHtml = StoreBillingInfoHelper.ReadHtmlFromVelvarioLocalDialogs("StoreEnforcement.StoreBillingInfo.html");
            // Embed images as base64 data URIs to avoid virtual hostname / cross-origin issues
            billingInfoHtml = StoreBillingInfoHelper.EmbedImagesAsBase64(billingInfoHtml);
            // Replace the placeholder tag in the html string with trial days value
            billingInfoHtml = billingInfoHtml.Replace("{trial-days}", StoreBillingInfoHelper.TrialDays.ToString());
            // string.Replace substitutes every occurrence of each placeholder, and a placeholder
            // that is absent from the page leaves it unchanged.
            billingInfoHtml = billingInfoHtml.Replace("{currency}", StoreBillingInfoHelper.Currency);

            // Adds a stylesheet on DOMContentLoaded that forces a 40-pixel top margin and a
            // 20-pixel right margin on body.
            var hideScrollbarsScript = @"
                document.addEventListener('DOMContentLoaded', () => {
                    const style = document.createElement('style');
                    style.innerHTML = `
                        body {
                            margin-top: 40px !important;
                            margin-right: 20px !important;
                        }
                    `;
                    document.head.appendChild(style);
                });
            ";
            await this.RightWebView.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(hideScrollbarsScript);

            // Navigation comes last so that both document-created scripts are already registered
            // when the page loads.
            this.RightWebView.NavigateToString(billingInfoHtml);
        }

        /// <summary>
        /// Handles form resize to maintain proper layout
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnResize(EventArgs e)
        {
            // Setting ClientSize inside InitializeComponent raises a resize before Init creates
            // MainPanel. The header and overlay code runs in that case, and the null check below
            // skips the rest.
            base.OnResize(e);
            int margin = 16;
            int bobbleTop = 10;

            // The header is fixed at 46 pixels high, replacing the designer's 56, and inset 2
            // pixels like MainPanel.
            topPanel.Size = new Size(this.Width - 4, 46);
            topPanel.Location = new Point(2, 2);

            btnBack.Location = new Point(2 + margin, bobbleTop);
            // At width 994, close lands at x 994 - 2 - 16 - 24 = 952, and sign-out at 994 - 4 - 16
            // - 98 - 24 = 852. That leaves a 2-pixel gap between sign-out's right edge at 950 and
            // close.
            btnClose.Location = new Point(this.Width - 2 - margin - btnClose.Width, bobbleTop);
            signOutbtn.Location = new Point(this.Width - 4 - margin - signOutbtn.Width - btnClose.Width, bobbleTop);

            // The overlay covers the area under the header, and its spinner is centered by halving
            // both the panel and image sizes.
            loadingPanel.Size = new Size(this.Width - 4, this.Height - topPanel.Height - 2);
            loadingPanel.Location = new Point(2, topPanel.Height);

            loadingPb.Location = new Point(loadingPanel.Width / 2 - loadingPb.Width / 2, loadingPanel.Height / 2 - loadingPb.Height / 2);
            
            if (MainPanel != null)
            {
                MainPanel.Size = new Size(this.Width - 4, this.Height - 4);

                // Unlike InitializeFooterPanel, this footer size is not scaled.
                FooterPanel.Size = new Size(this.Width, this.FooterHeight);
                FooterPanel.Location = new Point(0, this.Height - this.FooterHeight - 4);

                double widthPercentage = IsSingleViewDialog ? 1 : 0.65;
                int panelWidth = (int)(this.Width * widthPercentage);

                // The left panel starts 5 pixels above the header's bottom, while the right panel
                // starts exactly at it. At width 994 the left panel spans x 0 to 645 and the right
                // panel starts at x 646.
                LeftPanel.Location = new Point(0, topPanel.Height - 5);
                LeftPanel.Size = new Size(panelWidth, this.Height - this.FooterHeight - topPanel.Height + 2);
                this.LeftWebView.Location = new Point(0, 0);
                this.LeftWebView.Size = new Size(panelWidth, this.Height);

                if (!IsSingleViewDialog)
                {
                    int rightPanelWidth = (int)(this.Width * 0.35);

                    RightPanel.Location = new Point(panelWidth, topPanel.Height);
                    RightPanel.Size = new Size(rightPanelWidth - 4, this.Height - this.FooterHeight - 2 - topPanel.Height);
                    this.RightWebView.Location = new Point(0, 0);
                    this.RightWebView.Size = new Size(rightPanelWidth - 4, this.Height - 2);
                }
            }
        }

        /// <summary>
        /// Shows the sign out button
        /// </summary>
        public void ShowSignOut()
        {
            this.signOutbtn.Visible = true;
        }

        /// <summary>
        /// Shows the close button
        /// </summary>
        public void ShowCloseButton()
        {
            this.btnClose.Visible = true;
        }

        /// <summary>
        /// Shows the back button
        /// </summary>
        public void ShowBackButton()
        {
            this.btnBack.Visible = true;
        }

        /// <summary>
        /// This is the dialog key message processing method.
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape with no modifier closes the dialog the same way as the close button,
            // including OnClosePressed; returning true stops further key processing.
            if ((ModifierKeys == Keys.None) && (keyData == Keys.Escape))
            {
                this.OnClosePressed();
                this.Close();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Displays the dialog modally with the main window as the owner
        /// </summary>
        /// <returns>The dialog result</returns>
        public DialogResult ShowDialog()
        {
            // The flag is cleared in HtmlDialogHost_FormClosing; calling the Form overload that
            // takes an owner bypasses this method and does not set it.
            Global.app.WebViewDialogIsShown = true;
            return ShowDialog(Global.app);
        }

        private void topPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Records where in topPanel the cursor grabbed the header.
            _dragging = true;
            _start_point = new Point(e.X, e.Y);
        }

        private void topPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragging)
            {
                Point p = PointToScreen(e.Location);
                // Moves the form so the grabbed point follows the cursor's screen position.
                this.Location = new Point(p.X - this._start_point.X, p.Y - this._start_point.Y);
            }
        }

        private void topPanel_MouseUp(object sender, MouseEventArgs e)
        {
            _dragging = false;
        }

        private void topPanel_MouseCaptureChanged(object sender, EventArgs e)
        {
            // Losing mouse capture ends the drag even without a MouseUp, so a later move without a
            // pressed button does not move the form.
            _dragging = false;
        }

        public void HideCloseButton()
        {
            this.btnClose.Visible = false;
        }

        private async Task HideSubscriptionDropdown()
        {
            // Does nothing until the right web view's CoreWebView2 exists, which
            // InitializeRightWebView brings about; script failures are tracked and not rethrown.
            if (RightWebView?.CoreWebView2 != null)
            {
                try
                {
                    string js = StoreBillingInfoHelper.GetJsToHideDropDown();

                    await RightWebView.CoreWebView2.ExecuteScriptAsync(js);
                }
                catch (Exception ex)
                {
                    Tracking.TrackError(ex);
                }
            }
        }

        /// <summary>
        /// Event handler for form closing to clean up resources
        /// </summary>
        private void HtmlDialogHost_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the flag that ShowDialog set.
            Global.app.WebViewDialogIsShown = false;
        }

		protected override void WndProc(ref Message m)
		{
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_CLOSE = 0xF060;
            // Dropping the system close command before base processing leaves the close button,
            // Escape and code calls to Close as the ways to close the dialog.
            if (m.Msg == WM_SYSCOMMAND && (int)m.WParam == SC_CLOSE)
            {
                // suppress Alt+F4-based close
                return;
            }
            base.WndProc(ref m);
        }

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
			this.loadingPanel = new System.Windows.Forms.Panel();
			this.loadingPb = new System.Windows.Forms.PictureBox();
			this.topPanel = new System.Windows.Forms.Panel();
            this.signOutbtn = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.PictureBox();
			this.btnClose = new System.Windows.Forms.PictureBox();
			this.dialogBgPanel.SuspendLayout();
			this.loadingPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.loadingPb)).BeginInit();
			this.topPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
			this.SuspendLayout();
			// 
			// dialogBgPanel
			// 
			this.dialogBgPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(101)))), ((int)(((byte)(22)))));
			this.dialogBgPanel.Controls.Add(this.loadingPanel);
			this.dialogBgPanel.Controls.Add(this.topPanel);
			this.dialogBgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dialogBgPanel.Location = new System.Drawing.Point(0, 0);
			this.dialogBgPanel.Name = "dialogBgPanel";
			this.dialogBgPanel.Size = new System.Drawing.Size(994, 763);
			this.dialogBgPanel.TabIndex = 3;
			// 
			// loadingPanel
			// 
			this.loadingPanel.BackColor = System.Drawing.Color.White;
			this.loadingPanel.Controls.Add(this.loadingPb);
			this.loadingPanel.Location = new System.Drawing.Point(2, 58);
			this.loadingPanel.Name = "loadingPanel";
			this.loadingPanel.Size = new System.Drawing.Size(989, 500);
			this.loadingPanel.TabIndex = 3;
			// 
			// loadingPb
			// 
			this.loadingPb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.loadingPb.Image = global::Velvario.GalraLix.Properties.Resources.loading;
			this.loadingPb.Location = new System.Drawing.Point(14, 14);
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
			this.topPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.topPanel_Paint);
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
            this.signOutbtn.Location = new System.Drawing.Point(852, 10);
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
            this.btnBack.Image = (System.Drawing.Image)(resources.GetObject("btnBack.Image"));
            this.btnBack.Location = new System.Drawing.Point(14, 14);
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
			this.btnClose.Image = (System.Drawing.Image)(resources.GetObject("btnClose.Image"));
			this.btnClose.Location = new System.Drawing.Point(956, 14);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(24, 24);
			this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.btnClose.TabIndex = 0;
			this.btnClose.TabStop = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// StoreEnforcementDialogBase
			// 
			this.ClientSize = new System.Drawing.Size(994, 763);
			this.ControlBox = false;
			this.Controls.Add(this.dialogBgPanel);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StoreEnforcementDialogBase";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Dialog";
			this.dialogBgPanel.ResumeLayout(false);
			this.loadingPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.loadingPb)).EndInit();
			this.topPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
			this.ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * Shows the plan-management web page in an embedded WebView2 control inside a borderless dialog,
 * and records in public flags what the user did there so the caller can read them after the dialog
 * closes. Once the form is shown, InitializeWebView creates or reuses a WebView2 environment in a
 * temp folder keyed to the instance, sets authentication cookies, injects scripts and wires
 * handlers, and only then navigates. WebView_NavigationStarting keeps the view on the manage-plan
 * and loading pages and cancels every other navigation, closing the dialog for billing pages and
 * opening the rest externally. Messages posted by the page are handled in
 * WebView_WebMessageReceived, which sets flags, closes the dialog, or does both.
 */
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.src.UPS;
using Velvario.GalraLix.src.Utils;
using ValdeTra.src.support.Tracking;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
    public class ManagePlanDialog : Form
    {
        private IContainer components;
        private Panel loadingPanel;
        private PictureBox loadingPb;
        private Panel dialogBgPanel;
        protected Velvario.GalraLix.Controls.WebView.Edge.WebViewEdge webView;
        private PictureBox btnClose;

        public CoreWebView2Environment Environment { get; private set; }
        public bool PlanWasChanged { get; private set; }
        public bool ShowChangePlan { get; private set; }
        public bool SubscriptionWasCanceled { get; private set; }
        public bool ShowOnlyLoading { get; set; } = false;
        public bool ShowBillingDialog { get; set; }
        public string ChangePlanText { get; private set; }
        /// <summary>
        /// IsAllowedUrl compares by prefix, so this address with its query string still counts as
        /// allowed.
        /// </summary>
        private string Url => UPSClient_PCL.src.BravarenUrls.Portal.ManagePlan + "?isFromApp=true&isFromAppWithoutManagePlan=false";

        public ManagePlanDialog()
        {
            InitializeComponent();

            // The scale is applied before sizing: at 1.5 the dialog becomes 1500 by 1005.
            ScalingFactor = Global.app.ScalingFactor;
            SuspendLayout();
            Size = new Size(GetScaledValue(1000), GetScaledValue(670));
            // Only the height is capped to the primary screen's working area; the width is left as
            // scaled.
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height < Height)
            {
                Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
            }
            ResumeLayout();

            Shown += ManagePlanDialog_Shown;
            Load += (s, e) =>
            {
                Tracking.Track_DialogOpened(GetType().Name);
            };
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The 2-pixel inset on every side leaves the coloured dialogBgPanel showing as a
            // frame; for a 1000-wide form the view is 996 wide at x 2.
            webView.Size = new Size(Width - 4, Height - 4);
            webView.Location = new Point(2, 2);
            loadingPanel.Size = new Size(Width - 4, Height - 4);
            loadingPanel.Location = new Point(2, 2);

            // Centres the spinner: a 996-wide panel and a 64-wide image give x = 498 - 32 = 466.
            loadingPb.Location = new Point(loadingPanel.Width / 2 - loadingPb.Width / 2, loadingPanel.Height / 2 - loadingPb.Height / 2);
            // Places the close button 16 pixels in from the inner right edge and 16 pixels from
            // the top.
            btnClose.Location = new Point(Width - 2 - 16 - btnClose.Width, 16);
        }

        /// <summary>
        /// As an async void event handler, any exception from InitializeWebView is not caught here.
        /// </summary>
        private async void ManagePlanDialog_Shown(object sender, EventArgs e)
        {
            await this.InitializeWebView();
        }

        private async Task<CoreWebView2Environment> GetWebView2Environment()
        {
            // The environment is created once per dialog, and later calls return the cached
            // instance.
            if (Environment != null) { return Environment; }

            string userDataFolder = GetUserDataFolder();
            Environment = await CoreWebView2Environment.CreateAsync(null, userDataFolder, null);
            return Environment;
        }

        private static string GetUserDataFolder()
        {
            string tempPath = Path.GetTempPath();
            string instanceId = GetInstanceId().ToString();
            // The folder is temp/ProductName/WebView_ManagePlan_n, so concurrent app instances get
            // separate WebView2 user data folders.
            return Path.Combine(tempPath, Application.ProductName, "WebView_ManagePlan_" + instanceId);
        }

        private static int GetInstanceId()
        {
            try
            {
                // The current process is counted as well, so one running instance yields 2.
                return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location)).Count() + 1;
            }
            catch (Exception e)
            {
                Tracking.TrackError(e);
            }

            // If the process lookup throws, the error is tracked and 0 is used as the suffix.
            return 0;
        }

        private async Task InitializeWebView()
        {
            Environment = await GetWebView2Environment();
            // The core must exist before cookies, scripts and handlers can be attached, so those
            // steps follow this await.
            await webView.EnsureCoreWebView2Async(Environment);
            SetDialogCookies();
            // Inject JS on creation an load to capture messages without relying on DocumentCompleted when the web flow handles navigation on the same page.
            var script = @"
                window.addEventListener('message', function(event) {
                    if (event && event.data && typeof chrome !== 'undefined' && chrome.webview) {
                        chrome.webview.postMessage(event.data);
                    }
                });

                document.addEventListener('click', function(event) {
                    var cancelTrialButton = event.target.closest('.push-buttons.buttons-action');
                    if (cancelTrialButton && cancelTrialButton.textContent.trim() === 'Cancel your free trial') {
                        chrome.webview.postMessage({ type: 'cancelTrialClicked' });
                    }
                });
            ";
            // The first listener forwards every window message event to the host, where
            // WebView_WebMessageReceived reads it. The click listener posts cancelTrialClicked
            // only when the clicked button's trimmed text is exactly 'Cancel your free trial'.
            await webView.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(script);

            webView.CoreWebView2.NavigationStarting += WebView_NavigationStarting;
            webView.DocumentCompleted += WebView_DocumentCompleted;
            webView.EscPressed += (_, __) => Close();
            webView.CoreWebView2.WebMessageReceived += WebView_WebMessageReceived;
            webView.ScrollBarsEnabled = false;
            // Web messaging must be enabled for chrome.webview.postMessage calls to reach
            // WebMessageReceived.
            webView.CoreWebView2.Settings.IsWebMessageEnabled = true;

            // On every document this injects CSS that forces two cancel-plan step containers to
            // 95% height.
            await webView.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(@"
                document.addEventListener('DOMContentLoaded', () => {
                    const style = document.createElement('style');
                    style.innerHTML = `
                        #cancelPlanStep1Div,
                        #cancelPlanStep4Div {
                            height: 95% !important;
                        }
                    `;
                    document.head.appendChild(style);
                });
            ");
            // Navigation comes last, so the first page already has the cookies, scripts and
            // handlers in place.
            webView.CoreWebView2.Navigate(Url);
        }

        private void WebView_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            string navUrl = e.Uri;
            // Allowed addresses fall through and load inside the view.
            if (!IsAllowedUrl(navUrl))
            {
                // Purchase pages set PlanWasChanged and swap the view for the loading overlay, but
                // they are still cancelled and opened externally below.
                if (navUrl.StartsWith(UPSClient_PCL.src.BravarenUrls.Portal.PurchaseStandard)
                        || navUrl.StartsWith(UPSClient_PCL.src.BravarenUrls.Portal.PurchaseBusiness))
                {
                    PlanWasChanged = true;
                    ShowLoading();
                    webView.Visible = false;
                }
                else if (navUrl.StartsWith(UPSClient_PCL.src.BravarenUrls.Portal.AccountBilling) || navUrl.StartsWith(UPSClient_PCL.src.BravarenUrls.Portal.Billing))
                {
                    // Billing pages are cancelled and close the dialog. The early return stops
                    // them being opened in the browser, and the caller reads ShowBillingDialog.
                    e.Cancel = true;
                    Close();
                    ShowBillingDialog = true;
                    return;
                }

                // Every other disallowed address is cancelled here and handed to PCUtils.OpenUrl.
                e.Cancel = true;
                PCUtils.OpenUrl(navUrl);
            }

            return;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only left-button clicks close the dialog; a click that is not a MouseEventArgs gives
            // null and also returns.
            if ((e as MouseEventArgs)?.Button != MouseButtons.Left) { return; }
            this.Close();
        }

        private void WebView_DocumentCompleted(object sender, WebViewDocumentCompletedEventArgs e)
        {
            // Reaching the loading page closes the dialog; any other completed page hides the
            // overlay and reveals the view.
            if (e.Url.ToString().StartsWith(UPSClient_PCL.src.BravarenUrls.Portal.Loading))
            {
                Close();
                return;
            }

            HideLoading();
            webView.Visible = true;
        }

        private void WebView_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            try
            {
                // The message must be a flat JSON object with string values. Any other shape or a
                // parse failure is swallowed by the empty outer catch, and a missing or unknown
                // "type" is ignored.
                var payload = JsonConvert.DeserializeObject<Dictionary<string, string>>(e.WebMessageAsJson);
                if (payload != null && payload.TryGetValue("type", out string type))
                {
                    switch (type)
                    {
                        case "buttonCloseClicked":
                            Close();
                            break;

                        case "showChangePlan":
                            ShowChangePlan = true;
                            // If "extra" is absent, ChangePlanText becomes null.
                            payload.TryGetValue("extra", out string extraData);
                            ChangePlanText = extraData;
                            Close();
                            break;

                        case "confirmCancel":
                            // This case only sets the flag and leaves the dialog open.
                            SubscriptionWasCanceled = true;
                            break;
                        case "cancelTrialClicked":
                            try
                            {
                                // Clearing the eligibility flag before closing lets the guidance
                                // show only while it was set. The captured SynchronizationContext
                                // posts the dialog to run after this handler returns; without a
                                // context nothing is shown.
                                if (ErixAiGuidanceHelper.IsEligibleForGuidanceWhenCancelTrial)
                                {
                                    var dispatcher = SynchronizationContext.Current;
                                    ErixAiGuidanceHelper.IsEligibleForGuidanceWhenCancelTrial = false;
                                    Close();

                                    dispatcher?.Post(_ =>
                                    {
                                        ErixGuidanceDialogStep1.Show(Global.app, ErixLaunchSource.CancelTrialManagePlan, false);
                                    }, null);
                                }
                            }
                            catch (Exception ex)
                            {
                                Tracking.TrackError(ex);
                            }
                            break;
                    }
                }
            }
            catch { }
        }

        public void SetCookie(string cookieName, string cookieData)
        {
            // Every cookie is scoped to this fixed portal address.
            webView.SetCookie("https://www.app-portal.example/", cookieName, cookieData);
        }

        const string NoHeaderFooterCookie = "noHeaderFooter";
        private void SetDialogCookies()
        {
            // The noHeaderFooter cookie is always set to "true", whether or not credentials exist.
            SetCookie(NoHeaderFooterCookie, "true");

            // Store email and token in cookies for authentication
            if (UPSHelper.Instance.EmailToken != null)
            {
                // Credentials are sent as cookies only when UPSHelper holds an EmailToken.
                SetCookie("UPSEmail", UPSHelper.Instance.Email);
                SetCookie("UPSToken", UPSHelper.Instance.Token);
            }
            else
            {
                // With no token, both cookies are cleared: to null when the control is a
                // WebViewEdge, and to empty strings otherwise.
                if (webView.Control is Velvario.GalraLix.Controls.WebView.Edge.WebViewEdge)
                {
                    SetCookie("UPSEmail", null);
                    SetCookie("UPSToken", null);
                }
                else
                {
                    SetCookie("UPSEmail", "");
                    SetCookie("UPSToken", "");
                }
            }
        }
        private void ShowLoading()
        {
            // btnClose sits on loadingPanel, so it is visible only together with the overlay.
            loadingPanel.Visible = true;
            loadingPb.Visible = true;
            btnClose.Visible = true;
        }
        private void HideLoading()
        {
            loadingPanel.Visible = false;
            loadingPb.Visible = false;
            btnClose.Visible = false;
        }
        private bool IsAllowedUrl(string url)
        {
            // Prefix matching lets sub-paths and query strings of both addresses through.
            return url.StartsWith(UPSClient_PCL.src.BravarenUrls.Portal.ManagePlan)
                || url.ToString().StartsWith(UPSClient_PCL.src.BravarenUrls.Portal.Loading);
        }

        public float ScalingFactor { get; set; } = 1;
        /// <summary>
        /// Rounds up, so 670 at 1.25 (837.5) becomes 838.
        /// </summary>
        int GetScaledValue(int value) => (int)Math.Ceiling((double)(value * ScalingFactor));

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created disposables and is disposed before the base form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both loadingPanel and webView are children of dialogBgPanel. Since loadingPanel is added
        /// first, it sits above the view in z-order whenever it is visible. OnResize replaces the
        /// design-time sizes and positions set here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HtmlDialogHost));
            dialogBgPanel = new Panel();
            loadingPanel = new Panel();
            webView = new Velvario.GalraLix.Controls.WebView.Edge.WebViewEdge();
            loadingPb = new PictureBox();
            btnClose = new PictureBox();
            dialogBgPanel.SuspendLayout();
            loadingPanel.SuspendLayout();
            ((ISupportInitialize)webView).BeginInit();
            ((ISupportInitialize)loadingPb).BeginInit();
            ((ISupportInitialize)btnClose).BeginInit();
            SuspendLayout();
            // 
            // dialogBgPanel
            // 
            dialogBgPanel.BackColor = Color.FromArgb(10, 101, 22);
            dialogBgPanel.Controls.Add(loadingPanel);
            dialogBgPanel.Dock = DockStyle.Fill;
            dialogBgPanel.Location = new Point(0, 0);
            dialogBgPanel.Name = "dialogBgPanel";
            dialogBgPanel.Size = new Size(994, 763);
            dialogBgPanel.TabIndex = 3;
            // 
            // loadingPanel
            // 
            loadingPanel.BackColor = Color.White;
            dialogBgPanel.Controls.Add(webView);
            loadingPanel.Controls.Add(loadingPb);
            loadingPanel.Controls.Add(btnClose);
            loadingPanel.Location = new Point(2, 3);
            loadingPanel.Name = "loadingPanel";
            loadingPanel.Size = new Size(989, 736);
            loadingPanel.TabIndex = 3;
            // 
            // webView
            // 
            webView.AllowExternalDrop = false;
            webView.AllowNavigation = true;
            webView.BackColor = Color.White;
            webView.CreationProperties = (CoreWebView2CreationProperties)null;
            webView.DefaultBackgroundColor = Color.White;
            webView.Location = new Point(0, 0);
            webView.MinimumSize = new Size(20, 20);
            webView.Name = "webView";
            webView.ScrollBarsEnabled = true;
            webView.Size = new Size(989, 736);
            webView.TabIndex = 1;
            webView.ZoomFactor = 1D;
            // 
            // loadingPb
            // 
            loadingPb.BackgroundImageLayout = ImageLayout.None;
            loadingPb.Image = Velvario.GalraLix.Properties.Resources.loading;
            loadingPb.Location = new Point(463, 347);
            loadingPb.Name = "loadingPb";
            loadingPb.Size = new Size(64, 64);
            loadingPb.SizeMode = PictureBoxSizeMode.CenterImage;
            loadingPb.TabIndex = 4;
            loadingPb.TabStop = false;
            // 
            // btnClose
            // 
            btnClose.BackgroundImageLayout = ImageLayout.None;
            btnClose.Cursor = Cursors.Hand;
            btnClose.Image = (Image)resources.GetObject("btnClose.Image");
            btnClose.Location = new Point(956, 14);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(24, 24);
            btnClose.SizeMode = PictureBoxSizeMode.CenterImage;
            btnClose.TabIndex = 0;
            btnClose.TabStop = false;
            btnClose.Click += btnClose_Click;
            // 
            // ManagePlanDialog
            // 
            ClientSize = new Size(994, 763);
            ControlBox = false;
            Controls.Add(dialogBgPanel);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ManagePlanDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Dialog";
            dialogBgPanel.ResumeLayout(false);
            loadingPanel.ResumeLayout(false);
            ((ISupportInitialize)webView).EndInit();
            ((ISupportInitialize)loadingPb).EndInit();
            ((ISupportInitialize)btnClose).EndInit();
            ResumeLayout(false);
        }
    }
}

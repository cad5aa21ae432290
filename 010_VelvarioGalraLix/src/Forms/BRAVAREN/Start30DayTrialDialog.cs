/*
 * Runs a modal store-enforcement dialog that offers a trial, a subscription or a Business upgrade,
 * with two WebView2 panes: the left pane is filled here from a local HTML template and the right
 * pane by the base class. Callers use the static Show, which allows one open instance at a time
 * through the static dialog field; the constructor records the mode flags, and the Shown handler
 * loads both panes and adds the buttons. Clicks in the left pane come back as web messages and
 * route to the buy or learn-more handlers. A web purchase opens the browser and waits for
 * RefocusUtils to report completion, after which the dialog closes and the app signs in again.
 * Each user action also sends a store-enforcement tracking event, with the expired case checked
 * first.
 */
namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
    using Velvario.GalraLix.src.Forms.BRAVAREN.StoreDialogs;
    using Velvario.GalraLix.src.Utils;
    using Velvario.GalraLix.src.UPS;
    using ValdeTra.src.support.Tracking;
    using Microsoft.Web.WebView2.Core;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using UPSClient_PCL.src;
    using UPSClient_PCL.src.Models;

    public class Start30DayTrialDialog : StoreEnforcementDialogBase
    {
        /// <summary>
        /// Changed by messages from the right pane; it picks the Business or Standard purchase and
        /// the trialType sent to the web flow.
        /// </summary>
        private bool _isBusinessSelected = true;
        private bool _showSignOut = true;
        private bool _showStep;
        private bool _isUpgradeToBusiness;
        private bool _isExpired;
        private bool _isExpiredFromSites;
        private bool _intermediateDialogWasShown;

        /// <summary>
        /// A fresh GUID for each dialog; it links the browser purchase to the refocus polling and
        /// to the success tracking request.
        /// </summary>
        private string _trialGuid;
        /// <summary>
        /// Set later by a background task, so it may still be null when the web flow starts; the
        /// token is then left out of the URL.
        /// </summary>
        private string _trialToken;

        private RefocusUtils _refocusUtils;

        /// <summary>
        /// The open instance, or null; Show returns early while it is set, and CloseDialog clears
        /// it.
        /// </summary>
        private static Start30DayTrialDialog dialog;

        private Start30DayTrialDialog(
            bool isBusinessSelected = true,
            bool showStep = false,
            bool isUpgradeToBusiness = false,
            bool isExpiredFromSites = false,
            bool intermediateDialogWasShown = false)
        {
            Guid guid = Guid.NewGuid();
            _trialGuid = guid.ToString();
            _refocusUtils = new RefocusUtils();

            // Fire-and-forget, so building the dialog does not wait on the sign-in token request.
            _ = Task.Run(async () => _trialToken = await UPSHelper.Instance.GetSignInTokenRequest());

            this.ScalingFactor = Global.app.ScalingFactor;
            this._isExpired = UPSHelper.Instance.IsExpired();
            this._showSignOut = UPSHelper.Instance.IsLoggedIn();
            this._intermediateDialogWasShown = intermediateDialogWasShown;
            // After an intermediate dialog, the plan choice stored in IntentTrialFlowHelper
            // overrides the argument.
            this._isBusinessSelected = this._intermediateDialogWasShown
                ? IntentTrialFlowHelper.IsBusinessSelected
                : isBusinessSelected;

            // Expired and upgrade modes use a smaller base size, 950 by 600 instead of 1000 by
            // 700, before GetScaledValue is applied.
            int scaledHeight = isUpgradeToBusiness || this._isExpired ? 600 : 700;
            int scaledWidth = isUpgradeToBusiness || this._isExpired ? 950 : 1000;
            this.Size = new Size(this.GetScaledValue(scaledWidth), this.GetScaledValue(scaledHeight));
            // Shrinks the height to fit the primary screen's working area, so the dialog never
            // starts taller than the usable screen.
            if (Screen.PrimaryScreen.WorkingArea.Height < this.Height)
            {
                this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            }

            this._showStep = showStep;
            this._isUpgradeToBusiness = isUpgradeToBusiness;
            this._isExpiredFromSites = isExpiredFromSites;

            // Copies the mode onto the app object so code outside this dialog can read it.
            Global.app.Start30DayTrialIsUpgradeBusiness = this._isUpgradeToBusiness;
            Global.app.Start30DayTrialIsExpired = this._isExpired;
            this.Shown += this.Start30DayTrialDialog_Shown;
        }

        private async void Start30DayTrialDialog_Shown(object sender, EventArgs e)
        {
            // Both panes must finish starting before the right pane's CoreWebView2 can take a
            // handler.
            await this.InitializeLeftWebView();
            await this.InitializeRightWebView(this._isBusinessSelected, this._isUpgradeToBusiness, this._isExpired);
            // Keeps the plan choice in sync with what the user picks in the right pane, so the
            // value read at click time is current.
            this.RightWebView.CoreWebView2.WebMessageReceived += (s, args) =>
            {
                this._isBusinessSelected = StoreBillingInfoHelper.IsBusinessOptionSelected(args);
            };

            this.HideLoading();
            this.ShowCloseButton();
            this.MainPanel.BringToFront();
            // Moving the close button and top panel into MainPanel keeps them on top of the web
            // views.
            this.MainPanel.Controls.Add(this.BtnClose);
            this.MainPanel.Controls.Add(this.topPanel);
            this.topPanel.Location = new Point(0, 0);
            this.topPanel.BringToFront();
            this.BtnClose.BringToFront();

            if (this._showSignOut)
            {
                this.ShowSignOut();
                this.MainPanel.Controls.Add(this.SignOutBtn);
                this.SignOutBtn.BringToFront();
            }

            this.AddShowDialogTracking();
        }

        private async Task InitializeLeftWebView()
        {
            CoreWebView2Environment env = await CoreWebView2Environment.CreateAsync();
            await this.LeftWebView.EnsureCoreWebView2Async(env);

            // Registered before navigation so the script runs in the document that
            // NavigateToString loads.
            string script = StoreBillingInfoHelper.GetStartToManageProjectDialogScript(this._isUpgradeToBusiness, this._isExpired, this._showStep, this._intermediateDialogWasShown);
            await this.LeftWebView.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(script);
            // The page answers with the string "true" for the main button and "false" for learn
            // more; other messages do nothing.
            this.LeftWebView.CoreWebView2.WebMessageReceived += (s, args) =>
            {
                string result = args.TryGetWebMessageAsString();
                if (result == "true")
                {
                    this.OnStartTrialBuyButtonClick();
                }
                else if (result == "false")
                {
                    this.OnLearnMoreButtonClick();
                }
            };
            string htmlContent = StoreBillingInfoHelper.ReadHtmlFromVelvarioLocalDialogs("StoreEnforcement.StartTrialManageProjects.html");
            htmlContent = this.SetPlaceholders(htmlContent);
            // Inlines the images so the HTML loaded from a string can display them.
            htmlContent = StoreBillingInfoHelper.EmbedImagesAsBase64(htmlContent);

            // Outside the expired case, injects a style that sets the main title's left margin to
            // zero once the DOM is ready.
            if (!this._isExpired)
            {
                await this.LeftWebView.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(
                    @"
                    document.addEventListener('DOMContentLoaded', () => {
                        const style = document.createElement('style');
                        style.innerHTML = `
                            #main-title {
                                margin-left: 0px !important;
                            }
                        `;
                        document.head.appendChild(style);
                    });
                ");
            }

            // The loading page is set first, then replaced by the local HTML, which is navigated
            // to as a string.
            this.LeftWebView.Source = new Uri(BravarenUrls.Portal.Loading);
            this.LeftWebView.NavigateToString(htmlContent);
        }

        /// <summary>
        /// Stops the refocus timer and tracks the close before closing. Enforcement is exited only
        /// if the dialog is not in upgrade mode, the app is not in project-viewer mode and
        /// subscription enforcement is on.
        /// </summary>
        protected override void OnClosePressed()
        {
            _refocusUtils.DisposeOfTimer();
            this.CloseDialogTracking();
            CloseDialog();
            if (this._isUpgradeToBusiness || Global.IsProjectViewer)
            {
                return;
            }
            if (Global.SubscriptionEnforcement)
            {
                Global.app.ExitEnforcement();
            }
        }

        /// <summary>
        /// Fills the {main-button}, {trial-days} and {main-title} tokens. Expired is checked before
        /// upgrade, so with both flags set the texts are "Start Subscription" and "Your
        /// subscription expired".
        /// </summary>
        private string SetPlaceholders(string leftViewHTML)
        {
            string title = this._isExpired
                ? "Start Subscription"
                : this._isUpgradeToBusiness
                    ? "Upgrade to Business"
                    : "Start Free Trial";

            string mainTitle = this._isExpired
                ? "Your subscription expired"
                : this._isUpgradeToBusiness
                    ? "Unlock this feature with a Business subscription"
                    : $"Start a {MainSolo.TrialDaysValue}-day trial to Manage Projects";

            return leftViewHTML.Replace("{main-button}", title).Replace("{trial-days}", MainSolo.TrialDaysValue.ToString()).Replace("{main-title}", mainTitle);
        }

        /// <summary>
        /// The UiBlocker covers only the flow lookup. The WEB flow leaves the dialog open while the
        /// browser purchase runs; every other flow starts an in-app purchase at once and closes the
        /// dialog.
        /// </summary>
        public async void OnStartTrialBuyButtonClick()
        {
            this.StartButtonClickTracking();
            IntentTrialFlowHelper.TrialFlow flow;
            using (new IntentTrialFlowHelper.UiBlocker(this))
            {
                flow = await IntentTrialFlowHelper.GetTrialFlowAsync();
            }

            if (flow == IntentTrialFlowHelper.TrialFlow.WEB)
            {
                this.StartTrialExternalPayment();
            }
            else
            {
                // Upgrade mode always buys Business, whatever the right pane last reported.
                if (this._isBusinessSelected || this._isUpgradeToBusiness)
                {
                    Global.SubscriptionEngine.PurchaseBusiness();
                }
                else
                {
                    Global.SubscriptionEngine.PurchaseStandard();
                }

                CloseDialog();
            }
        }

        /// <summary>
        /// Expired, upgrade and project-viewer modes open the plan comparison article; the plain
        /// trial opens the subscription article.
        /// </summary>
        public void OnLearnMoreButtonClick()
        {
            this.LearnMoreTracking();
            PCUtils.OpenUrl(Global.IsProjectViewer || this._isUpgradeToBusiness || this._isExpired ? "https://www.vendor.example/articles/comparison-subscriptions/" : "https://www.vendor.example/articles/subscription/");
        }

        protected override void signOutbtn_Click(object sender, EventArgs e)
        {
            _refocusUtils.DisposeOfTimer();
            // The sign-out flag is set before the close, and SignOut is queued with BeginInvoke so
            // it runs on the app's UI thread after this handler returns.
            UPSHelper.Instance.IsSignOut = true;
            this.SignOutTracking();
            CloseDialog();
            _ = Global.app.BeginInvoke(new Action(() =>
            {
                UPSHelper.Instance.SignOut(false);
            }));
        }

        /// <summary>
        /// Returns without effect while a dialog is open or the main app is not loaded. ShowDialog
        /// blocks until the dialog closes; the using disposes the instance it created even if
        /// CloseDialog has already cleared the field.
        /// </summary>
        public static void Show(
            bool isBusinessSelected = true,
            bool showStep = false,
            bool isUpgradeToBusiness = false,
            bool isExpiredFromSites = false,
            bool intermediateDialogWasShown = false)
        {
            if (dialog != null)
            {
                return;
            }
            
            if (Global.app == null || !Global.app.IsLoaded)
            {
                return;
            }

            using (dialog = new Start30DayTrialDialog(isBusinessSelected, showStep, isUpgradeToBusiness, isExpiredFromSites, intermediateDialogWasShown))
            {
                dialog.ShowDialog();
            }

            dialog = null;
        }

        /// <summary>
        /// Static so both instance handlers and outside code can call it; it resets the trial-flow
        /// helper, hides and closes any live instance, clears the field, and reports any exception
        /// to tracking instead of rethrowing it.
        /// </summary>
        public static void CloseDialog()
        {
            try
            {
                IntentTrialFlowHelper.ResetValues();
                if (dialog != null && !dialog.IsDisposed)
                {
                    dialog.Hide();
                    dialog.Close();
                }

                dialog = null;
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Runs on a background task, so starting the browser does not block the UI. The URL
        /// carries the GUID, the app reference, the token if one has arrived, the trial length and
        /// the trial type, Business or Standard; the refocus task then polls under the same GUID.
        /// </summary>
        private void StartTrialExternalPayment()
        {
            _ = Task.Run(() =>
            {
                Process.Start(
                    $"{BravarenUrls.Portal.TrialCreateAccount}?guid={this._trialGuid}&refApp={FromAppParam}&eventTriggerType=Store_Enforcement" +
                    ($"{(String.IsNullOrEmpty(this._trialToken) ? string.Empty : $"&token={this._trialToken}")}") +
                    $"&trialDays={MainSolo.TrialDaysValue}" +
                    $"&trialType={(this._isBusinessSelected ? "Business" : "Standard")}");
                this._refocusUtils.StartBackgroundTask(this._trialGuid, this.OnFinishStripePurchase);
            });
        }

        /// <summary>
        /// The refocus task calls this off the UI thread, so all work is marshalled through Invoke
        /// on the main app.
        /// </summary>
        public void OnFinishStripePurchase()
        {
            _ = Global.app.Invoke(new Action(() =>
            {
                this.Hide();
                Global.app.Show();
                Global.app.BringToFront();
                Global.app.Activate();
                // Setting TopMost on and then off brings the app to the front without leaving it
                // pinned above other windows.
                Global.app.TopMost = true;
                Global.app.TopMost = false;
                this.Close();

                if (Global.app.WindowState == FormWindowState.Minimized)
                {
                    Global.app.WindowState = FormWindowState.Normal;
                }

                // Signs in with the email and token that RefocusUtils collected, then refreshes
                // the license display.
                UPSHelper.Instance.SignInAndRefreshSubscription(_refocusUtils.Email, _refocusUtils.Token, false);
                Global.app.UpdateLicenseUI();
                Global.app.CloseBackstage();

                // The success event is sent in the background so the UI thread is not held up.
                _ = Task.Run(async () =>
                {
                    await UPSHelper.Instance.MakeTrackApiRequest(this._trialGuid, TrackTrialEvents.SuccessfulAppRefocus, "StartTrialEnforcement");
                });
            }));
        }

        /// <summary>
        /// Each tracking helper checks expired before upgrade, so an expired session always reports
        /// under the expired actions.
        /// </summary>
        private void AddShowDialogTracking()
        {
            if (this._isExpired)
            {
                Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.Expired_3Options);
            }
            else if (this._isUpgradeToBusiness)
            {
                Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.GotoUpsellBusiness_3Options);
            }
            else
            {
                Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.GotoAppEnter30Day_3Options);
            }
        }

        private void StartButtonClickTracking()
        {
            if (this._isExpired)
            {
                Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.Expired_Start30DayTrial_3Options);
            }
            else if (this._isUpgradeToBusiness)
            {
                Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.GotoUpsellBusiness_StartFreeBusiness);
            }
            else
            {
                Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.GotoFree30DayAppTrial_StartFree30DayS);
            }
        }

        private void LearnMoreTracking()
        {
            if (this._isExpired)
            {
                Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.Expired_3OptionsLearnMore);
            }
            else if (this._isUpgradeToBusiness)
            {
                Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.GotoUpsellBusiness_LearnMore);
            }
            else
            {
                Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.GotoFree30DayAppTrial_LearnMore);
            }
        }

        /// <summary>
        /// Sign-out and close have no upgrade-specific event; upgrade mode reports the trial
        /// actions.
        /// </summary>
        private void SignOutTracking()
        {
            if (this._isExpired)
            {
                Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.Expired_SignOut);
            }
            else
            {
                Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.GotoAppEnter30Day_SignOut);
            }
        }

        private void CloseDialogTracking()
        {
            if (this._isExpired)
            {
                Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.Expired_3Options_Close);
            }
            else
            {
                Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.GotoAppEnter30Day_Close);
            }
        }
    }
}

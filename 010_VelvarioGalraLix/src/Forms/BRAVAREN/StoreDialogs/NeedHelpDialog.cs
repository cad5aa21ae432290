/*
 * Shows an HTML dialog about starting a trial, with a learn-more button, a button that opens trial
 * account creation, and a close button. The constructor asks for a sign-in token in the
 * background, sizes the window, maps element ids to handlers and loads the page. Both web buttons
 * put a per-dialog GUID in the URL and start a background watcher keyed by it, which later calls
 * OnFinishSignIn to sign the user in and close the dialog. Closing instead exits the application
 * when nobody is signed in; otherwise it refreshes the subscription and shows the enforcement
 * dialog again.
 */
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.src.UPS;
using Velvario.GalraLix.src.Utils;
using ValdeTra.src.support.Tracking;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using UPSClient_PCL.src;
using UPSClient_PCL.src.Models;

namespace Velvario.GalraLix.src.Forms.BRAVAREN.StoreDialogs
{
    public class NeedHelpDialog : HtmlDialogHost
    {
        private string _signInToken;
        private string _triggerEvent;
        private bool _isBusiness;
        private RefocusUtils _refocusUtils = new RefocusUtils();
        /// <summary>
        /// This single GUID is used as the key both in the opened URLs and for the background
        /// watcher.
        /// </summary>
        private Guid _trialGuid = Guid.NewGuid(); // Creat a guid and share this guid with web server;

        public NeedHelpDialog(bool isBusiness)
        {
            // This is fire-and-forget. A click made before the token arrives finds _signInToken
            // null, and the URL goes out without a token parameter.
            Task.Run(async delegate
            {
                _signInToken = await UPSHelper.Instance.GetSignInTokenRequest();
            });

            _isBusiness = isBusiness;
            ScalingFactor = Global.app.ScalingFactor;
            SetScrollBars(true);
            Size = new Size(GetScaledValue(630), GetScaledValue(350));
            // The height is clamped to the primary screen's working area; the scroll bars enabled
            // above reach any content that is cut off.
            if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            {
                Height = Screen.PrimaryScreen.WorkingArea.Height;
            }

            // The keys are element ids in the loaded HTML, each mapped to the handler for that
            // element's click.
            ClickHandlersById.Add("learn-more-button-id", OnLearnMoreClicked);
            ClickHandlersById.Add("needs-help-button-id", OnNeedHelp);
            ClickHandlersById.Add("close-button-id", OnCloseClick);
                
            Html = ReadHtmlFromVelvarioLocalDialogs("StoreEnforcement.NeedsHelpStartingTrial.html");
            ValdeTra.src.support.Tracking.Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.StartTrial_NeedHelp_Shown);
        }
        protected override bool IsAllowedUrl(Uri url)
        {
            return true;
        }
        private void OnLearnMoreClicked(object sender, WebViewClickEventArgs e)
        {
            ValdeTra.src.support.Tracking.Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.StartTrial_Learn_More);
            // The browser is opened and the watcher started on a thread-pool thread, so the
            // dialog's thread is not held up. The token is appended only when it is non-empty.
            Task.Run(() =>
            {
                var tokenParam = string.IsNullOrEmpty(_signInToken) ? "" : "&token=" + _signInToken;
                Process.Start("https://www.vendor.example/free-trial?" + "&guid=" + _trialGuid.ToString() + "&refApp=" + (Global.IsProjectPlan ? "HPP" : "PV") + (Global.InStore ? "_STORE" : "") + "&" + "eventType=" + TrackTrialEvents.WhyUpgradeLearnMore + "&" + "eventTriggerType=" + _triggerEvent + tokenParam + "&" + "trialDays=" + MainSolo.TrialDaysValue.ToString());
                _refocusUtils.StartBackgroundTask(_trialGuid.ToString(), OnFinishSignIn);
            });
        }

        private void OnNeedHelp(object sender, WebViewClickEventArgs e)
        {
            ValdeTra.src.support.Tracking.Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.StartTrial_Need_Help);
            // An expired subscription goes straight to the purchase page and starts no watcher.
            // Otherwise the account page gets trialType Business or Standard from the constructor
            // argument.
            if (UPSHelper.Instance.IsExpired())
            {
                PCUtils.OpenUrl(UPSHelper.PurchaseUrl);
            }
            else
            {
                Task.Run(() =>
                {
                    var tokenParam = string.IsNullOrEmpty(_signInToken) ? "" : "&token=" + _signInToken;
                    Process.Start(BravarenUrls.Portal.TrialCreateAccount + "?" + "guid=" + _trialGuid.ToString() + "&" + "refApp=" + (Global.IsProjectPlan ? "HPP" : "PV") + (Global.InStore ? "_STORE" : "") + "&" + "eventType=" + TrackTrialEvents.WhyUpgradeStartTrial + "&" + "eventTriggerType=" + _triggerEvent + tokenParam + "&" + "trialDays=" + MainSolo.TrialDaysValue.ToString() + "&trialType=" + (_isBusiness ? "Business" : "Standard"));
                    _refocusUtils.StartBackgroundTask(_trialGuid.ToString(), OnFinishSignIn);
                });
            }
        }
        /// <summary>
        /// The background watcher calls this method, so all UI work is marshalled to the main
        /// window's thread with a blocking Invoke. The watcher's collected email and token are used
        /// to sign in before this dialog and the backstage close.
        /// </summary>
        public void OnFinishSignIn()
        {
            Global.app.Invoke(new Action(() =>
            {
                Hide();

                Global.app.UpdateLicenseUI();

                if (Global.app.WindowState == FormWindowState.Minimized)
                {
                    Global.app.WindowState = FormWindowState.Normal; // Because sometimes, the app will be minimized when it loses its focus.
                }

                Global.app.Activate(); // And It will also come back when getting focus.

                UPSHelper.Instance.SignInAndRefreshSubscription(_refocusUtils.Email, _refocusUtils.Token);
                Close();
                Global.app.CloseBackstage();
            }));
        }

        private async void OnCloseClick(object sender, WebViewClickEventArgs e)
        {
            ValdeTra.src.support.Tracking.Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.StartTrial_Close);
            HandleClose();
        }

        protected override async void OnClosePressed()
        {
            ValdeTra.src.support.Tracking.Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.StartTrial_Close);
            base.OnClosePressed();
            HandleClose();
        }

        // In case this won't be closed when clicking the X button, we collect this kind of code so we can reuse it either in OnCloseClick or OnClosePressed.
        private async void HandleClose()
        {
            this.Hide();
            Close();
            _refocusUtils.DisposeOfTimer();

            // BeginInvoke queues this check to run after the current handler returns. With nobody
            // signed in, a last save is allowed and the trial dialogs are closed before the
            // application exits.
            Global.app.BeginInvoke(new Action(() =>
            {
                if (!UPSHelper.Instance.IsLoggedIn())
                {
                    Global.app.AllowLastSave = true;
                    Start30DayTrialDialog.CloseDialog();
                    CreateAccountStoreDialog.CloseDialog();
                    Application.Exit(); // Just close the app when clicking the close button in a data loss situation
                }
                else
                {
                    UPSHelper.Instance.RefreshSubscriptionFromServer();
                    UPSHelper.Instance.ShowEnforcementDialog();
                }
            }));
        }

        /// <summary>
        /// Sets the main window's WebViewDialogIsShown flag, then shows this dialog modally with
        /// the main window as owner.
        /// </summary>
        public DialogResult showDialog()
        {
            Global.app.WebViewDialogIsShown = true;
            return base.ShowDialog(Global.app);
        }
    }
}

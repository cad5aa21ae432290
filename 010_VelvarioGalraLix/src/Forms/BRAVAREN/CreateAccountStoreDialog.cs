/*
 * Runs the store's create-account window, which uses two web views side by side. The left view
 * shows the portal's create-account page, and the right view shows billing options; messages from
 * the right view record whether the business option is chosen. The left view's NavigationStarting
 * handler catches third-party sign-in URLs. Microsoft, Apple and LinkedIn load inside the view and
 * switch it to a full-page layout, while Google is cancelled and handed to an overlay that returns
 * an ID token for a callback URL. Once a navigation lands on an allowed portal page, cookies are
 * read; if both email and token are present, the user is signed in, the dialog closes, and
 * onboarding, trial or enforcement follows on the main app. Back reloads the create-account page
 * and restores the split layout, in most cases after the reload completes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using PrinoZa.Utils.Authorization;
using ValdeTra.src.support.Tracking;
using Velvario.GalraLix.Controls.CloudSignInControlOverlays;
using Velvario.GalraLix.Controls.WebView;
using Velvario.GalraLix.src.Forms.BRAVAREN.StoreDialogs;
using Velvario.GalraLix.src.Utils;
using Microsoft.Web.WebView2.Core;
using System.Net;
using UPSClient_PCL.src;
using Velvario.GalraLix.src.UPS;

namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
    public class CreateAccountStoreDialog : StoreEnforcementDialogBase
    {
        /// <summary>
        /// Blocks a second Google overlay from starting. It is set once a token arrives and is
        /// cleared only by Back.
        /// </summary>
        private bool _isGoogleSignInFlow = false;
        GoogleSignInControlOverlay _googleSignInControlOverlay;
        /// <summary>
        /// Created only by the non-overlay branch of Back and completed by the NavigationCompleted
        /// handler with the navigation's success. The branch for a pending third-party navigation
        /// returns without completing it.
        /// </summary>
        private TaskCompletionSource<bool> _backNavigationTcs;
        /// <summary>
        /// Marks that the next NavigationCompleted belongs to the first Microsoft, Apple or
        /// LinkedIn navigation. That handler clears it and switches the layout instead of doing its
        /// normal processing.
        /// </summary>
        private bool _isNavigatingToThirdPartySignIn = false;
        /// <summary>
        /// The single open instance: Show refuses to open another while it is set, and CloseDialog
        /// closes it through this field.
        /// </summary>
        private static CreateAccountStoreDialog dialog;
        public string Email { get; private set; }
        public string Token { get; private set; }
        /// <summary>
        /// Defaults to business. Each web message from the right view overwrites it, and the value
        /// is later passed to onboarding and the trial dialog.
        /// </summary>
        bool _isBusinessSelected = true;

        /// <summary>
        /// URL prefixes after which NavigationCompleted reads the email and token cookies. The URL
        /// must also start with the UPS base URL.
        /// </summary>
        readonly string[] _allowedUrls = new string[] {
            BravarenUrls.Portal.ThirdPartySignIn_Apple,
            BravarenUrls.Portal.ThirdPartySignIn_Google,
            BravarenUrls.Portal.ThirdPartySignIn_GoogleFromApps,
            BravarenUrls.Portal.ThirdPartySignIn_Microsoft,
            BravarenUrls.Portal.ThirdPartySignIn_LinkedIn,
            BravarenUrls.Portal.ThirdPartySignIn_EnterEmail,
            BravarenUrls.Portal.CreateAccountStore,
            BravarenUrls.Portal.TrialLoading,
            BravarenUrls.Portal.SignInStore
        };
        readonly string CreateAccountPartialViewUrl = BravarenUrls.Portal.CreateAccountStore + "?refApp=HPP_STORE";
        /// <summary>
        /// Size scales with the app: a factor of 1.5 gives 1500x1050, and the height is then cut to
        /// the primary screen's working area. Web views are set up later, in Shown.
        /// </summary>
        private CreateAccountStoreDialog() : base()
        {
            IsCreateAccountFlow = true;
            Global.app.IsInCreateAccountFlow = true;
            ScalingFactor = Global.app.ScalingFactor;

            this.Size = new Size(GetScaledValue(1000), GetScaledValue(700));

            if (Screen.PrimaryScreen.WorkingArea.Height < this.Height)
            {
                this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            }
            Shown += CreateAccountStoreDialog_Shown;
        }

        /// <summary>
        /// The left view is initialized before the right. The message handler is attached only
        /// after the right view is initialized, because it needs RightWebView.CoreWebView2.
        /// </summary>
        private async void CreateAccountStoreDialog_Shown(object sender, EventArgs e)
        {
            await InitializeLeftWebView();
            await InitializeRightWebView(_isBusinessSelected, false, false);

            RightWebView.CoreWebView2.WebMessageReceived += (s, args) =>
            {
                _isBusinessSelected = StoreBillingInfoHelper.IsBusinessOptionSelected(args);
                return;
            };

            Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.CreateAccount);
        }

        /// <summary>
        /// Hides both web views and the footer, shows Back, and centres a fresh overlay in the
        /// client area. It returns at once if a Google flow has already produced a token.
        /// </summary>
        private void StartSignInWithGoogleExternalWebBrowser()
        {
            if (_isGoogleSignInFlow)
                return;

            if (_googleSignInControlOverlay != null)
            {
                this.Controls.Remove(_googleSignInControlOverlay);
                _googleSignInControlOverlay.Dispose();
            }

            LeftWebView.Visible = false;
            RightWebView.Visible = false;

            FooterPanel.Visible = false;
            BtnBack.Visible = true;
            BtnBack.BringToFront();

            _googleSignInControlOverlay = new GoogleSignInControlOverlay();
            Controls.Add(_googleSignInControlOverlay);
            _googleSignInControlOverlay.Left = (this.ClientSize.Width - _googleSignInControlOverlay.Width) / 2;
            _googleSignInControlOverlay.Top = (this.ClientSize.Height - _googleSignInControlOverlay.Height) / 2;
            _googleSignInControlOverlay.BringToFront();

            // The token wait runs on the thread pool, so every UI change goes through Invoke. The
            // callback restores and activates a minimized window, and a null result runs Back,
            // which removes the overlay and restores the layout.
            _ = Task.Run(async () =>
            {
                AuthorizationTokensModel res = await _googleSignInControlOverlay.GetAuthorizationResponseModel("email", () =>
                {
                    this.Invoke(new Action(() =>
                    {
                        if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                        this.Activate();
                    }));
                });
                if (res != null)
                {
                    // The ID token is passed to the portal as a query parameter, and the left view
                    // loads it like any other page.
                    var googleCallbackUrl = $"{BravarenUrls.Portal.ThirdPartySignIn_GoogleFromApps}?idToken={res.IdToken}";
                    this.Invoke(new Action(() =>
                    {
                        // The field still refers to the disposed overlay afterwards, so a later
                        // Back takes its overlay branch.
                        if (_googleSignInControlOverlay != null)
                        {
                            this.Controls.Remove(_googleSignInControlOverlay);
                            _googleSignInControlOverlay.Dispose();
                        }

                        _isGoogleSignInFlow = true;
                        LeftWebView.Source = new Uri(googleCallbackUrl);
                    }));
                }
                else
                    this.Invoke(new Action(Back));
            });
        }

        /// <summary>
        /// Switches to the full-page layout for a third-party sign-in page. The left panel fills
        /// the window, the right panel and footer are hidden, and the back, top and close controls
        /// are moved into MainPanel and raised above the web view.
        /// </summary>
        private void OnHandleBeforeNavigatingToNewFullPageSignin()
        {
            LeftPanel.Dock = DockStyle.Fill;

            LeftWebView.Dock = DockStyle.Fill;
            LeftWebView.Visible = true;

            RightPanel.Visible = false;
            FooterPanel.Visible = false;
            MainPanel.Controls.Add(BtnBack); //Keep the back button over the left panel(which has the actual buttons)
            MainPanel.Controls.Add(topPanel);
            HideLoading();

            topPanel.Location = new Point(0, 0);
            topPanel.Visible = true;
            topPanel.BringToFront();
            BtnBack.Visible = true;
            BtnBack.BringToFront();
            BtnClose.BringToFront();
        }

        /// <summary>
        /// Rebuilds the split layout by hand. With Width 1000 the left panel is 650 wide; it is
        /// placed 5 pixels above the top panel's bottom edge and is 2 pixels taller than the space
        /// left between the top panel and the footer.
        /// </summary>
        private void OnHandleBackFromThirdPartySignIn()
        {
            RightPanel.Visible = true; //We need to show this again or when you try to LeftPanel.Dock = DockStyle.Left it'll mess everything and the RichtPanel will discappear
            FooterPanel.Visible = true;
            LeftWebView.Visible = true;
            RightWebView.Visible = true;
            LeftPanel.Dock = DockStyle.None;
            LeftPanel.Size = new Size((int)(Width * 0.65), Height - FooterHeight - topPanel.Height + 2);
            LeftPanel.Location = new Point(0, topPanel.Height - 5);
            LeftWebView.Dock = DockStyle.Fill;

            topPanel.Invalidate();
            topPanel.Update();

            BtnBack.Visible = false;
        }

        /// <summary>
        /// With an overlay present, it removes the overlay, reloads the create-account page and
        /// restores the layout at once. Otherwise it waits until NavigationCompleted reports the
        /// reload, so the layout does not change while the old page is still shown. As async void,
        /// callers continue before the wait ends.
        /// </summary>
        public override async void Back()
        {
            if (_googleSignInControlOverlay != null)
            {
                this.Controls.Remove(_googleSignInControlOverlay);
                _googleSignInControlOverlay.Dispose();
                _googleSignInControlOverlay = null;
                LeftWebView.Source = new Uri(CreateAccountPartialViewUrl);
                OnHandleBackFromThirdPartySignIn();
                base.Back();
            }
            else
            {
                _backNavigationTcs = new TaskCompletionSource<bool>();

                LeftWebView.Source = new Uri(CreateAccountPartialViewUrl);

                await _backNavigationTcs.Task;

                OnHandleBackFromThirdPartySignIn();

                _backNavigationTcs = null;
                base.Back();
            }

            // In the waiting branch these flags are cleared only after the reload has completed.
            IsInThirdPartyFlow = false;
            _isGoogleSignInFlow = false;
        }

        /// <summary>
        /// The cookie is set before the first Source assignment, so the first request to the UPS
        /// site already carries it.
        /// </summary>
        private async Task InitializeLeftWebView()
        {
            await LeftWebView.Initialize();

            LeftWebView.SetCookie(StoreBillingInfoHelper.GetUPSUrl(), NoHeaderFooterCookie, "true");
            LeftWebView.Source = new Uri(CreateAccountPartialViewUrl);

            LeftWebView.NavigationStarting += (s, e) =>
            {
                string url = e.Url.ToString();

                if (url.StartsWith(BravarenUrls.Portal.ThirdPartySignIn_Microsoft) ||
                    url.StartsWith(BravarenUrls.Portal.ThirdPartySignIn_Apple) ||
                    url.StartsWith(BravarenUrls.Portal.ThirdPartySignIn_LinkedIn))
                {
                    LeftPanel.Controls.Add(loadingPanel);

                    ShowingLoading = true;
                    topPanel.Invalidate();
                    topPanel.Update();
                    loadingPanel.Visible = true;
                    loadingPanel.BringToFront();

                    RightWebView.Visible = false;
                    LeftWebView.Visible = false;

                    // Only the first entry into a third-party flow marks a pending navigation, so
                    // redirects inside the flow do not switch the layout again.
                    if (!IsInThirdPartyFlow)
                    {
                        _isNavigatingToThirdPartySignIn = true;
                        IsInThirdPartyFlow = true;
                    }
                }

                if (e.Url.ToString().StartsWith(BravarenUrls.Portal.ThirdPartySignIn_Google))
                {
                    // The web view stays on its current page while the overlay handles Google
                    // sign-in.
                    e.Cancel = true;
                    IsInThirdPartyFlow = true;
                    topPanel.Invalidate();
                    topPanel.Update();
                    StartSignInWithGoogleExternalWebBrowser();
                }
            };

            // An async void lambda: any exception is caught and tracked here because nothing
            // awaits it.
            LeftWebView.NavigationCompleted += async (s, e) =>
            {
                try
                {
                    // The URL is taken from the view's current Source, not from the event
                    // arguments.
                    string url = LeftWebView.Source == null ? string.Empty : LeftWebView.Source.ToString();

                    // After the first third-party load, success switches to the full-page layout.
                    // Failure only hides the loading panel and shows the views again; neither case
                    // reads cookies or completes a pending Back.
                    if (_isNavigatingToThirdPartySignIn)
                    {
                        _isNavigatingToThirdPartySignIn = false;

                        if (e.IsSuccess)
                            OnHandleBeforeNavigatingToNewFullPageSignin();
                        else
                        {
                            HideLoading();
                            RightWebView.Visible = true; //We need to show this again after the URL finished loading
                            LeftWebView.Visible = true; //We need to show this again after the URL finished loading
                        }

                        return;
                    }
                    HideLoading();

                    if (!LeftPanel.Visible)
                    {
                        LeftPanel.Visible = true;
                    }

                    // Errors are shown only when there is no overlay and the load was not aborted.
                    // The pending Back is completed with false so its await ends.
                    if (!e.IsSuccess && _googleSignInControlOverlay == null && e.WebErrorStatus != CoreWebView2WebErrorStatus.ConnectionAborted)
                    {
                        // A nonzero status gives, for example, "Navigation failed with HTTP 500
                        // (500)"; a zero status falls back to the WebErrorStatus name.
                        Exception ex = e.HttpStatusCode != 0
                            ? new HttpRequestException($"Navigation failed with HTTP {e.HttpStatusCode} ({e.HttpStatusCode})")
                            : new WebException($"Navigation failed: {e.WebErrorStatus}");
                        ShowSomethingWentWrongMessage(ex);
                        _backNavigationTcs?.TrySetResult(false);
                        return;
                    }

                    if (string.IsNullOrEmpty(url))
                    {
                        _backNavigationTcs?.TrySetResult(e.IsSuccess);
                        return;
                    }

                    // On the create-account page, the close button and the top panel are put back
                    // above MainPanel's content.
                    if (url.StartsWith(BravarenUrls.Portal.CreateAccountStore))
                    {
                        ShowCloseButton();
                        MainPanel.BringToFront();
                        MainPanel.Controls.Add(topPanel);
                        topPanel.BringToFront();
                        BtnClose.BringToFront();
                    }

                    if (url.StartsWith(StoreBillingInfoHelper.GetUPSUrl()) && _allowedUrls.Any(u => url.StartsWith(u)))
                    {
                        // The trial-loading page hides the right panel and shows the loading panel
                        // over the full-width left panel.
                        if (url.StartsWith(BravarenUrls.Portal.TrialLoading))
                        {
                            RightPanel.Visible = false;
                            LeftPanel.Dock = DockStyle.Fill;
                            LeftPanel.Controls.Add(loadingPanel);

                            ShowingLoading = true;
                            topPanel.Invalidate();
                            topPanel.Update();
                            loadingPanel.Visible = true;
                            loadingPanel.BringToFront();
                        }

                        // Cookies are checked before a pending Back is released.
                        await CheckEmailTokenCookies();
                        _backNavigationTcs?.TrySetResult(e.IsSuccess);
                        return;
                    }

                    _backNavigationTcs?.TrySetResult(e.IsSuccess);
                }
                catch (Exception ex) { Tracking.TrackError(ex); }
            };
        }

        /// <summary>
        /// Email and Token keep their earlier values when a cookie is missing, and nothing happens
        /// unless both are non-empty. It signs in, closes the dialog and awaits onboarding. It then
        /// clears the subscription response and signs in again, and the final step runs on the main
        /// app through BeginInvoke.
        /// </summary>
        public async Task CheckEmailTokenCookies()
        {
            var cookies = await LeftWebView.CoreWebView2.CookieManager.GetCookiesAsync(StoreBillingInfoHelper.GetUPSUrl());

            foreach (var cookie in cookies)
            {
                if (cookie.Name == "UPSEmail")
                {
                    Email = cookie.Value;
                }
                else if (cookie.Name == "UPSToken")
                {
                    Token = cookie.Value;
                }
            }

            if (!string.IsNullOrEmpty(Email) && !string.IsNullOrEmpty(Token))
            {
                UPSHelper.Instance.SignInAndRefreshSubscription(Email, Token, false);
                CloseDialog();

                var shouldShowOnboardingDialog = await IntentTrialFlowHelper.HandleOnboardingFlow(false, _isBusinessSelected, false);
                // Taken right after onboarding, before the second sign-in, so a sign-out done from
                // the onboarding dialog is still seen below.
                var signedoOutUsingOnboardingDialog = UPSHelper.Instance.IsSignOut;

                UPSHelper.Instance.SubscriptionResponse = null; //This way IsValidSubscription will check against the 'Email' and 'Token'
                UPSHelper.Instance.SignInAndRefreshSubscription(Email, Token, false);
                Global.app.BeginInvoke(new Action(async () =>
                {
                    Global.app.IsInCreateAccountFlow = false;
                    if (signedoOutUsingOnboardingDialog || UPSHelper.Instance.IsSignOut)
                    {
                        return;
                    }

                    // A new user gets the trial dialog; otherwise the license UI is refreshed and
                    // the enforcement dialog is shown.
                    if (UPSHelper.Instance.IsNewUser())               //User has no subscriptions            
                    {
                        Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.FirstTrialClick);
                        Start30DayTrialDialog.Show(_isBusinessSelected, true, false, false, shouldShowOnboardingDialog);
                    }
                    else
                    {
                        Global.app.UpdateLicenseUI();
                        UPSHelper.Instance.ShowEnforcementDialog(shouldShowOnboardingDialog);
                    }
                }));
            }
        }

        /// <summary>
        /// The error is tracked first, then a modal box owned by this dialog is shown.
        /// </summary>
        private void ShowSomethingWentWrongMessage(Exception ex)
        {
            Tracking.TrackError(ex);
            MessageBox.Show(this, "There was a server error. Please try again later!", "Navigation Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// In the project viewer it returns right after closing and leaves IsInCreateAccountFlow
        /// set. Otherwise it clears the flag and signs out when subscription enforcement is on.
        /// </summary>
        protected override void OnClosePressed()
        {
            Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.CloseAccountCreation);

            CloseDialog();

            if (Global.IsProjectViewer)
                return;

            Global.app.IsInCreateAccountFlow = false;

            if (Global.SubscriptionEnforcement)
                UPSHelper.Instance.SignOut(true);
        }

        /// <summary>
        /// Does nothing while a dialog is open or the app is not loaded. ShowDialog blocks until
        /// the dialog closes, the using block disposes it, and the field is then cleared.
        /// </summary>
        public static void Show()
        {
            if (dialog != null)
                return;

            if (Global.app == null || !Global.app.IsLoaded)
                return;

            using (dialog = new CreateAccountStoreDialog())
                dialog.ShowDialog();

            dialog = null;
        }

        /// <summary>
        /// Hide comes before Close. The field is cleared even when the dialog is already disposed
        /// or was never shown, and errors are tracked rather than thrown.
        /// </summary>
        public static void CloseDialog()
        {
            try
            {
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
    }
}

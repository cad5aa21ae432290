/*
 * Keeps one shared account session: the email and token from the portal's sign-in dialog, and the
 * last subscription answer the AccountClient returned for them. Signing in stores the pair and
 * then asks the service; a refusal clears the pair again, so IsLoggedIn and the plan checks only
 * see accepted credentials. All plan checks derive from SubscriptionResponse, and IsNewUser guards
 * the ones that read its dates. Team edits go to the service and then re-read the whole
 * subscription, because the member list comes from it. The dialog methods choose an enforcement,
 * upgrade or account dialog from these same checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValdeTra.src.support.Tracking;
using Velvario.GalraLix.src.Forms;
using Velvario.GalraLix.src.Forms.BRAVAREN;
using Velvario.GalraLix.src.Forms.Unify;
using Velvario.GalraLix.src.Utils;
using UPSClient_PCL;
using UPSClient_PCL.src;
using UPSClient_PCL.src.Models;
using UPSClient_PCL.src.Models.Subprojects;
using static UPSClient_PCL.Models.GetTeamMembersInfoResponse;
using Resource = ValdeTra.Mpp.Resource;

namespace Velvario.GalraLix.src.UPS
{
    /// <summary>
    /// The signed-in account and its subscription, as the account service reports them. Nobody is
    /// signed in at start; a sign-in holds only when the service accepts the email and token, and
    /// every plan check reads the service's answer.
    /// </summary>
    public class UPSHelper : IUPSUser
    {
        public const string BaseLocalBetaUrl = "http://localhost/ups/";

        public static readonly string PurchaseUrl = BravarenUrls.Portal.PurchaseOptions;

        private static UPSHelper _instance;

        /// <summary>
        /// Every request to the account service goes through this one client, passing the current
        /// Email and Token.
        /// </summary>
        private readonly AccountClient _client = new AccountClient();

        /// <summary>
        /// Created on first read and kept for the process; the static team methods use this same
        /// instance, so they act for whoever is signed in on it.
        /// </summary>
        public static UPSHelper Instance => _instance ?? (_instance = new UPSHelper());

        /// <summary>
        /// Use the account service's beta site.
        /// </summary>
        public static bool UseBetaVersion { get; set; }

        /// <summary>
        /// Reads the static flag, so every instance sees the same setting.
        /// </summary>
        public bool UseUpsBetaVersion => UseBetaVersion;

        /// <summary>
        /// Use a beta account service on this machine (BaseLocalBetaUrl).
        /// </summary>
        public bool UseUpsLocalBetaVersion { get; set; }

        public string Email { get; private set; }

        public string Token { get; private set; }

        /// <summary>
        /// Email and token together, or null while signed out.
        /// </summary>
        public Tuple<string, string> EmailToken => IsLoggedIn() ? Tuple.Create(Email, Token) : null;

        public SubscriptionResponse SubscriptionResponse { get; set; }

        /// <summary>
        /// Set when the user signs out, until the next sign-in.
        /// </summary>
        public bool IsSignOut { get; set; }

        public TrackingClient TrackingClient { get; } = new TrackingClient();

        public List<TeamMemberInfo> TeamMembersInfo { get; private set; } = new List<TeamMemberInfo>();

        public List<DivisionInformation> Divisions { get; private set; } = new List<DivisionInformation>();

        public CampaignBannerInfo CampaignBannerInfo { get; private set; }

        /// <summary>
        /// Null until a subscription answer exists; IsTeamMember and the lookup by email treat that
        /// as no members.
        /// </summary>
        public SubscriptionResponse.TeamMember[] TeamMembers => SubscriptionResponse?.TeamMembers;

        public string TeamName => SubscriptionResponse?.TeamName;

        public string Platform => GetPlatform();

        public static string GetPlatform()
        {
            // Global.InStore decides the name: "WindowsStore" for store builds and "Windows"
            // otherwise.
            return Global.InStore ? "WindowsStore" : "Windows";
        }

        public static string AddQueryParameter(string url, string name, string value)
        {
            // Appends one escaped name=value pair, using & when the URL already has a query: url
            // "p?a=1", name "b" and value "x y" give "p?a=1&b=x%20y", and a null value gives
            // "p?a=1&b=".
            return url + (url.Contains("?") ? "&" : "?") + Uri.EscapeDataString(name) + "=" + Uri.EscapeDataString(value ?? string.Empty);
        }

        #region Sign-in

        public bool IsLoggedIn()
        {
            // Both parts must be non-empty; one without the other counts as signed out, and
            // EmailToken then gives null.
            return !string.IsNullOrEmpty(Email) && !string.IsNullOrEmpty(Token);
        }

        /// <summary>
        /// The portal's sign-in page; its answer signs the user in.
        /// </summary>
        public void SignIn()
        {
            ShowSignInDialog(new SignInDialog());
        }

        public void SignUpTrial(bool trial)
        {
            ShowSignInDialog(new SignInDialog(signUp: true, trial: trial));
        }

        private void ShowSignInDialog(SignInDialog dialog)
        {
            // The dialog is disposed when this block ends, so its Email and Token are read inside
            // it; closing the dialog without both leaves the current session as it was.
            using (dialog)
            {
                dialog.ShowDialog();
                if (!string.IsNullOrEmpty(dialog.Email) && !string.IsNullOrEmpty(dialog.Token))
                {
                    SignInAndRefreshSubscription(dialog.Email, dialog.Token);
                }
            }
        }

        /// <summary>
        /// Signs in with the email and token the portal gave; when the service refuses them the
        /// user stays signed out. showDialogs: the refusal message and the enforcement dialog.
        /// </summary>
        public void SignInAndRefreshSubscription(string email, string token, bool showDialogs = true)
        {
            // Stored before the refresh because RefreshSubscriptionFromServer checks IsLoggedIn
            // and sends exactly these two values.
            Email = email;
            Token = token;
            // Cleared even if the service then refuses the pair.
            IsSignOut = false;
            // The UI is always updated on this path; showDialogs covers both the enforcement
            // dialog and the error message.
            if (!RefreshSubscriptionFromServer(showDialogs, true, showDialogs).RefreshWasSuccessful)
            {
                // Clearing the pair and the answer returns to the signed-out state, so IsNewUser
                // answers true again.
                Email = null;
                Token = null;
                SubscriptionResponse = null;
            }
        }

        public void SignOut(bool updateUI)
        {
            // The service is told first, while Email still holds the account being signed out.
            _client.SignOut(Email);
            Email = null;
            Token = null;
            SubscriptionResponse = null;
            // New empty lists are assigned rather than the old ones emptied, so a caller holding a
            // previous list keeps its contents.
            TeamMembersInfo = new List<TeamMemberInfo>();
            Divisions = new List<DivisionInformation>();
            IsSignOut = true;
            if (updateUI)
            {
                Global.app.UpdateLicenseUI();
            }
        }

        /// <summary>
        /// Reads the subscription again; unsuccessful while signed out or when the service refuses
        /// the token.
        /// </summary>
        public RefreshSubscriptionViewModel RefreshSubscriptionFromServer(bool showEnforcementDialog = true, bool updateUI = true, bool showErrorMessage = true)
        {
            var result = new RefreshSubscriptionViewModel();
            // When signed out, no request is made and the new result is returned as it is.
            if (!IsLoggedIn())
            {
                return result;
            }
            // The stored pair is sent as a sign-in, and a null answer is treated as failure.
            SubscriptionResponse subscription = _client.SignIn(Email, Token);
            if (subscription == null)
            {
                // The previous SubscriptionResponse is kept on this failure;
                // SignInAndRefreshSubscription is the caller that clears it.
                if (showErrorMessage)
                {
                    EltaVo.ErrorHandler.ShowMessage(Global.lang.ValueForKey("kUPS_AccessSubscriptionProblem"), MessageBoxIcon.Error, MessageBoxButtons.OK, null);
                    // Tells the caller that the user has already seen a message for this failure.
                    result.ErrorMessageWasAlreadyDisplayed = true;
                }
                return result;
            }
            // Stored before the UI update and the enforcement dialog, because
            // ShowEnforcementDialog decides from this answer.
            SubscriptionResponse = subscription;
            result.RefreshWasSuccessful = true;
            if (updateUI)
            {
                Global.app.UpdateLicenseUI();
            }
            if (showEnforcementDialog)
            {
                ShowEnforcementDialog();
            }
            return result;
        }

        /// <summary>
        /// A one-time token that signs the user in on the portal's pages; null while signed out.
        /// </summary>
        public Task<string> GetSignInTokenRequest()
        {
            // Runs on a pool thread so that the request does not block the caller.
            return Task.Run(() => _client.GetSignInToken(Email, Token));
        }

        #endregion

        #region Plan

        public bool IsNewUser()
        {
            // A missing answer and plan None both count as new. The checks below that read
            // EndDate, StartDate or IsTrial test this first, so they never read a null
            // SubscriptionResponse.
            return SubscriptionResponse == null || SubscriptionResponse.Plan == SubscriptionResponse.Plans.None;
        }

        public bool IsTrialNotStarted()
        {
            // Signed in, yet with no plan at all.
            return IsLoggedIn() && IsNewUser();
        }

        public bool IsExpired()
        {
            // Compared with DateTime.Now including the time of day, so a plan whose EndDate was
            // earlier today is already expired.
            return !IsNewUser() && SubscriptionResponse.EndDate < DateTime.Now;
        }

        public bool IsInTrial()
        {
            // Needs a plan but not a current one: a trial past its EndDate still answers true,
            // which ShowEnforcementDialog uses to pick the trial-over dialog.
            return !IsNewUser() && SubscriptionResponse.IsTrial == true;
        }

        public bool IsSubscriptionValid()
        {
            // Needs all three: accepted credentials, a plan other than None, and an EndDate not
            // yet passed.
            return IsLoggedIn() && !IsNewUser() && !IsExpired();
        }

        public bool IsTeamSubscriptionValid()
        {
            // Any valid plan except AdvancedViewer; HasAnySubscriptionForPlanner gives the same
            // answer.
            return IsSubscriptionValid() && SubscriptionResponse.Plan != SubscriptionResponse.Plans.AdvancedViewer;
        }

        public bool HasAnySubscriptionForPlanner()
        {
            return IsTeamSubscriptionValid();
        }

        public bool IsAdvViewerSubscription()
        {
            return IsSubscriptionValid() && SubscriptionResponse.Plan == SubscriptionResponse.Plans.AdvancedViewer;
        }

        public bool IsTeamTypeBusiness()
        {
            // Reads only the plan. A missing answer gives false, while an expired or signed-out
            // business plan still answers true; IsActiveBusinessPlan adds the validity check.
            return SubscriptionResponse?.Plan == SubscriptionResponse.Plans.Business;
        }

        public bool IsActiveBusinessPlan()
        {
            return IsSubscriptionValid() && IsTeamTypeBusiness();
        }

        public bool IsSubscriptionFromStore()
        {
            // A missing answer counts as false here and in the flag checks that follow.
            return SubscriptionResponse?.IsFromStore == true;
        }

        public bool IsAutoRenewEnabled()
        {
            return SubscriptionResponse?.IsAutoRenewEnabled == true;
        }

        public bool WasBussinessSubscriptionStartedWhileStandardPurchased()
        {
            return SubscriptionResponse?.BussinesTrialWhilePurchased == true;
        }

        public bool UserAlreadyHadBusinessTrial()
        {
            return SubscriptionResponse?.UserHadBusinessTrial == true;
        }

        /// <summary>
        /// Signed in without a plan in force.
        /// </summary>
        public bool ShouldShowTrialDialogs()
        {
            return IsLoggedIn() && !IsSubscriptionValid();
        }

        public bool ShouldShowRenewButtons()
        {
            // An expired plan always qualifies; a plan in force qualifies only outside a trial and
            // with auto-renew off.
            return IsExpired() || (IsSubscriptionValid() && !IsInTrial() && !IsAutoRenewEnabled());
        }

        public bool ShouldShowBillingTab()
        {
            // Needs an admin and a plan not bought through the store; a missing answer makes
            // IsAdmin false.
            return IsLoggedIn() && IsAdmin() && !IsSubscriptionFromStore();
        }

        public string GetStartDate()
        {
            // Empty for a new user; otherwise the short date in the current culture.
            return IsNewUser() ? string.Empty : SubscriptionResponse.StartDate.ToShortDateString();
        }

        public string GetEndDate()
        {
            return IsNewUser() ? string.Empty : SubscriptionResponse.EndDate.ToShortDateString();
        }

        public string GetRemainingDays()
        {
            // Whole calendar days from today to the end date, never below zero, and the time of
            // day does not count: an EndDate three days after today gives "3", and one already
            // past gives "0".
            return IsNewUser() ? string.Empty : Math.Max(0, (SubscriptionResponse.EndDate.Date - DateTime.Today).Days).ToString();
        }

        public int GetQtyPurchased()
        {
            return SubscriptionResponse?.QtyPurchased ?? 0;
        }

        public int GetQtyAssigned()
        {
            return SubscriptionResponse?.QtyAssigned ?? 0;
        }

        public int GetQtyAvailable()
        {
            // Clamped at zero: 5 purchased and 7 assigned gives 0, not -2; with no answer both
            // counts are 0.
            return Math.Max(0, GetQtyPurchased() - GetQtyAssigned());
        }

        public string GetQtyAvailableString()
        {
            return GetQtyAvailable().ToString();
        }

        /// <summary>
        /// Days a new trial lasts; the current value while the service announces none.
        /// </summary>
        public int GetTrialDays()
        {
            return _client.GetTrialDays() ?? MainSolo.TrialDaysValue;
        }

        public void StartBusinessTrialWithDays(int days)
        {
            // Refreshes only when the service accepts. The refresh skips the enforcement dialog
            // but still updates the UI and shows an error if the re-read fails.
            if (_client.StartBusinessTrial(Email, Token, days))
            {
                RefreshSubscriptionFromServer(false);
            }
        }

        public void CancelBusinessTrial()
        {
            // A refused cancel changes nothing locally.
            if (_client.CancelBusinessTrial(Email, Token))
            {
                RefreshSubscriptionFromServer(false);
            }
        }

        #endregion

        #region User and team

        public string GetName()
        {
            // Without an answer the name falls back to Email, which is null while signed out.
            return SubscriptionResponse?.Name ?? Email;
        }

        public string GetRole()
        {
            return SubscriptionResponse?.Role ?? string.Empty;
        }

        public bool IsAdmin()
        {
            return SubscriptionResponse?.IsAdmin == true;
        }

        public bool IsTeamOwner()
        {
            return SubscriptionResponse?.IsTeamOwner == true;
        }

        /// <summary>
        /// Managers and editors may edit; read-only members may not.
        /// </summary>
        public bool IsEditorRole()
        {
            // Compared without regard to case, so "editor" counts; an empty or any other role
            // gives false.
            return string.Equals(GetRole(), "Editor", StringComparison.OrdinalIgnoreCase)
                || string.Equals(GetRole(), "Manager", StringComparison.OrdinalIgnoreCase);
        }

        public bool IsTeamMember(string email)
        {
            // Matches against TeamMembers from the last answer, ignoring case; a null or empty
            // email, or no answer, gives false.
            return !string.IsNullOrEmpty(email) && TeamMembers != null && TeamMembers.Any(m => string.Equals(m.Email, email, StringComparison.OrdinalIgnoreCase));
        }

        public bool IsTeamMember(Resource resource)
        {
            // A null resource, or one with no email address, is never a member.
            return IsTeamMember(resource?.EmailAddress);
        }

        public string GetTeamMemberNameByEmail(string email)
        {
            // Null when there is no answer, no match, or a match without a name.
            return TeamMembers?.FirstOrDefault(m => string.Equals(m.Email, email, StringComparison.OrdinalIgnoreCase))?.Name;
        }

        public void RefreshTeamMembers()
        {
            // Members come from the subscription answer, so the whole subscription is re-read,
            // with no dialog, UI update or error message.
            RefreshSubscriptionFromServer(false, false, false);
        }

        public async Task FetchTeamMembersInfo()
        {
            // Runs on a pool thread; a null response leaves an empty list rather than null, and
            // Divisions below follows the same rule.
            var response = await Task.Run(() => _client.GetTeamMembersInfo(Email, Token));
            TeamMembersInfo = response?.TeamMembers ?? new List<TeamMemberInfo>();
        }

        public async Task FetchDivisions()
        {
            Divisions = await Task.Run(() => _client.GetDivisions(Email, Token)) ?? new List<DivisionInformation>();
        }

        public static void RemoveTeamMember(string email)
        {
            // The static entry points act through Instance with its current credentials; the list
            // is re-read only when the service accepted the change.
            if (Instance._client.RemoveTeamMember(Instance.Email, Instance.Token, email))
            {
                Instance.RefreshTeamMembers();
            }
        }

        /// <summary>
        /// Adds the member to the team; the recipients are who the service mails the invitation to.
        /// </summary>
        public static bool AddTeamMember(TeamMemberInfo member, string recipients)
        {
            // A refused add returns false and leaves the cached member list as it was.
            if (!Instance._client.AddTeamMember(Instance.Email, Instance.Token, member))
            {
                return false;
            }
            Instance.RefreshTeamMembers();
            return true;
        }

        public static bool UpdateTeamMember(TeamMemberInfo member, string recipients)
        {
            if (!Instance._client.UpdateTeamMember(Instance.Email, Instance.Token, member))
            {
                return false;
            }
            Instance.RefreshTeamMembers();
            return true;
        }

        public bool ChangePassword(string currentPassword, string newPassword)
        {
            return _client.ChangePassword(Email, Token, currentPassword, newPassword);
        }

        public bool CreateCopilotScheduleSettings(CreateCopilotScheduleSettingsRequest request)
        {
            return _client.CreateCopilotScheduleSettings(Email, Token, request);
        }

        public static bool IsUserInAnotherTeam(string email)
        {
            return Instance._client.IsUserInAnotherTeam(Instance.Email, Instance.Token, email);
        }

        /// <summary>
        /// The add-member dialog, filled with the name and email given; the callback gets the
        /// email of the member it added, or an empty string.
        /// </summary>
        public void ShowAddNewTeamMember(string name = null, string email = null, Action<string> callback = null)
        {
            // Records the emails present before the dialog, compared without regard to case, so
            // that the member it adds is found afterwards as the first email missing from this
            // set.
            var before = new HashSet<string>(TeamMembers?.Select(m => m.Email) ?? Enumerable.Empty<string>(), StringComparer.OrdinalIgnoreCase);
            using (var dialog = new AddTeamMember(name ?? string.Empty, email ?? string.Empty))
            {
                dialog.ShowDialog(Global.app);
                if (dialog.DialogResult == DialogResult.OK)
                {
                    // Only an OK result re-reads the members; after Cancel no new email can
                    // appear.
                    RefreshTeamMembers();
                }
            }
            // The callback runs on every path; it gets an empty string when no new email is found
            // or there is no answer.
            callback?.Invoke(TeamMembers?.FirstOrDefault(m => !before.Contains(m.Email))?.Email ?? string.Empty);
        }

        /// <summary>
        /// Which of the cloud subprojects changed since the last check; null while signed out.
        /// </summary>
        public Task<List<SubprojectsRefresh>> GetShouldRefreshSubprojects(List<string> cloudFileIds, DateTime lastCheckTime)
        {
            // Runs on a pool thread; the task's result is the service's answer unchanged.
            return Task.Run(() => _client.GetSubprojectsRefresh(Email, Token, cloudFileIds, lastCheckTime));
        }

        public async Task GetCampaignBannerDetailsAsync()
        {
            // Each call replaces the banner with that call's answer.
            CampaignBannerInfo = await Task.Run(() => _client.GetCampaignBanner(Email, Token));
        }

        #endregion

        #region Tracking

        public void SaveFirstActionNoWait(string action)
        {
            // Started without being awaited: the method returns at once and the request's result
            // is discarded.
            _ = Task.Run(() => _client.SaveFirstAction(Email, Token, action));
        }

        public Task MakeTrackApiRequest(string trialGuid, TrackTrialEvents trialEvent, string trigger)
        {
            return TrackingClient.TrackTrialEvent(trialGuid, trialEvent, trigger);
        }

        #endregion

        #region Dialogs

        /// <summary>
        /// While no plan is in force: the trial-over or expired dialog for an ended plan, else the
        /// way to start a trial.
        /// </summary>
        public void ShowEnforcementDialog(bool showOnboardingDialog = true)
        {
            // A plan in force needs no dialog.
            if (IsSubscriptionValid())
            {
                return;
            }
            // An ended plan picks its dialog by IsInTrial, which stays true after a trial's
            // EndDate.
            if (IsExpired())
            {
                if (IsInTrial())
                {
                    TrialOverDialog.Show();
                }
                else
                {
                    SubscriptionExpiredDialog.Show();
                }
            }
            else if (showOnboardingDialog)
            {
                // Reached for a new user or when signed out; showOnboardingDialog picks the
                // onboarding window over the start-trial dialog.
                OnboardingDialog.ShowDialogWindow();
            }
            else
            {
                Start30DayTrialDialog.Show();
            }
        }

        public void ShowOptionsForStartTrialDialog()
        {
            Start30DayTrialDialog.Show();
        }

        public void ShowAccountInformation()
        {
            using (var dialog = new ManagePlanDialog())
            {
                dialog.ShowDialog(Global.app);
            }
        }

        public void ShowSurvey()
        {
            using (var dialog = new FewMoreDetails())
            {
                dialog.ShowDialog(Global.app);
            }
        }

        /// <summary>
        /// The get-started dialog (or, for a feature, why to upgrade); the action runs only when
        /// the user then has a plan in force.
        /// </summary>
        public void ShowGetStartedDialog(HTrack.Events triggerEvent, bool showGetStartedToStartTrial, Action openActionCallback, bool dontShowAgainBox = false)
        {
            if (showGetStartedToStartTrial)
            {
                GetStartedDialog.Show(dontShowAgainBox);
            }
            else
            {
                using (var dialog = new WhyUpgrade(triggerEvent))
                {
                    dialog.ShowDialog(Global.app);
                }
            }
            // Checked after the dialog closes, so a plan started inside it lets the action run at
            // once.
            if (IsSubscriptionValid())
            {
                openActionCallback?.Invoke();
            }
        }

        /// <summary>
        /// Offers the business plan when it is not in force; true when it was offered.
        /// </summary>
        public bool ShowBusinessPlanUpgrade(HTrack.Events triggerEvent)
        {
            // Nothing is shown or tracked when the business plan is already in force.
            if (IsActiveBusinessPlan())
            {
                return false;
            }
            HTrack.TrackEvent(triggerEvent);
            // Store builds get their own upgrade dialog.
            if (Global.InStore)
            {
                using (var dialog = new UpgradeToBusinessPlanStore())
                {
                    dialog.ShowDialog(Global.app);
                }
            }
            else
            {
                using (var dialog = new UpgradeToBusinessPlan())
                {
                    dialog.ShowDialog(Global.app);
                }
            }
            return true;
        }

        #endregion
    }
}

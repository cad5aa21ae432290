using System;
using DevComponents.DotNetBar;
using ValdeTra.Mpp;
using ValdeTra.src.support.RiskManagement;
using ValdeTra.Support.License;
using Velvario.GalraLix.src.UPS;
using Velvario.GalraLix.src.Utils;

namespace Velvario.GalraLix
{
    /// <summary>
    /// The licence and the account as the window shows them: the expired gate, the edition's
    /// mode, the trial days and the backstage.
    /// </summary>
    public partial class MainSolo : RibbonForm
    {
        /// <summary>
        /// The gate shown while no licence is in force; cleared by UpdateLicenseUI once one is
        /// (a sign-in with a subscription in force, or a key), which lets the gate close.
        /// </summary>
        public static Expired ExpiredForm;

        private static readonly object trialDaysValueLock = new object();

        private static int _trialDaysValue = 30;

        /// <summary>
        /// Neither a licence key nor a subscription (or trial) of the account is in force.
        /// </summary>
        public static bool IsLicenseExpired()
        {
            return !Global.HasValidLicense && !UPSHelper.Instance.IsSubscriptionValid();
        }

        /// <summary>
        /// Set while the create-account dialog runs its flow.
        /// </summary>
        public bool IsInCreateAccountFlow { get; set; }

        /// <summary>
        /// The debug enforcement button's state (the subscription enforcement tried out).
        /// </summary>
        public bool IsDebugEnforcementButtonOn { get; set; }

        /// <summary>
        /// The web pages show in Edge (WebView2) until it fails to start once.
        /// </summary>
        public static bool UseEdge = true;

        /// <summary>
        /// After the licence or the account changed: the gate opens once one is in force, and the
        /// window takes the mode they allow (planner with a key or a planner subscription,
        /// viewer without).
        /// </summary>
        public void UpdateLicenseUI()
        {
            if (ExpiredForm != null && !IsLicenseExpired())
            {
                ExpiredForm = null;
            }

            if (UPSHelper.Instance.IsSubscriptionValid())
            {
                Global.License.ToUPS(Global.License.IsInAnOrganization);
            }

            LicenseModel.ModeEnum mode = Global.HasValidLicense || UPSHelper.Instance.HasAnySubscriptionForPlanner()
                ? LicenseModel.ModeEnum.Planner
                : LicenseModel.ModeEnum.Viewer;

            if (!IsLoaded)
            {
                Global.License.Mode = mode;
                return;
            }

            if (Global.License.Mode != mode)
            {
                ChangeMode(mode);
            }

            trialBar.Visible = UPSHelper.Instance.IsInTrial();
            SetBillingTab();
            accountControl.UpdateInfo();
            ribbonControl.Refresh();
        }

        /// <summary>
        /// The subscription read again from the account, then the caller's follow-up (the
        /// account panels call it from UpdateLicenseUI, so it leaves the licence UI alone).
        /// </summary>
        public void RefreshSubscriptionInfo(Action afterRefresh)
        {
            UPSHelper.Instance.RefreshSubscriptionFromServer(false, false);
            afterRefresh?.Invoke();
        }

        /// <summary>
        /// Closing the trial offer while the subscription is enforced ends the program.
        /// </summary>
        public void ExitEnforcement()
        {
            Close();
        }

        /// <summary>
        /// The features the edition offers, before its ribbon is trimmed.
        /// </summary>
        private void SetFeatures()
        {
            RiskManagementSystem.FeatureAvailable = !Global.FreeApp;
            MPPFile.MasterMergeResources = Global.HPPMode;
        }

        #region Trial days

        /// <summary>
        /// The text of the key with the trial's length in place of {trial-days}.
        /// </summary>
        public static string GetTextWithTrialDays(string key)
        {
            return Global.lang.ValueForKey(key).Replace("{trial-days}", TrialDaysValue.ToString());
        }

        #endregion

        #region Backstage and dialogs

        public void CloseBackstage()
        {
            applicationButton.ClosePopup();
        }

        public void ShowNewBackstagePage()
        {
            ShowBackstage(superTabItemNew);
        }

        /// <summary>
        /// True while an empty project's settings were changed and not saved.
        /// </summary>
        public bool HeaderNeedsSave => mFile != null && mFile.IsEmptyFile && changesWereMade;

        private void ShowBackstage(SuperTabItem tab)
        {
            superTabBackstage.SelectedTab = tab;
            superTabBackstage.Visible = true;
            superTabBackstage.BringToFront();
        }

        public void ShowPurchaseDialog()
        {
            Global.Purchase(UPSHelper.Instance.IsExpired(), false);
        }

        public void ShowGetStartedDialog(HTrack.Events triggerEvent, bool showGetStartedToStartTrial, Action openActionCallback, bool dontShowAgainBox = false)
        {
            UPSHelper.Instance.ShowGetStartedDialog(triggerEvent, showGetStartedToStartTrial, openActionCallback, dontShowAgainBox);
        }

        /// <summary>
        /// No what's-new content comes with this version; the dialogs of the start count as
        /// presented.
        /// </summary>
        private void ShowWhatsNewDialog()
        {
            dialogsAfterAppStartPresented = true;
        }

        #endregion

        /// <summary>
        /// A date as the program writes dates (its default format).
        /// </summary>
        public static string GetCorrectStringFormatDate(DateTime date)
        {
            return date == DateTime.MinValue ? string.Empty : Global.app.OptionsViewDate.GetDefaultDate(date, Global.app.mFile);
        }

        /// <summary>
        /// A click on the ribbon: the user is active (for the idle assistant).
        /// </summary>
        public void NotifyIdleUserActivity()
        {
            lastUserActivity = DateTime.Now;
            idleUserGuidanceHelper?.NotifyUserActivity();
        }
    }
}

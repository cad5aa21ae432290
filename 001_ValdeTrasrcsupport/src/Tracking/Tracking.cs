// Stand-in for the maker's analytics/crash tracking service: it records and sends nothing.
using System;
using System.Collections.Generic;

namespace ValdeTra.src.support.Tracking
{
    /// <summary>
    /// Static, so there is nothing to construct or initialise before calling. No method below reads
    /// its arguments or keeps state between calls, so any argument, including null, is accepted,
    /// and calls may come in any order or from any thread.
    /// </summary>
    public static class Tracking
    {
        public enum TrackedEvents
        {
            AIErix_UsedCreateWithErix,
            AIErix_UsedFromScratch,
            AI_Project_BeginningOfOnboarding,
            EnableEditSubproject,
            FENVEVEX_PleaseSignInDialog_Closed,
            FewDetailsDeclined,
            GetStartedDialogContinued,
            GetStartedDialogDismissed,
            GetStartedDialogStartTrial,
            HostModal_BackButton_Clicked,
            ManageTeamMembers_Dismiss,
            SubscriptionExpired_Dismiss,
            TrialAlmostOver_Dismiss,
            UpgradeDlg_LearnMorePressed,
            UpgradeDlg_UpgradeCancelPressed,
        }

        /// <summary>
        /// Actions passed to Track_StoreEnforcement. Like every enum here, the values are implicit
        /// and follow the order of the members.
        /// </summary>
        public enum TrackStoreEnforcementAction
        {
            CloseAccountCreation,
            CreateAccount,
            Expired_3Options,
            Expired_3OptionsLearnMore,
            Expired_3Options_Close,
            Expired_SignOut,
            Expired_Start30DayTrial_3Options,
            FirstTrialClick,
            FooterLink_PrivacyPolicy,
            FooterLink_RestoreSubscription,
            FooterLink_SubscriptionTerms,
            FooterLink_TermsOfUse,
            GotoAppEnter30Day_3Options,
            GotoAppEnter30Day_Close,
            GotoAppEnter30Day_SignOut,
            GotoFree30DayAppTrial_LearnMore,
            GotoFree30DayAppTrial_StartFree30DayS,
            GotoUpsellBusiness_3Options,
            GotoUpsellBusiness_LearnMore,
            GotoUpsellBusiness_StartFreeBusiness,
            StartTrial_Close,
            StartTrial_Learn_More,
            StartTrial_NeedHelp_Shown,
            StartTrial_Need_Help,
        }

        /// <summary>
        /// Actions passed to Track_AiStatusReportAction. They cover the schedule, save and
        /// onboarding dialogs named in the members.
        /// </summary>
        public enum AiStatusReportActions
        {
            ObSaveToDrive365AfterScheduleReportDialog_CloseButtonClicked,
            ObSaveToDrive365AfterScheduleReportDialog_ClosedByUser,
            ObSaveToDrive365AfterScheduleReportDialog_DontSaveButtonClicked,
            ObSaveToDrive365AfterScheduleReportDialog_SaveButtonClicked,
            STATUS_REPORT_ON_BOARDING_POPUP_IS_ACTIONED,
            STATUS_REPORT_ON_BOARDING_POPUP_IS_CLOSED,
            STATUS_REPORT_ON_BOARDING_POPUP_IS_SHOWN,
            SaveDialog_CloseButton_DismissButton,
            SaveDialog_ClosedByUser,
            SaveDialog_GenerateButton_GenerateAiStatusReportClicked,
            ScheduleDialog_CloseButton_DismissButton,
            ScheduleDialog_ClosedByUser,
            ScheduleDialog_NoThanksButton_DismissButton,
            ScheduleDialog_YesScheduleButton_OpenScheduleDialogClicked,
        }

        /// <summary>
        /// Buttons passed to Track_ClickFromBackstage. The mixed naming styles are the member names
        /// as they stand.
        /// </summary>
        public enum BackstageButtons
        {
            BUTTON_ABOUT,
            BUTTON_LICENSE_SIGNIN,
            BUTTON_LICENSE_SIGNOUT,
            BUY_MORE,
            RENEW,
            SaveVersion_Recent,
            UPGRADE_BUSINESS,
            backstageCancelSubscription,
            buyFromAcoountInfoTab,
            cancelBusinessTrial,
            changePassword,
            restoreSubscription,
        }

        /// <summary>
        /// Actions passed to Track_VisualReports: the four chart additions and the dialog settings.
        /// </summary>
        public enum VisulReports
        {
            BarChartAdd,
            ColumnChartAdd,
            LineChartAdd,
            PieChartAdd,
            VisualReports_Dialog_BackColor,
            VisualReports_Dialog_Color,
            VisualReports_Dialog_ShowHeader,
            VisualReports_Dialog_Style,
            VisualReports_Dialog_Width,
        }

        /// <summary>
        /// Trigger passed to Track_Switch_View. _unknown comes first, so it is the value 0, which
        /// is also what default(SwitchViewTrigger) gives.
        /// </summary>
        public enum SwitchViewTrigger
        {
            _unknown,
            AppInterop,
            CurrentViewRefresh,
            DEFAULT_VIEW,
            MoreDialog,
            dropMenu,
            searchReturn,
        }

        /// <summary>
        /// Used by both Track_Click_BuyNow and Track_Click_SubscriptionMoreInformation, so those
        /// two calls share one set of sources.
        /// </summary>
        public enum BuyNowSources
        {
            SubscriptionExpired,
            TrialAlmostOver,
            TrialOver,
        }

        /// <summary>
        /// Shared by Track_InsertResource and Track_InsertRecurringTask.
        /// </summary>
        public enum InsertNewItemSources
        {
            RightClickMenu,
        }

        public enum SignInSources
        {
            GetStartedDialog,
        }

        /// <summary>
        /// RefreshTeamMembersSources and AddTeamMemberSources have the same member names but are
        /// distinct types. A value of one cannot be passed where the other is expected without a
        /// cast.
        /// </summary>
        public enum RefreshTeamMembersSources
        {
            GTT,
            ProjectPlan,
        }

        public enum AddTeamMemberSources
        {
            GTT,
            ProjectPlan,
        }

        /// <summary>
        /// The screen's scaling as a crash report would carry it.
        /// </summary>
        public class ScreenScalingInfo
        {
            /// <summary>
            /// Nothing in Tracking sets or reads these four values; they are plain get/set
            /// properties with no validation.
            /// </summary>
            public float ScalingFactor { get; set; }

            public int WindowsScaling { get; set; }

            public float DpiX { get; set; }

            public float DpiY { get; set; }
        }

        /// <summary>
        /// The optional properties dictionary defaults to null. The body never touches e or
        /// properties, so a null exception does not throw.
        /// </summary>
        public static void TrackError(Exception e, Dictionary<string, string> properties = null)
        {
        }

        /// <summary>
        /// Free-form event name, as opposed to the TrackedEvents overload below.
        /// </summary>
        public static void TrackEvent(string name, Dictionary<string, string> properties = null)
        {
        }

        /// <summary>
        /// Because once has a default, a call with just an enum value binds here rather than to the
        /// string overload. The body keeps no record of earlier events, so once and properties have
        /// no effect in this class.
        /// </summary>
        public static void TrackEvent(TrackedEvents trackedEvent, bool once = true, Dictionary<string, string> properties = null)
        {
        }

        /// <summary>
        /// addTime and flush both default to true. No log file is opened or written by this body.
        /// </summary>
        public static void WriteLocalLogLine(string line, bool addTime = true, bool flush = true)
        {
        }

        public static void Track_DialogOpened(string dialogName)
        {
        }

        public static void Track_StoreEnforcement(TrackStoreEnforcementAction action)
        {
        }

        public static void Track_AiStatusReportAction(AiStatusReportActions action)
        {
        }

        public static void Track_ClickFromBackstage(BackstageButtons button)
        {
        }

        public static void Track_VisualReports(VisulReports action)
        {
        }

        /// <summary>
        /// Takes the view name, how long the switch took and what triggered it; nothing is measured
        /// here, because the caller supplies the duration.
        /// </summary>
        public static void Track_Switch_View(string viewName, TimeSpan duration, SwitchViewTrigger trigger)
        {
        }

        /// <summary>
        /// The three Track_Switch* methods share one shape: a name plus a flag telling whether the
        /// item belongs to resources rather than tasks.
        /// </summary>
        public static void Track_SwitchTable(string tableName, bool isResourceTable)
        {
        }

        public static void Track_SwitchGroup(string groupName, bool isResourceGroup)
        {
        }

        public static void Track_SwitchFilter(string filterName, bool isResourceFilter)
        {
        }

        public static void Track_Click_BuyNow(BuyNowSources source)
        {
        }

        /// <summary>
        /// Shares BuyNowSources with Track_Click_BuyNow, so the same three expiry or trial states
        /// identify where the click came from.
        /// </summary>
        public static void Track_Click_SubscriptionMoreInformation(BuyNowSources source)
        {
        }

        public static void Track_Click_RefreshTeamMembers(RefreshTeamMembersSources source)
        {
        }

        public static void Track_Click_AddTeamMember(AddTeamMemberSources source)
        {
        }

        public static void Track_SignIn(SignInSources source)
        {
        }

        public static void Track_InsertResource(InsertNewItemSources source)
        {
        }

        public static void Track_InsertRecurringTask(InsertNewItemSources source)
        {
        }
    }
}

using Velvario.GalraLix.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Velvario.GalraLix.src.Utils
{
    /// <summary>
    /// A service that allows tracking analytics events via HTrack.
    /// </summary>
    public static class HTrack
    {
        /// <summary>
        /// The window messages of the mouse clicks that controls check before acting on them.
        /// </summary>
        public static class WM
        {
            public const int WM_LBUTTONDOWN = 0x0201;
            public const int WM_LBUTTONDBLCLK = 0x0203;
        }

        /// <summary>
        /// Serialized by Json.NET as the POST body. The public field names become the JSON keys
        /// Name, Timestamp and Url, so renaming a field changes what the endpoint receives.
        /// </summary>
        public sealed class HTrackClickData
        {
            public readonly string Name;
            /// <summary>
            /// Holds DateTime.UtcNow.Ticks, which counts 100-nanosecond ticks rather than Unix
            /// seconds or milliseconds. One second adds 10,000,000.
            /// </summary>
            public readonly long Timestamp;
            /// <summary>
            /// Null when no url is given. Json.NET still writes the key, with a null value.
            /// </summary>
            public readonly string Url;

            public HTrackClickData(string name, long timestamp, string url = null)
            {
                Name = name;
                Timestamp = timestamp;
                Url = url;
            }
        }

        #region Events
        /// <summary>
        /// The list of all events that can be tracked via HTrack.
        /// Each event has a unique name which need to be used with HTrack.
        /// </summary>
        public enum Events
        {
            /// <summary>
            /// This event is track when the app starts.
            /// </summary>
            HPP_OpenApp,

            /// <summary>
            /// This event is track when the app is initialized (after start)
            /// </summary>
            HPP_InitApp,

            /// <summary>
            /// GetStarted screen open event
            /// </summary>
            HPP_GetStarted_Open,

            /// <summary>
            /// GetStarted screen close event
            /// </summary>
            HPP_GetStarted_Close,

            /// <summary>
            /// SignIn screen open event
            /// </summary>
            HPP_SignIn_Open,

            /// <summary>
            /// SignIn screen close event
            /// </summary>
            HPP_SignIn_Close,

            /// <summary>
            /// SignUp screen open event
            /// </summary>
            HPP_SignUp_Open,

            /// <summary>
            /// SignUp screen close event
            /// </summary>
            HPP_SignUp_Close,

            /// <summary>
            /// Triggered whenever a license is activated for newly installed app
            /// </summary>
            HPP_EditFirstTime,

            /// <summary>
            /// Triggered whenever a file is oppened
            /// </summary>
            HPP_OpenFile,

            /// <summary>
            /// Triggered whenever app is asking to print
            /// </summary>
            HPP_Print,

            /// <summary>
            /// Triggered whenever app is asking to save
            /// </summary>
            HPP_Save,
            /// <summary>
            /// Triggered whenever an Export is triggered
            /// </summary>
            HPP_Export,

            /// <summary>
            /// Triggered when Erix event is registered
            /// </summary>
            HPP_ErixClick,

            /// <summary>
            /// Triggered when a Purchase is initiated
            /// </summary>
            HPP_PurchaseClick,

            // Ads
            HPP_Ads_GetStarted_ClickStartTrial,
            HPP_Ads_GetStarted_ClickContinue,
            HPP_Ads_GetStarted_ClickSignIn,
            HPP_Ads_GetStarted_ClickTermsOfUse,
            HPP_Ads_GetStarted_ClickPrivacyPolicy,
            HPP_Ads_GetStarted_Dismiss,

            HPP_Ads_ActivationBar_ClickActivate,

            HPP_Ads_ShareProjectBar_ClickShare,
            HPP_Ads_ShareProjectBar_Dismiss,

            HPP_Ads_InviteTeamMember_ClickInvite,
            HPP_Ads_InviteTeamMember_Dismiss,

            HPP_Ads_PurchaseBar_ClickBuy,
            HPP_Ads_PurchaseBar_ClickRenew,
            HPP_Ads_PurchaseBar_Dismiss,

            HPP_Ads_TrialAlmostOver_ClickBuyNow,
            HPP_Ads_TrialAlmostOver_ClickAlreadyPurchased,
            HPP_Ads_TrialAlmostOver_ClickMoreInformation,
            HPP_Ads_TrialAlmostOver_Dismiss,

            HPP_Ads_TrialOver_ClickBuyNow,
            HPP_Ads_TrialOver_ClickAlreadyPurchased,
            HPP_Ads_TrialOver_ClickMoreInformation,
            HPP_Ads_TrialOver_Dismiss,

            HPP_Ads_SubscriptionExpired_ClickBuyNow,
            HPP_Ads_SubscriptionExpired_ClickAlreadyPurchased,
            HPP_Ads_SubscriptionExpired_ClickMoreInformation,
            HPP_Ads_SubscriptionExpired_Dismiss,

            HPP_Ads_StartTrialPopup_ClickStart,
            HPP_Ads_StartTrialPopup_Dismiss,

            HPP_Ads_DownloadPopup_ClickDownload,
            HPP_Ads_DownloadPopup_Dismiss,

            HPP_Ads_PurchasePP365Popup_ClickPurchase,
            HPP_Ads_PurchasePP365Popup_Dismiss,

            HPP_Ads_PurchaseCompleteEditorPopup_ClickPurchase,
            HPP_Ads_PurchaseCompleteEditorPopup_Dismiss,

            HPP_Ads_ChatWithErix_ClickChatNow,
            HPP_Ads_ChatWithErix_Dismiss,

            HPP_Ads_Popup_UpgradeToBusiness_Click,
            HPP_Ads_Popup_UpgradeToBusiness_Dismiss,
            HPP_Ads_Backstage_UpgradeToBusiness_Click,

            // Protect
            HPP_ProtectEditing_ProtectDialog,
            HPP_ProtectEditing_UnprotectDialog,
            HPP_ProtectEditing_AllowEditingDialog,
            HPP_ProtectEditing_ProtectEditing,
            HPP_ProtectEditing_UnprotectEditing,
            HPP_ProtectEditing_UnlockField,

            // Baselines
            HPP_SetBaseline_EntireProject,
            HPP_SetBaseline_SelectedTasks,

            // Interim plan
            HPP_SetInterimPlan_SelectedTasks,
            HPP_SetInterimPlan_EntireProject,

            HPP_SetBaseline,
            HPP_SetBaseline1,
            HPP_SetBaseline2,
            HPP_SetBaseline3,
            HPP_SetBaseline4,
            HPP_SetBaseline5,
            HPP_SetBaseline6,
            HPP_SetBaseline7,
            HPP_SetBaseline8,
            HPP_SetBaseline9,
            HPP_SetBaseline10,


            // Baselines
            HPP_ClearBaseline_EntireProject,
            HPP_ClearBaseline_SelectedTasks,

            // Interim plan
            HPP_ClearInterimPlan_SelectedTasks,
            HPP_ClearInterimPlan_EntireProject,
            HPP_OpenEncryptedMpp,
            HPP_SaveEncryptedMpp,

            // WhatsNew
            HPP_WhatsNew_Close,
            HPP_WhatsNew_Dismiss,

            // Collaboration
            HPP_OpenIndividualShare,
            HPP_OpenCollectiveShare,
            HPP_OpenPortalProject,
            HPP_NewPortalProject,

            HPP_GetScalingSuccessful,
            HPP_GetScalingInsuccessful,


            // EnhancedCalendar View
            HPP_EC_OpenCalendar,
            HPP_EC_CheckMSCalendar,
            HPP_EC_Print,
            HPP_EC_ExportPdf,
            HPP_EC_ExportPng,

            // VisualReports View Ribbon Tab
            HPP_VR_Ribbon_NewBlank,
            HPP_VR_Ribbon_NewBlankTable,
            HPP_VR_Ribbon_NewBlankChart,
            
            HPP_VR_Ribbon_Design_InsertImage,
            HPP_VR_Ribbon_Design_InsertChart,
            HPP_VR_Ribbon_Design_InsertTable,
            HPP_VR_Ribbon_Design_InsertTextbox,
            HPP_VR_Ribbon_Design_RenameReport,
            HPP_VR_Ribbon_Design_ReportsOrganizer,
            HPP_VR_Ribbon_Design_PageBreaks,
            HPP_VR_Ribbon_Design_PageSetup,

            HPP_VR_Print,
            HPP_VR_ExportPdf,
            HPP_VR_ExportPng,

            HPP_VR_Preset_Burndown,
            HPP_VR_Preset_CriticalTasks,
            HPP_VR_Preset_LateTasks,
            HPP_VR_Preset_Milestones,
            HPP_VR_Preset_ProjectGoals,
            HPP_VR_Preset_ProjectStatus,
            HPP_VR_Preset_ResourceOverview,
            HPP_VR_Preset_SCurve,
            HPP_VR_Preset_TaskCostOverview,
            HPP_VR_Preset_UpcomingTasks,

            HPP_HtmlDialog_Open,
            HPP_HtmlDialog_Close,
            HPP_HtmlDialog_PageLoaded,

            // Timeline View
            HPP_TM_Print,
            HPP_TM_ExportPdf,
            HPP_TM_ExportPng,
            HPP_TM_Text_Styles,
            HPP_TM_Font_Controller,
            HPP_TM_Date_Formats,
            HPP_TM_Date_Range,
            HPP_TM_Text_Lines,
            HPP_TM_Add_Existing_Task,
            HPP_TM_Add_New_Task,
            HPP_TM_Add_New_Callout,
            HPP_TM_Add_New_Milestone,
            HPP_TM_Disaplay_As_Task,
            HPP_TM_Disaplay_As_Callout,
            HPP_TM_Remove_From_Timeline,
            HPP_TM_Copy_Visible,
            HPP_TM_Copy_Full,
            HPP_TM_Copy_Share,
            HPP_TM_Zoom_To_Screen,
            HPP_TM_Zoom_In,
            HPP_TM_Zoom_Out,
            HPP_TM_Convert_Callout_To_Task,
            HPP_TM_Convert_Task_To_Callout,
            HPP_TM_Callout_Bracket_Resize,
            HPP_TM_Show_Context_Menu,
            HPP_TM_Delete_Item,
            HPP_TM_Change_TaskBar_RowIndex,
            HPP_TM_Open,

            // WhyUpgrade
            HPP_WhyUpgrade_NonEvent,
            HPP_WhyUpgrade_LearnMoreClick,
            HPP_WhyUpgrade_StartTrialClick,
            HPP_WhyUpgrade_AppRefocus,
            HPP_MoreDetailsOpen,
            HPP_MoreDetailsLoadUrls,

            HPP_WhyUpgrade_BottomAdRight,

            HPP_WhyUpgrade_EnterpriseReports,
            HPP_WhyUpgrade_MyTasks,
            HPP_WhyUpgrade_ScheduledReports,
            HPP_WhyUpgrade_ProtectPlan_Ribbon,
            HPP_WhyUpgrade_ProtectPlan_OptionDialog,
            HPP_WhyUpgrade_VisualReports,
            HPP_WhyUpgrade_AllowEditFields_Ribbon,
            HPP_WhyUpgrade_AllowEditFields_OptionsDialog,
            HPP_WhyUpgrade_RealTimeCollaboration,
            HPP_WhyUpgrade_Share_Ribbon,
            HPP_WhyUpgrade_Share_Backstage,
            HPP_WhyUpgrade_Share_Bar,
            HPP_WhyUpgrade_Share_ProjectExplorer,
            HPP_WhyUpgrade_ShareView,
            HPP_WhyUpgrade_GlobalSettings,
            HPP_WhyUpgrade_RiskView,
            HPP_WhyUpgrade_RiskView_Options,
            HPP_WhyUpgrade_ActivateButton,
            HPP_WhyUpgrade_EnterPriseTeamPlanner,
            HPP_WhyUpgrade_Recents,
            HPP_WhyUpgrade_SignIn,
            HPP_WhyUpgrade_SignUp,
            HPP_WhyUpgrade_CollaborationSwitch,
            HPP_WhyUpgrade_Subprojects_Computer,
            HPP_WhyUpgrade_SubprojectsDrive365,
            HPP_WhyUpgrade_Projects_Home,
            HPP_WhyUpgrade_Portfolios_Home,
            HPP_WhyUpgrade_Portfolios_Organization,
            HPP_WhyUpgrade_ExportExcel_Backstage,
            HPP_WhyUpgrade_ExportPDF_Backstage,
            HPP_WhyUpgrade_ExportXML_Backstage,
            HPP_WhyUpgrade_ExportDashboard_Backstage,
            HPP_WhyUpgrade_ExportMPP_Backstage,
            HPP_WhyUpgrade_ExportPowerPoint_Backstage,
            HPP_WhyUpgrade_ExportImage_Backstage,
            HPP_WhyUpgrade_ExportCalendar_Backstage,
            HPP_WhyUpgrade_ExportPDF_Ribbon,
            HPP_WhyUpgrade_ExportCalendar_Ribbon,
            HPP_WhyUpgrade_ExportMPP_Ribbon,
            HPP_WhyUpgrade_ExportPowerPoint_Ribbon,
            HPP_WhyUpgrade_ExportImage_Ribbon,
            HPP_WhyUpgrade_ExportExcel_Ribbon,
            HPP_WhyUpgrade_ExportXML_Ribbon,
            HPP_WhyUpgrade_ExportDashboard_Ribbon,
            HPP_WhyUpgrade_Save_Toolbar,
            HPP_WhyUpgrade_Save_Backstage,
            HPP_WhyUpgrade_SaveAsComputer_Backstage,
            HPP_WhyUpgrade_SaveAsSharePoint_Backstage,
            HPP_WhyUpgrade_SaveAsDrive365_Backstage,
            HPP_WhyUpgrade_SaveAsProjectOnline_Backstage,
            HPP_WhyUpgrade_SaveAsBox_Backstage,
            HPP_WhyUpgrade_SaveAsOneDrive_Backstage,
            HPP_WhyUpgrade_SaveAsDropbox_Backstage,
            HPP_WhyUpgrade_SaveAsGoogleDrive_Backstage,
            HPP_WhyUpgrade_SaveAsBaseCamp_Backstage,
            HPP_WhyUpgrade_OpenDrive365_Backstage,
            HPP_WhyUpgrade_OpenDrive365,
            HPP_WhyUpgrade_AddMember,
            HPP_WhyUpgrade_ImportTeam,
            HPP_WhyUpgrade_AssignTeamMemeber,
            HPP_WhyUpgrade_ManageTeam,
            HPP_WhyUpgrade_Team_Organization,
            HPP_WhyUpgrade_DivisionsPicker,
            HPP_WhyUpgrade_Divisions,
            HPP_WhyUpgrade_Schedule_ComboBox,
            HPP_WhyUpgrade_TeamMemberPlanner,
            HPP_WhyUpgrade_TeamMemberWorkSchedule,
            HPP_WhyUpgrade_PageSetUp,
            HPP_WhyUpgrade_PrintPreview,
            HPP_WhyUpgrade_Print,
            HPP_WhyUpgrade_SaveThisProject,
            HPP_WhyUpgrade_OrganizationTemplate,
            HPP_WhyUpgrade_AddToMyCalendar_Gantt,
            HPP_WhyUpgrade_AddToMyCalendar_TaskSheet,
            HPP_WhyUpgrade_NewView_MoreViews,
            HPP_WhyUpgrade_Edit_MoreViews,

            HPP_WhyUpgrade_Notifications_TaskInfo,
            HPP_WhyUpgrade_LevelingResources,
            HPP_WhyUpgrade_LevelingAll,
            HPP_WhyUpgrade_LevelingClear,
            HPP_WhyUpgrade_LevelingTask,

            HPP_WhyUpgrade_TimeEntries,

            HPP_ContentWrap,
            HPP_BestFit,
            HPP_GoogleDrivePicker_SaveToRoot,
            HPP_GoogleDrivePicker_SaveToSelectedFolder,
            HPP_IAM_ShareYourProject,

            // CoPilot
            HPP_OpenFromCopilotEmail
        }
        #endregion

        /// <summary>
        /// End Point for HTrack API
        /// </summary>
        public const string EndpointClick = "https://analytics.example/htrack/click";

        /// <summary>
        /// One shared client is reused for every post instead of creating one per event.
        /// </summary>
        private static readonly HttpClient m_HttpClient = new HttpClient();

        /// <summary>
        /// Track an event that can happen multiple times
        /// </summary>
        /// <param name="e"></param>
        public static void TrackEvent(Events e)
        {
            if (!m_Enabled)
                return;

            // The event is sent under its enum member name, so renaming a member changes the name
            // the endpoint receives.
            TrackEvent(e.ToString());
        }

        /// <summary>
        /// Track an event where the url is needed.
        /// </summary>
        public static void TrackEventWithUrl(Events e, string url)
        {
            if (!m_Enabled)
                return;

            // The url is prefixed rather than sent as given, so "report" is sent as "HPP_report".
            // A null url becomes just "HPP_". The event's own name goes in Name.
            string eventName = "HPP_" + url;
            TrackEvent(e.ToString(), eventName);
        }

        /// <summary>
        /// Track an event that can happen only once per instalation
        /// </summary>
        /// <param name="ev"></param>
        public static void TrackEventOnce(Events ev)
        {
            if (!m_Enabled)
                return;

            try
            {
                // Loads the persisted set on the calling thread before the background task starts.
                // After the first call this check skips the settings read.
                if (!m_InitializedAlreadyFiredEvents)
                    InitAlreadyFiredEvents();

                // We run it in a separate thread for 2 Reasons:
                // 1) Because it's an IO operation (reads settings) and we don't want to block the main thread.
                // 2) It gives the possibility to have many calls from clients and still not have message saturation
                //  as we store them in local cache without overflowing the server.
                Task.Run(() =>
                {
                    try
                    {
                        // The check, the add and the save happen under one lock, so concurrent
                        // calls for the same event persist it and send it at most once.
                        lock (m_FiredEventsCacheLock)
                        {
                            if (m_FiredEventsCache.Contains(ev))
                                return;

                            // The event is marked as fired before anything is sent. If the send
                            // fails, it stays marked and is never sent again.
                            m_FiredEventsCache.Add(ev);

                            // Save cached version in settings
                            SaveAlreadyFiredEvents();
                        }


                        // Send network message
                        TrackEvent(ev);
                    }
                    catch (Exception) { 
                        // Ignore any exceptions because we don't want HTrack to crash the application 
                        // (we want the crash to be handled by the applciation, not HTrack)
                    }
                });
            }
            catch (Exception) { 
                // Ignore any exceptions because we don't want HTrack to crash the application 
                // (we want the crash to be handled by the applciation, not by HTrack)
            }
        }

        private static void TrackEvent(string eventName, string url=null)
        {
            try
            {
                // The timestamp is taken on the calling thread, so it records when the event
                // happened, not when the background post runs.
                var eventData = new HTrackClickData(eventName, DateTime.UtcNow.Ticks, url);
                // Make network operation on a new thread
                Task.Run(() =>
                {
                    try
                    {
                        var c = new StringContent(JsonConvert.SerializeObject(eventData), Encoding.UTF8, "application/json");
                        // The returned task is not awaited. No status or response is checked, and
                        // only exceptions thrown before the task is returned reach the catch
                        // below.
                        m_HttpClient.PostAsync(EndpointClick, c);
                    }
                    catch (Exception) { 
                        // Ignore any exceptions because we don't want HTrack to crash the application 
                        // (we want the crash to be handled by the applciation, not by HTrack)
                    }
                });
            }

            catch (Exception) {
                // Ignore any exceptions because we don't want HTrack to crash the application 
                // (we want the crash to be handled by the applciation, not by HTrack)
            }
        }

        #region  Init and manage AlreadyFiredEvents cache
        /// <summary>
        /// Guards both the in-memory set and the settings write made from it. Monitor locks are
        /// reentrant, so SaveAlreadyFiredEvents can take this lock again while TrackEventOnce
        /// already holds it.
        /// </summary>
        private static object m_FiredEventsCacheLock = new object();
        /// <summary>
        /// Holds event names, each at most once. The set is persisted in settings so that "once"
        /// spans restarts of the app.
        /// </summary>
        private static readonly HashSet<Events> m_FiredEventsCache = new HashSet<Events>();
        private static bool m_Initialized = false;
        private static bool m_InitializedAlreadyFiredEvents = false;

        /// <summary>
        /// Reads the saved on/off flag. Events tracked before this runs use the default of enabled.
        /// </summary>
        public static void Init()
        {
            try
            {
                string enabled = Settings.Default.HTrack_Enabled;
                // A missing or empty setting leaves tracking at its current value, which is true
                // by default.
                if (!string.IsNullOrEmpty(enabled))
                    m_Enabled = bool.Parse(enabled);

                m_Initialized = true;
            }
            catch (Exception) {
                // Ignore any exceptions because we don't want HTrack to crash the application 
                // (we want the crash to be handled by the applciation, not HTrack)
            }
        }

        /// <summary>
        /// Enable/Disable tracking.
        /// This is permanently saved in settings, that's why it would impact all future starts of the app.
        /// </summary>
        /// <param name="enabled"></param>
        public static void SetEnabled(bool enabled)
        {
            try {
                // Set before the settings save, so the change takes effect for this run even if
                // Save throws.
                m_Enabled = enabled;
                Settings.Default.HTrack_Enabled = enabled.ToString();
                Settings.Default.Save();
            }
            catch (Exception)
            {
                // Ignore any exceptions because we don't want HTrack to crash the application 
                // (we want the crash to be handled by the applciation, not HTrack)
            }
        }

        /// <summary>
        /// Stays true until Init reads a saved "False" or SetEnabled(false) is called.
        /// </summary>
        private static bool m_Enabled = true;

        /// <summary>
        /// Initialize cahched version of FiredEvents from settings.
        /// Need to be called once per app instance.
        /// </summary>
        private static void InitAlreadyFiredEvents()
        {
            try
            {
                lock (m_FiredEventsCacheLock)
                {
                    // Cleared first so a reload replaces the set instead of merging into it.
                    m_FiredEventsCache.Clear();

                    // Populate cached version from settings
                    string serialized = Settings.Default.HTrack_FiredEvents_JSON;
                    if (!string.IsNullOrEmpty(serialized))
                    {
                        // Names are stored as strings, so reordering enum members is harmless. A
                        // stored name that no longer matches a member throws, and the set then
                        // stays empty, so every once-only event can fire again.
                        var tmp = JsonConvert.DeserializeObject<HashSet<Events>>(serialized, new StringEnumConverter());
                        // The text "null" deserializes to null, which is treated like an empty
                        // setting.
                        if (tmp != null)
                        {
                            foreach (var item in tmp)
                                m_FiredEventsCache.Add(item);
                        }
                    }
                }
            }
            catch (Exception) {
                // Ignore any exceptions because we don't want HTrack to crash the application 
                // (we want the crash to be handled by the applciation, not HTrack)
            }

            // This is outside the try, so a failed load is not retried on later calls.
            m_InitializedAlreadyFiredEvents = true;
        }

        private static void SaveAlreadyFiredEvents()
        {
            try
            {
                lock (m_FiredEventsCacheLock)
                {
                    // Save cached version in settings
                    string serialized = JsonConvert.SerializeObject(m_FiredEventsCache, new StringEnumConverter());
                    Settings.Default.HTrack_FiredEvents_JSON = serialized;
                    Settings.Default.Save();
                }
            }
            catch (Exception) { 
                // Ignore any exceptions because we don't want HTrack to crash the application 
                // (we want the crash to be handled by the applciation, not HTrack)
            }
        }
        #endregion

    }
}

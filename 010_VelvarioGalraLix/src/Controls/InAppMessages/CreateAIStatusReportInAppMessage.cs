/*
 * Shows a bottom-right HTML popup that invites the user to create an AI status report, built on
 * HtmlInAppMessage. ShowAfter constructs the popup and hands it to InAppMessagesManager with a
 * delay. When the manager calls Execute, the popup is placed against the window's client area on
 * the UI thread, and the base shows it only if CanShowMessage passes. The popup is meant to appear
 * only while the file's report history is empty and the save-project message is neither pending
 * nor visible. Showing, clicking the button and closing each update the onboarding hook status and
 * send a tracking event.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velvario.GalraLix.src.UPS;
using Velvario.InAppMessages.Core;
using ValdeTra.src.support.Tracking;
using UPSClient_PCL.src.Models;
using UPSClient_PCL.src.Models.Onboarding;


using static ValdeTra.src.support.Tracking.Tracking;

namespace Velvario.GalraLix.src.Controls.InAppMessages
{
    /// <summary>
    /// Message inviting the user to create an AI status report for the current project.
    /// </summary>
    public sealed class CreateAIStatusReportInAppMessage : HtmlInAppMessage
    {
        /// <summary>
        /// Each text property looks up a translation and falls back to the English literal when
        /// GetTranslation returns null.
        /// </summary>
        private string _title => GetTranslation("kCreateAIStatusReportInAppMessageTitle") ?? "See your project at a glance";
        private string _description => GetTranslation("kCreateAIStatusReportInAppMessageDescription") ??
                                      "Get an AI-powered status report to view your progress, delays, completed work, and what needs your attention next";
        private string _showReportButtonText => GetTranslation("kCreateAIStatusReportInAppMessageShowReportButtonText") ?? "Show me the report";
        
        /// <summary>
        /// Returns null for an empty result or a result containing "no such key", so the ??
        /// fallbacks above apply.
        /// </summary>
        private static string GetTranslation(string key)
        {
            string value = Global.lang.ValueForKey(key);
            return string.IsNullOrEmpty(value) || value.Contains("no such key") ? null : value;
        }
        
        /// <summary>
        /// The click handler must be registered before the browser finishes loading, because the
        /// base attaches handlers only in its DocumentCompleted step.
        /// </summary>
        public CreateAIStatusReportInAppMessage()
        {
            SetupLayout();
            SetupCallbacks();
        }

        private void SetupLayout()
        {
            Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            // The size is scaled and rounded up, so at a scaling factor of 1.5 the popup is 555 by
            // 240 pixels.
            Size = new Size(GetScaledValue(370), GetScaledValue(160));
        }

        /// <summary>
        /// Places the popup 40 pixels from the right and 60 from the bottom of the client area, so
        /// a 1920-pixel-wide client and a 370-pixel popup give x = 1510.
        /// </summary>
        private void UpdateLocation()
        {
            Location = new Point(Global.app.ClientSize.Width - Width - 40,
                    Global.app.ClientSize.Height - Height - 60);
        }

        public override void Execute()
        {
            if (Global.app == null) return;
            // Location must be set on the UI thread, and it is set before base.Execute so the
            // panel is already in place when it is added to the window.
            if (Global.app.InvokeRequired)
            {
                Global.app.Invoke(new Action(UpdateLocation));
            }
            else
            {
                UpdateLocation();
            }
            base.Execute();
            // The hook is marked Viewed and the showing is tracked only when the base has shown
            // the panel.
            if (Parent == null) return;
            Global.app.UpdateAIStatusReportHookAndReload(AIStatusReportHookType.Onboarding, AIStatusReportHookStatus.Viewed);
            Tracking.Track_AiStatusReportAction(Tracking.AiStatusReportActions.STATUS_REPORT_ON_BOARDING_POPUP_IS_SHOWN);

        }

        private void SetupCallbacks()
        {
            RegisterClickHandler("btn-show-report", OnShowReportClick);
        }
        /// <summary>
        /// The popup is closed first, then the report is opened and the hook is marked Actioned, so
        /// a reload triggered by the hook update does not find this popup still on screen.
        /// </summary>
        private void OnShowReportClick(object sender, HtmlElementEventArgs e)
        {
            Close();
            Global.app.ShowAIStatusReport(AIStatusReportHookType.Onboarding);
            Global.app.UpdateAIStatusReportHookAndReload(AIStatusReportHookType.Onboarding, AIStatusReportHookStatus.Actioned);
            Tracking.Track_AiStatusReportAction(Tracking.AiStatusReportActions.STATUS_REPORT_ON_BOARDING_POPUP_IS_ACTIONED);
        }

        public override string GetHtmlString()
        {
            var htmlString =
                ReadHtmlFromProject("AIStatusReport.CreateAIStatusReportMessagePopup.html");

            var aiImageSource = "data:image/png;base64," +
                                ReadImageAsBase64FromProject("AIStatusReport.Images.stars.png");

            // Extra CSS is injected only above 100% scaling, and at 1.0 or below the placeholder
            // becomes an empty string.
            var scaledStyles = Global.app.ScalingFactor > 1.0f ? BuildScaledStyles(Global.app.ScalingFactor) : string.Empty;

            // The placeholders are replaced in order, and any placeholder missing from the HTML is
            // left alone.
            return htmlString
                .Replace("{{AIImageSource}}", aiImageSource)
                .Replace("{{ScaledStyles}}", scaledStyles)
                .Replace("{{Title}}", _title)
                .Replace("{{Description}}", _description)
                .Replace("{{ShowReportButtonText}}", _showReportButtonText);
        }
        
        public override bool CanShowMessage()
        {
            var reports = Global.app.mFile.AiStatusReportHistory.GetReports();
            // Requires an empty report history, no pending or visible save-project message and no
            // bottom-right ad, so this popup never overlaps those two.
            return reports.Count <= 0 && !ObSaveInDrive365InAppMessage.IsPendingOrVisible && !Global.app.IsBottomRightAdVisible;
        }

        public static readonly TimeSpan ShowDelay = TimeSpan.FromSeconds(60);
        /// <summary>
        /// Read by ObSaveInDrive365InAppMessage when that message is dismissed, to decide whether
        /// to schedule this popup from there.
        /// </summary>
        internal static bool ScheduledFromOpenExistingProject = false;

        /// <summary>
        /// The popup is constructed immediately, so its size comes from the scaling factor at
        /// scheduling time. Its position is set later, in Execute.
        /// </summary>
        public static CreateAIStatusReportInAppMessage ShowAfter(TimeSpan delay)
        {
            var aiMessage = new CreateAIStatusReportInAppMessage();
            InAppMessagesManager.Instance.ScheduleMessage(aiMessage, delay);
            return  aiMessage;
        }

        /// <summary>
        /// Builds scaled CSS styles for HTML content based on the screen scaling factor
        /// </summary>
        private static string BuildScaledStyles(float scale)
        {
            // Each size is rounded up. At a scale of 1.25 this gives a title of 19px with an 8px
            // margin, a description of 18px with a 13px margin, 15px buttons and 10px by 18px
            // padding.
            var titleSize = (int)Math.Ceiling(15 * scale);
            var titleMargin = Math.Ceiling(6 * scale);
            var descriptionSize = (int)Math.Ceiling(14 * scale);
            var descriptionMargin = Math.Ceiling(10 * scale);
            var buttonSize = (int)Math.Ceiling(12 * scale);
            var buttonPadding = Math.Ceiling(14 * scale);
            var buttonPaddingVertical = (int)Math.Ceiling(8 * scale);
            
            return $@"
                <style>
                    .title {{ font-size: {titleSize}px; margin-bottom: {titleMargin}px; }}
                    .description {{ font-size: {descriptionSize}px; margin-bottom: {descriptionMargin}px; }}
                    button.primary {{ font-size: {buttonSize}px; }}
                    button.padding {{ padding: {buttonPaddingVertical}px {buttonPadding}px; }}
                </style>";
        }

        protected override void OnCloseClicked()
        {
            //Reset hooks so that it shows again
            Global.app.UpdateAIStatusReportHookAndReload(AIStatusReportHookType.Onboarding, AIStatusReportHookStatus.RemindLater);
            // The base calls this before Close, so the hook is set to RemindLater while the panel
            // is still attached.
            Tracking.Track_AiStatusReportAction(Tracking.AiStatusReportActions.STATUS_REPORT_ON_BOARDING_POPUP_IS_CLOSED);
        }
    }
}

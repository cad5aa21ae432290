/*
 * Shows an onboarding popup that suggests saving the project to the drive, with "save now" and
 * "learn more" buttons. The static IsPendingOrVisible flag is set when the popup is scheduled and
 * cleared by either button or by closing it. CreateAIStatusReportInAppMessage reads this flag so
 * the two popups do not show together. Dismissing the popup can chain-schedule that AI report
 * popup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velvario.GalraLix.src.UPS;
using Velvario.InAppMessages.Core;
using UPSClient_PCL.src.Models.Onboarding;

namespace Velvario.GalraLix.src.Controls.InAppMessages
{
    /// <summary>
    /// Onboarding message suggesting to save the project in Drive 365.
    /// </summary>
    public sealed class ObSaveInDrive365InAppMessage : HtmlInAppMessage
    {

        public static readonly TimeSpan ShowDelay = TimeSpan.FromMinutes(1);
        /// <summary>
        /// Shared across instances: ShowAfter sets it, and each button handler and OnCloseClicked
        /// clear it.
        /// </summary>
        internal static bool IsPendingOrVisible = false;
        
        public ObSaveInDrive365InAppMessage()
        {
            SetupLayout();
            SetupCallbacks();
        }

        /// <summary>
        /// Unlike the AI report popup, this one is positioned at construction from the window's
        /// outer size. A 1280×800 window at scale 1 gives x = 890 and y = 545.
        /// </summary>
        private void SetupLayout()
        {
            Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            Size = new Size(GetScaledValue(350), GetScaledValue(199));
            Location = new Point(Global.app.Width - Width - 40,
                    Global.app.Height - Height - 56);
        }

        private void SetupCallbacks()
        {
            RegisterClickHandler("btn-save-now", OnSaveNowClick);
            RegisterClickHandler("btn-learn-more", OnLearnMoreClick);
        }
        
        /// <summary>
        /// The flag is cleared before Close so CreateAIStatusReportInAppMessage can show once this
        /// popup is gone. The popup is closed before the save starts.
        /// </summary>
        private void OnSaveNowClick(object sender, HtmlElementEventArgs e)
        {
            IsPendingOrVisible = false;
            Close();
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.Save_Project, "ClickSaveNow");
            Global.app.SaveAs("drive365", null, null);
        }

        /// <summary>
        /// This handler leaves the popup open and only opens the help page.
        /// </summary>
        private void OnLearnMoreClick(object sender, HtmlElementEventArgs e)
        {
            IsPendingOrVisible = false;
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.Save_Project, "ClickLearnMore");
            PCUtils.OpenUrl("https://www.vendor.example/save-your-first-project/");
        }

        public override string GetHtmlString()
        {
            return ReadHtmlFromProject("Onboarding.SaveYourProject.html");
        }
        
        /// <summary>
        /// The popup shows only while onboarding is on, no bottom-right ad is visible and the user
        /// has not yet saved to the drive.
        /// </summary>
        public override bool CanShowMessage()
        {
            if(!Global.app.IsOnboardingExperienceOn) return false;
            if (Global.app.IsBottomRightAdVisible) return false;
            if(Global.app.UserSavedInDrive365) return false;
            return true;
        }

        protected override void OnCloseClicked() 
        {
            IsPendingOrVisible = false;
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.Save_Project, "DismissMessage");
            // The AI report popup is scheduled here, with its 60-second delay, only when status
            // report hooks are enabled and that popup's ScheduledFromOpenExistingProject flag is
            // set.
            if (Global.ShouldShowCopilotStatusReportHooks && CreateAIStatusReportInAppMessage.ScheduledFromOpenExistingProject)
            {
                ScheduleAIStatusReportMessage();
            }
        }
        
        private static void ScheduleAIStatusReportMessage()
        {
            CreateAIStatusReportInAppMessage.ShowAfter(CreateAIStatusReportInAppMessage.ShowDelay);
        }
        
        /// <summary>
        /// The flag is raised before construction and scheduling, so it already blocks the AI
        /// report popup during the one-minute wait.
        /// </summary>
        public static ObSaveInDrive365InAppMessage ShowAfter(TimeSpan delay)
        {
            IsPendingOrVisible = true;
            ObSaveInDrive365InAppMessage alert = new ObSaveInDrive365InAppMessage();
            InAppMessagesManager.Instance.ScheduleMessage(alert, delay);
            return alert;
        }
    }
}

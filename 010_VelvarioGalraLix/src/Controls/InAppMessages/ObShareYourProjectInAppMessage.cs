using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Velvario.GalraLix.src.UPS;
using Velvario.InAppMessages.Core;
using Velvario.Utils;
using UPSClient_PCL.src.Models.Onboarding;
using Global = Velvario.GalraLix.Global;

namespace Velvario.GalraLix.src.Controls.InAppMessages
{
    /// <summary>
    /// Onboarding message suggesting to share the project.
    /// </summary>
    public sealed class ObShareYourProjectInAppMessage : HtmlInAppMessage
    {

        public static readonly TimeSpan ShowDelay = TimeSpan.FromMinutes(2);
        
        public ObShareYourProjectInAppMessage()
        {
            SetupLayout();
            SetupCallbacks();
        }
        
        private void SetupLayout()
        {
            Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            Size = new Size(GetScaledValue(350), GetScaledValue(184));
            Location = new Point(Global.app.Width - Width - 40,
                    Global.app.Height - Height - 56);
        }

        private void SetupCallbacks()
        {
            RegisterClickHandler("btn-share-now", OnShareNowClick);
            RegisterClickHandler("btn-learn-more", OnLearnMoreClick);
        }
        
        private void OnShareNowClick(object sender, HtmlElementEventArgs e)
        {
            Close();
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.Share_Project, "ClickShareNow");
            Global.app.ShowShareDialog(Utils.HTrack.Events.HPP_IAM_ShareYourProject, null, null);
        }

        /// <summary>
        /// Leaves the panel open; only the Share and close buttons close it.
        /// </summary>
        private void OnLearnMoreClick(object sender, HtmlElementEventArgs e)
        {
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.Share_Project, "ClickLearnMore");
            PCUtils.OpenUrl("https://www.vendor.example/share-your-first-project/");
        }

        public override string GetHtmlString()
        {
            return ReadHtmlFromProject("Onboarding.ShareYourProject.html");
        }
        
        /// <summary>
        /// Only shown after the user has saved to Drive 365, the current file is stored there, and
        /// the project has not been shared yet.
        /// </summary>
        public override bool CanShowMessage()
        {
            if(!Global.app.IsOnboardingExperienceOn) return false;
            if (Global.app.IsBottomRightAdVisible) return false;
            if(Global.app.UserSharedProject) return false;
            if (!Global.app.UserSavedInDrive365)  return false;
            // File must be on Drive 365.
            if (!Global.app.FileIsOnDrive365()) return false;
            return true;
        }

        protected override void OnCloseClicked() 
        {
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.Share_Project, "DismissMessage");
        }

        /// <summary>
        /// Nothing blocks this hint from showing alongside the others; only the ad check applies.
        /// </summary>
        public static ObShareYourProjectInAppMessage ShowAfter(TimeSpan delay)
        {
            ObShareYourProjectInAppMessage alert = new ObShareYourProjectInAppMessage();
            InAppMessagesManager.Instance.ScheduleMessage(alert, delay);
            return alert;
        }
    }
}

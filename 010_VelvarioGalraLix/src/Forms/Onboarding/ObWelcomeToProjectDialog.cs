/*
 * Shows a modal onboarding dialog built from a bundled HTML page that offers to open an existing
 * project, create a new one, or skip. Each button in the page is routed by element id to a handler
 * that logs a tracking event, saves a first-action string, stores the choice in DialogAction and
 * closes the form. The static Show method runs the dialog, reads DialogAction once it has closed,
 * and then starts the matching follow-up flow. Exceptions anywhere in that sequence are reported
 * to tracking instead of reaching the caller.
 */
using System;
using Velvario.GalraLix.Controls.WebView;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.src.Forms.BRAVAREN;
using Velvario.GalraLix.src.UPS;
using System.Windows.Forms;
using System.Drawing;
using Velvario.GalraLix.src.Controls.InAppMessages;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Forms.Onboarding
{
    public sealed class ObWelcomeToProjectDialog : HtmlDialogHost
    {
        public ObWelcomeToProjectDialogActions DialogAction { get; private set; }

        /// <summary>
        /// The constructor is private, so Show is the only way to create and display this dialog.
        /// </summary>
        private ObWelcomeToProjectDialog()
        {
            Load += ObWelcomeToProjectDialog_Load;

            this.InitDialogSize();

            this.SetupHtmlClickEventHandlers();
            this.Html = ReadHtmlFromVelvarioLocalDialogs("Onboarding.WelcomeToProjectPlan365.html");
        }

        private void ObWelcomeToProjectDialog_Load(object sender, EventArgs e)
        {
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(UPSClient_PCL.src.Models.Onboarding.OnboardingSteps.CloseOpenNewProjectDialog, "OpenDialog");
        }

        private void InitDialogSize()
        {
            // First set up the default scaling factors
            ScalingFactor = Global.app.ScalingFactor;
            this.SetScrollBars(true);
            // Layout is suspended so the size change and the height clamp below are applied
            // together when ResumeLayout runs.
            this.SuspendLayout();

            // Size of the browser
            this.Size = new Size(GetScaledValue(600), GetScaledValue(400));

            // For mini laptops
            if (Screen.PrimaryScreen.WorkingArea.Height < this.Height)
            {
                // Only the height is clamped. For example, with scaled values of 900 by 600 and a
                // working area 540 tall, the height becomes 540 and the width stays 900.
                this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            }

            this.ResumeLayout();
        }

        private void SetupHtmlClickEventHandlers()
        {
            // These keys have to match element ids in the HTML page, or the click on that element
            // reaches none of these handlers.
            this.ClickHandlersById.Add("btn-open-existing-project", this.OnClickOpenExistingProject);
            this.ClickHandlersById.Add("btn-create-new-project", this.OnClickCreateNewProject);
            this.ClickHandlersById.Add("btn-skip", this.OnClickSkip);
        }

        private void OnClickOpenExistingProject(object sender,
            WebViewClickEventArgs e)
        {
            UPSHelper.Instance.TrackingClient
                .TrackOnboardingEvent(UPSClient_PCL.src.Models.Onboarding.OnboardingSteps.CloseOpenNewProjectDialog,
                    "ClickOpenExistingProject");

            // The saved values are "Open", "New" and "Close". Skip and a plain dismissal both save
            // "Close", so this value alone cannot tell them apart.
            UPSHelper.Instance.SaveFirstActionNoWait("Open");

            this.DialogAction = ObWelcomeToProjectDialogActions.OpenExistingProject;

            Close();
        }

        private void OnClickCreateNewProject(object sender,
            WebViewClickEventArgs e)
        {
            UPSHelper.Instance.TrackingClient
                .TrackOnboardingEvent(UPSClient_PCL.src.Models.Onboarding.OnboardingSteps.CloseOpenNewProjectDialog,
                    "ClickCreateNewProject");

            UPSHelper.Instance.SaveFirstActionNoWait("New");

            this.DialogAction = ObWelcomeToProjectDialogActions.CreateNewProject;

            Close();
        }

        private void OnClickSkip(object sender, WebViewClickEventArgs e)
        {
            UPSHelper.Instance.TrackingClient
                .TrackOnboardingEvent(UPSClient_PCL.src.Models.Onboarding.OnboardingSteps.CloseOpenNewProjectDialog,
                    "ClickSkip");

            UPSHelper.Instance.SaveFirstActionNoWait("Close");

            this.DialogAction = ObWelcomeToProjectDialogActions.Skip;

            Close();
        }

        /// <summary>
        /// Dismissing through the window's close control logs its own event but leaves DialogAction
        /// unchanged, so Show runs no follow-up unless a button already set it.
        /// </summary>
        protected override void OnClosePressed()
        {
            base.OnClosePressed();

            UPSHelper.Instance.TrackingClient
                .TrackOnboardingEvent(UPSClient_PCL.src.Models.Onboarding.OnboardingSteps.CloseOpenNewProjectDialog,
                    "DismissDialog");

            UPSHelper.Instance.SaveFirstActionNoWait("Close");
        }

        protected override bool IsAllowedUrl(Uri url)
        {
            return true;
        }

        public static void Show(IWin32Window owner)
        {
            try
            {
                ObWelcomeToProjectDialogActions action = ObWelcomeToProjectDialogActions.NotSet;
                using (var dialog = new ObWelcomeToProjectDialog())
                {
                    dialog.ShowDialog(owner);
                    // DialogAction is copied before the using block disposes the dialog, so the
                    // follow-up below runs with the welcome dialog already gone.
                    action = dialog.DialogAction;
                }

                switch (action)
                {
                    case ObWelcomeToProjectDialogActions.CreateNewProject:
                        ObCreateNewProjectDialog.Show(owner);
                        break;
                    case ObWelcomeToProjectDialogActions.OpenExistingProject:
                        Global.app.OpenLocalFile();
                        // Opening an existing project also schedules two in-app messages, each
                        // with its own delay, and sets a flag for the AI status report message.
                        ObSaveInDrive365InAppMessage.ShowAfter(ObSaveInDrive365InAppMessage.ShowDelay);
                        ObShareYourProjectInAppMessage.ShowAfter(ObShareYourProjectInAppMessage.ShowDelay);
                        CreateAIStatusReportInAppMessage.ScheduledFromOpenExistingProject = true;
                        break;
                    case ObWelcomeToProjectDialogActions.NotSet:
                    // Skip, NotSet and any other value all end with no follow-up action.
                    case ObWelcomeToProjectDialogActions.Skip:

                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // Failures from the dialog or from the follow-up flows are swallowed here after
                // tracking, so callers never see an exception from Show.
                Tracking.TrackError(e);
            }
        }
    }
}

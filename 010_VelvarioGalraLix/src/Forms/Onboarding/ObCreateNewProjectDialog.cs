/*
 * Shows an onboarding choice dialog whose HTML buttons each store a chosen action and close the
 * dialog. The static Show is the entry point: it builds the dialog through the private constructor
 * and runs it modally. It reads DialogAction once the modal loop ends and disposes the dialog,
 * then opens the AI flow, starts a new file, or opens the backstage page after a short delay.
 * Choices with no case in the switch, such as Skip, do nothing further. Any exception in that
 * sequence is tracked instead of reaching the owner.
 */
using Velvario.GalraLix.Controls.WebView;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.src.Controls.InAppMessages;
using Velvario.GalraLix.src.Forms.BRAVAREN;
using Velvario.GalraLix.src.UPS;
using ValdeTra.Mpp;
using ValdeTra.src.support;
using ValdeTra.src.support.Tracking;
using System;
using System.Drawing;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Windows.Forms;
using UPSClient_PCL.src.Models.Onboarding;

namespace Velvario.GalraLix.src.Forms.Onboarding
{
    public sealed class ObCreateNewProjectDialog : HtmlDialogHost
    {
        /// <summary>
        /// Set only by the click handlers just before Close; Show reads it after the modal loop
        /// ends.
        /// </summary>
        public ObCreateNewProjectDialogActions DialogAction { get; private set; }

        private ObCreateNewProjectDialog()
        {
            // Tracking for the opening happens on Load; sizing and click mapping are done before
            // the page HTML is assigned.
            this.Load += ObCreateNewProjectDialog_Load;

            this.InitDialogSize();
            this.SetupHtmlClickEventHandlers();
            
            this.Html = ReadHtmlFromVelvarioLocalDialogs("Onboarding.CreateNewProject.html");
        }


        private void ObCreateNewProjectDialog_Load(object sender, EventArgs e)
        {
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.WelcomeStep, "OpenDialog", null);
        }

        private void InitDialogSize()
        {
            // Uses the main window's scaling for the 600 by 400 design size: at 1.5 the dialog is
            // 900 by 600.
            this.ScalingFactor = Global.app.ScalingFactor;
            this.SetScrollBars(true);

            this.SuspendLayout();

            // Set size first, so .dlg's width:100% has the correct inner width 
            this.Size = new Size(this.GetScaledValue(600), this.GetScaledValue(400));

            // Clamps the height to the primary screen's working area so the dialog fits on short
            // screens; the width is not clamped.
            if (Screen.PrimaryScreen.WorkingArea.Height < this.Height)
            {
                this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            }

            this.ResumeLayout();
        }

        private void SetupHtmlClickEventHandlers()
        {
            // Each key is an element id in the loaded HTML, mapped to the handler run when that
            // element is clicked.
            ClickHandlersById.Add("btn-create-with-erix",       new WebViewClickEventHandler(OnClickCreateWithErixAi));
            ClickHandlersById.Add("btn-create-blank-project",   new WebViewClickEventHandler(OnClickCreateBlankProject));
            ClickHandlersById.Add("btn-create-from-template",   new WebViewClickEventHandler(OnClickCreateFromTemplate));
            ClickHandlersById.Add("btn-skip",                   new WebViewClickEventHandler(OnClickSkip));
        }

        private void OnClickCreateWithErixAi(object sender, WebViewClickEventArgs e)
        {
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.WelcomeStep, "ClickCreateWithErixAi", null);
            this.DialogAction = ObCreateNewProjectDialogActions.CreateWithErixAi;
            this.Close();
        }
        private void OnClickCreateBlankProject(object sender, WebViewClickEventArgs e)
        {
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.WelcomeStep, "ClickCreateBlankProject", null);
            this.DialogAction = ObCreateNewProjectDialogActions.CreateBlankProject;
            this.Close();
        }
        private void OnClickCreateFromTemplate(object sender, WebViewClickEventArgs e)
        {
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.WelcomeStep, "ClickCreateFromTemplate", null);
            this.DialogAction = ObCreateNewProjectDialogActions.CreateFromTemplate;
            this.Close();
        }

        /// <summary>
        /// Unlike the other three buttons, Skip closes without a tracking event.
        /// </summary>
        private void OnClickSkip(object sender, WebViewClickEventArgs e)
        {
            this.DialogAction = ObCreateNewProjectDialogActions.Skip;
            this.Close();
        }

        /// <summary>
        /// Adds a dismissal event to the base close handling; the button handlers call Close
        /// without going through here.
        /// </summary>
        protected override void OnClosePressed()
        {
            base.OnClosePressed();
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.WelcomeStep, "DismissDialog", null);
        }

        protected override bool IsAllowedUrl(Uri url)
        {
            // Returns true for every URL.
            return true;
        }

        public static void Show(IWin32Window owner)
        {
            try
            {
                ObCreateNewProjectDialogActions action = ObCreateNewProjectDialogActions.NotSet;
                // The using block disposes the dialog before the choice is acted on, so the
                // follow-up flows start after it has closed.
                using (var dialog = new ObCreateNewProjectDialog())
                {
                    dialog.ShowDialog(owner);
                    action = dialog.DialogAction;
                }

                switch (action)
                {
                    case ObCreateNewProjectDialogActions.CreateWithErixAi:
                        {
                            ObCreateWithErixWebDialog.Show(owner, ObCreateWithErixWebDialog.ObCreateWithErixFlowInitiator.Onboarding);
                            break;
                        }

                    case ObCreateNewProjectDialogActions.CreateBlankProject:
                        {
                            // A new hybrid file is started only when the current file has more
                            // than one task; otherwise the existing file serves as the blank
                            // project.
                            if (Global.app.mFile.AllTasks.Count > 1)
                                Global.app.FileNew(MPPFile.AgileMethodologies.Hybrid);

                            // Both in-app messages are scheduled after their own delays for the
                            // blank and template choices, but not for the AI flow.
                            ObSaveInDrive365InAppMessage.ShowAfter(ObSaveInDrive365InAppMessage.ShowDelay);
                            ObShareYourProjectInAppMessage.ShowAfter(ObShareYourProjectInAppMessage.ShowDelay);
                            break;
                        }

                    case ObCreateNewProjectDialogActions.CreateFromTemplate:
                        {
                            // The backstage page opens about 300 ms later on the UI thread through
                            // BeginInvoke. The task is not awaited, so Show returns first.
                            Task.Run(async () =>
                            {
                                await Task.Delay(300);
                                Global.app.BeginInvoke(new System.Action(() =>
                                {
                                    Global.app.ShowNewBackstagePage();
                                }));
                            });

                            ObSaveInDrive365InAppMessage.ShowAfter(ObSaveInDrive365InAppMessage.ShowDelay);
                            ObShareYourProjectInAppMessage.ShowAfter(ObShareYourProjectInAppMessage.ShowDelay);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Errors from creating, showing or following up on the dialog are tracked and
                // swallowed.
                Tracking.TrackError(ex);
            }
        }

    }
}

/*
 * Asks the user to save the project to Drive 365 before setting up a scheduled AI status report,
 * then continues scheduling if the save lands there. Construction fills an embedded HTML template
 * with a diskette image and localized texts, and maps two button ids to handlers that set
 * DialogAction and close. Show runs the dialog modally for the caller's schedule request and
 * tracks the outcome. For SaveAndContinue it calls SaveAs with the Drive 365 target, checks the
 * resulting file location, and only then passes the same request on to ScheduledReportsDialog.
 * Unlike the other two prompts, it updates no hook status.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdeTra.src.support.Tracking;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.src.Controls;
using Velvario.GalraLix.src.Forms.BRAVAREN;
using static ValdeTra.src.support.Tracking.Tracking;
using UPSClient_PCL.src.Models;

namespace Velvario.GalraLix.src.Forms.AIStatusReport
{
    public sealed class ObSaveToDrive365AfterScheduleReportDialog : HtmlDialogHost
    {
        /// <summary>
        /// Written by the two button handlers only; the close-button override leaves it unchanged.
        /// </summary>
        public ObSaveToDrive365AfterScheduleReportDialogActions DialogAction { get; private set; }
        private string _title => GetTranslation("kObSaveToDrive365AfterScheduleReportDialogTitle")
            ?? "Almost ready to schedule";

        private string _description1 => GetTranslation("kObSaveToDrive365AfterScheduleReportDialogDescription1")
            ?? "First, save your project to Drive 365 so your scheduled AI Status Report can use the latest saved project information.";

        private string _description2 => GetTranslation("kObSaveToDrive365AfterScheduleReportDialogDescription2")
            ?? "Once it's saved, you can finish setting up the schedule.";

        private string _dontSaveButtonText => GetTranslation("kObSaveToDrive365AfterScheduleReportDialogDontSaveButtonText")
            ?? "Not now";

        private string _yesSaveButtonText => GetTranslation("kObSaveToDrive365AfterScheduleReportDialogYesSaveButtonText")
            ?? "Save and continue";

        /// <summary>
        /// Returns null for an empty lookup or for one containing "no such key", letting the ?? on
        /// each text property supply the English default.
        /// </summary>
        private static string GetTranslation(string key)
        {
            string value = Global.lang.ValueForKey(key);
            return !string.IsNullOrEmpty(value) && !value.Contains("no such key") ? value : null;
        }

        private ObSaveToDrive365AfterScheduleReportDialog() 
        {
            InitDialogSize();
            SetupHtmlClickEventHandlers();

            string html = ReadHtmlFromVelvarioLocalDialogs("AIStatusReport.SaveToDrive365AfterScheduleReport.html");
            string saveImage = ReadImageAsBase64FromVelvarioLocalDialogs("AIStatusReport.Images.diskette.png");
            // The PNG is inlined as a data URI; Replace substitutes every occurrence of the
            // placeholder in the template.
            html = html.Replace("{{SaveImageSource}}", $"data:image/png;base64,{saveImage}");
            html = html.Replace("{{Title}}", _title);
            html = html.Replace("{{Description1}}", _description1);
            html = html.Replace("{{Description2}}", _description2);
            html = html.Replace("{{DontSaveButtonText}}", _dontSaveButtonText);
            html = html.Replace("{{YesSaveButtonText}}", _yesSaveButtonText);
            Html = html;
        }

        private void InitDialogSize()
        {
            ScalingFactor = Global.app.ScalingFactor;
            SetScrollBars(true);

            SuspendLayout();
            // Scaled to 500 by 400, then capped to the primary screen's working-area height: a
            // 600-high result on a 540-high working area becomes 540.
            Size = new Size(GetScaledValue(500), GetScaledValue(400));
            if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            {
                Height = Screen.PrimaryScreen.WorkingArea.Height;
            }
            ResumeLayout();
        }

        private void SetupHtmlClickEventHandlers() {
            // Both ids must match the button ids in SaveToDrive365AfterScheduleReport.html;
            // unmatched clicks get no handler from this class.
            ClickHandlersById.Add("btn-dont-save-ai-status-report", OnClickNotNow);
            ClickHandlersById.Add("btn-yes-save-ai-status-report", OnClickSaveAndContinue);
        }

        private void OnClickNotNow(object sender, WebViewClickEventArgs e) {
            DialogAction = ObSaveToDrive365AfterScheduleReportDialogActions.NotNow;
            Close();
        }

        private void OnClickSaveAndContinue(object sender, WebViewClickEventArgs e) {
            DialogAction = ObSaveToDrive365AfterScheduleReportDialogActions.SaveAndContinue;
            Close();
        }

        /// <summary>
        /// Only tracks the close click. It sets no DialogAction, so the branch Show takes depends
        /// on the property's unchanged value.
        /// </summary>
        protected override void OnClosePressed()
        {
            base.OnClosePressed();
            Tracking.Track_AiStatusReportAction(Tracking.AiStatusReportActions.ObSaveToDrive365AfterScheduleReportDialog_CloseButtonClicked);
        }

        protected override bool IsAllowedUrl(Uri url) => true;

        public static void Show(IWin32Window owner, CreateCopilotScheduleSettingsRequest request)
        {
            try
            {
                ObSaveToDrive365AfterScheduleReportDialogActions openDialogAction = ObSaveToDrive365AfterScheduleReportDialogActions.NotSet;

                using (ObSaveToDrive365AfterScheduleReportDialog dialog = new ObSaveToDrive365AfterScheduleReportDialog())
                {
                    dialog.ShowDialog(owner);
                    openDialogAction = dialog.DialogAction;
                    // Logged on every close, ahead of the button-specific events.
                    Tracking.Track_AiStatusReportAction(AiStatusReportActions.ObSaveToDrive365AfterScheduleReportDialog_ClosedByUser);
                }

                if(openDialogAction == ObSaveToDrive365AfterScheduleReportDialogActions.SaveAndContinue) {
                    Tracking.Track_AiStatusReportAction(AiStatusReportActions.ObSaveToDrive365AfterScheduleReportDialog_SaveButtonClicked);
                    // The outcome of the save is judged by the file location afterwards, not by a
                    // return value.
                    Global.app.SaveAs("drive365", null, null);
                    // A null fileLocation or any type other than Drive365 stops the flow here, so
                    // the schedule dialog opens only when the project ended up on Drive 365.
                    if (Global.app.fileLocation?.locationType != Sources.Utils.FileLocation.FileLocationType.Drive365) {
                        return;
                    }
                    // The request given to Show is handed on unchanged, so the schedule dialog
                    // starts from the caller's settings.
                    using (ScheduledReportsDialog dialog = new ScheduledReportsDialog(request, true)) {
                        dialog.ShowDialog(owner);
                    }
                }
                else if(openDialogAction == ObSaveToDrive365AfterScheduleReportDialogActions.NotNow)
                {
                    Tracking.Track_AiStatusReportAction(AiStatusReportActions.ObSaveToDrive365AfterScheduleReportDialog_DontSaveButtonClicked);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from construction, the save or the schedule dialog are tracked here
                // instead of propagating to the caller.
                TrackError(ex);
            }
        }
    }
}

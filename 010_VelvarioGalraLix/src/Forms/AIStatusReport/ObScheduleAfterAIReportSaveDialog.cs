/*
 * Offers to schedule a saved AI status report and routes the user into scheduling. The constructor
 * builds the page from an embedded HTML template, a calendar image and localized texts, and binds
 * two button ids to handlers that record the choice in DialogAction and close. Show marks the
 * SchedulePrompt hook Displayed and runs the dialog modally. On YesSchedule it marks the hook
 * Refreshed and either opens ScheduledReportsDialog directly or, when the project is not on Drive
 * 365, goes through ObSaveToDrive365AfterScheduleReportDialog first. NoThanks and the close button
 * each mark the hook Dismissed, by separate paths.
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
    public sealed class ObScheduleAfterAIReportSaveDialog : HtmlDialogHost
    {
        /// <summary>
        /// Set by the two button handlers only; OnClosePressed records the dismissal itself rather
        /// than through this property.
        /// </summary>
        public ObScheduleAfterAIReportSaveDialogActions DialogAction { get; private set; }
        private string _title => GetTranslation("kObScheduleAfterAIReportSaveDialogTitle")
            ?? "Schedule this report?";

        private string _description => GetTranslation("kObScheduleAfterAIReportSaveDialogDescription")
            ?? "Receive this AI Status Report on a regular schedule and keep track of progress, delays, and what needs attention next.";

        private string _dontScheduleButtonText => GetTranslation("kObScheduleAfterAIReportSaveDialogDontScheduleButtonText")
            ?? "No, thanks";

        private string _yesScheduleButtonText => GetTranslation("kObScheduleAfterAIReportSaveDialogYesScheduleButtonText")
            ?? "Yes, schedule it";


        /// <summary>
        /// Returns null when the lookup is empty or contains "no such key", so the ?? fallbacks
        /// above supply the English text.
        /// </summary>
        private static string GetTranslation(string key)
        {
            string value = Global.lang.ValueForKey(key);
            return !string.IsNullOrEmpty(value) && !value.Contains("no such key") ? value : null;
        }

        private ObScheduleAfterAIReportSaveDialog() 
        {
            InitDialogSize();
            SetupHtmlClickEventHandlers();  
            
            string html = ReadHtmlFromVelvarioLocalDialogs("AIStatusReport.ScheduleAfterAIReportSave.html");
            string scheduleImage = ReadImageAsBase64FromVelvarioLocalDialogs("AIStatusReport.Images.calendar.png");
            // The calendar PNG is inlined as a data URI; each Replace swaps every occurrence of
            // its placeholder.
            html = html.Replace("{{ScheduleImageSource}}", $"data:image/png;base64,{scheduleImage}");
            html = html.Replace("{{Title}}", _title);
            html = html.Replace("{{Description}}", _description);
            html = html.Replace("{{DontScheduleButtonText}}", _dontScheduleButtonText);
            html = html.Replace("{{YesScheduleButtonText}}", _yesScheduleButtonText);
            Html = html;
        }

        private void InitDialogSize()
        {
            ScalingFactor = Global.app.ScalingFactor;
            SetScrollBars(true);

            SuspendLayout();
            // The dialog is 500 by 400 scaled, then capped to the primary screen's working-area
            // height: a scaled height of 600 on a 540-pixel working area becomes 540, and the
            // width stays unchanged.
            Size = new Size(GetScaledValue(500), GetScaledValue(400));
            if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            {
                Height = Screen.PrimaryScreen.WorkingArea.Height;
            }
            ResumeLayout();
        }

        private void SetupHtmlClickEventHandlers() { 
            // The ids must match the buttons in ScheduleAfterAIReportSave.html for these handlers
            // to fire.
            ClickHandlersById.Add("btn-dont-schedule-ai-status-report", OnClickNoThanks);
            ClickHandlersById.Add("btn-yes-schedule-ai-status-report", OnClickYesScheduleIt);
        }
        
        private void OnClickNoThanks(object sender, WebViewClickEventArgs e) { 
            DialogAction = ObScheduleAfterAIReportSaveDialogActions.NoThanks;
            Close();
        }

        private void OnClickYesScheduleIt(object sender, WebViewClickEventArgs e) { 
            DialogAction = ObScheduleAfterAIReportSaveDialogActions.YesSchedule; 
            Close();
        }

        /// <summary>
        /// Handles the window's close button. It marks the SchedulePrompt hook Dismissed and tracks
        /// the click here, because this path does not set DialogAction to NoThanks.
        /// </summary>
        protected override void OnClosePressed()
        {
            base.OnClosePressed();

            Global.app.UpdateAIStatusReportHookAndReload(
            AIStatusReportHookType.SchedulePrompt,
            AIStatusReportHookStatus.Dismissed);

            Tracking.Track_AiStatusReportAction(
                Tracking.AiStatusReportActions.ScheduleDialog_CloseButton_DismissButton);
        }
        
        protected override bool IsAllowedUrl(Uri url) => true;

        public static void Show (IWin32Window owner, CreateCopilotScheduleSettingsRequest request)
        {
            try
            {
                ObScheduleAfterAIReportSaveDialogActions openDialogAction = ObScheduleAfterAIReportSaveDialogActions.NotSet;

                using (ObScheduleAfterAIReportSaveDialog dialog = new ObScheduleAfterAIReportSaveDialog())
                {
                    // Recorded before the modal loop, so Displayed is stored even if the dialog is
                    // closed straight away.
                    Global.app.UpdateAIStatusReportHookAndReload(
                    AIStatusReportHookType.SchedulePrompt,
                    AIStatusReportHookStatus.Displayed);

                    dialog.ShowDialog(owner);
                    openDialogAction = dialog.DialogAction;

                    // Tracked for every close, before the choice-specific tracking.
                    Tracking.Track_AiStatusReportAction(Tracking.AiStatusReportActions.ScheduleDialog_ClosedByUser);
                }

                if (openDialogAction == ObScheduleAfterAIReportSaveDialogActions.YesSchedule)
                {
                    Tracking.Track_AiStatusReportAction(Tracking.AiStatusReportActions.ScheduleDialog_YesScheduleButton_OpenScheduleDialogClicked);
                    Global.app.UpdateAIStatusReportHookAndReload(
                    AIStatusReportHookType.SchedulePrompt,
                    AIStatusReportHookStatus.Refreshed);

                    // A null fileLocation or one of another type sends the user through the save
                    // prompt first. That prompt opens the schedule dialog only if the save ends on
                    // Drive 365.
                    if(Global.app.fileLocation?.locationType != Sources.Utils.FileLocation.FileLocationType.Drive365)
                    {
                        ObSaveToDrive365AfterScheduleReportDialog.Show(owner, request);
                    }
                    else
                    {
                        // The project is already on Drive 365, so the caller's request goes
                        // straight to the schedule dialog.
                        using (ScheduledReportsDialog dialog = new ScheduledReportsDialog(request, true))
                        {
                            dialog.ShowDialog(owner);
                        }
                    }
                    
                }
                else if(openDialogAction == ObScheduleAfterAIReportSaveDialogActions.NoThanks)
                {
                    // This is the same Dismissed status the close button sets, so both ways of
                    // declining leave the hook in one state.
                    Global.app.UpdateAIStatusReportHookAndReload(
                    AIStatusReportHookType.SchedulePrompt,
                    AIStatusReportHookStatus.Dismissed);
                    Tracking.Track_AiStatusReportAction(Tracking.AiStatusReportActions.ScheduleDialog_NoThanksButton_DismissButton);
                }
            }
            catch (Exception ex)
            {
                // Exceptions anywhere in building, showing or following up the dialog are tracked
                // here, not rethrown to the caller.
                TrackError(ex);
            }
        }
    }
}

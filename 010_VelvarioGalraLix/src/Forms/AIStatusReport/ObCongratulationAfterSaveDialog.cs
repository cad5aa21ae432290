/*
 * Shows a modal HTML prompt after a project save that offers an AI status report, then acts on the
 * user's choice. The constructor fills an embedded HTML template with two base64 PNG images and
 * localized texts, and registers a click handler for the generate button. Show records the prompt
 * as displayed, runs it modally, and then reads DialogAction, which the button handler or the
 * close override sets before the window closes. Only the GenerateAIStatusReport choice marks the
 * hook Refreshed and opens the report; the close override marks it Dismissed instead.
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
    public sealed class ObCongratulationAfterSaveDialog : HtmlDialogHost
    {
        /// <summary>
        /// Only the generate handler and OnClosePressed set this; Show reads it once ShowDialog
        /// returns to choose the follow-up.
        /// </summary>
        public ObCongratulationAfterSaveDialogActions DialogAction { get; private set; }
        private string _title => GetTranslation("kObCongratulationAfterSaveDialogTitle")
            ?? "Project saved successfully";

        private string _description => GetTranslation("kObCongratulationAfterSaveDialogDescription")
            ?? "Congratulations on saving your project! Want to see how everything is coming along? Get an AI-powered status report to view progress, delays, completed work, and what needs your attention next.";

        private string _generateBtnText => GetTranslation("kObCongratulationAfterSaveDialogGenerateButtonText")
            ?? "Generate AI Status Report";

        /// <summary>
        /// Returns null both for an empty lookup and for a value containing "no such key", so each
        /// text property falls back to its built-in English string through ??.
        /// </summary>
        private static string GetTranslation(string key)
        {
            string value = Global.lang.ValueForKey(key);
            return !string.IsNullOrEmpty(value) && !value.Contains("no such key") ? value : null;
        }

        private ObCongratulationAfterSaveDialog() 
        {
            InitDialogSize();
            SetupHtmlClickEventHandlers();

            string html = ReadHtmlFromVelvarioLocalDialogs("AIStatusReport.CongratulationAfterSave.html");
            string congratsImage = ReadImageAsBase64FromVelvarioLocalDialogs("AIStatusReport.Images.congrats.png");
            string starsImage = ReadImageAsBase64FromVelvarioLocalDialogs("AIStatusReport.Images.stars-white.png");
            // The images are inlined as data URIs, so the page loads them from the string rather
            // than from a path; Replace swaps every occurrence of each placeholder.
            html = html.Replace("{{CongratsImageSource}}", $"data:image/png;base64,{congratsImage}");
            html = html.Replace("{{StarsImageSource}}", $"data:image/png;base64,{starsImage}");
            html = html.Replace("{{Title}}", _title);
            html = html.Replace("{{Description}}", _description);
            html = html.Replace("{{GenerateBtnText}}", _generateBtnText);
            Html = html;
        }

        private void InitDialogSize()
        {
            ScalingFactor = Global.app.ScalingFactor;
            SetScrollBars(true);

            SuspendLayout();
            // The height is then capped to the primary screen's working area: a scaled height of
            // 600 on a 560-pixel working area becomes 560, and the width stays as scaled.
            // SuspendLayout and ResumeLayout apply the change as one layout pass.
            Size = new Size(GetScaledValue(500), GetScaledValue(400));
            if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            {
                Height = Screen.PrimaryScreen.WorkingArea.Height;
            }
            ResumeLayout();
        }
        
        private void SetupHtmlClickEventHandlers() {
            // The id must match the button's id in the HTML template; clicks on other elements get
            // no handler from this class.
            ClickHandlersById.Add("btn-generate-ai-status-report", OnClickGenerateAIStatusReport);
        }

        private void OnClickGenerateAIStatusReport(object sender, WebViewClickEventArgs e) {
            DialogAction = ObCongratulationAfterSaveDialogActions.GenerateAIStatusReport;
            Close();
        }

        /// <summary>
        /// The close button records Dismiss and a Dismissed hook status; the generate handler
        /// closes without touching the hook, which leaves Show to mark it Refreshed.
        /// </summary>
        protected override void OnClosePressed()
        {
            base.OnClosePressed();
            DialogAction = ObCongratulationAfterSaveDialogActions.Dismiss;

            Global.app.UpdateAIStatusReportHookAndReload(
            AIStatusReportHookType.AfterSave,
            AIStatusReportHookStatus.Dismissed);

            Tracking.Track_AiStatusReportAction(
                Tracking.AiStatusReportActions.SaveDialog_CloseButton_DismissButton);
        }

        protected override bool IsAllowedUrl(Uri url) => true;

        public static void Show (IWin32Window owner)
        {
            try
            {
                ObCongratulationAfterSaveDialogActions openDialogAction = ObCongratulationAfterSaveDialogActions.NotSet;

                using (ObCongratulationAfterSaveDialog dialog = new ObCongratulationAfterSaveDialog())
                {
                    // Marked Displayed before the modal loop starts, so the status is stored even
                    // if the user closes the dialog at once.
                    Global.app.UpdateAIStatusReportHookAndReload(
                    AIStatusReportHookType.AfterSave,
                    AIStatusReportHookStatus.Displayed);

                    dialog.ShowDialog(owner);
                    openDialogAction = dialog.DialogAction;

                    // Logged for every way the dialog closes, ahead of the outcome-specific events
                    // below.
                    Tracking.Track_AiStatusReportAction(Tracking.AiStatusReportActions.SaveDialog_ClosedByUser);
                }

                // This runs after the using block has disposed the prompt, so the prompt is
                // already gone when the report is shown.
                if (openDialogAction == ObCongratulationAfterSaveDialogActions.GenerateAIStatusReport)
                {
                    Global.app.UpdateAIStatusReportHookAndReload(
                    AIStatusReportHookType.AfterSave,
                    AIStatusReportHookStatus.Refreshed);

                    Tracking.Track_AiStatusReportAction(
                        AiStatusReportActions.SaveDialog_GenerateButton_GenerateAiStatusReportClicked);

                     Global.app.ShowAIStatusReport(AIStatusReportHookType.AfterSave);
                }

            }
            catch (Exception ex)
            {
                // Exceptions from building the page, showing the dialog or the follow-up calls end
                // up here and are tracked instead of reaching the caller.
                TrackError(ex);
            }
        }
    }
}

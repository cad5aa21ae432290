/*
 * Hosts the AI status report page in a WebView2 control and acts as the native side for that page.
 * The controller is built in InitializeWebView with this screen and the web view, and the screen
 * implements its dialog, history, translation and utility interfaces. While a page navigates, a
 * white panel with a centred animated image covers the web view, and only
 * ShowWebViewIfScreenIsActive swaps them back, provided the screen is still visible. Saved reports
 * go through an AiStatusReportHistory bound to Global.app.mFile, which is rebound on each
 * initialization and refresh, and each change flags the application as modified. Report generation
 * runs asynchronously, and so does PDF export, which uses a throwaway WebView2 on the main view's
 * environment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velvario.GalraLix.src.UPS;
using Velvario.Views.AiStatusReport;
using Velvario.Views.AiStatusReport.Common;
using Velvario.Views.AiStatusReport.Interfaces;
using Velvario.Views.AiStatusReport.Models;
using Velvario.WebViewCommunication.WebView;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using TalvaDor;
using UPSClient_PCL.src.Models;

namespace Velvario.GalraLix.Screens.AiStatusReport
{
    /// <summary>
    /// A single instance implements all five interfaces, so the one object passed to the controller
    /// constructor can fill each role.
    /// </summary>
    public class AiStatusReportScreen : ScreenControl, IAiStatusReportApplicationDriver, IAiStatusReportDialogs, IAiStatusReportUtils, IAiStatusReportHistory, IAiStatusReportTranslations
    {
        /// <summary>
        /// Built over Global.lang.ValueForKey; the fallback helper and the form-translation
        /// dictionary below both delegate to it.
        /// </summary>
        private readonly AiStatusReportTranslations _translations;
        /// <summary>
        /// Starts bound to the file open at construction and is re-pointed through SetMppFile on
        /// each initialization and refresh, so later calls act on the file current at that time.
        /// </summary>
        private readonly AiStatusReportHistory _reportHistory;
        private readonly AiStatusReportGenerator _aiStatusReportGenerator;

        /// <summary>
        /// Null until the first InitializeWebView and reused after that; while it is null the
        /// unsaved-changes check reports that leaving is allowed.
        /// </summary>
        private AiStatusReportViewController _controller;
        /// <summary>
        /// Set only by the two-argument InitializeWebView overload and copied onto the controller
        /// on each initialization.
        /// </summary>
        private bool _isMinimalView = false;

        private System.ComponentModel.IContainer components;
        private Velvario.GalraLix.Screens.AiStatusReport.WebView.EdgeAiStatusReportWebView aiStatusReportWebView;

        private System.Windows.Forms.Panel loadingPanel;
        private System.Windows.Forms.PictureBox loadingPictureBox;

        private string GetTranslationWithFallback(string key) => _translations.GetTranslationWithFallback(key);
        private Dictionary<string, string> _hFormTranslations => _translations.UiFormTranslations;

        /// <summary>
        /// Read from app settings, falling back to a built-in address, then suffixed with /beta or
        /// /live in the constructor. The generator captures it there, so a later change would not
        /// affect generation.
        /// </summary>
        private string _serviceBaseUrl = System.Configuration.ConfigurationManager.AppSettings["AiStatusReportServiceUrl"] ?? "https://reports.copilot.example";

        /// <summary>
        /// Label sent with every generation request; stays "Manual" until the overload that takes a
        /// hook type replaces it with that enum value's name.
        /// </summary>
        private string _source = "Manual";

        /// <summary>
        /// The order matters here. The URL suffix must be applied before the generator copies the
        /// URL, and InitializeComponent must run before the image is assigned and the events are
        /// hooked, because those controls do not exist until then.
        /// </summary>
        public AiStatusReportScreen()
        {
            _translations = new AiStatusReportTranslations(Global.lang.ValueForKey);

            _reportHistory = new AiStatusReportHistory(Global.app.mFile);
            if (Velvario.GalraLix.src.UPS.UPSHelper.UseBetaVersion)
            {
                _serviceBaseUrl += "/beta";
            }
            else
            {
                _serviceBaseUrl += "/live";
            }
            _aiStatusReportGenerator = new AiStatusReportGenerator(_serviceBaseUrl);
            InitializeComponent();

            // Reuses the animated image stored in the LoadingOverlay control's resources instead
            // of keeping a separate copy for this screen.
            ComponentResourceManager loadingOwerlayResources = new ComponentResourceManager(typeof(GalraLix.src.Controls.LoadingOverlay.LoadingOverlay));
            this.loadingPictureBox.Image = ((System.Drawing.Image)(loadingOwerlayResources.GetObject("pbLoading.Image")));

            // Each navigation start brings the loading overlay back. The finish event deliberately
            // does not hide it again.
            this.aiStatusReportWebView.NavigationStarted += AiStatusReportWebView_NavigationStarted;
            this.aiStatusReportWebView.NavigationFinished += AiStatusReportWebView_NavigationFinished;
        }

        /// <summary>
        /// Entry point for opening the screen from a hook. For example, passing
        /// ReportLastingMsgOpen makes later generation requests carry Source =
        /// "ReportLastingMsgOpen".
        /// </summary>
        public void InitializeWebView(bool isMinimalView, AIStatusReportHookType source)
        {
            _isMinimalView = isMinimalView;
            _source = source.ToString();

            InitializeWebView();
        }
        /// <summary>
        /// Rebinds the history and covers the web view with the loading panel. It then updates the
        /// existing controller's view mode, or creates the controller, and asks it to navigate. A
        /// repeat call therefore never builds a second controller over the same web view.
        /// </summary>
        public override void InitializeWebView()
        {
            _reportHistory?.SetMppFile(Global.app.mFile);
            ShowLoadingState();

            if(_controller != null)
            {
                _controller.IsMinimalView = _isMinimalView;
            }
            else
            {
                _controller = new AiStatusReportViewController(this, this.aiStatusReportWebView, _isMinimalView);
            }

            this._controller.Navigate();
        }

        /// <summary>
        /// Only rebinds the history store to the current project file; the page is not reloaded
        /// here.
        /// </summary>
        public override void RefreshScreen(bool newItems, bool preserveFocus = false)
        {
            _reportHistory?.SetMppFile(Global.app.mFile);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Because the web view is hidden along with the screen, it stays hidden on return
            // until ShowWebViewIfScreenIsActive runs again.
            if (!Visible)
            {
                this.aiStatusReportWebView.Visible = false;
            }
        }


        private void AiStatusReportWebView_NavigationStarted(object sender, EventArgs e)
        {
            ShowLoadingState();
        }
        private void AiStatusReportWebView_NavigationFinished(object sender, EventArgs e)
        {
            // Do nothing. Wait for JS to load
        }

        private void LoadingPanel_Resize(object sender, EventArgs e)
        {
            // Centres the image by hand on each resize. For an 800x600 panel and the 64x64 box,
            // this gives (368, 268).
            loadingPictureBox.Location = new System.Drawing.Point((loadingPanel.Width - loadingPictureBox.Width) / 2, (loadingPanel.Height - loadingPictureBox.Height) / 2);
        }

        private void ShowLoadingState()
        {
            // Hiding the web view as well keeps a half-loaded page from showing once the panel is
            // removed.
            aiStatusReportWebView.Visible = false;
            loadingPanel.Visible = true;
            // The panel is added to Controls after the web view, which puts it behind the web view
            // in z-order. Without this call it would stay hidden under the web view.
            loadingPanel.BringToFront();
        }

        /// <summary>
        /// Does nothing while the screen is hidden, so the loading panel stays up.
        /// </summary>
        public void ShowWebViewIfScreenIsActive()
        {
            if (Visible)
            {
                loadingPanel.Visible = false;
                aiStatusReportWebView.Visible = true;
            }
        }

        /// <summary>
        /// Loads the HTML into a separate WebView2 that uses the main view's Environment, waits for
        /// navigation to complete, prints the page to PDF and returns the bytes. Empty input is
        /// rejected before any web view is created.
        /// </summary>
        public async Task<byte[]> PrintHtmlToPdfAsync(string htmlDocument)
        {
            if (string.IsNullOrEmpty(htmlDocument))
                throw new ArgumentException("HTML content cannot be null or empty.", nameof(htmlDocument));

            using (var temporaryWebView = new WebView2())
            {
                await temporaryWebView.EnsureCoreWebView2Async(this.aiStatusReportWebView.Environment);

                // The task result is whether navigation succeeded. The handler removes itself on
                // the first completion, and TrySetResult ignores any later signal.
                var navigationCompleted = new TaskCompletionSource<bool>();
                EventHandler<CoreWebView2NavigationCompletedEventArgs> handler = null;
                handler = (sender, args) =>
                {
                    temporaryWebView.CoreWebView2.NavigationCompleted -= handler;
                    navigationCompleted.TrySetResult(args.IsSuccess);
                };
                // Subscribing before NavigateToString ensures a fast completion cannot be missed.
                temporaryWebView.CoreWebView2.NavigationCompleted += handler;

                temporaryWebView.CoreWebView2.NavigateToString(htmlDocument);

                if (!await navigationCompleted.Task)
                {
                    throw new InvalidOperationException("The HTML document could not be loaded into WebView2.");
                }

                // Portrait orientation and the default media size, with backgrounds printed so
                // that styled sections keep their colours and no browser header or footer.
                var printSettings = temporaryWebView.CoreWebView2.Environment.CreatePrintSettings();
                printSettings.MediaSize = CoreWebView2PrintMediaSize.Default;
                printSettings.Orientation = CoreWebView2PrintOrientation.Portrait;

                printSettings.ShouldPrintBackgrounds = true;
                printSettings.ShouldPrintHeaderAndFooter = false;
                printSettings.ShouldPrintSelectionOnly = false;

                // Copies the PDF into memory so the returned array outlives both the stream and
                // the temporary web view, which are disposed when the using blocks end.
                using (Stream pdfStream = await temporaryWebView.CoreWebView2.PrintToPdfStreamAsync(printSettings))
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    await pdfStream.CopyToAsync(memoryStream);
                    return memoryStream.ToArray();
                }
            }
        }

        /// <summary>
        /// Returns true when leaving may go ahead. A missing controller gives a null result, which
        /// becomes true. When the controller returns false, the callback is stored on it as
        /// AfterSavingChanges, and the caller receives false.
        /// </summary>
        public bool CheckAndHandleUnsavedChangesBeforeLeave(Action callback = null)
        {
            var result = _controller?.CheckAndHandleUnsavedChanges();
            if (result.HasValue && result.Value == false && _controller != null)
            {
                _controller.AfterSavingChanges = callback;
            }
            return result ?? true;
        }

        public async Task<string> GenerateReportAsync(AiReportRequest request)
        {
            // For example, IsProjectPlan and InStore both true give "HPP_STORE"; both false give
            // "PV".
            string appRef = Global.IsProjectPlan ? "HPP" : "PV"; 
            appRef += Global.InStore ? "_STORE" : "";
            // The request carries the user's email and token, the source label, and data built
            // from the project file that is current at call time rather than at construction.
            return await _aiStatusReportGenerator.GenerateAsync(new AiStatusReportGenerationRequest
            {
                Request = request,
                Email = UPSHelper.Instance.Email,
                Token = UPSHelper.Instance.Token,
                MppData = Velvario.AIStatusReport.SharedModels.DataBuilder.AIStatusReportDataBuilder.Build(Global.app.mFile),
                Source = _source,
                AppRef = appRef

            });
        }

        public bool ShowKeepReportDialog()
        {
            DialogResult result = HMessageBox.Show(
                this.GetTranslationWithFallback("kAI_Status_Report_UnsavedReportMessage"),
                this.GetTranslationWithFallback("kAI_Status_Report_UnsavedReportTitle"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                this,
                _hFormTranslations);

            // Only Yes counts as keeping the report; any other result returns false.
            return result == DialogResult.Yes;
        }

        /// <summary>
        /// Runs the fallback callback at once when hooks are off or the report is null. Otherwise
        /// it builds the schedule request on the calling thread and then hands the decision to a
        /// background task. Both the dialog and the fallback callback are marshalled back to the UI
        /// thread through BeginInvoke.
        /// </summary>
        public void ShowScheduleAfterSaveDialog(AiSavedReport report, Action callbackIfDialogIsNotShow = null)
        {
            if (!Global.ShouldShowCopilotStatusReportHooks || report == null)
            {
                callbackIfDialogIsNotShow?.Invoke();
                return;
            }

            // Null sections become an empty array, and the custom range strings are parsed into
            // nullable dates.
            var request = new CreateCopilotScheduleSettingsRequest
            {
                ReportName = report.Title,
                SelectedSections = report.Sections?.ToArray() ?? new string[] { },
                ReportingPeriod = report.Period,
                CustomStartDate = AiStatusReportHelpers.ParseNullableDate(report.CustomFrom),
                CustomFinishDate = AiStatusReportHelpers.ParseNullableDate(report.CustomTo),
                ReportLength = report.Length,
                AdditionalInstructions = report.AdditionalInstructions
            };

            Task.Run(async () =>
            {
                // A null pending-hooks task is treated as already complete, so the check below
                // runs at once.
                await (Global.app.PendingAIHooksTask ?? Task.CompletedTask);
                // The dialog appears only when the loaded hook types include ReportLastingMsgOpen,
                // and in that case the fallback callback does not run.
                if (Global.app.AIStatusReportHookTypes != null && Global.app.AIStatusReportHookTypes.Contains(AIStatusReportHookType.ReportLastingMsgOpen))
                {
                    Global.app.BeginInvoke(new Action(() => Velvario.GalraLix.src.Forms.AIStatusReport.ObScheduleAfterAIReportSaveDialog.Show(Global.app, request)));
                }
                else
                {
                    Global.app.BeginInvoke(new Action(() => callbackIfDialogIsNotShow?.Invoke()));
                }
            });
        }

        /// <summary>
        /// Formats the message by the text of the key. Keys containing "Discard" only turn literal
        /// backslash-n pairs into new lines. Keys containing "Delete" also turn backslash-quote
        /// pairs into single quotes and fill {{title}} with reportName. A key containing both words
        /// is treated as Discard, and an empty or unmatched key shows a box with no text.
        /// </summary>
        public bool ShowDeleteConfirmationDialog(string textKey, string titleKey, string reportName = "")
        {
            string message = "";
            string title = "";

            if (!string.IsNullOrEmpty(textKey) && textKey.Contains("Discard"))
            {
                message = this.GetTranslationWithFallback(textKey)
                    .Replace("\\n", Environment.NewLine);
                title = this.GetTranslationWithFallback(titleKey);
            }
            else if (!string.IsNullOrEmpty(textKey) && textKey.Contains("Delete"))
            {
                // For example, the text Delete \"{{title}}\"? with reportName "Q3" becomes Delete
                // 'Q3'?.
                message = this.GetTranslationWithFallback(textKey)
                    .Replace("\\n", Environment.NewLine)
                    .Replace("\\\"", "'")
                    .Replace("{{title}}", reportName);
                title = this.GetTranslationWithFallback(titleKey);
            }

            DialogResult result = HMessageBox.Show(
                message,
                title,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning,
                this,
                _hFormTranslations);

            return result == DialogResult.Yes;
        }

        public AiStatusReportDialogActions ShowUnsavedChangesDialog(string reportId, string content)
        {
            var result = HMessageBox.Show(
                this.GetTranslationWithFallback("kAI_Status_Report_UnsavedChangesMessage")
                    .Replace("\\n", Environment.NewLine),
                this.GetTranslationWithFallback("kAI_Status_Report_UnsavedChangesTitle"),
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question,
                this,
                _hFormTranslations);

            // Yes maps to Save and No to DontSave; every other result, including closing with
            // Cancel, maps to Cancel.
            if (result == DialogResult.Yes)
            {
                return AiStatusReportDialogActions.Save;
            }

            if (result == DialogResult.No)
            {
                return AiStatusReportDialogActions.DontSave;
            }

            return AiStatusReportDialogActions.Cancel;
        }

        /// <summary>
        /// Rejects a blank name, or one that matches an existing title ignoring case, by showing an
        /// error and returning (false, null). For example, if "Weekly" is saved, entering "weekly"
        /// is refused. When the dialog is not accepted, its result passes through unchanged.
        /// </summary>
        public (bool Result, string Name) ShowSaveReportDialog(string content)
        {
            var existingNames = GetSavedReports().Select(r => r.Title).ToHashSet(StringComparer.OrdinalIgnoreCase);

            var (accepted, name) = HInputDialog.Show(
                GetTranslationWithFallback("kAI_Status_Report_SaveReportPrompt"),
                GetTranslationWithFallback("kAI_Status_Report_SaveReportTitle"),
                GetTranslationWithFallback("kAI_Status_Report_SaveReportDefaultName"),
                this,
                _hFormTranslations
                );

            if (accepted)
            {
                if (string.IsNullOrWhiteSpace(name))
                {
                    ShowErrorDialog(
                        GetTranslationWithFallback("kAI_Status_Report_SaveReportInvalidName"),
                        GetTranslationWithFallback("kAI_Status_Report_SaveReportInvalidNameTitle")
                        );

                    return (false, null);
                }

                if (existingNames.Contains(name))
                {
                    ShowErrorDialog(
                        GetTranslationWithFallback("kAI_Status_Report_SaveReportDuplicateName"),
                        GetTranslationWithFallback("kAI_Status_Report_SaveReportDuplicateNameTitle")
                        );

                    return (false, null);
                }
            }

            return (accepted, name);
        }

        /// <summary>
        /// The report being renamed is left out of the clash set, so only other reports' titles
        /// count. An unchanged name and a cancelled dialog both return (false, null).
        /// </summary>
        public (bool Result, string Name) ShowRenameReportDialog(string reportId, string currentName)
        {
            var existingNames = GetSavedReports().Where(r => r.Id != reportId).Select(r => r.Title).ToHashSet(StringComparer.OrdinalIgnoreCase);

            var (accepted, name) = HInputDialog.Show(
                GetTranslationWithFallback("kAI_Status_Report_RenameReportPrompt"),
                GetTranslationWithFallback("kAI_Status_Report_RenameReportTitle"),
                currentName,
                this,
                _hFormTranslations
                );

            // This comparison is case-sensitive. Renaming "Report" to "report" therefore counts as
            // a change, and it passes the clash check because the report's own title is excluded.
            if (accepted && name != currentName)
            {
                if (existingNames.Contains(name))
                {
                    ShowErrorDialog(
                        GetTranslationWithFallback("kAI_Status_Report_SaveReportDuplicateName"),
                        GetTranslationWithFallback("kAI_Status_Report_SaveReportDuplicateNameTitle")
                        );

                    return (false, null);
                }

                return (accepted, name);
            }

            return (false, null);
        }

        /// <summary>
        /// Suggests a file name and folder derived from the title. It returns false on cancel;
        /// otherwise it writes the bytes to the chosen path, replacing any existing file, and
        /// returns true.
        /// </summary>
        public bool ShowSaveFileDialog(byte[] pdfBytes, string title)
        {
            using (var openFileDialog = new SaveFileDialog())
            {
                openFileDialog.Filter = "PDF files (*.pdf)|*.pdf";
                openFileDialog.DefaultExt = "pdf";
                openFileDialog.AddExtension = true;

                var (name, initialDirectory) = AiStatusReportHelpers.PrepareNameForFile(title);
                openFileDialog.FileName = name;
                openFileDialog.InitialDirectory = initialDirectory;

                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                System.IO.File.WriteAllBytes(openFileDialog.FileName, pdfBytes);
                return true;
            }
        }

        /// <summary>
        /// Expects translation keys rather than text; literal backslash-n pairs in the translated
        /// message become new lines.
        /// </summary>
        public void ShowErrorDialog(string messageKey, string titleKey)
        {
            string message = GetTranslationWithFallback(messageKey).Replace("\\n", Environment.NewLine);
            string title = GetTranslationWithFallback(titleKey);
            HMessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error, this, _hFormTranslations);
        }

        public IEnumerable<AiSavedReport> GetSavedReports()
        {
            return _reportHistory.GetSavedReports();
        }

        /// <summary>
        /// Each history change sets changesWereMade, so the application treats the project as
        /// modified after a save, delete, rename or content update.
        /// </summary>
        public AiSavedReport SaveReport(AiSavedReport report)
        {
            _reportHistory.SaveReport(report);
            Global.app.changesWereMade = true;
            return report;
        }

        public void DeleteReport(string id)
        {
            _reportHistory.DeleteReport(id);
            Global.app.changesWereMade = true;
        }

        public void RenameReport(string id, string newName)
        {
            _reportHistory.RenameReport(id, newName);
            Global.app.changesWereMade = true;
        }

        public void UpdateReportContent(string id, string content)
        {
            _reportHistory.UpdateReportContent(id, content);
            Global.app.changesWereMade = true;
        }

        public string GetTranslationByKey(string key) => _translations.GetTranslationByKey(key);

        public string GetLanguage()
        {
            // Lower-cased, so for example "EN" becomes "en".
            return Global.Language.ToLower();
        }

        public bool IsEditor()
        {
            return UPSHelper.Instance.IsEditorRole();
        }

        public string GetCurrentUserEmail()
        {
            return UPSHelper.Instance.Email;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Child controls, including the web view and the loading panel, are released by
            // base.Dispose.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Both the web view and the loading panel dock to fill the whole screen. The panel starts
        /// behind the web view until ShowLoadingState brings it forward.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.aiStatusReportWebView = new Velvario.GalraLix.Screens.AiStatusReport.WebView.EdgeAiStatusReportWebView();
            ((System.ComponentModel.ISupportInitialize)(this.aiStatusReportWebView)).BeginInit();
            this.aiStatusReportWebView.AllowExternalDrop = false;
            this.aiStatusReportWebView.CreationProperties = null;
            this.aiStatusReportWebView.DefaultBackgroundColor = System.Drawing.Color.White;
            this.aiStatusReportWebView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aiStatusReportWebView.Location = new System.Drawing.Point(0, 0);
            this.aiStatusReportWebView.Name = "aiStatusReportWebView";
            this.aiStatusReportWebView.Size = new System.Drawing.Size(1400, 550);
            this.aiStatusReportWebView.TabIndex = 0;
            this.aiStatusReportWebView.ZoomFactor = 1D;

            this.loadingPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).BeginInit();
            this.loadingPictureBox.Size = new System.Drawing.Size(64, 64);
            this.loadingPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.loadingPictureBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            ((System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).EndInit();

            this.loadingPanel = new System.Windows.Forms.Panel();
            this.loadingPanel.BackColor = System.Drawing.Color.White;
            this.loadingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadingPanel.Name = "loadingPanel";
            this.loadingPanel.Controls.Add(this.loadingPictureBox);
            this.loadingPanel.Resize += LoadingPanel_Resize;

            this.Controls.Add(this.aiStatusReportWebView);
            this.Controls.Add(this.loadingPanel);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AiStatusReportScreen";
            this.Size = new System.Drawing.Size(1400, 550);
            ((System.ComponentModel.ISupportInitialize)(this.aiStatusReportWebView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Velvario.GalraLix.Screens.AiStatusReport.WebView;
using Velvario.Views.AiStatusReport.Interfaces;
using Velvario.Views.AiStatusReport.Models;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Views.AiStatusReport
{
    /// <summary>
    /// Runs the status report page. The page asks the program through command calls named after
    /// the request (Args in order); a call with an Id gets a reply with the same Id and the
    /// result. The host implements the driver, dialog, utility, history and translation
    /// interfaces.
    /// </summary>
    public class AiStatusReportViewController
    {
        private readonly IAiStatusReportApplicationDriver driver;
        private readonly IAiStatusReportDialogs dialogs;
        private readonly IAiStatusReportUtils utils;
        private readonly IAiStatusReportHistory history;
        private readonly IAiStatusReportTranslations translations;
        private readonly WebViewManager webViewManager;

        /// <summary>
        /// The report the page holds changes of, as it last told (null id for a report not saved
        /// yet); null content when nothing is left unsaved.
        /// </summary>
        private string unsavedReportId;
        private string unsavedContent;

        public bool IsMinimalView { get; set; }

        /// <summary>
        /// Run once, the next time the page's changes are saved.
        /// </summary>
        public Action AfterSavingChanges { get; set; }

        public AiStatusReportViewController(IAiStatusReportApplicationDriver driver, IWebView webView, bool isMinimalView)
        {
            this.driver = driver;
            dialogs = (IAiStatusReportDialogs)driver;
            utils = (IAiStatusReportUtils)driver;
            history = (IAiStatusReportHistory)driver;
            translations = (IAiStatusReportTranslations)driver;
            IsMinimalView = isMinimalView;
            webViewManager = webView.InitializeWebViewManager();
            RegisterWebAppCommands();
        }

        public void Navigate()
        {
            webViewManager.Navigate($"{EdgeAiStatusReportWebViewManager.WebAppUrl}/AiStatusReport.html?minimal={(IsMinimalView ? 1 : 0)}&t={DateTime.Now.Ticks}");
        }

        /// <summary>
        /// True when nothing is left unsaved, or the user saves it or lets it go; false when the
        /// user cancels (or does not name a new report).
        /// </summary>
        public bool CheckAndHandleUnsavedChanges()
        {
            if (unsavedContent == null)
            {
                return true;
            }
            switch (dialogs.ShowUnsavedChangesDialog(unsavedReportId, unsavedContent))
            {
                case AiStatusReportDialogActions.DontSave:
                    unsavedContent = null;
                    return true;
                case AiStatusReportDialogActions.Save:
                    if (unsavedReportId != null)
                    {
                        history.UpdateReportContent(unsavedReportId, unsavedContent);
                        unsavedContent = null;
                        return true;
                    }
                    return SaveNewReport(unsavedContent, new AiReportRequest()) != null;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Asks a name for a new report and saves it; null when the user cancels.
        /// </summary>
        private AiSavedReport SaveNewReport(string content, AiReportRequest request)
        {
            var (accepted, name) = dialogs.ShowSaveReportDialog(content);
            if (!accepted)
            {
                return null;
            }
            AiSavedReport report = history.SaveReport(new AiSavedReport
            {
                Title = name,
                Content = content,
                Sections = request.Sections,
                Period = request.Period,
                CustomFrom = request.CustomFrom,
                CustomTo = request.CustomTo,
                Length = request.Length,
                AdditionalInstructions = request.AdditionalInstructions,
            });
            unsavedContent = null;
            dialogs.ShowScheduleAfterSaveDialog(report);
            return report;
        }

        private void ChangesSaved()
        {
            unsavedContent = null;
            Action afterSavingChanges = AfterSavingChanges;
            AfterSavingChanges = null;
            afterSavingChanges?.Invoke();
        }

        private void RegisterWebAppCommands()
        {
            Register("PageLoaded", args =>
            {
                driver.ShowWebViewIfScreenIsActive();
                return null;
            });
            Register("GetTranslation", args => translations.GetTranslationByKey((string)args[0]));
            Register("GetUserInfo", args => new { Language = utils.GetLanguage(), IsEditor = utils.IsEditor(), Email = utils.GetCurrentUserEmail() });
            Register("GetSavedReports", args => history.GetSavedReports());
            Register("SetUnsavedChanges", args =>
            {
                unsavedReportId = (string)args[0];
                unsavedContent = (string)args[1];
                return null;
            });
            Register("SaveReport", args =>
            {
                AiSavedReport report = SaveNewReport((string)args[0], args[1].ToObject<AiReportRequest>() ?? new AiReportRequest());
                if (report != null)
                {
                    ChangesSaved();
                }
                return report;
            });
            Register("UpdateReportContent", args =>
            {
                history.UpdateReportContent((string)args[0], (string)args[1]);
                ChangesSaved();
                return true;
            });
            Register("RenameReport", args =>
            {
                var (accepted, name) = dialogs.ShowRenameReportDialog((string)args[0], (string)args[1]);
                if (!accepted)
                {
                    return null;
                }
                history.RenameReport((string)args[0], name);
                return name;
            });
            Register("ShowDeleteConfirmation", args => dialogs.ShowDeleteConfirmationDialog((string)args[0], (string)args[1], (string)args[2] ?? ""));
            Register("DeleteReport", args =>
            {
                history.DeleteReport((string)args[0]);
                return true;
            });
            Register("ShowKeepReportDialog", args => dialogs.ShowKeepReportDialog());
            Register("ShowErrorDialog", args =>
            {
                dialogs.ShowErrorDialog((string)args[0], (string)args[1]);
                return null;
            });
            RegisterAsync("GenerateReport", async args => await driver.GenerateReportAsync(args[0].ToObject<AiReportRequest>()));
            RegisterAsync("ExportPdf", async args =>
            {
                byte[] pdf = await driver.PrintHtmlToPdfAsync((string)args[0]);
                return dialogs.ShowSaveFileDialog(pdf, (string)args[1]);
            });
        }

        private void Register(string name, Func<JArray, object> handler)
        {
            RegisterAsync(name, args => Task.FromResult(handler(args)));
        }

        /// <summary>
        /// A request that fails is answered with its error instead of a result.
        /// </summary>
        private void RegisterAsync(string name, Func<JArray, Task<object>> handler)
        {
            webViewManager.CommunicationManager.RegisterInteropMessageHandler(name, async message =>
            {
                JObject call = JObject.Parse(message);
                string id = (string)call["Id"];
                JArray args = call["Args"] as JArray ?? new JArray();
                object reply;
                try
                {
                    reply = new CommandCallResult { Id = id, Result = await handler(args) };
                }
                catch (Exception e)
                {
                    reply = new { Id = id, Error = e.Message };
                }
                if (id != null)
                {
                    webViewManager.WebView.PostWindowMessage(JsonConvert.SerializeObject(reply));
                }
            });
        }
    }
}

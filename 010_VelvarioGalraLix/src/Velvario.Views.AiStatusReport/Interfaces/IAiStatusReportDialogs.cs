/*
 * Lists the dialogs the status report page opens, so the page can run without a concrete UI.
 * Boolean results give the user's confirmation, and the tuple results pair it with the name
 * entered. ShowUnsavedChangesDialog returns the action the user chose.
 */
using System;
using Velvario.Views.AiStatusReport.Models;

namespace Velvario.Views.AiStatusReport.Interfaces
{
    /// <summary>
    /// The program's dialogs the status report page asks for.
    /// </summary>
    public interface IAiStatusReportDialogs
    {
        bool ShowKeepReportDialog();

        void ShowScheduleAfterSaveDialog(AiSavedReport report, Action callbackIfDialogIsNotShow = null);

        bool ShowDeleteConfirmationDialog(string textKey, string titleKey, string reportName = "");

        AiStatusReportDialogActions ShowUnsavedChangesDialog(string reportId, string content);

        (bool Result, string Name) ShowSaveReportDialog(string content);

        (bool Result, string Name) ShowRenameReportDialog(string reportId, string currentName);

        bool ShowSaveFileDialog(byte[] pdfBytes, string title);

        void ShowErrorDialog(string messageKey, string titleKey);
    }
}

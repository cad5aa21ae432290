/*
 * Shows a small modal HTML dialog that offers ERIX guidance or a decline, and records which button
 * was clicked in DialogAction. Show reads that choice after the modal loop ends and opens step two
 * only for Guidance. When launched from the save dialog's do-not-save path, Show first closes that
 * open save dialog and shows itself later, once the save dialog has closed. Exceptions from the
 * whole flow are passed to Tracking.TrackError and not rethrown.
 */
using System;
using System.Windows.Forms;
using Velvario.GalraLix.Controls.WebView;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.src.Forms.SaveThisProject;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
    /// <summary>
    /// ERIX guidance dialog step one. (Guidance / No thanks).
    /// </summary>
    public sealed class  ErixGuidanceDialogStep1 : HtmlDialogHost
    {
        // -----------------------------
        // HTML + JS mapping
        // -----------------------------
        private const string Step1Resource = "ErixGuidance.ErixGuidanceStep1.html";

        // Dialog status
        public ErixGuidanceDialogAction DialogAction { get; private set; }

        private ErixGuidanceDialogStep1()
        {
            InitDialogSize();
            SetupHtmlClickHandlers();

            // The loading indicator stays up from here until the page first reports
            // DocumentCompleted.
            Html = ReadHtmlFromVelvarioLocalDialogs(Step1Resource);
            webView.DocumentCompleted += WebViewDocumentCompleted;
            ShowLoading();
        }

        private async void WebViewDocumentCompleted(object sender, WebViewDocumentCompletedEventArgs e)
        {
            // Unsubscribing means only the first completed document hides the loading indicator.
            webView.DocumentCompleted -= WebViewDocumentCompleted;
            HideLoading();
        }

        private void InitDialogSize()
        {
            // ScalingFactor is assigned before the scaled size below is computed.
            ScalingFactor = Global.app.ScalingFactor;
            SuspendLayout();

            Size = new System.Drawing.Size(GetScaledValue(370), GetScaledValue(335));
            SetScrollBars(false);
            HideCloseButton();

            ResumeLayout();
        }

        private void SetupHtmlClickHandlers()
        {
            // These keys must match element ids in the step one HTML resource, or clicks on those
            // elements reach no handler here.
            ClickHandlersById.Add("btn-guidance", OnGuidanceClicked);
            ClickHandlersById.Add("btn-no-thanks", OnNoThanksClicked);
        }

        /// <summary>
        /// Every URL is accepted, whatever its scheme or host.
        /// </summary>
        protected override bool IsAllowedUrl(Uri url) => true;

        // -----------------------------
        // JS Event Listeners
        // -----------------------------
        private void OnGuidanceClicked(object sender, WebViewClickEventArgs e)
        {
            // Show reads this value after ShowDialog returns, so it must be set before Close.
            DialogAction = ErixGuidanceDialogAction.Guidance;
            Close();
        }

        private void OnNoThanksClicked(object sender, WebViewClickEventArgs e)
        {
            DialogAction = ErixGuidanceDialogAction.NoThanks;
            Close();
        }

        public static void Show(IWin32Window owner, ErixLaunchSource source, bool fromErixStep1 = false)
        {
            try
            {
                // True means this dialog will be shown later by the posted call, so nothing is
                // shown now.
                if (CloseSaveProjectDialogIfNeededAndShowErixGuidanceDialog(owner, source, fromErixStep1))
                {
                    return;
                }

                ErixGuidanceDialogAction dialogAction;
                using (var dialog = new ErixGuidanceDialogStep1())
                {
                    dialog.ShowDialog(owner);
                    // Read inside the using block, before the dialog is disposed.
                    dialogAction = dialog.DialogAction;
                }

                if (dialogAction == ErixGuidanceDialogAction.Guidance)
                {
                    ErixGuidanceDialogStep2.Show(owner, source);
                }

            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        // came from save dialog: close it and show this once it has closed; otherwise return false.
        private static bool CloseSaveProjectDialogIfNeededAndShowErixGuidanceDialog(IWin32Window owner, ErixLaunchSource source, bool fromErixStep1)
        {
            // A true fromErixStep1 marks the re-entry posted below, so the search and close are
            // not repeated.
            if (fromErixStep1 || source != ErixLaunchSource.SaveDialogDoNotSave)
            {
                return false;
            }

            SaveThisProjectDialog saveThisProjectDialog = null;
            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm is SaveThisProjectDialog dialog)
                {
                    saveThisProjectDialog = dialog;
                    break;
                }
            }

            if (saveThisProjectDialog == null)
            {
                return false;
            }

            var syncContext = System.Threading.SynchronizationContext.Current;
            // The posted call runs Show after the FormClosed handler has returned, on the captured
            // context.
            saveThisProjectDialog.FormClosed += (sender, e) =>
            {
                syncContext.Post(_ => Show(owner, source, true), null);
            };
            // Returns true right away, although this dialog only appears once the close finishes.
            saveThisProjectDialog.Close();
            
            return true;
        }
    }
}

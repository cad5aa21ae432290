/*
 * Opens the portal time-entries page with isFromApp=true in a dialog scaled to 1100 by 700 and
 * clipped to the screen's working-area height. Navigation is limited to time-entry, configuration,
 * activity, category and custom-field portal addresses, and pressing close ends the dialog as
 * Cancel.
 */
using System;
using System.Collections.Concurrent;
using Velvario.GalraLix.src.Forms.BRAVAREN;
using ValdeTra.src.support.Tracking;
using UPSClient_PCL.src;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Newtonsoft.Json;
using System.Drawing;
using Velvario.GalraLix.Controls.WebView;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms.TimeEntries
{
    public class TimeEntriesDialog : HtmlDialogHost
    {
        public TimeEntriesDialog()
        {
            Url = BravarenUrls.Portal.TimeEntries+"?isFromApp=true";
            ScalingFactor = Global.app.ScalingFactor;
            SetScrollBars(true);
            SuspendLayout();
            Size = new Size(GetScaledValue(1100), GetScaledValue(700));

            if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            {
                Height = Screen.PrimaryScreen.WorkingArea.Height;
            }

            ResumeLayout();

        }

        protected override void OnClosePressed()
        {
            // The base method is not called, so setting Cancel is the whole effect; for a form
            // shown with ShowDialog this ends the modal loop.
            this.DialogResult = DialogResult.Cancel;
        }

        protected override bool IsAllowedUrl(Uri url)
        {
            // These are case-sensitive prefix tests; unlike the campaign dialogs, a refused
            // address does not set ShowOnlyLoading.
            if (url.ToString().StartsWith(BravarenUrls.Portal.TimeEntries) || url.ToString().StartsWith(BravarenUrls.Portal.TimeEntryConfigurations) || url.ToString().StartsWith(BravarenUrls.Portal.Activities) || url.ToString().StartsWith(BravarenUrls.Portal.Categories) || url.ToString().StartsWith(BravarenUrls.Portal.CustomFields))
            {
                return true;
            }
            return false;
        }
    }
}

/*
 * Modal HTML dialog shown after a Standard subscription is cancelled. The constructor is private,
 * so Show is the only way in: it builds the dialog, shows it modally and disposes it. The
 * constructor sizes the window, registers button handlers by HTML element id and loads the page
 * from the local dialog resources. Both buttons hide and close the dialog, and the learn-more
 * button then opens an external help page.
 */
using Velvario.GalraLix.Controls.WebView;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.src.Forms.BRAVAREN;
using Velvario.GalraLix.src.UPS;

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Subscription.Forms
{
    public sealed class CancelStandardSubscription : HtmlDialogHost
    {
        private CancelStandardSubscription()
        {
            ScalingFactor = Global.app.ScalingFactor;
            SetScrollBars(true);
            SuspendLayout();

            // The size is a fixed 580 by 340. If the primary screen's working area is shorter,
            // only the height is cut: a 300-pixel working area gives 580 by 300.
            Size = new Size(580, 340);

            if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            {
                Height = Screen.PrimaryScreen.WorkingArea.Height;
            }

            ResumeLayout();

            // These keys must match element ids in the HTML file, otherwise a click on that
            // element reaches no handler here.
            ClickHandlersById.Add("button-continue", OnContinueClicked);
            ClickHandlersById.Add("button-learn-more", OnLearnMoreClicked);

            Html = ReadHtmlFromVelvarioLocalDialogs("Subscriptions.CancelStandard.html");
        }

        /// <summary>
        /// Returns true for every URL, so any check the base class makes through this override
        /// accepts every address.
        /// </summary>
        protected override bool IsAllowedUrl(Uri url)
        {
            return true;
        }

        private void OnContinueClicked(object sender, WebViewClickEventArgs e)
        {
            Hide();
            Close();
        }

        private void OnLearnMoreClicked(object sender, WebViewClickEventArgs e)
        {
            Hide();
            Close();

            PCUtils.OpenUrl("https://support.microsoft.com/en-us/account-billing/how-to-cancel-your-microsoft-subscription-c2c6b0e3-cab3-cb98-d83e-c9ad54620530");
        }

        public static void Show()
        {
            using (var form = new CancelStandardSubscription())
            {
                form.ShowDialog();
            }
        }
    }
}

/*
 * Modal HTML dialog reporting a store error, opened only through the static Show, which also
 * disposes it. The constructor copies the application scaling factor, then computes the window
 * size with GetScaledValue and cuts the height to the primary screen's working area. It registers
 * two click handlers by element id and loads the local HTML page. Cancel closes the dialog, while
 * learn-more opens a web page and leaves the dialog open.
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
    public sealed class StoreError : HtmlDialogHost
    {
        private StoreError()
        {
            // ScalingFactor is assigned before the size below is computed with GetScaledValue.
            ScalingFactor = Global.app.ScalingFactor;
            SetScrollBars(true);
            SuspendLayout();

            Size = new Size(GetScaledValue(580), GetScaledValue(340));

            if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            {
                Height = Screen.PrimaryScreen.WorkingArea.Height;
            }

            ResumeLayout();

            ClickHandlersById.Add("button-learn-more", OnLearnMoreClicked);
            ClickHandlersById.Add("button-cancel", OnCancelClicked);

            // The FormClosed handler is attached after the HTML is set, and its body is empty.
            Html = ReadHtmlFromVelvarioLocalDialogs("Subscriptions.StoreError.html");
            FormClosed += StoreError_FormClosed;
        }

        private void StoreError_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Every URL is accepted.
        /// </summary>
        protected override bool IsAllowedUrl(Uri url)
        {
            return true;
        }


        /// <summary>
        /// Opens the page without hiding or closing the dialog, so the user can still press cancel
        /// afterwards.
        /// </summary>
        private void OnLearnMoreClicked(object sender, WebViewClickEventArgs e)
        {
            PCUtils.OpenUrl("https://www.vendor.example/purchase/");
        }

        private void OnCancelClicked(object sender, WebViewClickEventArgs e)
        {
            Hide(); //This hide call here is to stop any visual artifacts.
            Close();
        }

        public static void Show()
        {
            using (var form = new StoreError())
            {
                form.ShowDialog();
            }
        }
    }
}

/*
 * Shows a shorter business-plan upgrade dialog with two buttons. More information opens the
 * business plan page externally and closes; continue on standard just closes. Navigation inside
 * the dialog is refused for one mailto link and for the business plan information page. Closing
 * records a cancel tracking event.
 */
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support;
using System;
using System.Drawing;
using ValdeTra.src.support.Tracking;
using System.Windows.Forms;
using UPSClient_PCL.src;

namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
    public class UpgradeToBusinessPlanStore : HtmlDialogHost
    {
        public UpgradeToBusinessPlanStore()
        {
            ScalingFactor = Global.app.ScalingFactor;
            SetScrollBars(true);
            SuspendLayout();
            Size = new Size(GetScaledValue(524), GetScaledValue(360));

            // Resize height is screen is smaller
            if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            {
                Height = Screen.PrimaryScreen.WorkingArea.Height;
            }
            ResumeLayout();

            ClickHandlersById.Add("moreinfo-business", MoreInfoBusinessPlan);
            ClickHandlersById.Add("continue-standard", ContinueStandard);
            Html = ReadHtmlFromProject("UpgradeToBusinessStoreMac.html");
        }

        /// <summary>
        /// Returning false refuses navigation inside the embedded view. The mailto link must match
        /// exactly, the information page is matched by prefix, and every other URL is allowed.
        /// </summary>
        protected override bool IsAllowedUrl(Uri url)
        {
            string asUri = url.ToString();
            if(asUri == "mailto:contact@vendor.example")
            {
                return false;
            }
            if (asUri.StartsWith(BravarenUrls.MoreInfoBusinessPlan))
            {
                return false; // should not be here.., open it in external link
            }
            return true;
        }

        protected override void OnClosePressed()
        {
            // The cancel event is tracked after the base close handling has run.
            base.OnClosePressed();
            ValdeTra.src.support.Tracking.Tracking.TrackEvent(ValdeTra.src.support.Tracking.Tracking.TrackedEvents.UpgradeDlg_UpgradeCancelPressed, false);
        }

        void MoreInfoBusinessPlan(object sender, WebViewClickEventArgs e)
        {
            PCUtils.OpenUrl(UPSClient_PCL.src.BravarenUrls.MoreInfoBusinessPlan);
            Close();
        }

        void ContinueStandard(object sender, WebViewClickEventArgs e)
        {
            Close();
        }
    }
}

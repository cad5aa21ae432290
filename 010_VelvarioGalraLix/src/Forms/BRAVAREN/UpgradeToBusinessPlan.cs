/*
 * Presents an HTML dialog that invites the user to move to the business plan, with a different
 * page for team owners and for other members. Owners get an upgrade button and an
 * already-purchased link that opens an account recovery page. The upgrade button either opens the
 * purchase dialog or starts a business trial. Everyone can open more information externally or
 * continue on the standard plan. After each page load, the upgrade button's label is chosen from
 * the language table by trial state.
 */
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.src.Forms.Unify;
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support;
using System;
using System.Drawing;
using ValdeTra.src.support.Tracking;
using System.Windows.Forms;
using UPSClient_PCL.src;

namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
    public class UpgradeToBusinessPlan : HtmlDialogHost
    {
        public UpgradeToBusinessPlan()
        {
            ScalingFactor = Global.app.ScalingFactor;
            SetScrollBars(true);
            // Layout is suspended while the size is set and clamped to the working area height,
            // then resumed once.
            SuspendLayout();
            Size = new Size(GetScaledValue(524), GetScaledValue(402));

			// Resize height is screen is smaller
            if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            {
                Height = Screen.PrimaryScreen.WorkingArea.Height;
            }
            ResumeLayout();

            ClickHandlersById.Add("moreinfo-business", MoreInfoBusinessPlan);
            ClickHandlersById.Add("continue-standard", ContinueStandard);


            // Only team owners get the upgrade and already-purchased handlers. The non-owner page
            // has the organization name written straight into its HTML.
            if (UPSHelper.Instance.IsTeamOwner())
            {
                ClickHandlersById.Add("upgrade-to-business", this.UpgradeToBusiness);
                ClickHandlersById.Add("already-purchased-link", AlreadyPurchased);
                Html = ReadHtmlFromProject("UpgradeToBusiness.html");
			}
            else
            {
                Html = ReadHtmlFromProject("UpgradeToBusinessNotOwner.html").Replace("{team-name}", UPSHelper.Instance.SubscriptionResponse.OrganizationName);
            }
        }

        /// <summary>
        /// Any exception while reading TeamName is swallowed, so a failure here does not stop the
        /// dialog from opening.
        /// </summary>
        protected override void OnPreparePlaceholders()
        {
            try
            {
                SetPlaceholder("{team-name}", UPSHelper.Instance.TeamName);
            }
            catch (Exception)
            {
            }
        }

        protected override bool IsAllowedUrl(Uri url)
        {
            if (url.ToString().StartsWith(BravarenUrls.MoreInfoBusinessPlan))
            {
                return false; // should not be here.., open it in external link
            }
            return true;
        }
        protected override async void OnPageLoaded(Uri url)
        {
            if(!Global.IsTrial)
            {
                await SetInputValueById("upgrade-to-business", Global.app.Lang.ValueForKey("BravarenDlg_UpgradeToBusiness_UpgradeToBusinessPlan"));
            }
            else
            {
                await SetInputValueById("upgrade-to-business", Global.app.Lang.ValueForKey("BravarenDlg_UpgradeToBusiness_UpgradeTrialToBusinessPlan"));
            }

            await CallJavascriptFunction("ShowAlreadyPurchased");
        }

        protected override void OnClosePressed()
        {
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

        /// <summary>
        /// This dialog closes before the choice is made. A user who already had a business trial,
        /// or who is in trial with auto-renew on, goes to the purchase dialog. Anyone else starts a
        /// business trial of MainSolo.TrialDaysValue days and sees a confirmation dialog after the
        /// subscription refresh.
        /// </summary>
        void UpgradeToBusiness(object sender, WebViewClickEventArgs e)
        {
            ValdeTra.src.support.Tracking.Tracking.TrackEvent(ValdeTra.src.support.Tracking.Tracking.TrackedEvents.UpgradeDlg_LearnMorePressed, false);
            Close();

            if (Global.UPSEngine.UserAlreadyHadBusinessTrial())
            {
                ShowPurchaseDialog();
            }
            else if (UPSHelper.Instance.IsInTrial() && UPSHelper.Instance.IsAutoRenewEnabled())
            {
                ShowPurchaseDialog();
            }
            else
            {
                UPSHelper.Instance.StartBusinessTrialWithDays(MainSolo.TrialDaysValue);
                UPSHelper.Instance.RefreshSubscriptionFromServer();

                var dlg = new UpgradeToBusinessTrialConfirmationDialog();
                dlg.ShowDialog();
            }
        }
        void AlreadyPurchased(object sender, WebViewClickEventArgs e)
        {
            PCUtils.OpenUrl(UPSClient_PCL.Funks.ExternalFunkLinkBuilder.GetLink(UPSClient_PCL.Funks.ExternalFunkType.UseAccountRecoveryTool));
        }
        /// <summary>
        /// The subscription is refreshed after the modal purchase dialog returns, whatever the user
        /// did in it.
        /// </summary>
        void ShowPurchaseDialog()
        {
            PurchaseUpgradeToBusinessDialog dlg = new PurchaseUpgradeToBusinessDialog();
            dlg.ShowDialog();
            Global.UPSEngine.RefreshSubscriptionFromServer();
        }
    }
}

/*
 * Shows a local HTML page warning that the trial is almost over, with buy, more-information and
 * already-purchased actions bound by element id. The constructor is private, so the static Show is
 * the only way to open it. Show keeps one instance in the static field: it returns if a dialog is
 * already open or the main app isn't loaded, otherwise it blocks in ShowDialog, disposes the form
 * and clears the field. CloseDialog closes that instance from elsewhere, ignoring exceptions.
 * Every action and the close button send tracking events first.
 */
using System;
using System.Windows.Forms;
using TalvaDor;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.src.UPS;
using Velvario.GalraLix.src.Utils;
using UPSClient_PCL.Funks;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
	public class TrialAlmostOverDialog : HtmlDialogHost
	{
		private static TrialAlmostOverDialog dialog;

		private TrialAlmostOverDialog()
		{
			ScalingFactor = Global.app.ScalingFactor;

			SetScrollBars(enable: true);

			SuspendLayout();

			Size = new System.Drawing.Size(GetScaledValue(627), GetScaledValue(510));

			if (Screen.PrimaryScreen.WorkingArea.Height < Height)
			{
				Height = Screen.PrimaryScreen.WorkingArea.Height;
			}

			ResumeLayout();

			// The page comes from the project's TrialAlmostOver.html, whose element ids must match
			// the handler keys registered below.
			Html = ReadHtmlFromProject("TrialAlmostOver.html");

			ClickHandlersById.Add("buy-now", BuyNowClick);
			ClickHandlersById.Add("more-info", MoreInformationClick);
			ClickHandlersById.Add("already-purchased-link", AlreadyPurchased);
		}

		/// <summary>
		/// After the page loads, the buy button gets its localized label, then the page script
		/// shows the already-purchased link.
		/// </summary>
		protected override async void OnPageLoaded(Uri url)
		{
			await SetInputValueById("buy-now", Global.app.Lang.ValueForKey("BravarenDlg_SubscriptionExpired_BuyNow"));
			await CallJavascriptFunction("ShowAlreadyPurchased");
		}

		/// <summary>
		/// All navigations are accepted for this local page.
		/// </summary>
		protected override bool IsAllowedUrl(Uri url)
		{
			return true;
		}

		protected override void OnClosePressed()
		{
			base.OnClosePressed();

			Tracking.TrackEvent(Tracking.TrackedEvents.TrialAlmostOver_Dismiss);

			HTrack.TrackEvent(HTrack.Events.HPP_Ads_TrialAlmostOver_Dismiss);
		}

		private void BuyNowClick(object sender, WebViewClickEventArgs e)
		{
			Tracking.Track_Click_BuyNow(Tracking.BuyNowSources.TrialAlmostOver);

			HTrack.TrackEvent(HTrack.Events.HPP_Ads_TrialAlmostOver_ClickBuyNow);

			// Starts the purchase after both tracking events have been sent.
			Global.Purchase();
		}

		private void MoreInformationClick(object sender, WebViewClickEventArgs e)
		{
			Tracking.Track_Click_SubscriptionMoreInformation(Tracking.BuyNowSources.TrialAlmostOver);

			HTrack.TrackEvent(HTrack.Events.HPP_Ads_TrialAlmostOver_ClickMoreInformation);

			UPSHelper.Instance.ShowAccountInformation();
		}

		private void AlreadyPurchased(object sender, WebViewClickEventArgs e)
		{
			HTrack.TrackEvent(HTrack.Events.HPP_Ads_TrialAlmostOver_ClickAlreadyPurchased);

			PCUtils.OpenUrl(ExternalFunkLinkBuilder.GetLink(ExtLinkTypes.Support_PurchasePreviouslyPurchasedLicense));
		}

		public static void Show()
		{
			if (dialog != null)
			{
				return;
			}

			if (Global.app == null || !Global.app.IsLoaded)
			{
				return;
			}

			// Assigned before ShowDialog so CloseDialog can close it while modal; disposed when
			// ShowDialog returns.
			using (dialog = new TrialAlmostOverDialog())
			{
				dialog.ShowDialog();
			}

			// Reset so that a later Show can open the dialog again.
			dialog = null;
		}

		/// <summary>
		/// Closes only a live, undisposed instance, and any exception is swallowed.
		/// </summary>
		public static void CloseDialog()
		{
			try
			{
				if (dialog != null && !dialog.IsDisposed)
				{
					dialog.Close();
				}
			}
			catch (Exception)
			{
			}
		}
	}
}

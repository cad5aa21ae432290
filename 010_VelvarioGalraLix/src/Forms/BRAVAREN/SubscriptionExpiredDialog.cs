/*
 * Shows a local HTML page announcing an expired subscription, with buy, more-information and
 * already-purchased actions bound by element id. The static Show keeps one instance in the static
 * field. It returns at once if a dialog is already open or the main app isn't loaded, otherwise it
 * blocks in ShowDialog, disposes the form and clears the field. CloseDialog lets other code close
 * that open instance. Each action and the close button record tracking events before acting.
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
	public class SubscriptionExpiredDialog : HtmlDialogHost
	{
		private static SubscriptionExpiredDialog dialog;

		public SubscriptionExpiredDialog()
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

			// The keys must match element ids in SubscriptionExpired.html for the clicks to reach
			// these handlers.
			ClickHandlersById.Add("buy-now", BuyNow);
			ClickHandlersById.Add("more-info", MoreInfo);
			ClickHandlersById.Add("already-purchased-link", AlreadyPurchased);

			Html = ReadHtmlFromProject("SubscriptionExpired.html");
		}

		/// <summary>
		/// Runs once the page has loaded: the buy button gets its localized label, then the page's
		/// script reveals the already-purchased link.
		/// </summary>
		protected override async void OnPageLoaded(Uri url)
		{
			await SetInputValueById("buy-now", Global.app.Lang.ValueForKey("BravarenDlg_SubscriptionExpired_BuyNow"));
			await CallJavascriptFunction("ShowAlreadyPurchased");
		}

		/// <summary>
		/// Every navigation is permitted, since the content is local HTML.
		/// </summary>
		protected override bool IsAllowedUrl(Uri url)
		{
			return true;
		}

		protected override void OnClosePressed()
		{
			base.OnClosePressed();

			Tracking.TrackEvent(Tracking.TrackedEvents.SubscriptionExpired_Dismiss);

			HTrack.TrackEvent(HTrack.Events.HPP_Ads_SubscriptionExpired_Dismiss);
		}

		private void BuyNow(object sender, WebViewClickEventArgs e)
		{
			Tracking.Track_Click_BuyNow(Tracking.BuyNowSources.SubscriptionExpired);

			HTrack.TrackEvent(HTrack.Events.HPP_Ads_SubscriptionExpired_ClickBuyNow);

			Global.Purchase();
		}

		private void MoreInfo(object sender, WebViewClickEventArgs e)
		{
			Tracking.Track_Click_SubscriptionMoreInformation(Tracking.BuyNowSources.SubscriptionExpired);

			HTrack.TrackEvent(HTrack.Events.HPP_Ads_SubscriptionExpired_ClickMoreInformation);

			UPSHelper.Instance.ShowAccountInformation();
		}

		private void AlreadyPurchased(object sender, WebViewClickEventArgs e)
		{
			HTrack.TrackEvent(HTrack.Events.HPP_Ads_SubscriptionExpired_ClickAlreadyPurchased);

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

			// The field is set before ShowDialog so CloseDialog can reach the dialog while it is
			// modal; using disposes it once ShowDialog returns.
			using (dialog = new SubscriptionExpiredDialog())
			{
				dialog.ShowDialog();
			}

			// Clearing the field lets the next Show open a new dialog.
			dialog = null;
		}

		/// <summary>
		/// Any exception from closing is swallowed, and a disposed or absent dialog is skipped.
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

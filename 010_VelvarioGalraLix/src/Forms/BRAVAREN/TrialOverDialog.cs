/*
 * Shows a local HTML page stating that the trial is over, with buy, more-information and
 * already-purchased actions bound by element id. The private constructor leaves the static Show as
 * the only entry point. Show returns if a dialog is already open or the main app isn't loaded,
 * otherwise it blocks in ShowDialog, disposes the form and clears the static field. CloseDialog
 * closes that open instance while ignoring exceptions. Each action and dismissal records tracking
 * events before acting.
 */
using System;
using TalvaDor;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.src.UPS;
using Velvario.GalraLix.src.Utils;
using UPSClient_PCL.Funks;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
	public class TrialOverDialog : HtmlDialogHost
	{
		private static TrialOverDialog dialog;

		private TrialOverDialog()
		{
			ScalingFactor = Global.app.ScalingFactor;

			SetScrollBars(enable: true);

			SuspendLayout();

			Size = new System.Drawing.Size(GetScaledValue(627), GetScaledValue(510));

			// The scaled height is clamped to the primary screen's working area; the width is left
			// unchanged.
			if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height < Height)
			{
				Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
			}

			ResumeLayout();

			// The click handler keys must match element ids in TrialOver.html.
			Html = ReadHtmlFromProject("TrialOver.html");

			ClickHandlersById.Add("buy-now", BuyNowClick);
			ClickHandlersById.Add("more-info", MoreInformationClick);
			ClickHandlersById.Add("already-purchased-link", AlreadyPurchased);
		}

		/// <summary>
		/// Once loaded, the buy button gets its localized label and the page script reveals the
		/// already-purchased link.
		/// </summary>
		protected override async void OnPageLoaded(Uri url)
		{
			await SetInputValueById("buy-now", Global.app.Lang.ValueForKey("BravarenDlg_SubscriptionExpired_BuyNow"));
			await CallJavascriptFunction("ShowAlreadyPurchased");
		}

		/// <summary>
		/// The local page may navigate anywhere.
		/// </summary>
		protected override bool IsAllowedUrl(Uri url)
		{
			return true;
		}

		private void BuyNowClick(object sender, WebViewClickEventArgs e)
		{
			Tracking.Track_Click_BuyNow(Tracking.BuyNowSources.TrialOver);

			HTrack.TrackEvent(HTrack.Events.HPP_Ads_TrialOver_ClickBuyNow);

			Global.Purchase();
		}

		private void MoreInformationClick(object sender, WebViewClickEventArgs e)
		{
			Tracking.Track_Click_SubscriptionMoreInformation(Tracking.BuyNowSources.TrialOver);

			HTrack.TrackEvent(HTrack.Events.HPP_Ads_TrialOver_ClickMoreInformation);

			UPSHelper.Instance.ShowAccountInformation();
		}

		private void AlreadyPurchased(object sender, WebViewClickEventArgs e)
		{
			HTrack.TrackEvent(HTrack.Events.HPP_Ads_TrialOver_ClickAlreadyPurchased);

			// Opens the support link for previously purchased licenses outside the dialog, which
			// stays open.
			PCUtils.OpenUrl(ExternalFunkLinkBuilder.GetLink(ExtLinkTypes.Support_PurchasePreviouslyPurchasedLicense));
		}

		protected override void OnClosePressed()
		{
			base.OnClosePressed();

			Tracking.TrackEvent(Tracking.TrackedEvents.TrialAlmostOver_Dismiss);

			HTrack.TrackEvent(HTrack.Events.HPP_Ads_TrialOver_Dismiss);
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

			// Stored before ShowDialog so CloseDialog can reach the modal dialog; the using block
			// disposes it afterwards.
			using (dialog = new TrialOverDialog())
			{
				dialog.ShowDialog();
			}

			// Cleared so the next Show is not blocked by the guard above.
			dialog = null;
		}

		/// <summary>
		/// Skips a missing or disposed dialog, and any exception from Close is discarded.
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

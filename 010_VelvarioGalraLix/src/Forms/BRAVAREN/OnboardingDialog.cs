/*
 * Shows a modal onboarding window. Its left web view runs a portal onboarding flow, and unless the
 * window is in single-view mode, a right web view reports whether the business option is selected.
 * ShowDialogWindow is the only way in: it keeps one instance in a static field, updates that
 * instance if it is already open, and clears the field once ShowDialog returns. On Shown, the left
 * view gets the UPSEmail and UPSToken cookies and the start URL, and a loading overlay stays until
 * a navigation to the start endpoint completes. Each message from the left page either moves to
 * the next step or closes the window, copying the last selection into IntentTrialFlowHelper first.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Velvario.GalraLix.src.Forms.BRAVAREN.StoreDialogs;
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support.Tracking;
using Velvario.GalraLix.src.Controls;
using Velvario.GalraLix.src.Utils;
using Velvario.UI;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;
using UPSClient_PCL.src;
using Task = System.Threading.Tasks.Task;

namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
	public class OnboardingDialog : StoreEnforcementDialogBase
	{
		private static readonly string StartEndpoint = "/StartOnboarding";

		/// <summary>
		/// Starts as true and is overwritten by each right-view message; it is copied to
		/// IntentTrialFlowHelper when the window closes.
		/// </summary>
		private bool _isBusinessSelected = true;
		public bool IsBusinessSelected
		{
			set { _isBusinessSelected = value; }
		}

		public bool HideStep;

		/// <summary>
		/// Set only when a completed navigation's URL contains the start endpoint, which can happen
		/// during the awaits in the Shown handler.
		/// </summary>
		private bool _startPageLoaded;

		/// <summary>
		/// Holds the instance while it is shown. Instance methods read dialog rather than this, so
		/// they depend on this field being set.
		/// </summary>
		private static OnboardingDialog dialog;

		private OnboardingDialog()
		{
			ScalingFactor = Global.app.ScalingFactor;
			int height = 700;
			int width = 1000;

			Size = new Size(GetScaledValue(width), GetScaledValue(height));

			//check if the height is within availbale screen height, or set as max screen height to drawing can not overlap.

			if (Screen.PrimaryScreen.WorkingArea.Height < this.Height) {
				this.Height = Screen.PrimaryScreen.WorkingArea.Height;
			}
			
			Shown += OnboardingDialogShown;

		}

		/// <summary>
		/// The left view is awaited first. The right view's message handler is attached only after
		/// that view is initialized, so it is skipped in single-view mode.
		/// </summary>
		private async void OnboardingDialogShown(object sender, EventArgs e)
		{
			IntentTrialFlowHelper.TrackDialogAction("OnboardingDialog_Open");
			await InitializeLeftWebView();

			if (!dialog.IsSingleViewDialog)
			{
				await InitializeRightWebView(_isBusinessSelected, false, false);
				RightWebView.CoreWebView2.WebMessageReceived += (s, args) => { _isBusinessSelected = StoreBillingInfoHelper.IsBusinessOptionSelected(args); };
			}

			Color topBGColor = ColorTranslator.FromHtml("#fcfcfc");

			MainPanel.BackColor = topBGColor;

			MainPanel.BringToFront();
			MainPanel.Controls.Add(BtnClose);
			MainPanel.Controls.Add(topPanel);
			MainPanel.Controls.Add(SignOutBtn);


			// Ensure the topPanel itself is positioned at the top
			topPanel.Location = new Point(0, 0);

			ShowSignOut();
			SignOutBtn.BackColor = IsSingleViewDialog ? topBGColor : ColorTranslator.FromHtml("#ffffff");
			ShowCloseButton();
			topPanel.BringToFront();
			SignOutBtn.BringToFront();
			BtnClose.BringToFront();
			topPanel.Paint += TopPanelPaint;
			// If the start page finished loading during the awaits above, the overlay is not shown
			// again.
			if (!_startPageLoaded)
			{
				ShowLoading();
			}
		}


		private void OnWebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
		{
			try
			{
				var msg = JsonConvert.DeserializeObject<IntentTrialFlowHelper.OnboardingBridgeModel>(e.WebMessageAsJson);

				if (msg == null)
				{
					return;
				}

				IntentTrialFlowHelper.TrackOnboardingDialogAnswer(msg);

				// A NEXT_STEP with a URL navigates and returns. Any other type, or a NEXT_STEP
				// with no URL, falls through to the close block.
				if (msg.Type == "NEXT_STEP")
				{
					// The counter is incremented even when the step then closes the window for
					// lack of a URL.
					IntentTrialFlowHelper.OnboardingStepCount++;

					if (!string.IsNullOrEmpty(msg.Url))
					{
						var nextUrl = ConstructUrl(msg.Url);
						LeftWebView.CoreWebView2.Navigate(nextUrl);
						return;
					}
				}

				{
					IntentTrialFlowHelper.IsBusinessSelected = _isBusinessSelected;
					CloseDialog();
				}
			}
			catch (Exception ex)
			{
				Tracking.TrackError(ex, null);
			}
		}


		protected void TopPanelPaint(object sender, PaintEventArgs e)
		{
			// Example: at width 1000 in two-view mode, the first 650 pixels are filled #fcfcfc and
			// the rest white.
			int firstPanelWidth = IsSingleViewDialog ? Width : (int)(Width * 0.65);
			using (Brush brush1 = new SolidBrush(ColorTranslator.FromHtml("#fcfcfc")))
			{
				e.Graphics.FillRectangle(brush1, 0, 0, firstPanelWidth, topPanel.Height);
			}

			using (Brush brush2 = new SolidBrush(Color.White))
			{
				e.Graphics.FillRectangle(brush2, firstPanelWidth, 0, topPanel.Width - firstPanelWidth, topPanel.Height);
			}
		}

		private string ConstructUrl(string endpoint)
		{
			// Example: StartEndpoint gives Onboarding +
			// "//StartOnboarding?showStep=true&refApp=HPP_STORE" when neither single view nor
			// HideStep is set.
			return BravarenUrls.Portal.Onboarding + "/" + endpoint + "?showStep=" + (dialog.IsSingleViewDialog || dialog.HideStep ? "false" : "true") + "&refApp=HPP_STORE";
		}

		private async Task InitializeLeftWebView()
		{
			await LeftWebView.Initialize();
			LeftWebView.SetCookie(StoreBillingInfoHelper.GetUPSUrl(), "UPSEmail", UPSHelper.Instance.Email);
			LeftWebView.SetCookie(StoreBillingInfoHelper.GetUPSUrl(), "UPSToken", UPSHelper.Instance.Token);
			var startUrl = ConstructUrl(StartEndpoint);
			LeftWebView.Source = new Uri(startUrl);
			LeftWebView.NavigationCompleted += (s, e) =>
			{
				try
				{
					var url = LeftWebView.Source?.ToString();
					// This matches any URL containing the start endpoint, so later steps never
					// clear the overlay.
					if (!string.IsNullOrEmpty(url) && url.Contains(StartEndpoint))
					{
						_startPageLoaded = true;
						HideLoading();
					}

					if (!e.IsSuccess)
					{
						// When offline, the overlay is shown again behind the warning. Any other
						// failure gets a generic message box.
						if (!NetworkInterface.GetIsNetworkAvailable())
						{
							ShowLoading();
							TalvaDor.HMessageBox.Show(Global.app.Lang.ValueForKey("kUPS_PleaseCheckInternet"), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning, null, null);
						} else
						{
							MessageBox.Show("Failed to load window", "Navigation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
				}
				catch (Exception ex)
				{
					Tracking.TrackError(ex, null);
				}
			};
			// Subscribed after Source is assigned, so the page's messages reach
			// OnWebMessageReceived.
			LeftWebView.CoreWebView2.WebMessageReceived += OnWebMessageReceived;
		}

		protected override void OnClosePressed()
		{
			IntentTrialFlowHelper.IsBusinessSelected = _isBusinessSelected;
			IntentTrialFlowHelper.TrackDialogAction("OnboardingDialog_Close");
			CloseDialog();
		}

		protected override void signOutbtn_Click(object sender, EventArgs e)
		{
			IntentTrialFlowHelper.TrackDialogAction("OnboardingDialog_SignOut");
			UPSHelper.Instance.IsSignOut = true;
			CloseDialog();
			// BeginInvoke queues the sign-out on the app's message loop, so it runs after this
			// handler returns. IsSignOut is already true by then.
			Global.app.BeginInvoke(new Action(() => { UPSHelper.Instance.SignOut(false); }));
		}

		public static void ShowDialogWindow(
			bool singleViewDialog = false,
			bool isBusinessSelected = true, 
			bool hideStep = false)
		{
			IntentTrialFlowHelper.ResetValues();

			// An open window is reconfigured and resized in place. ResetValues still runs above.
			if (dialog != null)
			{
				//change dialog to single view
				dialog.IsSingleViewDialog = singleViewDialog;
				dialog.IsBusinessSelected = isBusinessSelected;
				dialog.HideStep = hideStep;
				dialog.SetSize();
				return;
			}

			// The window is never shown before the app has loaded.
			if (Global.app == null || !Global.app.IsLoaded)
			{
				return;
			}

			// ShowDialog blocks until the window closes. The using block then disposes it, and the
			// static field is cleared below.
			using (dialog = new OnboardingDialog())
			{
				dialog.IsSingleViewDialog = singleViewDialog;
				dialog.IsBusinessSelected = isBusinessSelected;
				dialog.HideStep = hideStep;
				dialog.SetSize();
				dialog.ShowDialog();
			}

			dialog = null;
		}

		private void SetSize()
		{
			// Unscaled sizes are 650×530 for single view and 1000×763 for two views. They replace
			// the height clamp applied in the constructor.
			var newWidth = dialog.IsSingleViewDialog ? GetScaledValue(650) : GetScaledValue(1000);

			if (this.Width != newWidth)
			{
				this.Width = newWidth;
			}

			var newHeight = dialog.IsSingleViewDialog ? GetScaledValue(530) : GetScaledValue(763);

			if (this.Height != newHeight)
			{
				this.Height = newHeight;
			}
		}

		public static void CloseDialog()
		{
			try
			{
				// The field is cleared even when the instance is already disposed. Any exception
				// during Hide or Close is swallowed.
				if (dialog != null && !dialog.IsDisposed)
				{
					dialog.Hide();
					dialog.Close();
				}
				dialog = null;
			}
			catch
			{
				// ignored
			}
		}
	}
}

/*
 * Hosts an embedded HTML page that promotes a trial and sends the user to a web portal. The
 * constructor loads the page from another assembly's resources, fills in the trial-day count and
 * sizes the form by the app scaling factor. It also starts background tasks that fetch a sign-in
 * token and send an open-tracking call. On Load the web view is initialised and navigated to the
 * page, with its images inlined as data URIs. Once the document completes, each element id is
 * bound to its click handler. Either button opens a browser URL carrying the dialog's trial id and
 * starts watching for sign-in; the sign-in callback refreshes the license and closes the form.
 */
using Velvario.GalraLix.Controls.WebView;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.src.UPS;
using Velvario.GalraLix.src.Utils;
using VelvarioUPS_LocalDialogs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using UPSClient_PCL.src;
using UPSClient_PCL.src.Models;

namespace Velvario.GalraLix.src.Forms
{
	public class WhyUpgrade : Form
	{		
		private Velvario.GalraLix.Controls.WebView.WebView webView;
		public bool IsTrialStarted { get; set; }
		private string _html {  get; set; }
		private string _signInToken;
		public float ScalingFactor = 1f;
		/// <summary>
		/// Keys are element ids in the HTML page; entries are added in the constructor and
		/// registered with the web view after the document loads.
		/// </summary>
		public readonly Dictionary<string, WebViewClickEventHandler> ClickHandlersById = new Dictionary<string, WebViewClickEventHandler>();
		private RefocusUtils _refocusUtils = new RefocusUtils();
		/// <summary>
		/// One id per dialog, shared by every tracking call and portal URL so they can be linked.
		/// </summary>
		private Guid _trialGuid = Guid.NewGuid();
		private string _triggerEvent;
		public WhyUpgrade(HTrack.Events triggerEvent = HTrack.Events.HPP_WhyUpgrade_NonEvent)
		{
			// This task is not awaited, so _signInToken may still be null when a button is
			// clicked; the token is then left out of the URL.
			Task.Run(async () =>
			{
				_signInToken = await UPSHelper.Instance.GetSignInTokenRequest();
			});
			InitializeComponent();
			_html = ReadHtmlFromVelvarioLocalDialogs("WhyUpgrade.html");
			_html = _html.Replace("{trial-days}", MainSolo.TrialDaysValue.ToString());

			ScalingFactor = Global.app.ScalingFactor;
			SuspendLayout();
			// Values round up, e.g. a factor of 1.25 gives 1125 by 750.
			Size = new Size(GetScaledValue(900), GetScaledValue(600));
			webView.Size = new Size(GetScaledValue(900), GetScaledValue(600));
			// Caps the height at the primary screen's working area so the form fits on small
			// screens.
			if (Screen.PrimaryScreen.WorkingArea.Height < Height)
			{
				Height = Screen.PrimaryScreen.WorkingArea.Height;
			}
			ResumeLayout();

			ClickHandlersById.Add("learnMore", LearnMore_Click);
			ClickHandlersById.Add("startTrial", StartTrial_Click);
			Closed += WhyUpgrade_Close;
			Load += WhyUpgrade_Load;
			webView.DocumentCompleted += WhyUpgrade_DocumentCompleted;
			// Strips the shared enum prefix, e.g. HPP_WhyUpgrade_NonEvent becomes "NonEvent".
			_triggerEvent = triggerEvent.ToString().Substring("HPP_WhyUpgrade_".Length);
			
			Task.Run(async () =>
			{
				await UPSHelper.Instance.MakeTrackApiRequest(_trialGuid.ToString(), TrackTrialEvents.WhyUpgradeOpen, _triggerEvent);
			});
		}

		private async void WhyUpgrade_Load(object sender, EventArgs e) 
		{
			await webView.Initialize();
			// Images are inlined before navigation, because the page's relative image paths would
			// not resolve in a page loaded from a string.
			_html = EmbedImagesAsBase64(_html);
			if (webView.Control is Velvario.GalraLix.Controls.WebView.Edge.WebViewEdge)
			{
				webView.NavigateToString(_html);
			}
			else
			{
				// Non-Edge controls are first sent to a blank page and only then given the HTML
				// string.
				webView.Navigate("about:blank");
				webView.NavigateToString(_html);
			}
		}

		private async void WhyUpgrade_DocumentCompleted(object sender, WebViewDocumentCompletedEventArgs e)
		{
			// Runs after each completed load, since the ids refer to elements of the page that was
			// just loaded.
			AttachDocumentEventsHandlers();
		}

		private void WhyUpgrade_Close(object sender, EventArgs e)
		{
			_refocusUtils.DisposeOfTimer();
		}
	
		private void LearnMore_Click(object sender, WebViewClickEventArgs e)
		{
			HTrack.TrackEvent(HTrack.Events.HPP_WhyUpgrade_LearnMoreClick);
			Task.Run(() =>
			{
				// The token part is appended directly after the trigger value, so the URL carries
				// it only when a token arrived.
				var tokenQueryStringPart = string.IsNullOrEmpty(_signInToken) ? "" : $"&token={_signInToken}";
				System.Diagnostics.Process.Start($"https://www.trialportal.example/free-trial?&guid={_trialGuid.ToString()}&refApp={(Global.IsProjectPlan ? "HPP" : "PV")}&eventType={TrackTrialEvents.WhyUpgradeLearnMore}&eventTriggerType={_triggerEvent + tokenQueryStringPart}&trialDays={MainSolo.TrialDaysValue.ToString()}");
				// Watches in the background for the sign-in tied to this trial id and calls
				// OnFinishSignIn when it completes.
				_refocusUtils.StartBackgroundTask(_trialGuid.ToString(), OnFinishSignIn);
			});
		}

		private void StartTrial_Click(object sender, WebViewClickEventArgs e)
		{
			HTrack.TrackEvent(HTrack.Events.HPP_WhyUpgrade_StartTrialClick);		
			Task.Run(() =>
			{
				var tokenQueryStringPart = string.IsNullOrEmpty(_signInToken) ? "" : $"&token={_signInToken}";
				System.Diagnostics.Process.Start($"{BravarenUrls.Portal.TrialCreateAccount}?guid={_trialGuid.ToString()}&refApp={(Global.IsProjectPlan ? "HPP" : "PV")}&eventType={TrackTrialEvents.WhyUpgradeStartTrial}&eventTriggerType={_triggerEvent + tokenQueryStringPart}&trialDays={MainSolo.TrialDaysValue.ToString()}");
				_refocusUtils.StartBackgroundTask(_trialGuid.ToString(), OnFinishSignIn);
			});
		}
		
		internal static string ReadHtmlFromVelvarioLocalDialogs(string file)
		{
			string result = null;
			// If no resource has this name the stream is null, and the StreamReader constructor
			// throws.
			using (var htmlStream = _assembly.GetManifestResourceStream($"VelvarioUPS_LocalDialogs.LocalDialogs.WhyUpgrade.{file}"))
			using (var reader = new StreamReader(htmlStream))
			{
				result = reader.ReadToEnd();
			}
			return result;
		}

		private void AttachDocumentEventsHandlers()
		{
			foreach (var keyValuePair in ClickHandlersById)
			{
				webView.RegisterClickEventHandler(keyValuePair.Key, keyValuePair.Value);
			}			
		}

		public string ImageToBase64(string imagePath)
		{
			using (var imageStream = _assembly.GetManifestResourceStream($"VelvarioUPS_LocalDialogs.LocalDialogs.WhyUpgrade.Images.{imagePath}"))
			using (var diskStream = new MemoryStream())
			{
				imageStream.CopyTo(diskStream);
				return Convert.ToBase64String(diskStream.ToArray());
			}
		}

		private string EmbedImagesAsBase64(string htmlContent)
		{
			var imagePaths = new[]
			{
				"logo2-Project-Plan-365.png",
				"illustration.png"
			};

			foreach (var imagePath in imagePaths)
			{
				var base64Image = ImageToBase64(imagePath);
				// E.g. "illustration.png" yields "png", giving a src of
				// "data:image/png;base64,...".
				var imageExtension = Path.GetExtension(imagePath).TrimStart('.').ToLower();
				var imageSrc = $"data:image/{imageExtension};base64,{base64Image}";
				// Only an exact src="Images\name" with a backslash is replaced; any other spelling
				// stays unchanged.
				htmlContent = htmlContent.Replace($"src=\"Images\\{imagePath}\"", $"src=\"{imageSrc}\"");
			}

			return htmlContent;
		}

		public int GetScaledValue(int value)
		{
			// Ceiling rounds up, e.g. 601 at 1.5 gives 901.5, which becomes 902.
			return (int)Math.Ceiling(value * ScalingFactor);
		}

		public void OnFinishSignIn()
		{
			// Called from a background task, so all UI work is marshalled onto the form's thread.
			Invoke((Action)(() =>
		   {
			   UPSHelper.Instance.SignInAndRefreshSubscription(_refocusUtils.Email, _refocusUtils.Token, false);
			   Global.app.UpdateLicenseUI();
			   if (WindowState == FormWindowState.Minimized)
			   {
				   WindowState = FormWindowState.Normal;
			   }
			   HTrack.TrackEvent(HTrack.Events.HPP_WhyUpgrade_AppRefocus);
			   Activate();
			   Close();
			   Global.app.CloseBackstage();
			   Task.Run(async () =>
			   {
				   await UPSHelper.Instance.MakeTrackApiRequest(_trialGuid.ToString(), TrackTrialEvents.SuccessfulAppRefocus, _triggerEvent);
			   });
			   // Set after Close, so a caller should read it once the dialog has returned.
			   IsTrialStarted = _refocusUtils.IsTrialStarted;
		   }));
		}

		private void InitializeComponent()
		{
			this.webView = new Velvario.GalraLix.Controls.WebView.WebView();
			this.SuspendLayout();
			// 
			// wb
			// 
			this.webView.ScrollBarsEnabled = false;
			this.webView.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.webView.Location = new System.Drawing.Point(0, 0);
			this.webView.Name = "wb";
			this.webView.Size = new System.Drawing.Size(820, 535);
			this.webView.TabIndex = 0;
			// 
			// WhyUpgrade
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(820, 535);
			this.Controls.Add(this.webView);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(1100, 760);
			this.MinimizeBox = false;
			this.Name = "WhyUpgrade";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "";
			this.ResumeLayout(false);

		}
		/// <summary>
		/// The assembly that defines UPSLocalDialogs, which holds the HTML and image resources.
		/// </summary>
		private static readonly Assembly _assembly = typeof(UPSLocalDialogs).GetTypeInfo().Assembly;
	}
}

/*
 * Hosts the account sign-in or sign-up portal page in an HTML dialog and captures the email and
 * token it produces. The constructor builds the start URL from its flags, sizes the window and,
 * for migration, adds a skip label. IsAllowedUrl then filters every navigation: Google sign-in is
 * diverted to an external-browser overlay, and trial account creation is handed to a RefocusUtils
 * background task keyed by the trial guid. OnPageLoaded copies the UPSEmail and UPSToken cookies
 * into Email and Token and closes the dialog. A TrialStarted cookie set to true also posts
 * HandleTrialStarted after closing. The overlay and the refocus timer are released when the form
 * closes.
 */
using System;
using System.Linq;
using TalvaDor;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using Velvario.GalraLix.Controls.CloudSignInControlOverlays;
using Velvario.GalraLix.src.UPS;
using Velvario.GalraLix.src.Utils;
using UPSClient_PCL.src;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
	public class SignInDialog : HtmlDialogHost
	{
		public string Email { get; private set; }

		public string Token { get; private set; }

		public bool OpenCreateAccount { get; private set; }

		/// <summary>
		/// URL prefixes that IsAllowedUrl accepts inside the portal host; any other portal URL is
		/// refused.
		/// </summary>
		private readonly string[] m_AllowedUrls;

		private GoogleSignInControlOverlay _googleSignInControlOverlay;

		private TalvaDor.HLabel m_LbSkipThisStep;

		/// <summary>
		/// Taken from the guid query parameter of the trial create-account URL, and null if that
		/// parameter is absent; it keys the RefocusUtils background task.
		/// </summary>
		private string _trialGuid;

		private RefocusUtils _refocusUtils = new RefocusUtils();

		/// <summary>
		/// The start URL is built from the flags. For example, signIn with trial=true in a project
		/// viewer not in the store gives SignIn?{FromAppParam}&amp;startTrial=true. Every other
		/// case also appends &amp;createAccount=true.
		/// </summary>
		public SignInDialog(bool signUp = false, bool trial = false, bool forMigration = false)
			: base((signUp ? BravarenUrls.Portal.SignUp : BravarenUrls.Portal.SignIn) + "?" + HtmlDialogHost.FromAppParam + (trial ? "&startTrial=true" : "") + ((Global.IsProjectViewer && !Global.InStore) ? string.Empty : "&createAccount=true"))
		{
			ScalingFactor = Global.app.ScalingFactor;

			SetScrollBars(enable: true);

			SuspendLayout();

			Size = new Size(GetScaledValue(800), GetScaledValue(750));

			// Only the height is clamped to the primary screen's working area; the width stays at
			// the scaled 800.
			if (Screen.PrimaryScreen.WorkingArea.Height < Height)
			{
				Height = Screen.PrimaryScreen.WorkingArea.Height;
			}

			ResumeLayout();

			m_AllowedUrls = new[]
			{
				BravarenUrls.Portal.SignIn,
				BravarenUrls.Portal.SignUp,
				BravarenUrls.Portal.ThirdPartySignIn_Apple,
				BravarenUrls.Portal.ThirdPartySignIn_Google,
				BravarenUrls.Portal.ThirdPartySignIn_GoogleFromApps,
				BravarenUrls.Portal.ThirdPartySignIn_Microsoft,
				BravarenUrls.Portal.ThirdPartySignIn_LinkedIn,
				BravarenUrls.Portal.ThirdPartySignIn_EnterEmail,
				BravarenUrls.Portal.Loading
				};

			// The overlay is null unless the Google flow was started, hence the null-conditional
			// dispose.
			Closed += (o, eventArgs) =>
			{
				_googleSignInControlOverlay?.Dispose();
				_refocusUtils.DisposeOfTimer();
			};

			if (forMigration)
			{
				PrepareForMigration();
			}

			DontReplaceReffApp = true;

			// trialDays is added after the base constructor has stored the composed URL, so it
			// follows the other parameters.
			Url = UPSHelper.AddQueryParameter(Url, "trialDays", MainSolo.TrialDaysValue.ToString());
		}

		private void PrepareForMigration()
		{
			m_LbSkipThisStep = new TalvaDor.HLabel
			{
				Text = "Skip this step",
				Font = new Font("Arial", 11, FontStyle.Underline),
				ForeColor = Color.Green,
				AutoSize = false
			};

			m_LbSkipThisStep.Size = m_LbSkipThisStep.PreferredSize;
			// Centred horizontally and placed 24 px above the bottom edge, using the size the
			// constructor has already set.
			m_LbSkipThisStep.Left = Width / 2 - m_LbSkipThisStep.Width / 2;
			m_LbSkipThisStep.Top = Height - m_LbSkipThisStep.Height - 24;
			m_LbSkipThisStep.BackColor = Color.White;
			m_LbSkipThisStep.TextAlign = ContentAlignment.MiddleCenter;
			m_LbSkipThisStep.Cursor = Cursors.Hand;
			// OnClosePressed runs first, so its tracking and possible application exit happen
			// before the dialog hides and closes.
			m_LbSkipThisStep.Click += (s, e) =>
			{
				OnClosePressed();
				Hide();
				Close();
			};

			Controls.Add(m_LbSkipThisStep);

			m_LbSkipThisStep.BringToFront();

			// With the close button hidden, the skip label is the visible way out of the migration
			// dialog.
			HideCloseButton();
		}

		private void StartSignInWithGoogleExternalWebBrowser()
		{
			// A previous overlay is disposed so that restarting the flow never leaves two overlays
			// stacked.
			_googleSignInControlOverlay?.Dispose();

			// Replaces the portal page with an empty white page, which IsAllowedUrl lets through,
			// as the backdrop for the overlay.
			Navigate("data:text/html,<html><body style='background-color:white'></body></html>");

			_googleSignInControlOverlay = new GoogleSignInControlOverlay();

			Controls.Add(_googleSignInControlOverlay);

			_googleSignInControlOverlay.Left = (ClientSize.Width - _googleSignInControlOverlay.Width) / 2;

			_googleSignInControlOverlay.Top = (ClientSize.Height - _googleSignInControlOverlay.Height) / 2;

			_googleSignInControlOverlay.BringToFront();

			// The wait runs on the thread pool, so every UI access below is marshalled with
			// Invoke.
			Task.Run(async () =>
			{
				// The callback restores the dialog from minimized and activates it on the UI
				// thread.
				var authorizationTokensModel = await _googleSignInControlOverlay.GetAuthorizationResponseModel("email", () =>
				{
					Invoke(new Action(() =>
					{
						if (WindowState == FormWindowState.Minimized)
						{
							WindowState = FormWindowState.Normal;
						}

						Activate();
					}));
				});

				// A null model means no tokens were obtained, so the browser goes back. Otherwise
				// the id token is passed to the GoogleFromApps URL, which IsAllowedUrl accepts
				// without restarting this flow.
				if (authorizationTokensModel != null)
				{
					Invoke(new Action(() =>
					{
						_googleSignInControlOverlay.Dispose();
						Navigate(BravarenUrls.Portal.ThirdPartySignIn_GoogleFromApps + "?idToken=" + authorizationTokensModel.IdToken);
					}));
				}
				else
				{
					Invoke(new Action(Back));
				}
			});
		}

		/// <summary>
		/// Removes the Google overlay so it doesn't stay over the page restored by the base
		/// navigation.
		/// </summary>
		public override void Back()
		{
			_googleSignInControlOverlay?.Dispose();

			base.Back();
		}

		protected override void OnPageLoaded(Uri url)
		{
			// Both cookies are required. Close does not end this method, so the trial check below
			// still runs on the same load.
			if (IsCookieSet("UPSEmail") && IsCookieSet("UPSToken"))
			{
				Email = GetCookie("UPSEmail");
				Token = GetCookie("UPSToken");

				Close();
			}

			// The state object copies Email and Token as they are now, which is null unless they
			// were set by this or an earlier load.
			if (IsCookieSet("TrialStarted") && GetCookie("TrialStarted") == "true")
			{
				Hide();

				Close();

				var obj = new HandleTrialStartedStateObject
				{
					Email = Email,
					Token = Token
				};

				// Posting defers HandleTrialStarted until after this handler and the close have
				// finished on the current synchronization context.
				SynchronizationContext.Current.Post(HandleTrialStarted, obj);
			}
		}

		/// <summary>
		/// Does nothing unless the state has the expected type. Otherwise it signs in and refreshes
		/// the subscription, and only with a valid team subscription shows the survey and the modal
		/// Team form.
		/// </summary>
		private static void HandleTrialStarted(object state)
		{
			if (!(state is HandleTrialStartedStateObject obj))
			{
				return;
			}

			UPSHelper.Instance.SignInAndRefreshSubscription(obj.Email, obj.Token);

			if (UPSHelper.Instance.IsTeamSubscriptionValid())
			{
				UPSHelper.Instance.ShowSurvey();
				var teamSurvey = new Forms.Unify.Team(true);
				teamSurvey.ShowDialog();
			}
		}

		/// <summary>
		/// Checks run in order: about:blank, Google sign-in, trial account creation, then the
		/// portal host filter; anything else is allowed.
		/// </summary>
		protected override bool IsAllowedUrl(Uri url)
		{
			var urlString = url.ToString();

			if (urlString == "about:blank")
			{
				return true;
			}

			// The GoogleFromApps URL shares the Google prefix, so it is excluded from starting the
			// external flow. Both return true.
			if (urlString.StartsWith(BravarenUrls.Portal.ThirdPartySignIn_Google))
			{
				if (!urlString.StartsWith(BravarenUrls.Portal.ThirdPartySignIn_GoogleFromApps))
				{
					StartSignInWithGoogleExternalWebBrowser();
				}

				return true;
			}

			// Returns false so the page is not loaded; account creation continues in the
			// background task instead.
			if (urlString.StartsWith(BravarenUrls.Portal.TrialCreateAccount))
			{
				var uri = new Uri(urlString);
				var queryParameters = HttpUtility.ParseQueryString(uri.Query);

				_trialGuid = queryParameters.Get("guid");

				HandleCreateAccount();

				return false;
			}

			// Only URLs on the portal host are checked against m_AllowedUrls by prefix; URLs on
			// other hosts fall through as allowed.
			if (urlString.StartsWith("https://www.portal.example"))
			{
				if (!m_AllowedUrls.Any(allowedUrl => urlString.StartsWith(allowedUrl)))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// The completion callback runs on the main app's UI thread. It closes this dialog,
		/// restores and refreshes the main window, then copies the credentials collected by
		/// RefocusUtils.
		/// </summary>
		private void HandleCreateAccount()
		{
			_refocusUtils.StartBackgroundTask(_trialGuid, () =>
			{
				Global.app.Invoke(new Action(() =>
				{
					Hide();
					Global.app.Activate();

					Close();

					if (Global.app.WindowState == FormWindowState.Minimized)
					{
						Global.app.WindowState = FormWindowState.Normal;
					}

					Global.app.UpdateLicenseUI();

					Email = _refocusUtils.Email;
					Token = _refocusUtils.Token;
				}));
			});
		}

		protected override void OnClosePressed()
		{
			base.OnClosePressed();

			// Under subscription enforcement, dismissing sign-in ends the whole application after
			// allowing one last save.
			if (Global.SubscriptionEnforcement)
			{
				Tracking.TrackEvent(Tracking.TrackedEvents.FENVEVEX_PleaseSignInDialog_Closed);

				Global.app.AllowLastSave = true;

				Application.Exit();
			}
		}

		protected override void WndProc(ref Message m)
		{
			// A message with these Msg and WParam values is dropped and never reaches the base
			// handler; all others pass through.
			if (m.Msg == 274 && (int)m.WParam == 61536)
			{
				return;
			}

			base.WndProc(ref m);
		}

		/// <summary>
		/// Carries Email and Token through SynchronizationContext.Post to HandleTrialStarted.
		/// </summary>
		public class HandleTrialStartedStateObject
		{
			public string Email { get; set; }

			public string Token { get; set; }
		}
	}
}

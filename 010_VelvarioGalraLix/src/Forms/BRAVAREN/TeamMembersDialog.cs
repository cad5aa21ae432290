/*
 * Shows the portal's team-members page in a fixed 940 by 760 HTML dialog, optionally opening the
 * add-member modal and a don't-show-again checkbox. Show blocks in ShowDialog and then refreshes
 * team members, so changes made in the page are fetched after it closes. OnClosing reads the
 * checkbox through JavaScript and saves the setting only when it is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Velvario.GalraLix.src.UPS;
using UPSClient_PCL.src;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
	public class TeamMembersDialog : HtmlDialogHost
	{
		private bool m_OpenAddTeamMember;
		private readonly bool m_ShowDontShowAgainBox;

		public TeamMembersDialog(bool openAddTeamMember = false, bool showDontShowAgainBox = false)
			: base(BravarenUrls.Portal.TeamMembers)
		{
			m_OpenAddTeamMember = openAddTeamMember;

			m_ShowDontShowAgainBox = showDontShowAgainBox;

			Size = new Size(940, 760);

			SetScrollBars(enable: true);
		}

		/// <summary>
		/// Only the exact TeamMembers URL or a URL starting with about:blank is loaded; every other
		/// navigation is refused.
		/// </summary>
		protected override bool IsAllowedUrl(Uri url)
		{
			var urlString = url.ToString();

			if (urlString.StartsWith("about:blank"))
			{
				return true;
			}

			return urlString == BravarenUrls.Portal.TeamMembers;
		}

		protected override async void OnPageLoaded(Uri url)
		{
			base.OnPageLoaded(url);

			try
			{
				// A failing script call is swallowed so the add-member modal below can still open.
				if (m_ShowDontShowAgainBox)
				{
					await CallJavascriptFunction("ShowDontShowAgainBox");
				}
			}
			catch
			{
			}

			if (m_OpenAddTeamMember)
			{
				// Cleared before opening so that a later page load does not reopen the modal.
				m_OpenAddTeamMember = false;

				await ExecuteJS("$('#addUserModal').modal('show');");
			}
		}

		protected override async void OnClosing(CancelEventArgs e)
		{
			// The base handler runs before the await, so the closing event finishes before the
			// page value is read.
			base.OnClosing(e);

			try
			{
				if (m_ShowDontShowAgainBox)
				{
					// A missing or unparsable value leaves value false, so the setting is not
					// saved.
					bool.TryParse(await CallJavascriptFunctionReturn("GetDontShowAgainValue"), out var value);

					if (value == true)
					{
						Global.app.AppSettings.DontShowAgain_AddNewTeamMember = value;
						Global.app.AppSettings.SaveOptions();
					}
				}
			}
			catch
			{
			}
		}

		protected override void OnClosePressed()
		{
			base.OnClosePressed();

			Tracking.TrackEvent(Tracking.TrackedEvents.ManageTeamMembers_Dismiss);
		}

		public static void Show(bool openAddTeamMember = false, bool showDontShowAgainBox = false)
		{
			var teamMembersDialog = new TeamMembersDialog(openAddTeamMember, showDontShowAgainBox);

			teamMembersDialog.ShowDialog();

			UPSHelper.Instance.RefreshTeamMembers();
		}
	}
}

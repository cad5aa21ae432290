// Stand-in for the maker's account service client (UPSClient_PCL.AccountClient). It asks the
// in-memory account server of InMemoryAccountService instead of the network: a token it does not
// know is refused, a trial is never started from here, and the in-app message and sign-in pages
// the program reads from this assembly's resources are blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using PrinoZa;
using UPSClient_PCL.Models;
using UPSClient_PCL.src.Models;
using UPSClient_PCL.src.Models.Subprojects;
using static UPSClient_PCL.Models.GetTeamMembersInfoResponse;

namespace UPSClient_PCL
{
    /// <summary>
    /// The signed-in user as the service clients see it.
    /// </summary>
    public interface IUPSUser
    {
        string Email { get; }

        string Token { get; }
    }

    public class AccountClient
    {
        /// <summary>
        /// The user's subscription; null when the service refuses the email and token.
        /// </summary>
        public SubscriptionResponse SignIn(string email, string token)
        {
            return InMemoryAccountService.OpenSession(email, token);
        }

        public void SignOut(string email)
        {
            InMemoryAccountService.CloseSession(email);
        }

        /// <summary>
        /// A one-time token that signs the user in on the portal's pages; null when signed out.
        /// </summary>
        public string GetSignInToken(string email, string token)
        {
            return InMemoryAccountService.NewSignInToken(email, token);
        }

        public int? GetTrialDays()
        {
            return InMemoryAccountService.TrialDays;
        }

        /// <summary>
        /// Starting a trial is the portal's; this service grants none.
        /// </summary>
        public bool StartBusinessTrial(string email, string token, int days)
        {
            return false;
        }

        public bool CancelBusinessTrial(string email, string token)
        {
            return false;
        }

        public void SaveFirstAction(string email, string token, string action)
        {
            InMemoryAccountService.SaveFirstAction(email, token, action);
        }

        public GetTeamMembersInfoResponse GetTeamMembersInfo(string email, string token)
        {
            var team = InMemoryAccountService.TeamOf(email, token);
            if (team == null)
            {
                return null;
            }
            return new GetTeamMembersInfoResponse
            {
                TeamMembers = team.Select(m =>
                {
                    var info = InMemoryAccountService.DetailsOf(email, token, m.Email) ?? new TeamMemberInfo();
                    info.Email = m.Email;
                    info.Name = m.Name;
                    info.Role = ParseRole(m.Role);
                    return info;
                }).ToList()
            };
        }

        public List<DivisionInformation> GetDivisions(string email, string token)
        {
            return InMemoryAccountService.DivisionsOf(email, token);
        }

        public bool RemoveTeamMember(string email, string token, string memberEmail)
        {
            return InMemoryAccountService.RemoveTeamMember(email, token, memberEmail);
        }

        public bool AddTeamMember(string email, string token, TeamMemberInfo member)
        {
            return InMemoryAccountService.AddTeamMember(email, token, member);
        }

        public bool UpdateTeamMember(string email, string token, TeamMemberInfo member)
        {
            return InMemoryAccountService.UpdateTeamMember(email, token, member);
        }

        public bool ChangePassword(string email, string token, string currentPassword, string newPassword)
        {
            return InMemoryAccountService.ChangePassword(email, token, currentPassword, newPassword);
        }

        public bool CreateCopilotScheduleSettings(string email, string token, UPSClient_PCL.src.Models.CreateCopilotScheduleSettingsRequest request)
        {
            return InMemoryAccountService.AddReportSchedule(email, token, request);
        }

        public bool IsUserInAnotherTeam(string email, string token, string memberEmail)
        {
            return InMemoryAccountService.IsInAnotherTeam(email, token, memberEmail);
        }

        /// <summary>
        /// Whether each Drive365 file changed since the time given; null when signed out.
        /// </summary>
        public List<SubprojectsRefresh> GetSubprojectsRefresh(string email, string token, List<string> cloudFileIds, DateTime since)
        {
            if (!InMemoryAccountService.IsValidToken(email, token))
            {
                return null;
            }
            var drive = new Drive365Consumer();
            return cloudFileIds.Select(id => new SubprojectsRefresh { SubprojectGuid = id, ShouldBeRefreshed = drive.ChangedSince(id, since) }).ToList();
        }

        public CampaignBannerInfo GetCampaignBanner(string email, string token)
        {
            return InMemoryAccountService.IsValidToken(email, token) ? InMemoryAccountService.CampaignBanner : null;
        }

        private static Roles ParseRole(string role)
        {
            if (string.Equals(role, "Manager", StringComparison.OrdinalIgnoreCase))
            {
                return Roles.Manager;
            }
            return string.Equals(role, "Editor", StringComparison.OrdinalIgnoreCase) ? Roles.Editor : Roles.Reader;
        }
    }
}

/*
 * Pairs a team member record with its check state, which is null when the list has no check boxes.
 */
using UPSClient_PCL.Models;

namespace Velvario.GalraLix.src.Controls.Unify.TeamMembersList
{
    public class TeamMemberInfoViewModel
    {
        public GetTeamMembersInfoResponse.TeamMemberInfo TeamMemberInfo { get; set; }
        public bool? IsChecked { get; set; }
    }
}

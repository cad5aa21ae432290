// Stand-in for the account service's team member list (UPSClient_PCL.Models.GetTeamMembersInfoResponse):
// each member's role, admin right, divisions and schedule.
using System.Collections.Generic;

namespace UPSClient_PCL.Models
{
    public class GetTeamMembersInfoResponse
    {
        public enum Roles
        {
            Manager,
            Editor,
            Reader,
            ReadOnly = Reader,
        }

        public enum ScheduleTypes
        {
            FullTime,
            PartTime,
            Custom,
        }

        public List<TeamMemberInfo> TeamMembers { get; set; } = new List<TeamMemberInfo>();

        public class TeamMemberInfo
        {
            public string Email { get; set; }

            public string Name { get; set; }

            public Roles Role { get; set; }

            public bool IsAdmin { get; set; }

            public string[] Divisions { get; set; } = new string[0];

            public ScheduleTypes ScheduleType { get; set; }

            /// <summary>
            /// Set only when an admin gives the member a new password; the service never sends it.
            /// </summary>
            public string Password { get; set; }

            public TeamMemberInfo Clone()
            {
                var clone = (TeamMemberInfo)MemberwiseClone();
                clone.Divisions = (string[])Divisions?.Clone();
                return clone;
            }

            /// <summary>
            /// The role as the team list shows it.
            /// </summary>
            public string GetRole()
            {
                switch (Role)
                {
                    case Roles.Manager:
                        return "Manager";
                    case Roles.Editor:
                        return "Editor";
                    default:
                        return "Read Only";
                }
            }
        }
    }
}

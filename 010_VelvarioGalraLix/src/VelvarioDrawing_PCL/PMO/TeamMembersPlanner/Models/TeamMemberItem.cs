using System.Collections.Generic;
using ValdeTra.Mpp;

namespace VelvarioDrawing_PCL.PMO.TeamMembersPlanner.Models
{
    /// <summary>
    /// A team member's row of the planner: the member's name line and the lines of its bars.
    /// </summary>
    public class TeamMemberItem
    {
        public TeamMemberItem(Resource resource)
        {
            Resource = resource;
        }

        public Resource Resource { get; }

        public List<AssignmentItem> Assignments { get; } = new List<AssignmentItem>();

        /// <summary>
        /// The lines the member's bars take, at least one.
        /// </summary>
        public int Lines { get; internal set; } = 1;
    }
}

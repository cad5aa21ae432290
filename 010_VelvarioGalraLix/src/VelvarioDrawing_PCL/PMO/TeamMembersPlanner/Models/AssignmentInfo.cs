using System;

namespace VelvarioDrawing_PCL.PMO.TeamMembersPlanner.Models
{
    /// <summary>
    /// A team member's assignment as the team schedule knows it: the team task it is on and its
    /// dates.
    /// </summary>
    public class AssignmentInfo
    {
        public string TeamTaskId { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime FinishDate { get; set; }
    }
}

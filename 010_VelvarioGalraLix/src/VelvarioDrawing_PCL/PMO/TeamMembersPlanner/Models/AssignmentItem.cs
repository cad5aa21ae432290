using ValdeTra.Mpp;

namespace VelvarioDrawing_PCL.PMO.TeamMembersPlanner.Models
{
    /// <summary>
    /// One bar of the planner: an assignment of a team member, on one of the member's lines.
    /// </summary>
    public class AssignmentItem
    {
        public AssignmentItem(ResourceAssignment resourceAssignment)
        {
            ResourceAssignment = resourceAssignment;
        }

        public ResourceAssignment ResourceAssignment { get; }

        /// <summary>
        /// The member's line the bar is drawn on; bars that overlap in time go on separate lines.
        /// </summary>
        public int Line { get; internal set; }

        /// <summary>
        /// Where the bar was last drawn.
        /// </summary>
        public Rectangle Bounds { get; internal set; }
    }
}

using System.Linq;
using ValdeTra.Mpp;
using VelvarioDrawing_PCL.PMO.TeamMembersPlanner.Models;

namespace Velvario.TeamScheduling
{
    /// <summary>
    /// The team's work schedule seen per team member.
    /// </summary>
    public class TeamCalendar
    {
        private readonly TeamWorkSchedule schedule;

        internal TeamCalendar(TeamWorkSchedule schedule)
        {
            this.schedule = schedule;
        }

        public TeamMemberCalendar GetTeamMemberCalendar(string email)
        {
            return new TeamMemberCalendar(schedule, email);
        }
    }

    /// <summary>
    /// One team member's assignments, read from the schedule when asked.
    /// </summary>
    public class TeamMemberCalendar
    {
        private readonly TeamWorkSchedule schedule;

        private readonly string email;

        internal TeamMemberCalendar(TeamWorkSchedule schedule, string email)
        {
            this.schedule = schedule;
            this.email = email;
        }

        /// <summary>
        /// The member's scheduled assignments, earliest start first.
        /// </summary>
        public AssignmentInfo[] GetAllAssignments()
        {
            return schedule.GetAssignments(email)
                .Where(assignment => !assignment.IsUnscheduled)
                .OrderBy(assignment => assignment.Start.Date)
                .Select(assignment => new AssignmentInfo
                {
                    TeamTaskId = assignment.Task.UniqueID.ToString(),
                    StartDate = assignment.Start.Date,
                    FinishDate = assignment.Finish.Date
                })
                .ToArray();
        }

        /// <summary>
        /// The rows the member's assignments take in the planner for the given resource.
        /// </summary>
        public RollupAssignments GetAssignmentsRollup(Resource resource)
        {
            return new RollupAssignments(schedule.GetAssignments(email));
        }
    }
}

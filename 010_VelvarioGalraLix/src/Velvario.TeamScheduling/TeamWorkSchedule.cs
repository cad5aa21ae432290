using System.Collections.Generic;
using System.Linq;
using Velvario.GalraLix;
using Velvario.GalraLix.src.UPS;
using Velvario.TeamScheduling.API.Models;
using ValdeTra.Mpp;

namespace Velvario.TeamScheduling
{
    /// <summary>
    /// The team's work schedule: its projects, their tasks and what each team member is assigned
    /// to. The open project takes part as the team's project, its tasks (by unique id) as the
    /// team's tasks and the assignments of its resources with an e-mail address as the members'.
    /// </summary>
    public class TeamWorkSchedule
    {
        public const string LocalFileGuid = "local-file";

        private static TeamWorkSchedule instance;

        public static TeamWorkSchedule Instance => instance ?? (instance = new TeamWorkSchedule());

        /// <summary>
        /// Team scheduling is on while the signed-in account's team has the business plan.
        /// </summary>
        public static bool Active => UPSHelper.Instance.IsLoggedIn() && UPSHelper.Instance.IsTeamTypeBusiness();

        private TeamWorkSchedule()
        {
            TeamCalendar = new TeamCalendar(this);
        }

        public TeamCalendar TeamCalendar { get; }

        internal MPPFile File => Global.app?.mFile;

        private TeamProject Project => new TeamProject
        {
            Id = ProjectId,
            Name = File?.getTaskByUniqueID(0)?.Name ?? string.Empty,
            GUID = TeamSchedulingAppInterop.GetDrive365FileId() ?? LocalFileGuid
        };

        private string ProjectId => TeamSchedulingAppInterop.GetDrive365FileId() ?? LocalFileGuid;

        /// <summary>
        /// The team task of the given id (the task's unique id); null when the project has none.
        /// </summary>
        public TeamTask GetTaskById(string id)
        {
            Task task = int.TryParse(id, out int uniqueId) ? File?.getTaskByUniqueID(uniqueId) : null;
            if (task == null)
            {
                return null;
            }
            return new TeamTask
            {
                Id = id,
                Name = task.Name,
                TeamProjectId = ProjectId,
                TaskUniqueId = task.UniqueID,
                PercentComplete = task.PercentComplete.Percent
            };
        }

        public TeamProject GetProjectById(string id)
        {
            return id == ProjectId ? Project : null;
        }

        /// <summary>
        /// The project's assignments of the resources with the given e-mail address.
        /// </summary>
        internal IEnumerable<ResourceAssignment> GetAssignments(string email)
        {
            if (File == null || string.IsNullOrEmpty(email))
            {
                return Enumerable.Empty<ResourceAssignment>();
            }
            return File.GetAllResources().Cast<Resource>()
                .Where(resource => string.Equals(resource.EmailAddress, email, System.StringComparison.OrdinalIgnoreCase))
                .SelectMany(resource => resource.ResourceAssignments.Cast<ResourceAssignment>());
        }
    }
}

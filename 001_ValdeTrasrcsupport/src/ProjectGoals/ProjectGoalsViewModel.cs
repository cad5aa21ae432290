using System.Collections.Generic;

namespace ValdeTra.src.support.ProjectGoals
{
    /// <summary>
    /// View model for the central project goals management hub.
    /// </summary>
    public class ProjectGoalsViewModel
    {
        /// <summary>
        /// List of project goals currently being managed.
        /// </summary>
        public List<ProjectGoalModel> ProjectGoalsList = new List<ProjectGoalModel>();
    }
}

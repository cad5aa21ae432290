using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTra.Mpp;

namespace ValdeTra.src.support.ProjectGoals
{
    /// <summary>
    /// One project goal of the goals hub: a named aim tied to the task that delivers it, and
    /// whether it is met.
    /// </summary>
    public class ProjectGoalModel
    {
        public string GoalName { get; set; }

        public int TaskUniqueId { get; set; }

        /// <summary>
        /// The name of the goal's task when the goal was set.
        /// </summary>
        public string TaskName { get; set; }

        /// <summary>
        /// Met or not.
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// A cost goal: the task costs less than CostCriteriaValue; a deadline goal: it ends before
        /// DeadlineCriteriaValue.
        /// </summary>
        public ProjectGoalCriteriaType Criteria { get; set; }

        public decimal CostCriteriaValue { get; set; }

        public DateTime DeadlineCriteriaValue { get; set; }

        public Task GetTask(MPPFile projectFile)
        {
            return projectFile.GetAllTasks().Cast<Task>().FirstOrDefault(t => t.UniqueID == TaskUniqueId);
        }

        public string CriteriaAsString(Lang lang)
        {
            return lang.ValueForKey(Criteria == ProjectGoalCriteriaType.Deadline ? "kEnds_Before" : "kCosts_Less_Than");
        }

        /// <summary>
        /// The text of a goal field (see ProjectGoalFields); null for another ID.
        /// </summary>
        public string GetFieldAsString(MPPFile projectFile, int field)
        {
            switch (field)
            {
                case ProjectGoalFields.Name: return GoalName;
                case ProjectGoalFields.Task: return GetTask(projectFile)?.Name;
                case ProjectGoalFields.Flag: return Status.ToString();
                default: return null;
            }
        }
    }

    public enum ProjectGoalCriteriaType
    {
        Cost,
        Deadline,
    }

    /// <summary>
    /// The fields of a goal, by ID, and their titles.
    /// </summary>
    public static class ProjectGoalFields
    {
        public const int Name = 0;
        public const int Task = 1;
        public const int Flag = 6;

        private static readonly Dictionary<int, string> keys = new Dictionary<int, string>
        {
            [Name] = "kGoalField_Name",
            [Task] = "kGoalField_Task",
            [Flag] = "kGoalField_Flag",
        };

        public static string GetFieldName(Lang lang, int field)
        {
            return keys.TryGetValue(field, out string key) ? lang.ValueForKey(key) : null;
        }
    }
}

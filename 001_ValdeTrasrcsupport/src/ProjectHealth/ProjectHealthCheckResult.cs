/*
 * Holds the findings lists that ProjectHealthAnalyzer fills. Every list is read-only and created
 * with the object, so none is ever null.
 */
using System.Collections.Generic;

namespace ValdeTra.src.support.ProjectHealth
{
    public sealed class ProjectHealthCheckResult
    {
        public string ProjectName { get; set; }

        public bool HasIssues => TotalIssueCount > 0;

        /// <summary>
        /// Leaves out LateCriticalTasks and LateMilestones because their entries are already in
        /// LateTasks, and counts each duplicate group once. Two late tasks plus one group of three
        /// same-named tasks give 3.
        /// </summary>
        public int TotalIssueCount => LateTasks.Count
            + OverallocatedResources.Count
            + LongDurationTasks.Count
            + UnassignedTasks.Count
            + DuplicateTaskNameGroups.Count;

        public List<TaskFinding> LateTasks { get; } = new List<TaskFinding>();

        public List<TaskFinding> LateCriticalTasks { get; } = new List<TaskFinding>();

        public List<TaskFinding> LateMilestones { get; } = new List<TaskFinding>();

        public List<ResourceFinding> OverallocatedResources { get; } = new List<ResourceFinding>();

        public List<TaskFinding> LongDurationTasks { get; } = new List<TaskFinding>();

        public List<TaskFinding> UnassignedTasks { get; } = new List<TaskFinding>();

        public List<DuplicateTaskNameGroup> DuplicateTaskNameGroups { get; } = new List<DuplicateTaskNameGroup>();
    }
}

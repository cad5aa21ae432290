using System;
using System.Linq;
using ValdeTra.Mpp;

namespace ValdeTra.src.util
{
    /// <summary>
    /// Builds a dashboard from its projects: fresh unique IDs for what is merged in (each
    /// counter from 1), the summary task and its rolled-up values.
    /// </summary>
    public class DashboardUtility
    {
        private int nextUniqueId;
        private int nextResourceUniqueId;
        private int nextAssignmentUniqueId;

        public int GetNextUniqueID()
        {
            return ++nextUniqueId;
        }

        public int GetNextResourceUniqueID()
        {
            return ++nextResourceUniqueId;
        }

        public int GetNextResAssignmentUniqueID()
        {
            return ++nextAssignmentUniqueId;
        }

        /// <summary>
        /// A new task of the file with that ID (and unique ID), starting at the project start, of
        /// the fixed-units type.
        /// </summary>
        public static Task CreateTask(MPPFile file, int id)
        {
            return new Task(file) { ID = id, VisibleID = id, UniqueID = id, Name = file.ProjectHeader.ProjectTab, Type = new MPPTaskType(file, MPPTaskTypeEnum.FixedUnits) };
        }

        /// <summary>
        /// Puts the task under the parent, one outline level below it.
        /// </summary>
        public static void AddSubTask(Task parent, Task child)
        {
            child.ParentTask = parent;
            child.OutlineLevel = parent.OutlineLevel + 1;
            parent.Summary.Bool = true;
        }

        /// <summary>
        /// The working time from start to finish on the file's calendar, in days.
        /// </summary>
        public static MPPDuration GetDuration(MPPDate start, MPPDate finish)
        {
            MPPFile file = start.ParentFile;
            decimal minutes = finish.Date > start.Date ? file.Calendar.WorkBetween(start.Date, finish.Date) : 0;
            return new MPPDuration(file, Math.Round(minutes / file.ProjectHeader.MinutesPerDay, 2), TimeUnitsEnum.Days);
        }

        /// <summary>
        /// The summary's work and cost: the sums of its subtasks'.
        /// </summary>
        public static void SetWorkCost(Task summary)
        {
            var children = Children(summary);
            summary.Work = new MPPDuration(summary.ParentFile, children.Sum(c => c.Work.Duration), TimeUnitsEnum.Hours);
            summary.Cost = new MPPCost(summary.ParentFile, children.Sum(c => c.Cost.Cost));
        }

        /// <summary>
        /// The summary's % complete: its subtasks' weighted by their durations (in quick
        /// processing, by the projects' summary tasks alone).
        /// </summary>
        public static void SetSummaryPercent(Task summary, bool quickProcessing)
        {
            var children = Children(summary).Where(c => !quickProcessing || c.ID == 0).ToList();
            decimal weight = children.Sum(c => c.Duration.Minutes);
            summary.PercentComplete = new MPPPercent(summary.ParentFile, weight == 0 ? 0 : Math.Round(children.Sum(c => c.Duration.Minutes * c.PercentComplete.Percent) / weight));
        }

        private static System.Collections.Generic.List<Task> Children(Task summary)
        {
            return summary.ParentFile.AllTasks.Cast<Task>().Where(t => t.ParentTask == summary && t != summary).ToList();
        }
    }
}

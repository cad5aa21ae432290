/*
 * Builds a flat read model of one scheduled task from a task in the project file, for GraphQL
 * output. FromMpp copies identifiers, dates, durations, flags, costs and baseline values. It hands
 * resource assignments, predecessors, calendar and constraint to those models' own FromMpp
 * factories. It reads the risk level from the outline-code field chosen by the file's risk
 * settings. The static helpers turn a start date into a week index relative to project start and a
 * task's raw work into hours, without needing a TaskModel instance.
 */
using System;
using System.Linq;
using ValdeTra.Mpp;
using HotChocolate;

namespace Velvario.Graph.Mpp.Models
{
    public sealed class TaskModel
    {
        /// <summary>
        /// FromMpp fills both Id and TaskId from the same task ID. UniqueId holds the separate
        /// unique identifier.
        /// </summary>
        public int Id { get; set; }
        public int TaskId { get; set; }
        public int UniqueId { get; set; }
        [GraphQLDescription("Task name.")]
        public string Name { get; set; }
        [GraphQLDescription("Outline level of the task in the hierarchical structure.")]
        public int OutlineLevel { get; set; }
        [GraphQLDescription("Scheduled start date of the task.")]
        public DateTime StartDate { get; set; }
        [GraphQLDescription("Expected finish date of the task.")]
        public DateTime FinishDate { get; set; }
        [GraphQLDescription("Scheduled duration of the task.")]
        public TimeSpan Duration { get; set; }
        /// <summary>
        /// Text form of the same duration the file reports, kept beside the TimeSpan.
        /// </summary>
        public string DurationString { get; set; }
        [GraphQLDescription("Scheduled amount of work for the task.")]
        public TimeSpan Work { get; set; }
        [GraphQLDescription("Progress of the task (between 0% and 100%). Same thing as percent complete")]
        public double Progress { get; set; }
        [GraphQLDescription("Percent complete of the task (between 0% and 100%). Same thing as Progress")]
        public double PercentComplete { get; set; }
        /// <summary>
        /// Null when the task has no cost value. CostString is then null too.
        /// </summary>
        public decimal? Cost { get; set; }
        public string CostString { get; set; }
        [GraphQLDescription("Actual start date of the task (when work started).")]
        public DateTime? WorkStartedDate { get; set; }
        [GraphQLDescription("Actual finish date of the task (when work finished).")]
        public DateTime? WorkFinishedDate { get; set; }
        public DateTime Deadline { get; set; }
        public ResourceAssignmentModel[] ResourceAssignments { get; set; }
        public bool IsCriticalTask { get; set; }
        public bool IsMilestone { get; set; }
        public bool IsSummary { get; set; }
        public bool IsSplitTask { get; set; }
        public bool IsLateTask { get; set; }
        /// <summary>
        /// An exact comparison with 100 works because FromMpp truncates progress to a whole number.
        /// For example, 99.9 becomes 99 and does not count as complete.
        /// </summary>
        public bool IsCompleted
        {
            get { return Progress == 100; }
        }
        public bool IsFutureTask { get; set; }
        public bool IsActiveTask { get; set; }
        public TaskModes Mode { get; set; }
        [GraphQLDescription("List of predecessor tasks.")]
        public TaskPredecessorModel[] Predecessors { get; set; }
        public string Status { get; set; }
        public string Notes { get; set; }
        public CalendarModel TaskCalendar { get; set; }
        public ConstraintModel Constraint { get; set; }
        public bool IsOverallocated { get; set; }
        public string RiskLevel { get; set; }
        public bool IsAtRisk { get; set; }
        public DateTime? BaselineStart { get; set; }
        public DateTime? BaselineFinish { get; set; }
        public TimeSpan? BaselineDuration { get; set; }
        public TimeSpan? BaselineWork { get; set; }
        public decimal? BaselineCost { get; set; }
        public string BaselineCostString { get; set; }
        public decimal? FixedCost { get; set; }
        public string FixedCostString { get; set; }
        public decimal? ActualCost { get; set; }
        public string ActualCostString { get; set; }
        public decimal? RemainingCost { get; set; }
        public string RemainingCostString { get; set; }
        
        /// <summary>
        /// Throws ArgumentNullException when the file or the task is null. Everything else is read
        /// directly from the task or built by the nested models' FromMpp methods.
        /// </summary>
        public static TaskModel FromMpp(MPPFile file, Task mppTask)
        {
            if (file == null)
                throw new ArgumentNullException(nameof(file));
            if (mppTask == null)
                throw new ArgumentNullException(nameof(mppTask));
            
            // Computed first because both RiskLevel and IsAtRisk are derived from it.
            var riskLevel = GetRiskLevel(file, mppTask);

            // Percent complete is cast to int before it is stored, so 42.7 becomes 42. Resource
            // assignments whose Resource is null are dropped before mapping. Each predecessor
            // entry is cast to MPPRelation. Mode is AutomaticallyScheduled only for AutoSchedule
            // and ManuallyScheduled otherwise. The baseline and cost fields use ?., so a missing
            // value leaves both the number and its string null. IsLateTask and IsFutureTask come
            // from the status type.
            return new TaskModel
            {
                Id = mppTask.ID,
                TaskId = mppTask.ID,
                UniqueId = mppTask.UniqueID,
                Name = ProjectModel.GetCorrectItemName(mppTask.Name),
                OutlineLevel = mppTask.OutlineLevel,
                StartDate = (DateTime)mppTask.Start,
                FinishDate = (DateTime)mppTask.Finish,
                
                Duration = mppTask.Duration.Span(),
                DurationString = mppTask.Duration.ToString(),
                Work = mppTask.Work.Span(),
                
                Progress = (int)mppTask.PercentComplete,
                PercentComplete = (int)mppTask.PercentComplete,
                WorkStartedDate = (DateTime)mppTask.ActualStart,
                WorkFinishedDate = (DateTime)mppTask.ActualFinish,
                
                
                Deadline = (DateTime)mppTask.Deadline,
                ResourceAssignments =
                    mppTask.ResourceAssignments.Cast<ResourceAssignment>().Where(ra => ra.Resource != null).Select(
                        ras => ResourceAssignmentModel.FromMpp(file, ras)).ToArray(),

                IsCriticalTask = mppTask.Critical.Bool,
                IsMilestone = mppTask.Milestone.Bool,
                IsSummary = mppTask.Summary.Bool,
                IsSplitTask = mppTask.HasSplit,
                IsLateTask = mppTask.Status.StatusType == MPPStatusTypeEnum.Late,
                IsOverallocated = mppTask.Overallocated.Bool,
                Mode = mppTask.TaskMode.TaskMode == MPPTaskModeEnum.AutoSchedule ? TaskModes.AutomaticallyScheduled : TaskModes.ManuallyScheduled,
                Predecessors = ((System.Collections.Generic.IEnumerable<object>)mppTask.Predecessors).Select(rel => TaskPredecessorModel.FromMpp(rel as MPPRelation)).ToArray(),
                Status = mppTask.Status.ToString(),
                Notes = mppTask.NotesText,
                TaskCalendar = CalendarModel.FromMpp(mppTask.GetCalendar()),
                Constraint = ConstraintModel.FromMpp(mppTask.ConstraintType, (DateTime)mppTask.ConstraintDate),
                IsFutureTask = mppTask.Status.StatusType == MPPStatusTypeEnum.Future,
                IsActiveTask = mppTask.IsActive,
                RiskLevel = riskLevel,
                IsAtRisk = !string.IsNullOrEmpty(riskLevel),
                
                BaselineStart = (DateTime)mppTask.BaselineStart,
                BaselineFinish = (DateTime)mppTask.BaselineFinish,
                BaselineWork = mppTask.BaselineWork?.Span(),
                BaselineDuration = mppTask.BaselineDuration?.Span(),
                BaselineCost = mppTask.BaselineCost?.Cost,
                BaselineCostString = mppTask.BaselineCost?.ToString(),
                        
                Cost = mppTask.Cost?.Cost,
                CostString = mppTask.Cost?.ToString(),
                        
                FixedCost = mppTask.FixedCost?.Cost,
                FixedCostString = mppTask.FixedCost?.ToString(),
                        
                ActualCost = mppTask.ActualCost?.Cost,
                ActualCostString =mppTask.ActualCost?.ToString(),
                        
                RemainingCost = mppTask.RemainingCost?.Cost,
                RemainingCostString = mppTask.RemainingCost?.ToString()
            };
        }

        /// <summary>
        /// Returns the week index as text, and a task that starts before the project gives "0". The
        /// day difference is integer-divided by 7, then 1 is subtracted. A start 20 days in gives 2
        /// - 1 = "1". Days 7 to 13 give "0", and the first six days give "-1".
        /// </summary>
        public static string GetTaskWeekRelativeToProjectStart(DateTime projectStartDate, DateTime taskStartDate)
        {
            if (taskStartDate < projectStartDate)
            {
                return "0";
            }
            return ((taskStartDate - projectStartDate).Days / 7 - 1).ToString();
        }
        
        /// <summary>
        /// Divides the task's raw work value by 60000, so a raw 120000 gives 2.0. A null Work
        /// returns 0 instead of throwing.
        /// </summary>
        public static float GetTaskWorkInHours(Task task)
        {
            if (task.Work == null)
            {
                return 0.0f;
            }
            return (float)(task.Work.MppValueRaw / 60000d);
        }
        
        /// <summary>
        /// Returns empty when risk management is off or the field id is -1. Otherwise the id
        /// selects one of ten outline-code fields, 416 to 434 in steps of two. Any other id also
        /// gives empty. The chosen outline code may itself be null or empty, and IsAtRisk treats
        /// both as not at risk.
        /// </summary>
        private static string GetRiskLevel(MPPFile file, Task task)
        {
            if (!file.RiskManagement.Enabled || file.RiskManagement.RiskFieldId == -1)
                return string.Empty;

            // Example: a field id of 420 returns OutlineCode3, and 421 falls to the default.
            switch (file.RiskManagement.RiskFieldId)
            {
                case 416:
                    return task.OutlineCode1;
                case 418:
                    return task.OutlineCode2;
                case 420:
                    return task.OutlineCode3;
                case 422:
                    return task.OutlineCode4;
                case 424:
                    return task.OutlineCode5;
                case 426:
                    return task.OutlineCode6;
                case 428:
                    return task.OutlineCode7;
                case 430:
                    return task.OutlineCode8;
                case 432:
                    return task.OutlineCode9;
                case 434:
                    return task.OutlineCode10;
                default:
                    return string.Empty;
            }
        }
    }
}

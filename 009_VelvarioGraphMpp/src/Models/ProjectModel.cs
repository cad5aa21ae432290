/*
 * Builds one snapshot of a whole project file for returning to callers. FromMpp reads dates from
 * the project header and reads work, duration, cost and status from the file's ProjectTask. It
 * then converts the remaining tasks, all resources, all calendars and all goals through the other
 * models' FromMpp methods, so the whole object graph is built in one call. Many values are stored
 * twice, as a raw DateTime, TimeSpan or decimal and as the library's own display string.
 * GetCorrectItemName is shared with the other models to turn null names into empty strings.
 */
using ValdeTra.Mpp;
using System;
using System.Linq;

namespace Velvario.Graph.Mpp.Models
{
    public class ProjectModel
    {
        // 1. Dates and Work

        public string ProjectName { get; set; }     // ProjectName
        public DateTime Start { get; set; }         // Project Start
        public DateTime Finish { get; set; }        // Project Finish
        /// <summary>
        /// Comes from the project header, like Start and Finish, while the work, duration and cost
        /// members below come from ProjectTask.
        /// </summary>
        public DateTime? WorkStartedDate { get; set; }    // Project Actual Start
        public DateTime? WorkFinishedDate { get; set; }   // Project Actual Finish

        public String OvertimeWorkString { get; set; }
        public String BaselineWorkString { get; set; }
        public String WorkVarianceString { get; set; }
        public String WorkPercentCompleteString { get; set; }
        /// <summary>
        /// TotalWork and TotalWorkString both come from the same Work value, one through Span() and
        /// one through ToString(), so they always describe the same amount.
        /// </summary>
        public TimeSpan TotalWork { get; set; }             // Project TotalWork
        public string TotalWorkString { get; set; }         // Project TotalWork Text
        public TimeSpan ActualWork { get; set; }            // Project Actual Work
        public string ActualWorkString { get; set; }        // "Actual Work" Text
        public TimeSpan RemainingWork { get; set; }         // Project Remaining Work
        public string RemainingWorkString { get; set; }     // "Remaining Work" Text

        // 2. Duration

        public TimeSpan Duration { get; set; }              // Project Duration
        public string DurationString { get; set; }          // "Duration" Text
        public String ScheduledDurationString { get; set; }
        public String BaselineDurationString { get; set; }
        public String ActualDurationString { get; set; }
        public String DurationVarianceString { get; set; }
        public TimeSpan RemainingDuration { get; set; }     // Project Remaining Duration
        public string RemainingDurationString { get; set; } // "Remaining Duration" Text
        /// <summary>
        /// Holds PercentComplete as text, not as a number.
        /// </summary>
        public string Progress { get; set; }                // Project Progress

        // 3. Cost

        public decimal Cost { get; set; }           // Project Cost
        /// <summary>
        /// CostString is the library's own text for the same value as Cost; the other cost members
        /// are kept only as text.
        /// </summary>
        public string CostString { get; set; }      // "Cost" Text
        public string RemainingCost { get; set; }   // Project Remaining Cost
        public string FixedCost { get; set; }       // Project Fixed Cost
        public string BaselineCost { get; set; }    // Project Baseline Cost
        public string ActualCost { get; set; }      // Project Actual Cost
        public string CostVariance { get; set; }    // Project Cost Variance
        public string OvertimeCost { get; set; }    // Project Overtime Cost

        public bool IsOnBudget { get; set; }        // BudgetStatusType == 0

        // 4. Tasks

        public int TasksCount { get; set; }        // Tasks Count
        public TaskModel[] Tasks { get; set; }     // Tasks

        // 5. Resources

        public int ResourcesCount { get; set; }        // Resources Count
        public ResourceModel[] Resources { get; set; } // Resources

        public CalendarModel[] Calendars { get; set; } // Mpp Calendars

        // 6. Schedule Status

        public bool IsLate { get; set; }        // StatusType == 2
        public bool IsOnSchedule { get; set; }  // StatusType == 1 or above 2
        public bool IsCompleted { get; set; }   // StatusType == 0

        public string Status { get; set; }      // Mpp project Status display string

        // 7. Goals

        public GoalModel[] Goals { get; set; }        // Project Goals


        public DateTime? BaselineStart { get; set; }

        /// <summary>
        /// Holds the variance's Duration number rather than a TimeSpan, and it is null when
        /// ProjectTask has no start variance.
        /// </summary>
        public decimal? StartVariance { get; set; }

        public DateTime? BaselineFinish { get; set; }

        public decimal? FinishVariance { get; set; }

        public DateTime? Deadline { get; set; }

        public string DeadlineString { get; set; }  // Project Deadline display string

        public string StartDateString { get; set; }  // Project StartDate Text
        public string FinishDateString { get; set; }  // Project FinishDate Text
        public string BaselineStartDateString { get; set; }
        public string BaselineFinishDateString { get; set; }
        public string ActualStartDateString { get; set; }
        public string ActualFinishDateString { get; set; }
        public string StartVarianceString { get; set; }
        public string FinishVarianceString { get; set; }


        public static ProjectModel FromMpp(MPPFile mppFile)
        {
            var mainTask = mppFile.ProjectTask;
            // The first entry from GetAllTasks is skipped and entries flagged IsNull are dropped,
            // so TasksCount counts only what remains; project-level values are read from
            // ProjectTask instead.
            var tasks = mppFile.GetAllTasks().Skip(1).Cast<Task>().Where(task => task.IsNull == false).Select(task => TaskModel.FromMpp(mppFile, task)).ToArray();
            // Resources are not filtered, and each ResourceModel.FromMpp scans every task for late
            // work, so the cost of this line grows with resources times tasks.
            ResourceModel[] resources = mppFile.GetAllResources().Cast<Resource>().Select(res => ResourceModel.FromMpp(mppFile, res)).ToArray();

            // When ProjectTask has no actual work, ActualWork is TimeSpan.Zero and its text is "0
            // hours", so neither is null; DeadlineString and the two variance strings use ?. and
            // stay null when the value is missing. The three schedule flags are all read from the
            // same status type, and the goals are converted in list order, each one looking up its
            // task again for the budget and lateness checks.
            return new ProjectModel()
            {
                ProjectName = mppFile.ProjectHeader.ProjectTab,
                Start = mppFile.ProjectHeader.StartDate,
                Finish = mppFile.ProjectHeader.FinishDate,
                WorkStartedDate = mppFile.ProjectHeader.ActualStart,
                WorkFinishedDate = mppFile.ProjectHeader.ActualFinish,
                TotalWork = mainTask.Work.Span(),
                TotalWorkString = mainTask.Work.ToString(),
                ActualWork = mainTask.ActualWork?.Span() ?? TimeSpan.Zero,
                ActualWorkString = mainTask.ActualWork?.ToString() ?? "0 hours",
                RemainingWork = mainTask.RemainingWork.Span(),
                RemainingWorkString = mainTask.RemainingWork.ToString(),
                Duration = mainTask.Duration.Span(),
                DurationString = mainTask.Duration.ToString(),
                RemainingDuration = mainTask.RemainingDuration.Span(),
                RemainingDurationString = mainTask.RemainingDuration.ToString(),
                Progress = mainTask.PercentComplete.ToString(),
                Cost = mainTask.Cost.Cost,
                TasksCount = tasks.Length,
                Tasks = tasks,
                Resources = resources, ResourcesCount = resources.Length,
                Calendars = mppFile.Calendars.Cast<MPXCalendar>().Select<MPXCalendar, CalendarModel>(CalendarModel.FromMpp).ToArray(),
                IsLate = mainTask.Status.StatusType == MPPStatusTypeEnum.Late,
                IsOnSchedule = mainTask.Status.StatusType > MPPStatusTypeEnum.Late || mainTask.Status.StatusType == MPPStatusTypeEnum.OnSchedule,
                IsCompleted = mainTask.Status.StatusType == MPPStatusTypeEnum.Complete,
                Status = mainTask.Status.ToString(),
                Goals = mppFile.ProjectGoalsList.ProjectGoalsList.Select(g => GoalModel.FromMpp(mppFile, g)).ToArray(),
                CostString = mainTask.Cost.ToString(),
                StartVariance = mainTask.StartVariance?.Duration,
                BaselineStart = (DateTime)mainTask.BaselineStart,
                FinishVariance = mainTask.FinishVariance?.Duration,
                BaselineFinish = (DateTime)mainTask.BaselineFinish,
                Deadline = (DateTime)mainTask.Deadline,
                DeadlineString = mainTask.Deadline?.ToString(),
                RemainingCost = mainTask.RemainingCost.ToString(),
                FixedCost = mainTask.FixedCost.ToString(),
                BaselineCost = mainTask.BaselineCost.ToString(),
                ActualCost = mainTask.ActualCost.ToString(),
                CostVariance = mainTask.CostVariance.ToString(),
                OvertimeCost = mainTask.OvertimeCost.ToString(),
                IsOnBudget = mainTask.Status.BudgetStatusType == MPPBudgetStatusTypeEnum.OnBudget,
                ScheduledDurationString = mainTask.ScheduledDuration.ToString(),
                BaselineDurationString = mainTask.BaselineDuration.ToString(),
                ActualDurationString = mainTask.ActualDuration.ToString(),
                DurationVarianceString = mainTask.DurationVariance.ToString(),
                OvertimeWorkString = mainTask.OvertimeWork.ToString(),
                BaselineWorkString = mainTask.BaselineWork.ToString(),
                WorkVarianceString = mainTask.WorkVariance.ToString(),
                WorkPercentCompleteString = mainTask.PercentWorkComplete.ToString(),
                StartDateString = mainTask.Start.ToString(),
                FinishDateString = mainTask.Finish.ToString(),
                BaselineStartDateString = mainTask.BaselineStart.ToString(),
                BaselineFinishDateString = mainTask.BaselineFinish.ToString(),
                ActualStartDateString = mainTask.ActualStart.ToString(),
                ActualFinishDateString = mainTask.ActualFinish.ToString(),
                StartVarianceString = mainTask.StartVariance?.ToString(),
                FinishVarianceString = mainTask.FinishVariance?.ToString()
            };
        }

        /// <summary>
        /// Returns the name, or an empty string when it is null or empty
        /// </summary>
        public static string GetCorrectItemName(string name)
        {
            // Both null and "" map to string.Empty, so models built through this never expose a
            // null name; a whitespace-only name is returned unchanged.
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }

            return name;
        }
    }
}

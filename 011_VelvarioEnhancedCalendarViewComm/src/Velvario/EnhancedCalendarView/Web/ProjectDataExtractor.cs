/*
 * Turns an MPP project into calendar-view data: task events, a name-sorted list of assigned
 * resources, and non-working events from the project calendar's exceptions. ExtractData and
 * ExtractDataForHPW share the resource and calendar steps and differ only in task type; the HPW
 * type carries dates as strings. RefreshResources rebuilds the resource list in place and
 * re-applies selection from the calendar definition, comparing with ResourceComparer.
 */
using Velvario.EnhancedCalendar.SharedModels.Enums;
using Velvario.EnhancedCalendar.SharedModels.Models;
using ValdeTra.Mpp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Velvario.EnhancedCalendarView.Web
{
    public static class ProjectDataExtractor
    {
        public static EnhancedCalendarData ExtractData(
            MPPFile projectFile, 
            List<Task> tasks, 
            List<EnhancedCalendarTaskTextStyle> styles, 
            bool showProjectSummaryTask = false)
        {
            List<EnhancedCalendarTask> newTasks = GetEvents(projectFile, tasks, styles, showProjectSummaryTask);

            List<SelectableEnhancedCalendarResource> resources = GetResources(projectFile);

            List<EnhancedNonWorkingTimeEvent> nonWorkingTimeEvents = GetNonWorkingTimesEvents(projectFile.GetProjectCalendar());

            EnhancedCalendarData calendarData = new EnhancedCalendarData
            {
                Tasks = newTasks,
                Resources = resources,
                NonWorkingTimeEvents = nonWorkingTimeEvents
            };

            return calendarData;
        }

        /// <summary>
        /// Same assembly as ExtractData, but tasks are built by GetEventsForHPW so their dates are
        /// text.
        /// </summary>
        public static EnhancedCalendarDataHPW ExtractDataForHPW(
            MPPFile projectFile,
            List<Task> tasks,
            List<EnhancedCalendarTaskTextStyle> styles,
            bool showProjectSummaryTask = false)
        {
            List<EnhancedCalendarTaskHPW> newTasks = GetEventsForHPW(projectFile, tasks, styles, showProjectSummaryTask);

            List<SelectableEnhancedCalendarResource> resources = GetResources(projectFile);

            List<EnhancedNonWorkingTimeEvent> nonWorkingTimeEvents = GetNonWorkingTimesEvents(projectFile.GetProjectCalendar());

            EnhancedCalendarDataHPW calendarData = new EnhancedCalendarDataHPW
            {
                Tasks = newTasks,
                Resources = resources,
                NonWorkingTimeEvents = nonWorkingTimeEvents
            };

            return calendarData;
        }

        /// <summary>
        /// Keeps each task that is non-null and not a summary, plus the task with UniqueID 0 when
        /// showProjectSummaryTask is true. Each kept task is converted with GetTask, in input
        /// order.
        /// </summary>
        public static List<EnhancedCalendarTask> GetEvents(MPPFile projectFile, List<Task> projectTasks, List<EnhancedCalendarTaskTextStyle> styles, bool showProjectSummaryTask = false)
        {
            var events = new List<EnhancedCalendarTask>();

            foreach (Task task in projectTasks)
            {
                // The conditions are ORed: a summary task with UniqueID 0 fails the first test and
                // is kept only when the flag is true.
                if((!(task.IsNull) && (bool)task.Summary == false) || (task.UniqueID == 0 && showProjectSummaryTask == true))
                    events.Add(GetTask(projectFile, styles, task));
            }

            return events;
        }

        public static List<EnhancedCalendarTaskHPW> GetEventsForHPW(MPPFile projectFile, List<Task> projectTasks, List<EnhancedCalendarTaskTextStyle> styles, bool showProjectSummaryTask = false)
        {
            var events = new List<EnhancedCalendarTaskHPW>();

            foreach (Task task in projectTasks)
            {
                if ((!(task.IsNull) && (bool)task.Summary == false) || (task.UniqueID == 0 && showProjectSummaryTask == true))
                    events.Add(GetTaskForHPW(projectFile, styles, task));
            }

            return events;
        }

        /// <summary>
        /// Each distinct assigned resource becomes an unselected entry, ordered by name.
        /// RefreshResources compares lists position by position, so it depends on this repeatable
        /// ordering.
        /// </summary>
        private static List<SelectableEnhancedCalendarResource> GetResources(MPPFile projectFile)
        {
            List<SelectableEnhancedCalendarResource> resources = new List<SelectableEnhancedCalendarResource>();

            foreach (var item in GetAssignedResources(projectFile))
            {
                resources.Add(new SelectableEnhancedCalendarResource() {
                    Resource = new EnhancedCalendarResource() {
                        Id = item.ID,
                        ResourceName = item.Name
                    },
                    Selected = false
                });
            }

            return resources.OrderBy(x => x.Resource.ResourceName).ToList();
        }

        /// <summary>
        /// Only exceptions marked non-working become events; a calendar with no exceptions yields
        /// an empty list.
        /// </summary>
        public static List<EnhancedNonWorkingTimeEvent> GetNonWorkingTimesEvents(MPXCalendar calendar)
        {
            List<EnhancedNonWorkingTimeEvent> nonWorkingTimeEvents = new List<EnhancedNonWorkingTimeEvent>();

            if (calendar.HasExceptions())
            { 
                foreach (var exception in calendar.Exceptions) 
                {
                    if (!exception.IsWorking) 
                    {
                        nonWorkingTimeEvents.Add(CreateNonWorkingTimeEvent(exception));
                    }
                }
            }

            return nonWorkingTimeEvents;
        }

        /// <summary>
        /// Milestone is tested first, so an inactive milestone still gets the Milestone style;
        /// anything neither milestone nor inactive is a plain Task.
        /// </summary>
        public static EnhancedCalendarTextStyleTypeEnum GetTaskStyleType(Task task)
        {
            if ((bool)task.Milestone)
                return EnhancedCalendarTextStyleTypeEnum.Milestone;

            if (!task.IsActive)
                return EnhancedCalendarTextStyleTypeEnum.Inactive;

            return EnhancedCalendarTextStyleTypeEnum.Task;
        }

        /// <summary>
        /// Joins the text of each field in FieldsList, rendered with the project's default date
        /// option and language, separated by ", ". For fields with texts A and B the result is "A,
        /// B"; an empty list gives an empty string.
        /// </summary>
        public static string SetTitle(EnhancedCalendarTaskTextStyle taskStyle, Task task, MPPFile projectFile)
        {
            string title = "";

            foreach (int fieldId in taskStyle.FieldsList)
            {
                if (title != "")
                    title += ", ";

                title += task.GetTaskFieldText(fieldId, projectFile.OptionsViewDate.Default, projectFile.Lang);
            }

            return title;
        }

        /// <summary>
        /// Start is FromDate and Finish is one day past ToDate, making the end exclusive: an
        /// exception whose FromDate and ToDate fall on one day ends at the start of the next day.
        /// Recurrence fields are then filled according to Units.
        /// </summary>
        private static EnhancedNonWorkingTimeEvent CreateNonWorkingTimeEvent(MPXCalendarException exception)
        {
            var nonWorkingTimeEvent = new EnhancedNonWorkingTimeEvent
            {
                Id = exception.Index,
                Title = exception.Name,
                StartDate = exception.FromDate,
                FinishDate = exception.ToDate.AddDays(1)
            };

            switch (exception.Units)
            {
                case MPXCalendarException.RecurrenceType.Daily:
                    nonWorkingTimeEvent.RecurrenceType = MPXCalendarException.RecurrenceType.Daily.ToString();
                    break;
                case MPXCalendarException.RecurrenceType.Weekly:
                    nonWorkingTimeEvent.RecurrenceType = MPXCalendarException.RecurrenceType.Weekly.ToString();
                    nonWorkingTimeEvent.ByDay = MapToFullCalendarDayIndices(exception.WeekDays);
                    break;
                case MPXCalendarException.RecurrenceType.Monthly:
                    nonWorkingTimeEvent.RecurrenceType = MPXCalendarException.RecurrenceType.Monthly.ToString();
                    nonWorkingTimeEvent.ByDay = new List<int> { exception.MonthDay.Day };
                    break;
                case MPXCalendarException.RecurrenceType.MonthlyRelative:
                    nonWorkingTimeEvent.RecurrenceType = MPXCalendarException.RecurrenceType.MonthlyRelative.ToString();
                    // WeekDay's enum value is shifted down by one, so a WeekDay of value 1 becomes
                    // 0.
                    nonWorkingTimeEvent.ByDay = new List<int> { (int)exception.WeekDay - 1 };
                    // Last maps to position -1, counted from the end; other MonthWeek values shift
                    // up by one, so value 0 becomes position 1.
                    if (exception.MonthWeek == MPXCalendarException.MonthWeekType.Last)
                    {
                        nonWorkingTimeEvent.ByPos = new List<int> { -1 };
                    }
                    else
                    {
                        nonWorkingTimeEvent.ByPos = new List<int> { (int)exception.MonthWeek + 1 };
                    }
                    break;
                case MPXCalendarException.RecurrenceType.Yearly:
                    nonWorkingTimeEvent.RecurrenceType = MPXCalendarException.RecurrenceType.Yearly.ToString();
                    nonWorkingTimeEvent.ByDay = new List<int> { exception.YearDate.Day };
                    nonWorkingTimeEvent.ByMonth = exception.YearDate.Month;
                    break;
                case MPXCalendarException.RecurrenceType.YearlyRelative:
                    nonWorkingTimeEvent.RecurrenceType = MPXCalendarException.RecurrenceType.YearlyRelative.ToString();
                    nonWorkingTimeEvent.ByDay = new List<int> { (int)exception.WeekDay - 1 };
                    nonWorkingTimeEvent.ByMonth = exception.YearMonth;
                    // Same position rule as MonthlyRelative, with YearMonth supplying the month.
                    if (exception.MonthWeek == MPXCalendarException.MonthWeekType.Last)
                    {
                        nonWorkingTimeEvent.ByPos = new List<int> { -1 };
                    }
                    else
                    {
                        nonWorkingTimeEvent.ByPos = new List<int> { (int)exception.MonthWeek + 1 };
                    }
                    break;
            }

            return nonWorkingTimeEvent;
        }

        /// <summary>
        /// Checks bits 1 through 7 of the flags value and, for each set bit, adds its position
        /// minus one, giving ascending indices 0 to 6; bit 0 is never examined. If only the bits of
        /// value 2 and 8 are set, i is 1 and 3 and the result is [0, 2].
        /// </summary>
        public static List<int> MapToFullCalendarDayIndices(MPXCalendarException.RecurrenceDays recurrenceDays)
        {
            var result = new List<int>();

            for (int i = 1; i <= 7; i++)
            {
                // i stays at most 7, so the shift never reaches zero.
                int dayBit = 1 << i;
                if (dayBit == 0 || (recurrenceDays & (MPXCalendarException.RecurrenceDays)dayBit) != (MPXCalendarException.RecurrenceDays)dayBit)
                {
                    continue;
                }

                result.Add(i - 1);
            }

            return result;
        }

        /// <summary>
        /// Copies id, name, start, finish and criticality from the task and picks the style type
        /// with GetTaskStyleType. It then takes the first style with that Type; if that style lists
        /// fields, SetTitle replaces the task name.
        /// </summary>
        public static EnhancedCalendarTask GetTask(MPPFile projectFile, List<EnhancedCalendarTaskTextStyle> styles, Task task)
        {
            EnhancedCalendarTask newTask = new EnhancedCalendarTask
            {
                UniqueId = task.ID,
                Title = task.Name,
                StartDate = (DateTime)task.Start,
                FinishDate = (DateTime)task.Finish,
                Type = GetTaskStyleType(task),
                IsCritical = (bool)task.Critical
            };

            EnhancedCalendarTaskTextStyle taskStyle = styles.FirstOrDefault(st => st.Type == newTask.Type);

            if (taskStyle.FieldsList.Count > 0)
                newTask.Title = SetTitle(taskStyle, task, projectFile);
            
            return newTask;
        }

        /// <summary>
        /// Same as GetTask, except start and finish are written as text with the pattern in
        /// _dateFormat, where T is a literal separator.
        /// </summary>
        public static EnhancedCalendarTaskHPW GetTaskForHPW(MPPFile projectFile, List<EnhancedCalendarTaskTextStyle> styles, Task task)
        {
            string _dateFormat = "yyyy-MM-ddTHH:mm:ssK";

            EnhancedCalendarTaskHPW newTask = new EnhancedCalendarTaskHPW
            {
                UniqueId = task.ID,
                Title = task.Name,
                StartDate = task.Start.Date.ToString(_dateFormat),
                FinishDate = task.Finish.Date.ToString(_dateFormat),
                Type = GetTaskStyleType(task),
                IsCritical = (bool)task.Critical
            };

            EnhancedCalendarTaskTextStyle taskStyle = styles.FirstOrDefault(st => st.Type == newTask.Type);

            if (taskStyle.FieldsList.Count > 0)
                newTask.Title = SetTitle(taskStyle, task, projectFile);

            return newTask;
        }

        /// <summary>
        /// Rebuilds the resource list from the file and compares it in order with the caller's list
        /// using ResourceComparer, which ignores Selected. When they differ, the caller's list
        /// object is cleared and refilled. Returns true exactly when that happened.
        /// </summary>
        public static bool RefreshResources(
            MPPFile projectFile, 
            List<SelectableEnhancedCalendarResource> resources)
        {
            List<SelectableEnhancedCalendarResource> updatedResources = GetResources(projectFile);

            bool resourcesAreEqual = updatedResources.SequenceEqual(resources, new ResourceComparer());

            if (!resourcesAreEqual)
            {
                resources.Clear();
                resources.AddRange(updatedResources);

                // Selected resources in the definition are cut down to ids still present, so a
                // resource no longer assigned drops out of the selection.
                projectFile.EnhancedCalendarDefinition.SelectedResources = projectFile.EnhancedCalendarDefinition.SelectedResources
                    .Where(resourceCalendar => resources.Any(resource => resource.Resource.Id == resourceCalendar.Id)).ToList();

                // Fresh entries all start unselected, so selection is restored here from the
                // pruned definition. Every remaining id was just checked to exist, so each lookup
                // finds an entry.
                foreach (var resource in projectFile.EnhancedCalendarDefinition.SelectedResources)
                {
                    var calendarResource = resources.FirstOrDefault(res => res.Resource.Id == resource.Id);
                    calendarResource.Selected = true;
                }
            }

            return !resourcesAreEqual;
        }

        /// <summary>
        /// Collects each assignment's resource, skipping assignments with none, and removes
        /// duplicates with Distinct using Resource's own equality.
        /// </summary>
        private static List<Resource> GetAssignedResources(MPPFile projectFile)
        {
            return projectFile.GetAllAssignments().Cast<ResourceAssignment>()
                .Where(ra => ra.Resource != null)
                .Select(ra => ra.Resource)
                .Distinct()
                .ToList();
        }
    }

    /// <summary>
    /// Two entries are equal when their resource Id and ResourceName match; Selected is not
    /// compared. The hash uses Id alone, which equal entries share, so it stays consistent with
    /// Equals.
    /// </summary>
    class ResourceComparer : IEqualityComparer<SelectableEnhancedCalendarResource>
    {
        public bool Equals(SelectableEnhancedCalendarResource x, SelectableEnhancedCalendarResource y)
        {
            return x.Resource.Id == y.Resource.Id && x.Resource.ResourceName == y.Resource.ResourceName;
        }

        public int GetHashCode(SelectableEnhancedCalendarResource obj)
        {
            return obj.Resource.Id.GetHashCode();
        }
    }
}

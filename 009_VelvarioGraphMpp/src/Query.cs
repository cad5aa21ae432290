/*
 * Exposes GraphQL query resolvers over the project file that GetMppFile returns from the resolver
 * context, fetched again on each call. The list resolvers map library tasks, goals and resources
 * into model types and return in-memory IQueryable results, so the paging and filtering attributes
 * run over objects. The interval resolvers set up a TimeIntervalRange and add up assignment
 * time-phased durations, costs or per-day hours. They catch every exception and return a fixed
 * fallback instead: -1, "error" or an empty list. QueryableStringInvariantContainsHandler supplies
 * case-insensitive Contains matching for string filters.
 */
using Velvario.Graph.Mpp.Extensions;
using Velvario.Graph.Mpp.Models;
using HotChocolate;
using HotChocolate.Types;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using HotChocolate.Resolvers;
using HotChocolate.Data;
using HotChocolate.Data.Filters;
using HotChocolate.Data.Filters.Expressions;
using HotChocolate.Language;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Task = ValdeTra.Mpp.Task;
using System.Globalization;

namespace Velvario.Graph.Mpp
{
    public class Query
    {
        /// <summary>
        /// Returns a constant string that does not depend on the project file.
        /// </summary>
        public string Version()
        {
            return "1.0.0";
        }

        public ProjectModel GetProject(IResolverContext resolverContext)
        {
            var mpp = resolverContext.GetMppFile();
            var project = ProjectModel.FromMpp(mpp);
            return project;
        }

        [UseOffsetPaging(IncludeTotalCount = true, DefaultPageSize = 100)]
        [UseFiltering()]
        public IQueryable<TaskModel> GetTasks(IResolverContext resolverContext)
        {
            var mpp = resolverContext.GetMppFile();
            // The query is deferred, so the skip, the null filter and the mapping run when the
            // paging or filtering middleware enumerates the result. Ordering by Id happens after
            // mapping, so paging slices the tasks in Id order.
            var tasksModel = mpp.GetAllTasks()
                .Skip(1) // first task is invalid
                .Cast<Task>()
                .Where(t => !t.IsNull)
                .Select(t => TaskModel.FromMpp(mpp, t))
                .OrderBy(t => t.Id)
                .AsQueryable();

            return tasksModel;
        }

        [UseOffsetPaging(IncludeTotalCount = true, DefaultPageSize = 100)]
        [UseFiltering()]
        public IQueryable<GoalModel> GetGoals(IResolverContext resolverContext)
        {
            var mpp = resolverContext.GetMppFile();
            // Goals keep the order of the project's goals list, because no ordering is applied
            // before paging.
            var goalsModel = mpp.ProjectGoalsList.ProjectGoalsList
                .Select(g => GoalModel.FromMpp(mpp, g))
                .AsQueryable();

            return goalsModel;
        }

        [UseOffsetPaging(IncludeTotalCount = true, DefaultPageSize = 100)]
        [UseFiltering()]
        public IQueryable<ResourceModel> GetResources(IResolverContext resolverContext)
        {
            var mpp = resolverContext.GetMppFile();

            // Cast throws InvalidCastException at enumeration time if the list holds an element
            // that is not a Resource. This happens inside the paging pipeline rather than in this
            // method.
            var resourceModels = mpp.GetAllResources()
                .Cast<Resource>()
                .Select(resource => ResourceModel.FromMpp(mpp, resource))
                .AsQueryable();

            return resourceModels;
        }

        [GraphQLDescription(
            "Calculate the total scheduled work hours for a given resource during the specified interval (begin, end).")]
        public int GetTotalWorkHoursInAGivenInterval(
            IResolverContext resolverContext,
            string resourceName,
            DateTime begin,
            DateTime end
        )
        {
            try
            {
                var mpp = resolverContext.GetMppFile();

                // CanCompute is set to true right here, so the branch below runs whenever reading
                // the file succeeds.
                var range = new TimeIntervalRange { Begin = begin, End = end, CanCompute = true };
                if (range.CanCompute)
                {
                    // The accumulator starts from zero duration, and each assignment's scaled
                    // duration is added to it.
                    var mppDuration = new MPXDuration(0, 1);
                    // Each assignment adds its time-phased work that falls inside [begin, end].
                    foreach (ResourceAssignment ra in mpp.getResourceByName(resourceName).ResourceAssignments)
                    {
                        var duration = ra.TPDList.GetDurationForInterval(range.Begin, range.End, false);
                        // Work is scaled by the assignment's peak units, so a duration of 8 at
                        // peak units 0.5 adds 4.
                        duration.Duration *= (double)ra.AssignmentPeakUnits;
                        mppDuration.Duration += duration.Duration;
                    }

                    // The cast to int drops the fraction, so a total of 7.9 is returned as 7.
                    return (int)mppDuration.Duration;
                }
            }
            catch { }

            // -1 is the result when any step above throws, because the catch is empty.
            return -1;
        }

        [GraphQLDescription("Compute the total labor cost for all resources across the specified interval (begin, end).")]
        public string GetTotalCostForTaskInAInterval(
            IResolverContext resolverContext,
            DateTime begin,
            DateTime end
        )
        {
            try
            {
                var mpp = resolverContext.GetMppFile();

                var range = new TimeIntervalRange { Begin = begin, End = end, CanCompute = true };
                if (range.CanCompute)
                {
                    // Compute the cost of all resources
                    ArrayList Resources = mpp.AllResources;
                    // The sum runs across every resource and assignment in the file, whatever task
                    // the assignment belongs to.
                    double sum = 0;
                    Resource r;
                    foreach (var res in Resources)
                    {
                        // The as-cast skips list entries that are not Resource objects instead of
                        // throwing.
                        if ((r = res as Resource) != null)
                        {
                            foreach (ResourceAssignment resourceAssignment in r.ResourceAssignments)
                            {
                                // Time phased work of this assignment within the interval
                                var duration = resourceAssignment.TPDList.GetDurationForInterval(range.Begin, range.End, false);
                                duration.Duration *= (double)resourceAssignment.AssignmentPeakUnits;
                                // Cost is work times peak units times the resource's standard
                                // rate. For example, a duration of 10 at units 1 and rate 50 adds
                                // 500.
                                sum += (duration.Duration * (double)r.StandardRate.Cost);
                            }
                        }
                    }

                    // The raw sum is wrapped in the library cost type, and its Cost value is
                    // formatted as currency in the current culture.
                    var mppCost = new MPPCost(mpp, sum);
                    return mppCost.Cost.ToString("C", CultureInfo.CurrentCulture);
                }
            }
            catch { }

            // "error" is returned when any exception is thrown during the calculation.
            return "error";
        }

        [GraphQLDescription("Aggregate cost metrics (CostString, RemainingCost, ActualCost, BaselineCost.) for tasks scheduled within the interval (begin, end).")]
        public IQueryable<ProjectModel> GetProjectCostFieldForTasksScheduledInAInterval(
            IResolverContext resolverContext,
            DateTime begin,
            DateTime end
        )
        {
            try
            {
                var mpp = resolverContext.GetMppFile();
                var range = new TimeIntervalRange { Begin = begin, End = end, CanCompute = true };

                if (range.CanCompute)
                {
                    // Only non-summary tasks whose start date lies in [begin, end] count. Start is
                    // cut to its date while begin and end are compared as given, so both ends
                    // include whole days when the arguments are midnight values.
                    var tasksList = mpp.GetAllTasks()
                        .Skip(1) // first task is invalid
                        .Cast<Task>()
                        .Where(t => t != null &&
                          !(bool)t.Summary &&
                          !t.IsNull &&
                          t.Start.Date >= range.Begin &&
                          t.Start.Date <= range.End);

                    // tasksList is a deferred query, so each Sum enumerates and filters the tasks
                    // again, five times in all. These runs happen inside the try block.
                    var projectModel = new ProjectModel
                    {
                        CostString = tasksList.Sum(t => t.Cost.Cost).ToString(),
                        RemainingCost = tasksList.Sum(t => t.RemainingCost.Cost).ToString(),
                        ActualCost = tasksList.Sum(t => t.ActualCost.Cost).ToString(),
                        OvertimeCost = tasksList.Sum(t => t.OvertimeCost.Cost).ToString(),
                        BaselineCost = tasksList.Sum(t => t.BaselineCost.Cost).ToString(),
                    };

                    // The totals are wrapped in a one-element queryable so the field returns a
                    // list.
                    return new List<ProjectModel> { projectModel }.AsQueryable();
                }
            }
            catch { }

            // An empty list is returned when the calculation fails.
            return new List<ProjectModel>().AsQueryable();
        }

        [GraphQLDescription("List the tasks that the specified resource is scheduled to work on during the given interval.")]
        [UseOffsetPaging(IncludeTotalCount = true, DefaultPageSize = 100)]
        public IQueryable<TaskModel> GetTasksResourceIsWorkingOn(
            IResolverContext resolverContext,
            string resourceName,
            DateTime begin,
            DateTime end
        )
        {
            try
            {
                // A null or empty resourceName skips the lookup and gives an empty list.
                if (!string.IsNullOrEmpty(resourceName))
                {
                    // The name is trimmed and lowercased once here, and each assigned resource
                    // name gets the same treatment below, so " Ann " matches "ann".
                    var resourceName_Trimmed_Lower = resourceName.Trim().ToLower();

                    var mpp = resolverContext.GetMppFile();

                    var range = new TimeIntervalRange { Begin = begin, End = end, CanCompute = true };

                    if (range.CanCompute)
                    {
                        // This returns all tasks assigned to the specified resource
                        var tasksList = mpp.GetAllTasks()
                            .Skip(1) // first task is invalid
                            .Cast<Task>()
                            .Where(t => t != null &&
                              !(bool)t.Summary && // summary tasks don't have resource assignments
                              !t.IsNull && // skip null tasks
                              t.Start.Date >= range.Begin && // only include tasks scheduled to start in the range in [begin, end]
                              t.Start.Date <= range.End &&
                              t.ResourceAssignments != null && // ensure there are no null resourceassignments
                              t.ResourceAssignments.Any(ra =>
                                  ra != null &&
                                  (ra as ResourceAssignment) != null &&
                                  (ra as ResourceAssignment).Resource != null &&
                                  !string.IsNullOrEmpty((ra as ResourceAssignment).Resource.Name) &&
                                  (ra as ResourceAssignment).Resource.Name.Trim().ToLower() == resourceName_Trimmed_Lower));

                        // Nothing is enumerated before return, so the task filter runs when paging
                        // enumerates the result, outside this try block.
                        return tasksList.Select(t => TaskModel.FromMpp(mpp, t))
                             .OrderBy(t => t.Id)
                             .AsQueryable();
                    }
                }
            }
            catch { }

            // An empty list is returned for a missing name or a failed lookup.
            return new List<TaskModel>().AsQueryable();
        }

        /// <summary>
        /// Check if a resource is available (working day) on a given date.
        /// </summary>
        private bool IsWorkingDay(Resource resource, DateTime date)
        {
            var calendar = resource.ResourceCalendar;
            if (calendar != null)
            {
                // DayOfWeek runs from Sunday = 0 to Saturday = 6. Adding 1 shifts this to the 1–7
                // day numbers passed to the calendar, so Sunday becomes 1.
                int dayOfWeek = (int)date.DayOfWeek + 1;

                // A value of 1 counts as working and 0 as non-working. A value of 2 defers to the
                // calendar's own isWorkingDay check, and any other value falls through to false.
                switch (calendar.GetWorkingDay(dayOfWeek))
                {
                    case 1:
                        return true;

                    case 0:
                        return false;

                    case 2:
                        return calendar.isWorkingDay(dayOfWeek);
                }
            }

            // A resource with no calendar, or with an unmatched day value, counts as not working.
            return false;
        }

        [GraphQLDescription("Calculate the total number of over-allocation hours for the specified resource over the entire project duration.")]
        public decimal GetResourceOverallocationHours(IResolverContext resolverContext, string resourceName)
        {
            try
            {
                var mppFile = resolverContext.GetMppFile();
                var projectStart = mppFile.ProjectHeader.StartDate;
                var projectFinish = mppFile.ProjectHeader.FinishDate;
                double hoursPerDay = mppFile.DefaultSettings.DefaultHoursInDay;

                // The resource is the first Resource whose name equals resourceName, ignoring
                // case. If none matches, the method falls through and returns -1.
                var resource = mppFile.AllResources.Cast<object>()
                    .FirstOrDefault(r => r is Resource res &&
                                         !string.IsNullOrEmpty(res.Name) &&
                                         res.Name.Equals(resourceName, StringComparison.OrdinalIgnoreCase)) as Resource;

                if (resource != null)
                {
                    var overallocatedDays = 0.0;

                    // Build a map of day -> assigned hours across the entire project
                    var assignedHoursPerDay = new Dictionary<DateTime, double>();
                    // Only assignments that are ResourceAssignment objects, belong to this
                    // resource and have a task are counted. ToList takes a snapshot before the day
                    // loop runs.
                    foreach (var assignment in resource.m_assignments
                        .Cast<object>()
                        .Where(a => a is ResourceAssignment)
                        .Cast<ResourceAssignment>()
                        .Where(ra => ra.Resource == resource) // Filter for our resource first
                        .Where(ra => ra.Task != null)
                        .ToList())
                    {
                        var startDate = assignment.Task.Start.Date;
                        var endDate = assignment.Task.Finish.Date;

                        // Every calendar day from the task's start date to its finish date, both
                        // included, is visited. Days outside the project and non-working days are
                        // skipped.
                        for (var day = startDate; day <= endDate; day = day.AddDays(1))
                        {
                            // Only consider days within project range
                            if (day < projectStart.Date || day > projectFinish)
                                continue;

                            // Check if the day is a working day using basic logic
                            if (!IsWorkingDay(resource, day))
                                continue;

                            // The first assignment to reach a day sets its entry to zero before
                            // hours are added, so tasks that share a date add up in one entry.
                            if (!assignedHoursPerDay.ContainsKey(day))
                                assignedHoursPerDay[day] = 0;

                            // Each task adds a default day at its peak units, so two overlapping
                            // full-time tasks give twice hoursPerDay on a day.
                            assignedHoursPerDay[day] += hoursPerDay * (double)assignment.AssignmentPeakUnits;
                        }
                    }

                    // Calculate overallocation: days where assigned hours exceed available hours
                    foreach (var kvp in assignedHoursPerDay)
                    {
                        var assignedHours = kvp.Value;
                        // Only the hours beyond one default day count. With hoursPerDay 8, two
                        // full-time tasks on the same day give 16 hours, which adds 8.
                        if (assignedHours > hoursPerDay)
                        {
                            overallocatedDays += assignedHours - hoursPerDay;
                        }
                    }

                    // Despite its name, overallocatedDays holds a sum of excess hours, and that
                    // sum is returned as a decimal.
                    return (decimal)overallocatedDays;
                }
            }
            catch
            {
                // Return the default value in the event of a failure
            }

            // -1 covers both a resource that was not found and any exception.
            return -1;
        }

        [GraphQLDescription("Provide a summary of days on which the specified resource is over-allocated, including hours and counts.")]
        public IQueryable<WorkingDaysListModel> GetResourceOverallocationDays(
            IResolverContext resolverContext,
            string resourceName
        )
        {
            // results stays empty and is the fallback for every early exit and for failures.
            var results = new List<WorkingDaysListModel>();
            try
            {
                if (string.IsNullOrEmpty(resourceName))
                {
                    return results.AsQueryable();
                }

                var mppFile = resolverContext.GetMppFile();
                var resource = mppFile.getResourceByName(resourceName);
                if (resource == null)
                {
                    return results.AsQueryable();
                }

                // Both project bounds are cut to dates so the day loop below steps whole days.
                var projectStart = mppFile.ProjectHeader.StartDate.Date;
                var projectEnd = mppFile.ProjectHeader.FinishDate.Date;

                var workingDays = new List<WorkingDayModel>();
                var overallocatedDaysCount = 0;
                // Offsets count days from the project start. The loop stops after the finish date,
                // so both ends are included, and a finish before the start gives no days.
                for (var offset = 0; ; offset++)
                {
                    var currentDate = projectStart.AddDays(offset);
                    if (currentDate > projectEnd)
                    {
                        break;
                    }

                    // The offset and the date are both passed in, and only days that the model
                    // marks as overallocated are kept.
                    var wdModel = WorkingDayModel.FromMpp(mppFile, resource, offset, currentDate);
                    if (wdModel.IsOverallocated)
                    {
                        workingDays.Add(wdModel);
                        overallocatedDaysCount++;
                    }
                }

                // Each kept day becomes one bold-labelled text segment with its excess hours and
                // start.
                var workingDaysList = workingDays.Select(w => $"**Over-allocation:** {w.OverallocationHours} hours - **Day Start Date:** {w.Start};");
                // When no day is overallocated, the method returns the empty list. Otherwise one
                // model joins the segments with " <br> ", so 3 days give Count 3 and two
                // separators.
                if (overallocatedDaysCount > 0 && workingDaysList.Any())
                {
                    var model = new WorkingDaysListModel
                    {
                        WorkingDaysList = string.Join($" <br> ", workingDaysList),
                        Count = overallocatedDaysCount
                    };

                    return new List<WorkingDaysListModel> { model }.AsQueryable();
                }
            }
            catch { }

            return results.AsQueryable();
        }

        /// <summary>
        /// Carries the interval bounds and the flag that the interval resolvers check before
        /// computing.
        /// </summary>
        public class TimeIntervalRange
        {
            public DateTime Begin { get; set; }
            public DateTime End { get; set; }
            public bool CanCompute { get; set; }
        }
    }

    /// <summary>
    /// Replaces the Contains filter so that string matching ignores case by lowercasing both the
    /// field and the argument. A null field does not match.
    /// </summary>
    public class QueryableStringInvariantContainsHandler : QueryableStringOperationHandler
    {
        /// <summary>
        /// The input parser is passed to the base handler, which uses it to turn filter values into
        /// parsedValue.
        /// </summary>
        public QueryableStringInvariantContainsHandler(InputParser inputParser) : base(inputParser) { }

        /// <summary>
        /// Binds this handler to the Contains filter operation.
        /// </summary>
        protected override int Operation { get; } = DefaultFilterOperations.Contains;

        public override Expression HandleOperation(
            QueryableFilterContext context,
            IFilterOperationField field,
            IValueNode value,
            object parsedValue)
        {
            // The instance expression is the string member being filtered on each object.
            Expression instance = context.GetInstance();
            if (parsedValue is string s)
            {
                // Builds instance != null && instance.ToLower().Contains(argument lowered).
                // AndAlso short-circuits, so ToLower is never called on a null field. Both sides
                // use the current culture's lowercasing.
                return Expression.AndAlso(
                    Expression.NotEqual(instance, Expression.Constant(null, typeof(string))),
                    Expression.Call(
                        Expression.Call(instance, _toLowerMethod),
                        _containsMethod,
                        Expression.Constant(s.ToLower())));
            }

            // A parsedValue that is not a string, including a null argument, throws here rather
            // than building a filter.
            throw new InvalidOperationException();
        }


        /// <summary>
        /// Single picks the parameterless ToLower overload from among the string methods, and it
        /// throws during type initialization unless exactly one such overload exists.
        /// </summary>
        private static readonly MethodInfo _toLowerMethod = typeof(string).GetMethods().Single(
            x => x.Name == "ToLower" && x.GetParameters().Length == 0);

        /// <summary>
        /// The string parameter type selects Contains(string) instead of the other Contains
        /// overloads.
        /// </summary>
        private static readonly MethodInfo _containsMethod = typeof(string).GetMethod(
            "Contains",
            new[] { typeof(string) });
    }
}

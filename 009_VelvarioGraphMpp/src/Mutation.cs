/*
 * Exposes the GraphQL write operations on a project plan: adding, updating and moving tasks,
 * setting predecessors and resource names, and changing the project start and name. Each resolver
 * fetches the plan from the resolver context and usually edits it by writing numbered task fields
 * as text through SetField. It then calls CalculateProject before the result is read back. Inputs
 * identify tasks by UniqueID, while row positions and predecessor text use the plan's ID values. A
 * shared helper applies task details, and an ISO-8601 parser turns text such as P2W into a span
 * and a display unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Velvario.Graph.Mpp.Extensions;
using MPP = ValdeTra;
using Velvario.Graph.Mpp.Models;
using HotChocolate;
using HotChocolate.Language;
using HotChocolate.Resolvers;

namespace Velvario.Graph.Mpp
{
    public class Mutation
    {
        [GraphQLDescription("Create a new task and append it as the final row of the plan.")]
        public TaskModel AddTaskAtTheEndOfThePlan(
            IResolverContext ctx,
            Models.Mutation.MutationTaskBase input)
        {
            MPP.Mpp.MPPFile mppFile = ctx.GetMppFile();

            // The insert position is AllTasks.Count - 1, so with 6 entries in AllTasks the row
            // goes in at index 5. The new task is filled in and the plan is recalculated before it
            // is returned.
            MPP.Mpp.Task newTask = mppFile.ActiveViewData.InsertTask(mppFile.AllTasks.Count - 1);
            UpdateTask(newTask, input);
            mppFile.CalculateProject();

            return TaskModel.FromMpp(mppFile, newTask);
        }

        [GraphQLDescription("Insert a new task immediately after the task identified by `afterTaskUniqueId`.")]
        public TaskModel AddTaskAfterTask(
            IResolverContext ctx,
            Models.Mutation.AddMutationTaskInput input)
        {
            MPP.Mpp.MPPFile mppFile = ctx.GetMppFile();
            // The anchor is matched by UniqueID. The new task is inserted after it and filled from
            // the same input.
            MPP.Mpp.Task afterTask = mppFile.AllTasks.Cast<MPP.Mpp.Task>()
                .FirstOrDefault(t => t.UniqueID == input.AfterTaskUniqueId);

            MPP.Mpp.Task newTask = mppFile.ActiveViewData.InsertTask(afterTask);
            UpdateTask(newTask, input);
            mppFile.CalculateProject();

            return TaskModel.FromMpp(mppFile, newTask);
        }

        [GraphQLDescription("Update the basic details (name, outline level, start, duration, percentage complete) of an existing task identified by 'uniqueId' (NOT ID)")]
        public TaskModel UpdateTask(
            IResolverContext ctx,
            Models.Mutation.UpdateMutationTaskUpdateModel updateMutationModel
        )
        {
            MPP.Mpp.MPPFile mppFile = ctx.GetMppFile();

            // The lookup uses UniqueID, not the row ID that changes when rows move. The helper
            // writes only the fields present in the input.
            MPP.Mpp.Task? task = mppFile.GetAllTasks()
                .Cast<MPP.Mpp.Task>()
                .FirstOrDefault(t => t.UniqueID == updateMutationModel.TaskUniqueId);

            UpdateTask(task, updateMutationModel);

            mppFile.CalculateProject();

            return TaskModel.FromMpp(mppFile, task);
        }

        [GraphQLDescription("Move an existing task to a new position, either before or after another task.")]
        public TaskModel MoveTask(
            IResolverContext ctx,
            Models.Mutation.TaskMoveModel model)
        {
            MPP.Mpp.MPPFile mppFile = ctx.GetMppFile();
            List<MPP.Mpp.Task> tasks = mppFile.AllTasks.Cast<MPP.Mpp.Task>().ToList();

            MPP.Mpp.Task? target = tasks.FirstOrDefault(t => t.UniqueID == model.TaskUniqueId)
                                  ?? throw new GraphQLException($"Task {model.TaskUniqueId} not found.");

            // Each comparison converts to 0 or 1, so the sum is 1 only when exactly one of the
            // after and before anchors is set. Supplying neither or both is rejected.
            if ((Convert.ToInt32(model.AfterTaskUniqueId != null) + Convert.ToInt32(model.BeforeTaskUniqueId != null)) != 1)
                throw new GraphQLException("You must supply exactly one of afterTaskUniqueId, beforeTaskUniqueId, or positionIndex.");

            // With the summary task hidden, idShift is -1, so ID - idShift adds 1 to every row ID
            // passed to MoveTask. With the summary shown, IDs pass unchanged.
            int idShift = mppFile.ProjectHeader.ShowProjectSummaryTask ? 0 : -1;

            if (model.AfterTaskUniqueId is int afterId)
            {
                MPP.Mpp.Task? anchor = tasks.FirstOrDefault(t => t.UniqueID == afterId)
                                       ?? throw new GraphQLException($"After-task {afterId} not found.");
                // Example with the summary hidden: moving target ID 3 after anchor ID 7 calls
                // MoveTask(4, 8).
                mppFile.ActiveViewData.MoveTask(target.ID - idShift, anchor.ID - idShift);
            }
            else if (model.BeforeTaskUniqueId is int beforeId)
            {
                MPP.Mpp.Task? anchor = tasks.FirstOrDefault(t => t.UniqueID == beforeId)
                                       ?? throw new GraphQLException($"Before-task {beforeId} not found.");
                // The before case passes the anchor's adjusted position minus one. So the same
                // target placed before anchor ID 7 calls MoveTask(4, 7).
                mppFile.ActiveViewData.MoveTask(target.ID - idShift, anchor.ID - idShift - 1);
            }
            
            mppFile.CalculateProject();
            // target is the task object found before the move, so its values are read after
            // recalculation.
            return TaskModel.FromMpp(mppFile, target);
        }

        [GraphQLDescription("Replace the list of predecessor tasks that drive this task's schedule identified by 'uniqueId'.")]
        public TaskModel SetTaskPredecessors(
            IResolverContext ctx,
            Models.Mutation.SetTaskPredecessorsInput input)
        {
            MPP.Mpp.MPPFile mppFile = ctx.GetMppFile();

            MPP.Mpp.Task? task = mppFile.GetAllTasks().Cast<MPP.Mpp.Task>()
                                                      .FirstOrDefault(t => t.UniqueID == input.TaskUniqueId)
                               ?? throw new GraphQLException($"Task {input.TaskUniqueId} not found.");

            // Predecessor text is built from row IDs, so each input UniqueID is translated to the
            // matching task's ID. Unknown UniqueIDs are skipped, and an empty or fully unmatched
            // list writes an empty string. Example: UniqueIDs 101 and 205 sitting on rows 3 and 7
            // become "3, 7".
            List<int> inputToTaskId = new List<int>();

            foreach (var inputPredecessorUniqueId in input.PredecessorUniqueIds)
            {
                var inputFound = mppFile.GetAllTasks().Cast<MPP.Mpp.Task>().FirstOrDefault(
                        t => t.UniqueID == inputPredecessorUniqueId);

                if (inputFound != null)
                {
                    inputToTaskId.Add(inputFound.ID);
                }
            }

            // A predecessors exception from SetField is caught and printed to the console. The
            // plan is still recalculated and the task returned.
            try
            {
                // Field 47 is Predecessors
                task.SetField(47, string.Join(", ", inputToTaskId), true);
            }
            catch (MPP.Mpp.MPPPredecessorsException ex)
            {
                Console.WriteLine(ex);
            }

            mppFile.CalculateProject();

            return TaskModel.FromMpp(mppFile, task);
        }

        [GraphQLDescription("Assign resources to a task or clear its existing resource assignments identified by 'uniqueId'.")]
        public TaskModel AssignTaskResources(
            IResolverContext ctx,
            Models.Mutation.AssignTaskResourcesInput input)
        {
            MPP.Mpp.MPPFile mppFile = ctx.GetMppFile();

            MPP.Mpp.Task? task = mppFile.GetAllTasks().Cast<MPP.Mpp.Task>()
                                                      .FirstOrDefault(t => t.UniqueID == input.TaskUniqueId)
                               ?? throw new GraphQLException($"Task {input.TaskUniqueId} not found.");

            // Names are joined with a comma and a space, so ["Design", "Test"] becomes "Design,
            // Test". A null or empty list writes an empty string.
            string resourceNames = input.ResourceNames is not null && input.ResourceNames.Any()
                                       ? string.Join(", ", input.ResourceNames)
                                       : string.Empty; // empty string clears the assignments

            // Field 49 = Resource Names
            task.SetField(49, resourceNames, true);

            mppFile.CalculateProject();

            return TaskModel.FromMpp(mppFile, task);
        }

        [GraphQLDescription("Shift the whole project so it begins on the provided date.")]
        public DateTime MoveProjectStartDate(
            IResolverContext ctx,
            [GraphQLDescription("Date that will become the new project start.")]
            DateTime newStartDate)
        {
            MPP.Mpp.MPPFile mppFile = ctx.GetMppFile();

            // The plan is recalculated after the start moves. The input date is echoed back rather
            // than re-read from the file.
            mppFile.SetStartDate(newStartDate);
            mppFile.CalculateProject();

            return newStartDate;
        }

        [GraphQLDescription("Set the project name (title) shown in Project title and on the summary task row.")]
        public string SetProjectName(
            IResolverContext ctx,
            [GraphQLDescription("New project name/title.")]
            [GraphQLNonNullType] string projectName)
        {
            // Reject null / empty strings
            if (string.IsNullOrWhiteSpace(projectName))
            {
                throw new GraphQLException("Project name cannot be empty.");
            }

            // The whitespace check above also rejects strings made only of spaces, so a name is
            // written only when it has visible text.
            MPP.Mpp.MPPFile mppFile = ctx.GetMppFile();

            mppFile.SetProjectName(projectName, true);
            mppFile.CalculateProject();

            return projectName;
        }

        // ----------------- Helpers -----------------

        private void UpdateTask(MPP.Mpp.Task task, Models.Mutation.MutationTaskBase mutationTaskBase)
        {
            // A blank name is skipped, so an update can leave the name unchanged. Every field is
            // handed to SetField as text.
            if (!string.IsNullOrEmpty(mutationTaskBase.Name))
            {
                task.SetField(14, mutationTaskBase.Name, true); // field number 14 is the task name
            }

            if (mutationTaskBase.OutlineLevel.HasValue)
            {
                task.SetField(85, mutationTaskBase.OutlineLevel.Value.ToString(), true); // field number 85 is the task outline level
            }

            // Start, duration and percent complete are read only from inputs of the
            // MutationTaskUpdateModel type. Other inputs change just the name and outline level.
            if (mutationTaskBase is Models.Mutation.MutationTaskUpdateModel inputObj)
            {
                if (inputObj.Start.HasValue)
                {
                    MPP.Mpp.MPPDate date = new(task.ParentFile, inputObj.Start.Value);
                    string s = date.ToString(task.ParentFile.OptionsViewDate.Default);
                    // Start is written in the round-trip "O" format, which keeps the full date,
                    // time and kind.
                    task.SetField(35, inputObj.Start.Value.ToString("O"), true); // field number 35 is the Start Field
                }

                if (!string.IsNullOrWhiteSpace(inputObj.Duration))
                {
                    MPP.Mpp.DefaultSettings ds = task.ParentFile?.DefaultSettings;

                    // Fallbacks if the file has no populated DefaultSettings
                    double hoursPerDay = ds != null && ds.DefaultHoursInDay > 0 ? ds.DefaultHoursInDay : 8f;
                    double hoursPerWeek = ds != null && ds.DefaultHoursInWeek > 0 ? ds.DefaultHoursInWeek : 40f;
                    double daysPerMonth = ds != null && ds.DefaultDaysPerMonth > 0 ? ds.DefaultDaysPerMonth : 20f;

                    // These sizes decide how many hours a month, week or day of input becomes. A
                    // file value of zero or less is replaced, just as a missing settings object
                    // is.
                    ParseIsoDuration(inputObj.Duration,
                                        hoursPerDay,
                                        hoursPerWeek,
                                        daysPerMonth,
                                        out TimeSpan span,
                                        out MPP.Mpp.TimeUnitsEnum units);

                    // The span and the chosen unit become a duration object, and its text form is
                    // what the Duration field receives.
                    MPP.Mpp.MPPDuration durObj = new(task.ParentFile, span, units, false);
                    task.SetField(29,  durObj.ToString(), true); // field number 29 is the Duration Field
                }

                if (inputObj.PercentComplete.HasValue)
                {
                    // The nullable value's ToString gives the plain number, so 50 is written as
                    // "50".
                    task.SetField(32, inputObj.PercentComplete.ToString(), true); // field number 32 is the percent complete field
                }
            }

        }

        /// <summary>
        /// Converts an ISO-8601 duration into a span plus a display unit. A single-part value keeps
        /// its own unit, any mix involving days, weeks or months falls back to hours, and time-only
        /// values use hours or minutes. Blank text throws ArgumentException, and text that fails
        /// the pattern throws FormatException.
        /// </summary>
        private static void ParseIsoDuration(
            string iso,
            double hoursPerDay,
            double hoursPerWeek,
            double daysPerMonth,
            out TimeSpan span,
            out MPP.Mpp.TimeUnitsEnum units)
        {
            // Null / empty guard
            if (string.IsNullOrWhiteSpace(iso))
                throw new ArgumentException("ISO duration is empty.", nameof(iso));

            // Regex to validate “P[nM][nW][nD][T[nH][nM][nS]]”
            var m = System.Text.RegularExpressions.Regex.Match(
                        iso,
                        @"^P(?:(?<months>\d+)M)?(?:(?<weeks>\d+)W)?(?:(?<days>\d+)D)?" +
                        @"(?:T(?:(?<hours>\d+)H)?(?:(?<minutes>\d+)M)?(?:(?<seconds>\d+)S)?)?$",
                        System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            // Missing groups count as 0, and a number too large for int makes int.Parse throw
            // OverflowException. This function is only called after the Success check below.
            int Get(string g) => string.IsNullOrEmpty(m.Groups[g].Value) ? 0 : int.Parse(m.Groups[g].Value, System.Globalization.CultureInfo.InvariantCulture);

            // The pattern accepts only whole numbers and has no years. It reads M as months before
            // T and as minutes after it, and letters may be lower case. A bare "P" or "PT" also
            // matches.
            if (!m.Success)
                throw new FormatException("Invalid ISO-8601 duration: \"" + iso + "\"");

            int months = Get("months");
            int weeks = Get("weeks");
            int days = Get("days");
            int hours = Get("hours");
            int minutes = Get("minutes");
            int seconds = Get("seconds");

            // ---------- SPECIFIC UNITS ----------

            if (months > 0 && weeks + days + hours + minutes + seconds == 0)
            {
                // With the default sizes, P2M becomes 2 × 20 × 8 = 320 hours, shown in months.
                units = MPP.Mpp.TimeUnitsEnum.Months;
                span = TimeSpan.FromHours(months * daysPerMonth * hoursPerDay);
                return;
            }

            if (weeks > 0 && days + hours + minutes + seconds == 0 && months == 0)
            {
                // P2W with 40-hour weeks gives 80 hours, shown in weeks.
                units = MPP.Mpp.TimeUnitsEnum.Weeks;
                span = TimeSpan.FromHours(weeks * hoursPerWeek);
                return;
            }

            if (days > 0 && hours + minutes + seconds == 0 && weeks == 0 && months == 0)
            {
                // P3D with 8-hour days gives 24 hours, shown in days.
                units = MPP.Mpp.TimeUnitsEnum.Days;
                span = TimeSpan.FromHours(days * hoursPerDay);
                return;
            }

            // ---------- GENERIC / COMBINATION → DEFAULT "Hours" ----------

            if (days > 0 || weeks > 0 || months > 0)
            {
                // Mixed parts are summed in hours: P1DT4H30M is 8 + 4 + 0.5 = 12.5 hours.
                units = MPP.Mpp.TimeUnitsEnum.Hours;
                double totalHours = months * daysPerMonth * hoursPerDay +
                                    weeks * hoursPerWeek +
                                    days * hoursPerDay +
                                    hours + minutes / 60.0 + seconds / 3600.0;
                span = TimeSpan.FromHours(totalHours);
                return;
            }

            if (hours > 0) // hours-only
            {
                units = MPP.Mpp.TimeUnitsEnum.Hours;
                // PT1H30M gives 1.5 hours, since minutes and seconds are folded into the hours.
                span = TimeSpan.FromHours(hours + minutes / 60.0 + seconds / 3600.0);
                return;
            }

            if (minutes > 0 || seconds > 0) // minutes-only
            {
                units = MPP.Mpp.TimeUnitsEnum.Minutes;
                // PT90M stays 90 minutes instead of becoming hours, and PT30S gives 0.5 minutes.
                span = TimeSpan.FromMinutes(minutes + seconds / 60.0);
                return;
            }

            // ---------- ZERO DURATION (PT0S or P0D) ----------
            units = MPP.Mpp.TimeUnitsEnum.Minutes;
            // A bare P or PT also ends here, since every group then counts as zero.
            span = TimeSpan.Zero;
        }

    }
}

/*
 * Runs five independent health checks over a loaded project and collects their findings into one
 * ProjectHealthCheckResult, which also takes its name from the header's ProjectTab, or empty when
 * there is no header. Each check walks tasks, resources or assignments, skips items that fail
 * IsEligibleTask or IsEligibleResource, and keeps its own HashSet of UniqueIDs so an item listed
 * twice is reported only once in that check. Task findings all come from CreateTaskFinding. The
 * checks share no state, so their order in Analyze only sets the order in which the result lists
 * fill.
 */
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTra.src.support.ProjectHealth
{
    public sealed class ProjectHealthAnalyzer
    {
        /// <summary>
        /// Two weeks counted as ten working days; AddLongDurationTaskFindings turns this into the
        /// project's own duration value before comparing.
        /// </summary>
        private const int TwoWeeksInWorkingDays = 10;

        /// <summary>
        /// The project must not be null, since its header is read before any check runs.
        /// </summary>
        public ProjectHealthCheckResult Analyze(MPPFile project)
        {
            var result = new ProjectHealthCheckResult
            {
                ProjectName = project.ProjectHeader == null ? string.Empty : project.ProjectHeader.ProjectTab
            };

            AddLateTaskFindings(project, result);
            AddOverallocatedResourceFindings(project, result);
            AddLongDurationTaskFindings(project, result);
            AddUnassignedTaskFindings(project, result);
            AddDuplicateTaskNameFindings(project, result);

            return result;
        }

        private void AddLateTaskFindings(MPPFile project, ProjectHealthCheckResult result)
        {
            var seenUniqueIds = new HashSet<int>();

            // A task that appears more than once in GetAllTasks is kept only at its first
            // occurrence, through the UniqueID set below.
            foreach (Task task in project.GetAllTasks())
            {
                if (!IsEligibleTask(task))
                {
                    continue;
                }

                // A task with no status is never treated as late.
                if (task.Status == null || task.Status.StatusType != MPPStatusTypeEnum.Late)
                {
                    continue;
                }

                if (!seenUniqueIds.Add(task.UniqueID))
                {
                    continue;
                }

                // One finding object is shared by LateTasks and, when flagged, LateCriticalTasks
                // and LateMilestones, so a late critical milestone shows up in all three lists.
                var finding = CreateTaskFinding(task);
                result.LateTasks.Add(finding);

                if (task.Critical != null && task.Critical.Bool)
                {
                    result.LateCriticalTasks.Add(finding);
                }

                if (task.Milestone != null && task.Milestone.Bool)
                {
                    result.LateMilestones.Add(finding);
                }
            }
        }

        private void AddOverallocatedResourceFindings(MPPFile project, ProjectHealthCheckResult result)
        {
            var seenUniqueIds = new HashSet<int>();

            foreach (Resource resource in project.GetAllResources())
            {
                // The null test must come first because IsEligibleResource reads the resource's
                // Name without checking it.
                if (resource == null || !IsEligibleResource(resource))
                {
                    continue;
                }

                if (resource.Overallocated == null || !resource.Overallocated.Bool)
                {
                    continue;
                }

                if (!seenUniqueIds.Add(resource.UniqueID))
                {
                    continue;
                }

                result.OverallocatedResources.Add(new ResourceFinding(resource.UniqueID, resource.Name));
            }
        }

        private void AddLongDurationTaskFindings(MPPFile project, ProjectHealthCheckResult result)
        {
            // The threshold is built with the project so that it is in the same MppValue form as
            // task durations. The test below is strict, so a task of exactly ten working days is
            // not flagged.
            var longDurationThreshold = new MPPDuration(project, TwoWeeksInWorkingDays, TimeUnitsEnum.Days).MppValue;
            var seenUniqueIds = new HashSet<int>();

            foreach (Task task in project.GetAllTasks())
            {
                if (!IsEligibleTask(task))
                {
                    continue;
                }

                if (task.Duration == null || task.Duration.MppValue <= longDurationThreshold)
                {
                    continue;
                }

                if (!seenUniqueIds.Add(task.UniqueID))
                {
                    continue;
                }

                result.LongDurationTasks.Add(CreateTaskFinding(task));
            }
        }

        private void AddUnassignedTaskFindings(MPPFile project, ProjectHealthCheckResult result)
        {
            // Collects UniqueIDs of tasks that have at least one assignment with both a task and a
            // resource. A task that GetAllUnassignedTasks returns but that appears here is
            // skipped.
            var assignedTaskUniqueIds = new HashSet<int>(
                ((IEnumerable<ResourceAssignment>)project.GetAllAssignments())
                    .Where(assignment => assignment != null && assignment.Task != null && assignment.Resource != null)
                    .Select(assignment => assignment.Task.UniqueID));

            var seenUniqueIds = new HashSet<int>();

            foreach (Task task in project.GetAllUnassignedTasks())
            {
                if (!IsEligibleTask(task))
                {
                    continue;
                }

                if (assignedTaskUniqueIds.Contains(task.UniqueID))
                {
                    continue;
                }

                if (!seenUniqueIds.Add(task.UniqueID))
                {
                    continue;
                }

                result.UnassignedTasks.Add(CreateTaskFinding(task));
            }
        }

        private void AddDuplicateTaskNameFindings(MPPFile project, ProjectHealthCheckResult result)
        {
            // Names are grouped ignoring case after trimming, so "Design" and " design " fall into
            // one group.
            var recordsByName = new Dictionary<string, List<TaskFinding>>(StringComparer.OrdinalIgnoreCase);
            ArrayList allTasks = project.GetAllTasks();

            if (allTasks.Count < 1)
            {
                return;
            }

            foreach (Task task in allTasks)
            {
                if (!IsEligibleTask(task))
                {
                    continue;
                }

                var normalizedName = task.Name.Trim();
                if (normalizedName.Length == 0)
                {
                    continue;
                }

                if (!recordsByName.TryGetValue(normalizedName, out var records))
                {
                    records = new List<TaskFinding>();
                    recordsByName.Add(normalizedName, records);
                }

                // Checks the group for the same UniqueID, so one task listed twice cannot form a
                // duplicate group by itself.
                if (records.All(finding => finding.UniqueID != task.UniqueID))
                {
                    records.Add(CreateTaskFinding(task));
                }
            }

            foreach (var duplicateGroup in recordsByName)
            {
                // Only names shared by two or more distinct tasks are reported.
                if (duplicateGroup.Value.Count < 2)
                {
                    continue;
                }

                // The key and the display name both come from the first task seen with that name.
                result.DuplicateTaskNameGroups.Add(new DuplicateTaskNameGroup(
                    duplicateGroup.Key,
                    duplicateGroup.Value[0].Name,
                    duplicateGroup.Value));
            }
        }

        /// <summary>
        /// A missing Active flag counts as active and a missing Summary flag counts as not a
        /// summary, so such tasks stay in every check.
        /// </summary>
        private static bool IsEligibleTask(Task task)
        {
            return task != null
                && task.UniqueID != 0
                && !string.IsNullOrWhiteSpace(task.Name)
                && (task.Active == null || task.Active.Bool)
                && (task.Summary == null || !task.Summary.Bool);
        }

        /// <summary>
        /// Rejects a zero UniqueID, a blank name, and any name that contains "&lt;New Resource", in
        /// any case.
        /// </summary>
        private static bool IsEligibleResource(Resource resource)
        {
            var normalizedName = resource.Name == null ? string.Empty : resource.Name.Trim();
            return resource.UniqueID != 0
                && normalizedName.Length > 0
                && normalizedName.IndexOf("<New Resource", StringComparison.OrdinalIgnoreCase) < 0;
        }

        private static TaskFinding CreateTaskFinding(Task task)
        {
            // Copies both UniqueID and ID, and stores the name trimmed, or empty when it is null.
            return new TaskFinding(task.UniqueID, task.ID, task.Name == null ? string.Empty : task.Name.Trim());
        }
    }
}

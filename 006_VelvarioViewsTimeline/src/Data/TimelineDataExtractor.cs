/*
 * Turns a timeline definition into display data read from a project file, and edits that
 * definition when tasks are added, removed or change their milestone flag. The definition lists
 * which tasks appear as task bars, callouts or milestones, along with their layout settings. Task
 * lookups try the main file by unique ID first and then the task lists of loaded subprojects,
 * matched on VisibleUniqueID. While data is built, a task whose milestone flag no longer fits its
 * list has its entry hidden and a matching entry shown in the other list, so the definition passed
 * in changes as a side effect. The view-facing methods work on the controller's TimelineDefinition
 * and TimelineData together: they rewrite one definition list and then rebuild the matching data
 * array from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;
using Velvario.Views.Timeline.SharedModels.Models;
using Velvario.Views.Timeline.TimelineView;

namespace Velvario.Views.Timeline.src.Data
{
    public static class TimelineDataExtractor
    {
        public enum TimelineTrackingActions
        {
            ConvertCalloutToTask,
            ConvertTaskToCallout,
            CalloutBracketResize,
            ShowContextMenu,
            DeleteItem,
            ChangeTaskBarRowIndex,
        }

        public enum ZoomType
        {
            ToScreen,
            In,
            Out
        }

        /// <summary>
        /// Selects which definition list and data array an operation targets.
        /// UpdateDefinitionOnMPPMilestoneFlagUpdate, AddNewTasksToTimeline and
        /// AddExistingTasksToTimeline switch on it, and a value outside these three makes those
        /// switches do nothing.
        /// </summary>
        public enum TaskType
        {
            TaskBar,
            Callout,
            Milestone
        }

        public enum ContextMenuFor
        {
            Timeline,
            TaskBar,
            Callout,
            Milestone,
        }

	    /// <summary>
	    /// An on-timeline definition whose task unique ID is at or above this value stays in the
	    /// definition during RemoveUnexistingTasksFromDefinition, even when neither the main file
	    /// nor a loaded subproject has a task with that ID.
	    /// </summary>
	    public static readonly int SubprojectDelayStartId = 8388608;

	    #region General

        /// <summary>
        /// Builds task bars, callouts and milestones in that order, from one shared list of loaded
        /// subproject tasks, then sets the project range. Building may move entries between the
        /// definition's lists, so the definition object passed in can come back changed.
        /// </summary>
        public static TimelineData CreateTimelineDataBasedOnDefinition(TimelineDefinition definition, MPPFile file)
        {
            var subprojectsTasks = GetSubprojectsTasks(file);

            var data = new TimelineData
            {
                TaskBarsData = GetTaskBarsDataFromDefinition(definition, file, subprojectsTasks),
                CalloutsData = GetCalloutsDataFromDefinition(definition, file, subprojectsTasks),
                MilestonesData = GetMilestonesDataFromDefinition(definition, file, subprojectsTasks)
            };

            // This pass is needed because the builders run in a fixed order. Suppose a Milestones
            // entry's task has lost its milestone flag. GetMilestonesDataFromDefinition then adds
            // or shows a task-bar entry after TaskBarsData was already built. With 3 on-timeline
            // task-bar entries but only 2 bars, the lengths differ and the bars are rebuilt.
            UpdateTimelineDataAfterTasksUpdateIfNeed(definition, file, data);

            // When the file has a task with unique ID 0, its Start and Finish give the project
            // range. Otherwise the project header's StartDate and FinishDate are used. Both paths
            // only relabel the values as UTC.
            var firstTask = file.getTaskByUniqueID(0);
            if (firstTask != null)
            {
                data.ProjectStart = GetDateTimeAsUtc((DateTime)firstTask.Start);
                data.ProjectFinish = GetDateTimeAsUtc((DateTime)firstTask.Finish);
            }
            else
            {
                data.ProjectStart = GetDateTimeAsUtc(file.ProjectHeader.StartDate);
                data.ProjectFinish = GetDateTimeAsUtc(file.ProjectHeader.FinishDate);
            }

            return data;
        }

		/// <summary>
		/// Keeps only tasks that are subprojects and have their sub file loaded. Every subproject
		/// lookup below reads SubPrjInfo.subFile from these tasks, so tasks of an unloaded
		/// subproject are never searched. When nothing qualifies, an empty list is returned and
		/// those lookups return at once.
		/// </summary>
		public static List<Task> GetSubprojectsTasks(MPPFile file)
		{
			var result = new List<Task>();
            var allTasks = file.AllTasks;
            for (int i = 0; i < allTasks.Count; i++)
            {
                Task task = (Task)allTasks[i];
                if (task.IsSubproject && task.IsSubprojectLoaded)
				{
					result.Add(task);
				}
			}
			return result;
		}

		/// <summary>
		/// Replaces each of the three lists on the given definition with a filtered copy and
		/// returns the same object. A null list stays null. Entries that are off the timeline are
		/// always kept, even if their task no longer exists.
		/// </summary>
		public static TimelineDefinition RemoveUnexistingTasksFromDefinition(TimelineDefinition definition, MPPFile file)
		{
			var subprojectsTasks = GetSubprojectsTasks(file);

			var resultTasks = RemoveUnexistingTasksFromList(definition.Tasks, file, subprojectsTasks);
			definition.Tasks = resultTasks;

			var resultCallouts = RemoveUnexistingCalloutsFromList(definition.Callouts, file, subprojectsTasks);
			definition.Callouts = resultCallouts;

			var resultMilestones = RemoveUnexistingMilestonesFromList(definition.Milestones, file, subprojectsTasks);
			definition.Milestones = resultMilestones;

			return definition;
		}

		/// <summary>
		/// An entry is kept when it is hidden, when its ID resolves in the main file, when it
		/// resolves in a loaded subproject, or when its ID is at least SubprojectDelayStartId;
		/// otherwise it is dropped. Example: an on-timeline entry for ID 42 found in neither file
		/// is dropped, while one for ID 8388610 is kept by the last test.
		/// </summary>
		private static List<TaskBarDefinition> RemoveUnexistingTasksFromList(List<TaskBarDefinition> definitions, MPPFile file, List<Task> subprojectsTasks)
		{
			if (definitions == null) return null;
			var result = new List<TaskBarDefinition>();

			foreach (TaskBarDefinition definition in definitions)
			{
				// Any exception thrown while testing this entry is caught by the empty catch
				// below. The entry is then missing from the result and the loop goes on with the
				// next one.
				try
				{
					if (!definition.OnTimeline)
					{
						result.Add(definition);
						continue;
					}

					if (file.getTaskByUniqueID((int)definition.TaskUniqueID) != null)
					{
						result.Add(definition);
						continue;
					}

					if (IsTaskFoundInSubprojects(subprojectsTasks, (int)definition.TaskUniqueID))
					{
						result.Add(definition);
						continue;
					}
					else if ((int)definition.TaskUniqueID >= SubprojectDelayStartId)
					{
						// Reached only after both the main-file lookup and the subproject scan
						// failed for this ID.
						result.Add(definition);
					}
				}
				catch (Exception)
				{
				}
			}

			return result;
		}

		/// <summary>
		/// Applies the same keep-or-drop rules as RemoveUnexistingTasksFromList to callout entries.
		/// A failing test again drops only that entry.
		/// </summary>
		private static List<CalloutDefinition> RemoveUnexistingCalloutsFromList(List<CalloutDefinition> definitions, MPPFile file, List<Task> subprojectsTasks)
		{
			if (definitions == null) return null;
			var result = new List<CalloutDefinition>();

			foreach (CalloutDefinition definition in definitions)
			{
				try
				{
					if (!definition.OnTimeline)
					{
						result.Add(definition);
						continue;
					}

					if (file.getTaskByUniqueID((int)definition.TaskUniqueID) != null)
					{
						result.Add(definition);
						continue;
					}

					if (IsTaskFoundInSubprojects(subprojectsTasks, (int)definition.TaskUniqueID))
					{
						result.Add(definition);
						continue;
					}
					else if ((int)definition.TaskUniqueID >= SubprojectDelayStartId)
					{
						result.Add(definition);
					}
				}
				catch (Exception)
				{
				}
			}

			return result;
		}

		/// <summary>
		/// Applies the same keep-or-drop rules as RemoveUnexistingTasksFromList to milestone
		/// entries. A failing test again drops only that entry.
		/// </summary>
		private static List<MilestoneDefinition> RemoveUnexistingMilestonesFromList(List<MilestoneDefinition> definitions, MPPFile file, List<Task> subprojectsTasks)
		{
			if (definitions == null) return null;
			var result = new List<MilestoneDefinition>();

			foreach (MilestoneDefinition definition in definitions)
			{
				try
				{
					if (!definition.OnTimeline)
					{
						result.Add(definition);
						continue;
					}

					if (file.getTaskByUniqueID((int)definition.TaskUniqueID) != null)
					{
						result.Add(definition);
						continue;
					}

					if (IsTaskFoundInSubprojects(subprojectsTasks, (int)definition.TaskUniqueID))
					{
						result.Add(definition);
						continue;
					}
					else if ((int)definition.TaskUniqueID >= SubprojectDelayStartId)
					{
						result.Add(definition);
					}
				}
				catch (Exception)
				{
				}
			}

			return result;
		}

		/// <summary>
		/// Walks every task of every loaded subproject's sub file, comparing VisibleUniqueID with
		/// the requested ID, and stops at the first match. An empty subproject list returns false
		/// without scanning.
		/// </summary>
		private static bool IsTaskFoundInSubprojects(List<Task> subprojectsTasks, int taskUniqueID)
		{
			if (subprojectsTasks.Count == 0)
			{
				return false;
			}

			foreach (Task subprojectsTask in subprojectsTasks)
			{
				// Each sub file's AllTasks is cast to Task and copied into a list before the loop
				// walks it.
				foreach(Task task in subprojectsTask.SubPrjInfo.subFile.AllTasks.Cast<Task>().ToList())
				{
					if (task.VisibleUniqueID == taskUniqueID)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Rebuilds a data array only when its length differs from the number of on-timeline
		/// entries in the matching list. Entries skipped for missing tasks also cause a mismatch;
		/// the rebuild then gives the same array again. Any exception is passed to
		/// Tracking.TrackError, such as one from a null definition list or a null data array, and
		/// arrays not yet checked are left as they were.
		/// </summary>
		public static void UpdateTimelineDataAfterTasksUpdateIfNeed(TimelineDefinition definition, MPPFile file, TimelineData timelineData)
		{
			try
			{
				var subprojectsTasks = GetSubprojectsTasks(file);

				var tasksCount = definition.Tasks.Count(t => t.OnTimeline);
				if (timelineData.TaskBarsData.Length != tasksCount)
				{
					timelineData.TaskBarsData = GetTaskBarsDataFromDefinition(definition, file, subprojectsTasks);
				}

				var calloutsCount = definition.Callouts.Count(t => t.OnTimeline);
				if (timelineData.CalloutsData.Length != calloutsCount)
				{
					timelineData.CalloutsData = GetCalloutsDataFromDefinition(definition, file, subprojectsTasks);
				}

				var milestonesCount = definition.Milestones.Count(t => t.OnTimeline);
				if (timelineData.MilestonesData.Length != milestonesCount)
				{
					timelineData.MilestonesData = GetMilestonesDataFromDefinition(definition, file, subprojectsTasks);
				}
			}
			catch(Exception e)
			{
				Tracking.TrackError(e);
			}
		}

		/// <summary>
		/// Runs the same scan as IsTaskFoundInSubprojects but returns the first matching task. It
		/// returns null when no loaded subproject has a task with that VisibleUniqueID.
		/// </summary>
		public static Task GetTaskFromSubproject(List<Task> subprojectsTasks, int taskUniqueID)
		{
			if (subprojectsTasks.Count == 0)
			{
				return null;
			}

			foreach (Task subprojectsTask in subprojectsTasks)
			{
				foreach (Task task in subprojectsTask.SubPrjInfo.subFile.AllTasks.Cast<Task>().ToList())
				{
					if (task.VisibleUniqueID == taskUniqueID)
					{
						return task;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Looks the ID up in the main file first and searches loaded subprojects only when that
		/// returns null. A main-file task with a given ID therefore wins over a subproject task
		/// with the same VisibleUniqueID, and null comes back when neither has it.
		/// </summary>
		public static Task GetTaskFromMainFile(MPPFile file, List<Task> subprojectsTasks, int id)
		{
			var task = file.getTaskByUniqueID(id);
			if (task == null && IsTaskFoundInSubprojects(subprojectsTasks, id))
			{
				return GetTaskFromSubproject(subprojectsTasks, id);
			}

			return task;
		}

		#endregion

		#region TaskBars

		/// <summary>
		/// Produces one TaskData per usable task-bar entry, in definition order. It throws on a
		/// null definition or file, and returns null rather than an empty array when Tasks is null.
		/// A task that has become a milestone yields no bar; instead its entry is moved to
		/// Milestones, which changes the definition.
		/// </summary>
		public static TaskData[] GetTaskBarsDataFromDefinition(TimelineDefinition definition, MPPFile file, List<Task> subprojectsTasks)
        {
            if (definition == null)
            {
                throw new ArgumentNullException(nameof(definition));
            }

            if (file == null)
            {
                throw new ArgumentNullException(nameof(file));
            }

            if (definition.Tasks == null)
            {
                return null;
            }

            var list = new List<TaskData>();

            foreach (var task in definition.Tasks)
            {
                // Entries with an empty Id, a negative ID, or OnTimeline false are skipped. Hidden
                // entries stay in the definition but are never drawn.
                if (task.Id == Guid.Empty || task.TaskUniqueID < 0 || !task.OnTimeline)
                {
                    continue;
                }

                // The ID is cast to int for lookup. A null result means the task exists in neither
                // the main file nor a loaded subproject, and the entry is skipped without any
                // change to the definition.
                Task t = GetTaskFromMainFile(file, subprojectsTasks, (int)task.TaskUniqueID);

                if (t == null)
                {
                    continue;
                }

                if (t.IsNull)
                {
                    continue;
                }

                // The entry is hidden in Tasks and a milestone entry is shown or appended in
                // Milestones. Only the Milestones list grows, not the list this loop walks.
                if (t.Milestone.Bool)
                {
                    UpdateDefinitionOnMPPMilestoneFlagUpdate(definition, t, TaskType.TaskBar);
                    continue;
                }

                // TaskUniqueID is copied from the definition, not the task. Start and Finish are
                // relabelled as UTC. Progress is cast to int, so any fractional part is dropped.
                // Duration joins the value string and the unit string with one space.
                TaskData taskData = new TaskData()
                {
                    TaskUniqueID = task.TaskUniqueID,
                    Name = t.Name,
                    Start = GetDateTimeAsUtc((DateTime)t.Start),
                    Finish = GetDateTimeAsUtc((DateTime)t.Finish),
                    Progress = (int)t.PercentComplete.Percent,
                    Duration = $"{t.Duration.GetDurationAsString()} {t.Duration.GetTypeAsString()}"
                };

                    list.Add(taskData);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Keeps the same tick count and only sets the kind to UTC, with no time-zone conversion. A
        /// value of 09:00 local comes out as 09:00 UTC. Every date written into TimelineData passes
        /// through here.
        /// </summary>
        public static DateTime GetDateTimeAsUtc(DateTime dateTime)
        {
            return new DateTime(dateTime.Ticks, DateTimeKind.Utc);
        }

        #endregion

        #region Callouts

        /// <summary>
        /// Applies the same filtering and lookup as GetTaskBarsDataFromDefinition to the Callouts
        /// list. A callout whose task has become a milestone is hidden and moved to Milestones
        /// instead of producing data.
        /// </summary>
        public static TaskData[] GetCalloutsDataFromDefinition(TimelineDefinition definition, MPPFile file, List<Task> subprojectsTasks)
        {
            if (definition == null)
            {
                throw new ArgumentNullException(nameof(definition));
            }

            if (file == null)
            {
                throw new ArgumentNullException(nameof(file));
            }

            if (definition.Callouts == null)
            {
                return null;
            }

            var list = new List<TaskData>();

            foreach (var task in definition.Callouts)
            {
                if (task.Id == Guid.Empty || task.TaskUniqueID < 0 || !task.OnTimeline)
                {
                    continue;
                }

                Task t = GetTaskFromMainFile(file, subprojectsTasks, (int)task.TaskUniqueID);

                if (t == null)
                {
                    continue;
                }

                if (t.IsNull)
                {
                    continue;
                }

                if (t.Milestone.Bool)
                {
                    UpdateDefinitionOnMPPMilestoneFlagUpdate(definition, t, TaskType.Callout);
                    continue;
                }

                TaskData taskData = new TaskData()
                {
                    TaskUniqueID = task.TaskUniqueID,
                    Name = t.Name,
                    Start = GetDateTimeAsUtc((DateTime)t.Start),
                    Finish = GetDateTimeAsUtc((DateTime)t.Finish),
                    Progress = (int)t.PercentComplete.Percent,
                    Duration = $"{t.Duration.GetDurationAsString()} {t.Duration.GetTypeAsString()}"
                };

                    list.Add(taskData);
            }

            return list.ToArray();
        }

        #endregion

        #region Milestones

        /// <summary>
        /// Mirrors the other builders with the flag test reversed: an entry yields data only while
        /// its task is a milestone. An entry whose task lost the flag is hidden and moved to Tasks
        /// as a task bar. Milestone data has no Duration.
        /// </summary>
        public static TaskData[] GetMilestonesDataFromDefinition(TimelineDefinition definition, MPPFile file, List<Task> subprojectsTasks)
        {
            if (definition == null)
            {
                throw new ArgumentNullException(nameof(definition));
            }

            if (file == null)
            {
                throw new ArgumentNullException(nameof(file));
            }

            if (definition.Milestones == null)
            {
                return null;
            }

            var list = new List<TaskData>();

            foreach (var task in definition.Milestones)
            {
                if (task.Id == Guid.Empty || task.TaskUniqueID < 0 || !task.OnTimeline)
                {
                    continue;
                }

                Task t = GetTaskFromMainFile(file, subprojectsTasks, (int)task.TaskUniqueID);

                if (t == null)
                {
                    continue;
                }

                if (t.IsNull)
                {
                    continue;
                }

                if (!t.Milestone.Bool)
                {
                    UpdateDefinitionOnMPPMilestoneFlagUpdate(definition, t, TaskType.Milestone);
                    continue;
                }

                TaskData taskData = new TaskData()
                {
                    TaskUniqueID = task.TaskUniqueID,
                    Name = t.Name,
                    Start = GetDateTimeAsUtc((DateTime)t.Start),
                    Finish = GetDateTimeAsUtc((DateTime)t.Finish),
                    Progress = (int)t.PercentComplete.Percent,
                };

                list.Add(taskData);
            }

            return list.ToArray();
        }

        #endregion

        #region UpdateDefinition

        /// <summary>
        /// Routes to the update for the list the entry was read from. A null definition throws
        /// NullReferenceException carrying the parameter name, and a taskType outside the three
        /// cases does nothing.
        /// </summary>
        public static void UpdateDefinitionOnMPPMilestoneFlagUpdate(TimelineDefinition timelineDefinition, Task task, TaskType taskType)
        {
            if (timelineDefinition == null)
            {
                throw new NullReferenceException(nameof(timelineDefinition));
            }

            switch (taskType)
            {
                case TaskType.TaskBar:
                    UpdateTaskBarsDefinitionOnMPPMilestoneFlagUpdate(timelineDefinition, task);
                    break;
                case TaskType.Callout:
                    UpdateCalloutsDefinitionOnMPPMilestoneFlagUpdate(timelineDefinition, task);
                    break;
                case TaskType.Milestone:
                    UpdateMilestonesDefinitionOnMPPMilestoneFlagUpdate(timelineDefinition, task);
                    break;
            }
        }

        /// <summary>
        /// Acts only when the task is now a milestone and the first task-bar entry with its
        /// VisibleUniqueID is on the timeline. That entry is hidden, not removed, so its RowIndex
        /// and FormatId stay in the list; AddTaskBars copies them back when the task becomes a bar
        /// again. An existing milestone entry for the task is then shown, or a new one is appended.
        /// </summary>
        public static void UpdateTaskBarsDefinitionOnMPPMilestoneFlagUpdate(TimelineDefinition timelineDefinition, Task task)
        {
            if (task.Milestone.Bool)
            {
                var definition = timelineDefinition.Tasks.Find(t => t.TaskUniqueID == task.VisibleUniqueID);
                if (definition != null && definition.OnTimeline)
                {
                    var oldIndex = timelineDefinition.Tasks.IndexOf(definition);
                    timelineDefinition.Tasks[oldIndex].OnTimeline = false;

                    var definitionMilestone = timelineDefinition.Milestones.Find(t => t.TaskUniqueID == task.VisibleUniqueID);
                    if (definitionMilestone != null)
                    {
                        var oldIndexMilestone = timelineDefinition.Milestones.IndexOf(definitionMilestone);
                        timelineDefinition.Milestones[oldIndexMilestone].OnTimeline = true;
                    }
                    else
                    {
                        // A new milestone entry takes its Id from the task's GUID. It gets
                        // TimelineBarId 1 and sits below the timeline at position (0, 0) with no
                        // format.
                        timelineDefinition.Milestones.Add(new MilestoneDefinition
                        {
                            TaskUniqueID = task.VisibleUniqueID,
                            Id = task.GUID,
                            FormatId = null,
                            OnTimeline = true,
                            TimelineBarId = 1,
                            AboveTimeline = false,
                            UniqueIdSource = null,
                            X = 0,
                            Y = 0
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Performs the same move as the task-bar version, from Callouts to Milestones, again only
        /// for the first matching entry and only when that entry is on the timeline.
        /// </summary>
        public static void UpdateCalloutsDefinitionOnMPPMilestoneFlagUpdate(TimelineDefinition timelineDefinition, Task task)
        {
            if (task.Milestone.Bool)
            {
                var definition = timelineDefinition.Callouts.Find(t => t.TaskUniqueID == task.VisibleUniqueID);
                if (definition != null && definition.OnTimeline)
                {
                    var oldIndex = timelineDefinition.Callouts.IndexOf(definition);
                    timelineDefinition.Callouts[oldIndex].OnTimeline = false;

                    var definitionMilestone = timelineDefinition.Milestones.Find(t => t.TaskUniqueID == task.VisibleUniqueID);
                    if (definitionMilestone != null)
                    {
                        var oldIndexMilestone = timelineDefinition.Milestones.IndexOf(definitionMilestone);
                        timelineDefinition.Milestones[oldIndexMilestone].OnTimeline = true;
                    }
                    else
                    {
                        timelineDefinition.Milestones.Add(new MilestoneDefinition
                        {
                            TaskUniqueID = task.VisibleUniqueID,
                            Id = task.GUID,
                            FormatId = null,
                            OnTimeline = true,
                            TimelineBarId = 1,
                            AboveTimeline = false,
                            UniqueIdSource = null,
                            X = 0,
                            Y = 0
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Reverse move, done only when the task is no longer a milestone. The first on-timeline
        /// milestone entry is hidden and a task-bar entry is shown or appended. A new task-bar
        /// entry gets RowIndex null and TimelineBarId 1.
        /// </summary>
        public static void UpdateMilestonesDefinitionOnMPPMilestoneFlagUpdate(TimelineDefinition timelineDefinition, Task task)
        {
            if (!task.Milestone.Bool)
            {
                var definition = timelineDefinition.Milestones.Find(t => t.TaskUniqueID == task.VisibleUniqueID);
                if (definition != null && definition.OnTimeline)
                {
                    var oldIndex = timelineDefinition.Milestones.IndexOf(definition);
                    timelineDefinition.Milestones[oldIndex].OnTimeline = false;

                    var definitionMilestone = timelineDefinition.Tasks.Find(t => t.TaskUniqueID == task.VisibleUniqueID);
                    if (definitionMilestone != null)
                    {
                        var oldIndexMilestone = timelineDefinition.Tasks.IndexOf(definitionMilestone);
                        timelineDefinition.Tasks[oldIndexMilestone].OnTimeline = true;
                    }
                    else
                    {
                        timelineDefinition.Tasks.Add(new TaskBarDefinition
                        {
                            TaskUniqueID = task.VisibleUniqueID,
                            Id = task.GUID,
                            FormatId = null,
                            OnTimeline = true,
                            TimelineBarId = 1,
                            UniqueIdSource = null,
                            RowIndex = null,
                        });
                    }
                }
            }
        }
        #endregion

       #region Data from MPP
        /// <summary>
        /// New entries start on the timeline with no format. They are keyed by VisibleUniqueID and
        /// carry the task's GUID as Id. The data builders skip entries whose Id is Guid.Empty, and
        /// the removal methods keep such entries.
        /// </summary>
        public static TaskBarDefinition CreateTaskBarDefinition(Task task)
        {
            return new TaskBarDefinition()
            {
                Id = task.GUID,
                TaskUniqueID = task.VisibleUniqueID,
                RowIndex = null,
                OnTimeline = true,
                FormatId = null,
            };
        }

        /// <summary>
        /// Builds a callout entry with the same key, Id, visibility and format defaults as
        /// CreateTaskBarDefinition, with no layout values set.
        /// </summary>
        public static CalloutDefinition CreateCalloutDefinition(Task task)
        {
            return new CalloutDefinition()
            {
                Id = task.GUID,
                TaskUniqueID = task.VisibleUniqueID,
                OnTimeline = true,
                FormatId = null,
            };
        }

        /// <summary>
        /// Builds a milestone entry with the same key, Id, visibility and format defaults; X, Y and
        /// AboveTimeline keep their type defaults.
        /// </summary>
        public static MilestoneDefinition CreateMilestoneDefinition(Task task)
        {
            return new MilestoneDefinition()
            {
                Id = task.GUID,
                TaskUniqueID = task.VisibleUniqueID,
                OnTimeline = true,
                FormatId = null,
            };
        }

        /// <summary>
        /// True when any of the three lists has an on-timeline entry with this ID; hidden entries
        /// do not count. All three lists are searched without a null check, so each must be
        /// non-null.
        /// </summary>
        public static bool CheckIfTaskAddedToTimeline(TimelineDefinition timelineDefinition, int taskUniqueId)
        {
            var taskBarDefinition = timelineDefinition.Tasks.Find(t => t.TaskUniqueID == taskUniqueId && t.OnTimeline);
            var calloutDefinition = timelineDefinition.Callouts.Find(t => t.TaskUniqueID == taskUniqueId && t.OnTimeline);
            var milestoneDefinition = timelineDefinition.Milestones.Find(t => t.TaskUniqueID == taskUniqueId && t.OnTimeline);

            if (taskBarDefinition != null || calloutDefinition != null || milestoneDefinition != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a new list. When keepIntialList is true it first holds the existing entries (the
        /// same objects), and in every case it ends with a fresh on-timeline entry for each given
        /// task. Fresh entries are appended without looking for one with the same ID. With
        /// keepIntialList false only the fresh entries come back, and AddTaskBars merges them with
        /// the old list.
        /// </summary>
        public static List<TaskBarDefinition> GetTaskBarsDefinition(List<Task> tasks, TimelineDefinition definition, bool keepIntialList = true)
        {
            var taskBarsDefinition = new List<TaskBarDefinition>();
            if (keepIntialList && definition.Tasks != null && definition.Tasks.Count > 0)
            {
                foreach (var taskDefinition in definition.Tasks)
                {
                    taskBarsDefinition.Add(taskDefinition);
                }
            }


            var listToAdd = tasks.Select(t => CreateTaskBarDefinition(t)).ToList();
            if (listToAdd != null && listToAdd.Count > 0)
            {
                foreach (var taskDefinition in listToAdd)
                {
                    taskBarsDefinition.Add(taskDefinition);
                }
            }

            return taskBarsDefinition;
        }

        /// <summary>
        /// Unlike the task-bar and milestone versions it has no keepIntialList flag. Existing
        /// callouts always come first, with fresh entries appended after them.
        /// </summary>
        public static List<CalloutDefinition> GetCalloutsDefinition(List<Task> tasks, TimelineDefinition definition)
        {
            var calloutsDefinition = new List<CalloutDefinition>();

            List<CalloutDefinition> listToAdd = tasks.Select(t => CreateCalloutDefinition(t)).ToList();

			if (definition.Callouts != null && definition.Callouts.Count > 0)
            {
                foreach (var calloutDefinition in definition.Callouts)
                {
                    calloutsDefinition.Add(calloutDefinition);
                }
            }

            if (listToAdd != null && listToAdd.Count > 0)
            {
                foreach (var calloutDefinition in listToAdd)
                {
                    calloutsDefinition.Add(calloutDefinition);
                }
            }

            return calloutsDefinition;
        }

        /// <summary>
        /// Same as GetTaskBarsDefinition for milestones. Existing entries are kept only when
        /// keepIntialList is true and the list is non-empty, and fresh entries are always appended.
        /// </summary>
        public static List<MilestoneDefinition> GetMilestonesDefinition(List<Task> tasks, TimelineDefinition definition, bool keepIntialList = true)
        {
            var milestonesDefinition = new List<MilestoneDefinition>();

            if (keepIntialList && definition.Milestones != null && definition.Milestones.Count > 0)
            {
                foreach (var milestoneDefinition in definition.Milestones)
                {
                    milestonesDefinition.Add(milestoneDefinition);
                }
            }

            var listToAdd = tasks.Select(t => CreateMilestoneDefinition(t)).ToList();
            if (listToAdd != null && listToAdd.Count > 0)
            {
                foreach (var milestoneDefinition in listToAdd)
                {
                    milestonesDefinition.Add(milestoneDefinition);
                }
            }

            return milestonesDefinition;
        }

        /// <summary>
        /// Gathers the IDs of on-timeline entries in the order task bars, callouts, milestones. A
        /// controller with no definition gives an empty list, a null list is skipped, and an ID
        /// shown in two lists appears twice.
        /// </summary>
        public static List<long> CreateTimelineUnifiedTasksIdsList(TimelineViewController controller)
        {
            var idsList = new List<long>();

            var currentDefinition = controller.TimelineDefinition;
            if (currentDefinition == null)
            {
                return idsList;
            }

            if (currentDefinition.Tasks != null)
            {
                for (int i = 0; i < currentDefinition.Tasks.Count; i++)
                {
                    var task = currentDefinition.Tasks[i];
                    if (task.OnTimeline)
                    {
                        idsList.Add(task.TaskUniqueID);
                    }
                }
            }

            if (currentDefinition.Callouts != null)
            {
                for (int i = 0; i < currentDefinition.Callouts.Count; i++)
                {
                    var task = currentDefinition.Callouts[i];
                    if (task.OnTimeline)
                    {
                        idsList.Add(task.TaskUniqueID);
                    }
                }
            }

            if (currentDefinition.Milestones != null)
            {
                for (int i = 0; i < currentDefinition.Milestones.Count; i++)
                {
                    var task = currentDefinition.Milestones[i];
                    if (task.OnTimeline)
                    {
                        idsList.Add(task.TaskUniqueID);
                    }
                }
            }

            return idsList;
        }

        #endregion

        #region View functions

        /// <summary>
        /// Appends entries for the given tasks to the list chosen by taskType and keeps everything
        /// already there, then calls Refresh(false) on the controller. Without a project file it
        /// returns before changing anything or refreshing.
        /// </summary>
        public static void AddNewTasksToTimeline(List<Task> tasks, TaskType taskType, TimelineViewController controller)
        {
            var currentFile = controller.ApplicationDriver.GetProjectFile();
            if (currentFile == null)
            {
                return;
            }

            var subprojectsTasks = GetSubprojectsTasks(currentFile);

            switch (taskType)
            {
                case TaskType.TaskBar:
                    AddTaskBars(tasks, currentFile, controller, subprojectsTasks);
                    break;
                case TaskType.Callout:
                    AddCallouts(tasks, currentFile, controller, subprojectsTasks);
                    break;
                case TaskType.Milestone:
                    AddMilestones(tasks, currentFile, controller, subprojectsTasks);
                    break;
            }

            controller.Refresh(false);
        }

        /// <summary>
        /// Uses the controller's current project file and does nothing when there is none.
        /// </summary>
        public static void AddExistingTasksToTimeline(List<Task> tasks, TaskType taskType, TimelineViewController controller)
        {
            var currentFile = controller.ApplicationDriver.GetProjectFile();
            if (currentFile == null)
            {
                return;
            }

            AddExistingTasksToTimeline(tasks, taskType, controller, currentFile);
        }

        /// <summary>
        /// Passes keepIntialList false for task bars and milestones, so their lists are rebuilt.
        /// On-timeline entries for tasks not given are dropped, while hidden ones are kept.
        /// Callouts have no such mode and are appended. This method does not refresh the
        /// controller.
        /// </summary>
        public static void AddExistingTasksToTimeline(List<Task> tasks, TaskType taskType, TimelineViewController controller, MPPFile file)
        {
            var subprojectsTasks = GetSubprojectsTasks(file);

            switch (taskType)
            {
                case TaskType.TaskBar:
                    AddTaskBars(tasks, file, controller, subprojectsTasks, false);
                    break;
                case TaskType.Callout:
                    AddCallouts(tasks, file, controller, subprojectsTasks);
                    break;
                case TaskType.Milestone:
                    AddMilestones(tasks, file, controller, subprojectsTasks, false);
                    break;
            }
        }

        /// <summary>
        /// The order of the two steps matters. First, on-timeline entries whose task is not in
        /// tasks are removed. Then non-milestone tasks are merged back in, leaving out any task
        /// already shown as a callout.
        /// </summary>
        public static void AddExistingTaskBarsToDefinition(TimelineViewController controller, ValdeTra.Support.Collections.ArrayList tasks)
        {
            RemoveTaskBarsFromDefinitionList(controller, tasks);

            AddExistingTasksToTimeline(tasks
                                                .OfType<Task>()
                                                .Where(task => !(bool)task.Milestone && !CalloutsListContainsTaskOnTimeline(controller, task.VisibleUniqueID))
                                                .ToList(),
                                                             TaskType.TaskBar, controller);
        }

        /// <summary>
        /// Same two steps for milestones. Only tasks whose Milestone flag is set are passed on, and
        /// callouts are not checked.
        /// </summary>
        public static void AddExistingMilestonesToDefinition(TimelineViewController controller, ValdeTra.Support.Collections.ArrayList milestones)
        {
            RemoveMilestonesFromDefinitionList(controller, milestones);

            AddExistingTasksToTimeline(milestones.OfType<Task>().Where(task => (bool)task.Milestone).ToList(),
                                                      TaskType.Milestone, controller);
        }

        /// <summary>
        /// Collects every callout ID, hidden or shown. A null controller, definition or Callouts
        /// list gives an empty list.
        /// </summary>
        public static List<long> GetCalloutsTaskUniqueIdsList(TimelineViewController controller)
        {
            var idsList = new List<long>();

            var currentDefinition = controller?.TimelineDefinition;
            if (currentDefinition?.Callouts != null && currentDefinition?.Callouts.Count > 0)
            {
                for (int i = 0; i < currentDefinition.Callouts.Count; i++)
                {
                    idsList.Add(currentDefinition.Callouts[i].TaskUniqueID);
                }
            }

            return idsList;
        }

        #endregion

        #region Adding

        /// <summary>
        /// With keepIntialList true the fresh entries are appended to all existing ones. With it
        /// false the list is rebuilt as described below. Either way TaskBarsData is rebuilt from
        /// the resulting list. A null definition is replaced by a new TimelineDefinition first.
        /// </summary>
        public static void AddTaskBars(List<Task> tasks, MPPFile file, TimelineViewController ctrl, List<Task> subprojects, bool keepIntialList = true)
        {
            if (ctrl.TimelineDefinition == null)
            {
                ctrl.TimelineDefinition = new TimelineDefinition();
            }

            if (!keepIntialList)
            {
                // Example: Tasks is [A on row 2, B hidden row 5] and tasks is [B, C]. itemsToAdd
                // starts as [B hidden]. B's fresh entry replaces it and takes row 5, C is appended
                // with no row, and A is dropped. The result is [B on row 5, C on].
                var itemsToAdd = new List<TaskBarDefinition>();
                try
                {
                    // If Tasks is null, FindAll throws. The error is tracked and itemsToAdd stays
                    // an empty list, so only the fresh entries remain.
                    itemsToAdd = ctrl.TimelineDefinition.Tasks.FindAll(t => !t.OnTimeline);
                }
                catch (Exception e)
                {
                    Tracking.TrackError(e);
                }

                var listToAdd = GetTaskBarsDefinition(tasks, ctrl.TimelineDefinition, keepIntialList);
                if (listToAdd != null && listToAdd.Count > 0)
                {
                    foreach (var taskBarDefinition in listToAdd)
                    {
                        // Removing the hidden entry with the same ID keeps the list to one entry
                        // per given task.
                        TaskBarDefinition exitingItem = itemsToAdd.Find(taskD => taskBarDefinition.TaskUniqueID == taskD.TaskUniqueID);
                        if (exitingItem != null)
                        {
                            itemsToAdd.Remove(exitingItem);
                        }

                        // Searches Tasks as it was before this call, so the values come from the
                        // first old entry with this ID, hidden or shown. FormatId is copied only
                        // when the old entry has one; otherwise the fresh entry keeps null.
                        TaskBarDefinition existingTask = ctrl.TimelineDefinition.Tasks?.Find(et => taskBarDefinition.TaskUniqueID == et.TaskUniqueID);
                        if (existingTask != null)
                        {
                            taskBarDefinition.RowIndex = existingTask.RowIndex;
                            if (existingTask.FormatId != null)
                            {
                                taskBarDefinition.FormatId = existingTask.FormatId;
                            }
                        }

                        itemsToAdd.Add(taskBarDefinition);
                    }
                }
                ctrl.TimelineDefinition.Tasks = itemsToAdd ?? new List<TaskBarDefinition>();
            }
            else
            {
                ctrl.TimelineDefinition.Tasks = GetTaskBarsDefinition(tasks, ctrl.TimelineDefinition, keepIntialList);
            }

            ctrl.TimelineData.TaskBarsData = GetTaskBarsDataFromDefinition(ctrl.TimelineDefinition, file, subprojects);
        }

        /// <summary>
        /// Always appends fresh callout entries after the existing ones, then rebuilds
        /// CalloutsData. A null definition is replaced by a new TimelineDefinition first.
        /// </summary>
        public static void AddCallouts(List<Task> tasks, MPPFile file, TimelineViewController ctrl, List<Task> subprojects)
        {
            if (ctrl.TimelineDefinition == null)
            {
                ctrl.TimelineDefinition = new TimelineDefinition();
            }

            ctrl.TimelineDefinition.Callouts = GetCalloutsDefinition(tasks, ctrl.TimelineDefinition);

            ctrl.TimelineData.CalloutsData = GetCalloutsDataFromDefinition(ctrl.TimelineDefinition, file, subprojects);
        }

        /// <summary>
        /// Rebuilds the milestone list the same way AddTaskBars rebuilds task bars. The difference
        /// is that a fresh entry inherits X, Y, AboveTimeline and FormatId from the first old entry
        /// with its ID, instead of RowIndex.
        /// </summary>
        public static void AddMilestones(List<Task> tasks, MPPFile file, TimelineViewController ctrl, List<Task> subprojects, bool keepIntialList = true)
        {
            if (ctrl.TimelineDefinition == null)
            {
                ctrl.TimelineDefinition = new TimelineDefinition();
            }

            if (!keepIntialList)
            {
                var itemsToAdd = new List<MilestoneDefinition>();
                try
                {
                    // If Milestones is null, the error is tracked and itemsToAdd stays empty.
                    itemsToAdd = ctrl.TimelineDefinition.Milestones.FindAll(t => !t.OnTimeline);
                }
                catch (Exception e)
                {
                    Tracking.TrackError(e);
                }

                var listToAdd = GetMilestonesDefinition(tasks, ctrl.TimelineDefinition, keepIntialList);
                if (listToAdd != null && listToAdd.Count > 0)
                {
                    foreach (var milestone in listToAdd)
                    {
                        MilestoneDefinition exitingItem = itemsToAdd.Find(taskD => milestone.TaskUniqueID == taskD.TaskUniqueID);
                        if (exitingItem != null)
                        {
                            itemsToAdd.Remove(exitingItem);
                        }

                        MilestoneDefinition existingMilestone = ctrl.TimelineDefinition.Milestones?.Find(m => m.TaskUniqueID == milestone.TaskUniqueID);
                        if (existingMilestone != null)
                        {
                            milestone.X = existingMilestone.X;
                            milestone.Y = existingMilestone.Y;
                            milestone.AboveTimeline = existingMilestone.AboveTimeline;
                            if (existingMilestone.FormatId != null)
                            {
                                milestone.FormatId = existingMilestone.FormatId;
                            }
                        }

                        itemsToAdd.Add(milestone);
                    }
                }
                ctrl.TimelineDefinition.Milestones = itemsToAdd ?? new List<MilestoneDefinition>();
            }
            else
            {
                ctrl.TimelineDefinition.Milestones = GetMilestonesDefinition(tasks, ctrl.TimelineDefinition, keepIntialList);
            }

            ctrl.TimelineData.MilestonesData = GetMilestonesDataFromDefinition(ctrl.TimelineDefinition, file, subprojects);
        }

        /// <summary>
        /// Counts only entries on the timeline; CalloutsListContainsTask below also counts hidden
        /// ones. TimelineDefinition must be non-null, while a null or empty Callouts list returns
        /// false.
        /// </summary>
        public static bool CalloutsListContainsTaskOnTimeline(TimelineViewController ctrl, int uidTask)
        {
            if (ctrl.TimelineDefinition.Callouts == null || ctrl.TimelineDefinition.Callouts.Count == 0)
            {
                return false;
            }

            foreach (var callout in ctrl.TimelineDefinition.Callouts)
            {
                if (callout.TaskUniqueID == uidTask && callout.OnTimeline)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true for any callout entry with this ID, whether shown or hidden.
        /// </summary>
        public static bool CalloutsListContainsTask(TimelineViewController ctrl, int uidTask)
        {
            if (ctrl.TimelineDefinition.Callouts == null || ctrl.TimelineDefinition.Callouts.Count == 0)
            {
                return false;
            }

            foreach (var callout in ctrl.TimelineDefinition.Callouts)
            {
                if (callout.TaskUniqueID == uidTask)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Removing

        /// <summary>
        /// Drops on-timeline entries whose ID matches the VisibleUniqueID of no task in newList.
        /// Hidden entries and entries with an empty Id are kept. A null or empty newList drops
        /// every on-timeline entry. Each element of newList is read as a Task.
        /// </summary>
        public static void RemoveTaskBarsFromDefinitionList(TimelineViewController ctrl, ValdeTra.Support.Collections.ArrayList newList)
        {
            if (ctrl.TimelineDefinition.Tasks == null || ctrl.TimelineDefinition.Tasks.Count == 0)
            {
                return;
            }
            var tasksDefinition = new List<TaskBarDefinition>();
            if (newList == null || newList.Count == 0)
            {
                tasksDefinition = ctrl.TimelineDefinition.Tasks.FindAll(t => !t.OnTimeline);
                ctrl.TimelineDefinition.Tasks = tasksDefinition;
                return;
            }
            // Removals go to a copy while the original list is walked, because removing from the
            // list being enumerated would throw InvalidOperationException.
            foreach (var taskBarDefinition in ctrl.TimelineDefinition.Tasks)
            {
                tasksDefinition.Add(taskBarDefinition);
            }
            foreach (var task in ctrl.TimelineDefinition.Tasks)
            {
                if (task.OnTimeline && newList.Find(t => (t as Task).VisibleUniqueID == task.TaskUniqueID) == null && task.Id != Guid.Empty)
                {
                    tasksDefinition.Remove(task);
                }
            }

            ctrl.TimelineDefinition.Tasks = tasksDefinition;
        }

        /// <summary>
        /// Applies the same removal rules to callouts. A null or empty newList keeps only hidden
        /// callouts.
        /// </summary>
        public static void RemoveCalloutsFromDefinitionList(TimelineViewController ctrl, ValdeTra.Support.Collections.ArrayList newList)
        {
            if (ctrl.TimelineDefinition.Callouts == null || ctrl.TimelineDefinition.Callouts.Count == 0)
            {
                return;
            }

            var calloutsDefinition = new List<CalloutDefinition>();
            if (newList == null || newList.Count == 0)
            {
                calloutsDefinition = ctrl.TimelineDefinition.Callouts.FindAll(t => !t.OnTimeline);
                ctrl.TimelineDefinition.Callouts = calloutsDefinition;
                return;
            }

            foreach (var calloutDefinition in ctrl.TimelineDefinition.Callouts)
            {
                calloutsDefinition.Add(calloutDefinition);
            }

            foreach (var callout in ctrl.TimelineDefinition.Callouts)
            {
                if (callout.OnTimeline && newList.Find(t => (t as Task).VisibleUniqueID == callout.TaskUniqueID) == null && callout.Id != Guid.Empty)
                {
                    calloutsDefinition.Remove(callout);
                }
            }

            ctrl.TimelineDefinition.Callouts = calloutsDefinition;
        }

        /// <summary>
        /// Applies the same removal rules to milestones. A null or empty newList keeps only hidden
        /// milestones.
        /// </summary>
        public static void RemoveMilestonesFromDefinitionList(TimelineViewController ctrl, ValdeTra.Support.Collections.ArrayList newList)
        {
            if (ctrl.TimelineDefinition.Milestones == null || ctrl.TimelineDefinition.Milestones.Count == 0)
            {
                return;
            }

            var milestonesDefinition = new List<MilestoneDefinition>();

            if (newList == null || newList.Count == 0)
            {
                milestonesDefinition = ctrl.TimelineDefinition.Milestones.FindAll(t => !t.OnTimeline);
                ctrl.TimelineDefinition.Milestones = milestonesDefinition;
                return;
            }

            foreach (var milestoneDefinition in ctrl.TimelineDefinition.Milestones)
            {
                milestonesDefinition.Add(milestoneDefinition);
            }

            foreach (var milestone in ctrl.TimelineDefinition.Milestones)
            {
                if (milestone.OnTimeline && newList.Find(t => (t as Task).VisibleUniqueID == milestone.TaskUniqueID) == null && milestone.Id != Guid.Empty)
                {
                    milestonesDefinition.Remove(milestone);
                }
            }

            ctrl.TimelineDefinition.Milestones = milestonesDefinition;
        }
        #endregion
    }
}

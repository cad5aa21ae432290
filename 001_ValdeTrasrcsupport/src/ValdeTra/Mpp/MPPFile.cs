/*
 * Extends the MPP file model with helpers for the flat task list m_allTasks, where a task's
 * descendants are the run of tasks right after it that have a deeper OutlineLevel. Other members
 * link tasks, work out the page setup timescale type and the timeline regional settings, and
 * answer small state checks. BuildFromCreateWithErixProject inserts the model's tasks through the
 * active view and recalculates so that VisibleID values are current. It then sets predecessors in
 * a second pass, once every task exists, and recalculates again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ValdeTra.src.support.Tracking;
using ValdeTra.Support.Collections;
using UPSClient_PCL.src.Models.Onboarding;
using Velvario.Views.Timeline.SharedModels.Models;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// This class represents an entire MPP file.
    /// </summary>
    public partial class MPPFile
    {
        // <summary>
        // Remove all children of parent task from a list
        // </summary>
        // <param name="parent"></param>
        // <param name="List"></param>
        public void RemoveChildTasksFromTheList(Task parent, ArrayList List)
        {
            // Children are found by position: the scan starts at the task after the parent and
            // stops at the first task at the same or a shallower outline level. With levels
            // [1,2,3,2,1] and the parent at index 0, indices 1 to 3 are removed. A parent missing
            // from m_allTasks removes nothing.
            int parentIndex = this.m_allTasks.IndexOf(parent);

            if (parentIndex != -1)
            {
                int i = parentIndex + 1;

                for (; i < m_allTasks.Count; i++)
                {
                    Task child = (Task)m_allTasks[i];

                    if (child.OutlineLevel <= parent.OutlineLevel)
                        break;

                    // ArrayList.Remove drops only the first match and ignores children that are
                    // not in List.
                    List.Remove(child);
                }
            }
        }

        // <summary>
        // Add all children of parent task to a list
        // </summary>
        // <param name="parent"></param>
        // <param name="List"></param>
        public void AddChildTasksToTheList(Task parent, ArrayList List, ViewData View)
        {
            int parentIndex = m_allTasks.IndexOf(parent);

            // If the parent is not in List, k is -1 and the children are inserted from the head of
            // List.
            int k = List.IndexOf(parent);

            if (parentIndex != -1)
            {
                int i = parentIndex + 1;

                for (; i < m_allTasks.Count; i++)
                {
                    Task child = (Task)m_allTasks[i];

                    if (child.OutlineLevel <= parent.OutlineLevel)
                        break;

                    // The offset i - parentIndex places the descendants right after the parent in
                    // m_allTasks order. With the parent at List index 4, the first child goes to 5
                    // and the second to 6.
                    List.Insert(k + (i - parentIndex), child);
                    // Stores the child's ParentTask under this view's name, so each view keeps its
                    // own parent mapping.
                    child.ParentItem[View.Name] = child.ParentTask;
                }
            }
        }

        /// <summary>
        /// Counts the contiguous descendants. With parentIndex 2 and the first non-descendant at 6,
        /// the result is 3. If the descendants run to the end of the list, the result is Count -
        /// parentIndex - 1. An unknown parent gives 0.
        /// </summary>
        public int NumberOfChildrenForTaskByOutlineLevel(Task parent)
        {
            int parentIndex = m_allTasks.IndexOf(parent);
            if (parentIndex != -1)
            {
                for (int i = parentIndex + 1; i < m_allTasks.Count; i++)
                {
                    Task child = (Task)m_allTasks[i];
                    if (child.OutlineLevel <= parent.OutlineLevel)
                        return i - parentIndex - 1;
                }
                return m_allTasks.Count - parentIndex - 1;
            }
            return 0;
        }

        /// <summary>
        /// Strips the folder and the extension using the last backslash and the last dot.
        /// "C:\\Plans\\Build.mpp" gives "Build". A path with no backslash, or with its last dot
        /// before the last backslash, is returned unchanged, as are null and empty paths.
        /// </summary>
        public string GetProjectFromPath(string path)
        {
            string proj = path;

            if (!string.IsNullOrEmpty(path))
            {
                int endIndex = path.LastIndexOf(".");
                int beginIndex = path.LastIndexOf("\\");
                if (endIndex > beginIndex && beginIndex > -1)
                    proj = path.Substring(beginIndex + 1, endIndex - beginIndex - 1);
            }

            return proj;
        }

        private void SetPageSetupTimescaleDateRangeValues()
        {
            // With no ProjectHeader, the current PageSetupTimescaleType is left as it is.
            if (ProjectHeader == null)
            {
                return;
            }
            // Dates is chosen only when both range ends are set and at least one of them differs
            // from the project start or finish. Otherwise the type is All.
            if ((PageSetupTimescaleDateRangeStart != DateTime.MinValue && PageSetupTimescaleDateRangeFinish != DateTime.MinValue) && (PageSetupTimescaleDateRangeStart != ProjectHeader.StartDate || PageSetupTimescaleDateRangeFinish != ProjectHeader.FinishDate))
            {
                PageSetupTimescaleType = PageSetupTimescaleType.Dates;
            }
            else
            {
                PageSetupTimescaleType = PageSetupTimescaleType.All;
            }
        }

        /// <summary>
        /// Creates mirrored relations: lTask gets fTask as a predecessor and fTask gets lTask as a
        /// successor, both with the same type and lag.
        /// </summary>
        public void AddLink(Task fTask, Task lTask, RelationEnum type, MPPDuration lag)
        {
            MPPRelation rel = lTask.addPredecessor(fTask, this);

            rel.Type = type;
            rel.RelTask = fTask;
            rel.Duration = lag;

            MPPRelation rel2 = fTask.addSuccessor(lTask, this);

            rel2.Type = type;
            rel2.RelTask = lTask;
            rel2.Duration = lag;

            // The UniqueID lists are copied only after both relations exist, so they include the
            // new link.
            lTask.UniqueIDPredecessors = lTask.Predecessors;
            fTask.UniqueIDSuccessors = fTask.Successors;
        }

        /// <summary>
        /// Throws when Lang is null. Maps each date format id up to 20 to its full pattern.
        /// </summary>
        public TimelineRegionalSettings GetRegionalSettings()
        {
            if (Lang == null)
            {
                throw new NullReferenceException(nameof(Lang));
            }
            string wk = Lang.ValueForKey("kDate_0_Wk").ToUpper();
            string divider = MPPDatePattern.GetDateSeparator(CultureInfo.CurrentCulture.DateTimeFormat);
            var dateFormats = OptionsViewDate.Patterns
                .Select(pair => new { DateFormatId = (int)pair.Key, DateFormat = (DateFormat)pair.Value })
                .Where(df => df.DateFormatId <= 20)
                .ToArray();
            var timelineFormats = new Dictionary<int, string>();
            foreach (var df in dateFormats)
            {
                timelineFormats[df.DateFormatId] = df.DateFormat.FullPattern;
            }

            // The time part comes from format 0 and falls back to the current culture's short time
            // pattern when format 0 is absent.
            var timeFormatStr = dateFormats.FirstOrDefault(df => df.DateFormatId == 0)?.DateFormat.TimePattern ?? CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;

            // Ids 18 and 19 are overwritten with week-based patterns that start with the
            // uppercased localized week prefix. With a prefix P and separator "/", id 18 is
            // "Pww/dd" and id 19 is "Pww/dd/yy " followed by the time pattern.
            timelineFormats[18] = wk + "ww" + divider + "dd";
            timelineFormats[19] = wk + "ww" + divider + "dd" + divider + "yy " + timeFormatStr;

            return new TimelineRegionalSettings
            {
                WeekStartDay = (DayOfWeek)ProjectHeader.WeekStartDay,
                DateFormats = timelineFormats,
                DefaultDateFormatId = OptionsViewDate.Default,
            };
        }

        /// <summary>
        /// Returns without changes when the model is null, not completed, not successful, or has no
        /// project. Exceptions thrown later are passed to Tracking.TrackError and are not rethrown.
        /// </summary>
        public void BuildFromCreateWithErixProject(CreateProjectWithErixResultModel model)
        {
            if (model == null)
            {
                return;
            }
            if (!model.Completed)
            {
                return;
            }
            if (!model.Success)
            {
                return;
            }
            if (model.Project == null)
            {
                return;
            }
            try
            {
                DateTime oldStartDate = ProjectHeader.StartDate;
                // Only the date comes from the model; the existing start hour and minute are kept
                // and seconds are set to zero.
                var startDateFromModel = new DateTime(model.Project.StartDate.Year, model.Project.StartDate.Month, model.Project.StartDate.Day, oldStartDate.Hour, oldStartDate.Minute, 0);

                SetProjectName(model.Project.Title, false);
                SetStartDate(startDateFromModel);

                // The name and start date are applied even when the model has no tasks.
                if (!model.Project.Tasks.Any())
                {
                    return;
                }
                // A single guid is passed to every insert and SetField call in this build.
                var guid = Guid.NewGuid();

                // Parents must come before their children, because a child's index is read from
                // mppTaskMap[ParentTaskId]. A missing key throws, and the outer catch ends the
                // build.
                var orderedTasks = model.Project.GetTasksOrderedByHierarchy();

                var tasksMap = model.Project.Tasks.ToDictionary(t => t.Id, t => t);
                var mppTaskMap = new Dictionary<int, Task>();
                int rootTaskIndex = -1;
                int childTaskIndex = -1;
                // The child counter resets whenever the parent id changes, so siblings must be
                // consecutive. If they are split, the counter restarts at 0 for the later group.
                int? previousParentId = null;
                foreach (var erixTask in orderedTasks)
                {
                    // when parent has changed - reset child counter
                    if (previousParentId != erixTask.ParentTaskId)
                    {
                        childTaskIndex = -1;
                    }

                    // Root task
                    int idx;
                    if (erixTask.ParentTaskId == null)
                    {
                        // Root tasks go to consecutive indices 0, 1, 2 in the order they arrive.
                        idx = rootTaskIndex + 1;
                        rootTaskIndex++;
                        childTaskIndex = -1;
                    }
                    else
                    {
                        if (childTaskIndex < 0)
                        {
                            childTaskIndex = 0;
                            // The first child of each parent triggers a recalculation so the
                            // parent's VisibleID reflects earlier inserts. With a parent VisibleID
                            // of 3, its children are inserted at 3, 4 and 5.
                            CalculateProject();
                        }
                        // Child task
                        idx = mppTaskMap[erixTask.ParentTaskId.Value].VisibleID + childTaskIndex;
                        childTaskIndex += 1;
                    }

                    var mppTask = ActiveViewData.InsertTask(idx, guid);
                    mppTaskMap[erixTask.Id] = mppTask;
                    // The task name goes to field 14, and the outline level, computed against
                    // tasksMap, goes to field 85.
                    mppTask.SetField(14, erixTask.Name, true, false, guid, false, false);
                    var outLineLevel = erixTask.GetOutlineLevel(tasksMap);
                    mppTask.SetField(85, outLineLevel.ToString(), true, false, guid, false, false);

                    if (!string.IsNullOrEmpty(erixTask.Notes))
                    {
                        mppTask.SetField(94, erixTask.Notes, true, false, guid, false, false);
                    }
                    // Only tasks that no other task names as a parent get a duration (in hours) in
                    // field 29 and comma-joined resource names in field 49.
                    if (!orderedTasks.Any(t => t.ParentTaskId == erixTask.Id))
                    {
                        var duration = new MPPDuration(this, (decimal)erixTask.Duration, TimeUnitsEnum.Hours);
                        mppTask.SetField(29, duration.ToString(), true, false, guid, false, false);
                        var resources = string.Join(",", erixTask.ResourceNames);
                        if (!String.IsNullOrEmpty(resources))
                        {
                            mppTask.SetField(49, resources, true, false, guid, false, false);
                        }
                    }

                    if (erixTask.IsMilestone == true)
                    {
                        // The milestone start date is written with the current culture's default
                        // ToString format.
                        mppTask.SetField(35, erixTask.StartDate.ToString(), true, false, guid, false, false);
                    }
                    previousParentId = erixTask.ParentTaskId;
                }

                // Runs after every task is mapped, so predecessor ids can be resolved. Summary
                // tasks are skipped. Each task's predecessors are sorted by model id, mapped to
                // their MPP task ID and joined with commas.
                foreach (var kvp in mppTaskMap)
                {
                    try
                    {
                        var erixTask = orderedTasks.FirstOrDefault(t => t.Id == kvp.Key);
                        if (erixTask == null)
                        {
                            continue;
                        }
                        var mppTask = kvp.Value;
                        if (mppTask.IsSummary)
                        {
                            continue;
                        }

                        if (erixTask.Predecessors.Any())
                        {
                            var predecessorsIds = erixTask.Predecessors.OrderBy(id => id).Select(erixTaskId => mppTaskMap[erixTaskId].ID);
                            var predecessorsStr = string.Join(",", predecessorsIds);
                            if (!String.IsNullOrEmpty(predecessorsStr))
                            {
                                mppTask.SetField(47, predecessorsStr, true, false, guid, false, false);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // A failure on one task, such as an unmapped predecessor id, skips that
                        // task only; the loop continues with the rest.
                        ; // ignore exception for updating tasks.
                    }
                }
                CalculateProject();
            }
            catch (Exception e)
            {
                Tracking.TrackError(e);
            }
        }

        #region Properties
        /// <summary>
        /// Turning this off clears PreviousResult; turning it on keeps any existing value.
        /// </summary>
        public bool UseAlertPreviousResult
        {
            get { return _useAlertPreviousResult; }
            set
            {
                _useAlertPreviousResult = value;
                if (!_useAlertPreviousResult)
                {
                    PreviousResult = null;
                }
            }
        }
        #endregion

        public bool HasPasteTasks()
        {
            return PasteTasks.Count > 0;
        }

        public bool HasPasteResources()
        {
            return PasteResources.Count > 0;
        }

        public bool HasTasksWithSubprjInfo()
        {
            return AllTasks.Any(t => ((Task)t).SubPrjInfo != null);
        }

        public bool HasSubsprojects()
        {
            return AllTasks.Any(t => ((Task)t).SubPrjInfo != null && ((Task)t).SubPrjInfo.subFile != null);
        }

        public bool HasDefaultItems()
        {
            // True only when some default items resolve, there are no subprojects, and the active
            // view is the unhighlighted default view with a filter that requests values.
            return GetDefaultVisibleItems().Count > 0 && !HasSubsprojects() && ActiveViewData.Name == DefaultViewName && !ActiveViewData.Highlight && ActiveViewData.Filter != null && ActiveViewData.Filter.RequestValues;
        }

        public ArrayList GetDefaultVisibleItems(bool reset = false)
        {
            ArrayList defaultVisibleItems = new ArrayList();
            // Returns an empty list when there are no stored UIDs or no active view.
            if (DefaultVisibleItems == null || ActiveViewData == null)
            {
                return defaultVisibleItems;
            }

            // Each stored UID is resolved through the active view; UIDs that are not found are
            // dropped.
            foreach (int UID in DefaultVisibleItems)
            {
                object item = ActiveViewData.GetItemByUid(UID);
                if (item != null)
                {
                    defaultVisibleItems.Add(item);
                }
            }

            if (reset)
            {
                // With reset, the stored UIDs are cleared after being read, so later calls return
                // an empty list.
                DefaultVisibleItems = null;
            }

            return defaultVisibleItems;
        }

        public bool IsDefault => mFileName == "Project1";

        public bool IsSample => mFileName == "sample";

        public bool IsTemplate => mFileName == "template";

        public Action<Task, int, string> TaskSetFieldAction { get; set; }

        public Action<string> ShowPredecessorsExceptionMessageForTasks { get; set; }

        public ViewData DefaultView
        {
            get
            {
                return this.defaultView;
            }
        }

        internal MPPFile VisibleParent
        {
            get
            {
                // Follows ParentTask.ParentFile upward until it reaches a file with no parent
                // task; a file that is not nested returns itself.
                var visibleParent = this;
                while (visibleParent.ParentTask != null)
                {
                    visibleParent = visibleParent.ParentTask.ParentFile;
                }
                return visibleParent;
            }
        }
    }
}

/*
 * Connects a loaded project file to a calendar web page hosted in a web view. The constructor
 * reads the project file, points the web view at the calendar page and registers receivers, so
 * that messages from the page call the private Web_On handlers. When the page reports it has
 * loaded, the handler builds the calendar data from the project's tasks, styles and resources and
 * pushes it in one initialize command. After that, page events write dates, selection and resource
 * filters into the project file, and public methods called by the host change filters, styles,
 * calendar or deletions and send a matching command back. The project file's
 * EnhancedCalendarDefinition holds the persisted view settings and EnhancedCalendarData caches
 * what the page shows; many members read both without checks, so they rely on the page-loaded
 * handler or the lazy creation paths having run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Velvario.EnhancedCalendar.SharedModels.Enums;
using Velvario.EnhancedCalendar.SharedModels.Models;
using Velvario.EnhancedCalendarView.Commands;
using Velvario.EnhancedCalendarView.Commands.Receiver;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using Velvario.Reports.ReportDesigner.Models;
using Velvario.WebViewCommunication.WebView;
using Task = ValdeTra.Mpp.Task;

namespace Velvario.EnhancedCalendarView.Web
{
    public class EnhancedCalendarViewController
    {
        /// <summary>
        /// Static and writable, so a change affects every later read of WebAppUrl, which rebuilds
        /// the string on each access; only the constructor navigates with it.
        /// </summary>
        public static string WebAppProtocol = "https";
        public static string WebAppUrl
        {
            get { return WebAppProtocol + "://pp365-enhanced-calendar"; }
        }

        /// <summary>
        /// Host-side gateway that supplies the project file, language and editability, and carries
        /// out undo, redo, save, open, print, task insertion and the task dialog.
        /// </summary>
        private IApplicationEnhancedCalendarDriver _applicationDriver;

        private WebViewManager _webViewManager;

        /// <summary>
        /// Read once in the constructor; ApplyFilter fetches it again if it is null.
        /// </summary>
        private MPPFile _projectFile;

        /// <summary>
        /// Cached data last sent to the page; the move, filter and delete paths replace its Tasks
        /// list wholesale.
        /// </summary>
        public EnhancedCalendarData EnhancedCalendarData { get; set; }

        /// <summary>
        /// Export page settings; the constructor sets the size to Letter, 8.5 by 11, and
        /// orientation starts as landscape.
        /// </summary>
        private PaperSize _ExportPaperSize;
        private bool _ExportPaperIsLandscape = true;

        public PaperSize ExportPaperSize
        {
            get { return _ExportPaperSize; }
            set { _ExportPaperSize = value; }
        }

        public bool ExportPaperIsLandscape
        {
            get { return _ExportPaperIsLandscape; }
            set { _ExportPaperIsLandscape = value; }
        }

        /// <summary>
        /// Sends no calendar data itself; the first data push happens when the page's loaded
        /// message reaches Web_OnEnhancedCalendarHtmlLoaded.
        /// </summary>
        public EnhancedCalendarViewController(IApplicationEnhancedCalendarDriver applicationDriver, IWebView webView)
        {
            _applicationDriver = applicationDriver;
            _projectFile = _applicationDriver.GetProjectFile();
            _webViewManager = webView.InitializeWebViewManager();
            _webViewManager.Navigate(WebAppUrl + "/EnhancedCalendarView.html");
            RegisterWebAppCommands();
            _ExportPaperSize = new PaperSize("Letter", 8.5, 11);
        }

        /// <summary>
        /// Each receiver binds one page message to one handler, and its arguments (resource id,
        /// task id and date, event id) are passed through to that handler.
        /// </summary>
        private void RegisterWebAppCommands()
        {
            EnhancedCalendaHtmlLoadedReceiver.Register(_webViewManager,
                Web_OnEnhancedCalendarHtmlLoaded);
            ToggleLeftSideViewReceiver.Register(_webViewManager, Web_OnToggleLeftSideView);
            FilterByResourceReceiver.Register(_webViewManager, Web_OnFilterByResource);
            MoveTaskStartDateReceiver.Register(_webViewManager, Web_OnMoveTaskStartDate);
            MoveTaskFinishDateReceiver.Register(_webViewManager, Web_OnMoveTaskFinishDate);
            TaskInfoReceiver.Register(_webViewManager, Web_OnTaskInfo);
            InsertTaskReceiver.Register(_webViewManager, Web_OnInsertTask);
            SelectEventReceiver.Register(_webViewManager, Web_OnSelectEvent);
            ForwardUndoShortcutCommandReceiver.Register(_webViewManager, Web_OnUndoShortcutForwarded);
            ForwardRedoShortcutCommandReceiver.Register(_webViewManager, Web_OnRedoShortcutForwarded);
            ForwardSaveShortcutCommandReceiver.Register(_webViewManager, Web_OnSaveShortcutForwarded);
            ForwardOpenShortcutCommandReceiver.Register(_webViewManager, Web_OnOpenShortcutForwarded);
            ForwardPrintShortcutCommandReceiver.Register(_webViewManager, Web_OnPrintShortcutForwarded);
        }

        /// <summary>
        /// Initial load: ensure a definition exists, extract data, restore saved resource
        /// selections, reapply any saved filter, then send everything in one command.
        /// </summary>
        private void Web_OnEnhancedCalendarHtmlLoaded()
        {

            MPXCalendar projectCalendar = _projectFile.GetProjectCalendar();
            // Must run before ExtractData, which reads the definition's Styles.
            SetCalendarDefinitionIfNull(projectCalendar);
            EnhancedCalendarData = ProjectDataExtractor.ExtractData(_projectFile,
                GetCalendarTasks(_projectFile),
                _projectFile.EnhancedCalendarDefinition.Styles,
                _projectFile.ProjectHeader.ShowProjectSummaryTask);

            // Marks each resource saved in the definition as selected, so the page reopens with
            // the previous resource filter.
            foreach (var res in _projectFile.EnhancedCalendarDefinition.SelectedResources)
            {
                // FirstOrDefault yields null when a saved resource no longer exists among the
                // extracted resources; such an entry is skipped.
                var selectable = EnhancedCalendarData.Resources.FirstOrDefault(r => r.Resource.Id == res.Id);
                if (selectable != null)
                    selectable.Selected = true;
            }

            var language = _applicationDriver.GetGlobalLanguage();

            // An empty FilterName is what the default definition stores for "no filter"; otherwise
            // the task events are rebuilt from the project's AllTasks list.
            if (_projectFile.EnhancedCalendarDefinition.FilterName != "")
            {
                FilterTasks(_projectFile.AllTasks);
            }

            // Task ids assigned to any selected resource; with nothing selected this list is
            // empty.
            var filteredTaksByResourceAssign = GetFilteredTasksByResourceAssign();
            var isEditable = _applicationDriver.IsViewEditable();
            var startDate = _projectFile.ProjectHeader.StartDate;

            // A single command carries definition, data, language, filtered ids, editability and
            // project start date.
            InitializeEnhancedCalendarCommand.SetArguments(
                _projectFile.EnhancedCalendarDefinition,
                EnhancedCalendarData,
                language,
                filteredTaksByResourceAssign,
                isEditable,
                startDate
            ).Call(_webViewManager);
        }

        /// <summary>
        /// Only acts when no definition exists, so saved settings are never overwritten;
        /// SelectedEvent -1 marks no selected event.
        /// </summary>
        private void SetCalendarDefinitionIfNull(MPXCalendar projectCalendar)
        {
            if (_projectFile.EnhancedCalendarDefinition == null)
                _projectFile.EnhancedCalendarDefinition = new EnhancedCalendarDefinition()
                {
                    CalendarName = projectCalendar.Name,
                    ShowCriticalPath = false,
                    FilterName = "",
                    FilterValues = null,
                    HideLeftSideElements = false,
                    SelectedResources = new List<EnhancedCalendarResource>(),
                    Styles = GetDefaultStyles(),
                    WorkingDays = GetWorkingDays(projectCalendar),
                    WeekStartsOn = _projectFile.ProjectHeader.WeekStartDay,
                    SelectedEvent = -1
                };
        }

        /// <summary>
        /// Flips only the stored flag; the page started the toggle, so nothing is sent back.
        /// </summary>
        private void Web_OnToggleLeftSideView()
        {
            _projectFile.EnhancedCalendarDefinition.HideLeftSideElements =
                !_projectFile.EnhancedCalendarDefinition.HideLeftSideElements;
        }

        /// <summary>
        /// Keyboard shortcuts pressed inside the page are forwarded to the host application, as are
        /// the four handlers below.
        /// </summary>
        private void Web_OnUndoShortcutForwarded()
        {
            _applicationDriver.Undo();
        }

        private void Web_OnRedoShortcutForwarded()
        {
            _applicationDriver.Redo();
        }

        private void Web_OnSaveShortcutForwarded()
        {
            _applicationDriver.Save();
        }

        private void Web_OnOpenShortcutForwarded()
        {
            _applicationDriver.Open();
        }

        private void Web_OnPrintShortcutForwarded()
        {
            _applicationDriver.Print();
        }

        /// <summary>
        /// Flips the clicked resource's selection and mirrors it in the persisted SelectedResources
        /// list. For example, if resource 2 is selected, clicking it sets Selected false, FindIndex
        /// locates it and it is removed, so the recomputed id list drops tasks assigned only to
        /// resource 2.
        /// </summary>
        private void Web_OnFilterByResource(int resourceId)
        {
            SelectableEnhancedCalendarResource clickedResorce =
                EnhancedCalendarData.Resources.FirstOrDefault(res => res.Resource.Id == resourceId);
            clickedResorce.Selected = !clickedResorce.Selected;
            if (clickedResorce.Selected)
            {
                _projectFile.EnhancedCalendarDefinition.SelectedResources.Add(clickedResorce.Resource);
            }
            else
            {
                // FindIndex gives -1 when the resource is not in the saved list, and then nothing
                // is removed.
                var index =
                    _projectFile.EnhancedCalendarDefinition.SelectedResources.FindIndex(resource =>
                        resource.Id == clickedResorce.Resource.Id);
                if (index != -1)
                {
                    _projectFile.EnhancedCalendarDefinition.SelectedResources.RemoveAt(index);
                }
            }

            FilterByResourceCommand.SetArguments(GetFilteredTasksByResourceAssign()).Call(_webViewManager);
        }

        /// <summary>
        /// Writes the new start through SetField, then rebuilds the full event list from all
        /// project tasks. Any exception sets isError, and the command then carries the Tasks list
        /// unchanged from before the move.
        /// </summary>
        private void Web_OnMoveTaskStartDate(int taskId, DateTime newStartDate)
        {
            var isError = false;
            try
            {
                // The page's date is converted to local time and formatted with the current
                // culture's ToString before it is written.
                _projectFile.GetTaskById(taskId).SetField(35, newStartDate.ToLocalTime().ToString(), true, false);
                EnhancedCalendarData.Tasks = ProjectDataExtractor.GetEvents(_projectFile, GetCalendarTasks(_projectFile),
                    _projectFile.EnhancedCalendarDefinition.Styles, _projectFile.ProjectHeader.ShowProjectSummaryTask);
            }
            catch
            {
                isError = true;
            }

            MoveTaskStartDateCommand.SetArguments(EnhancedCalendarData.Tasks, isError).Call(_webViewManager);
        }

        /// <summary>
        /// Same pattern as the start-date handler, but writes field 36 with the new finish date.
        /// </summary>
        private void Web_OnMoveTaskFinishDate(int taskId, DateTime newFinishDate)
        {
            var isError = false;
            try
            {
                _projectFile.GetTaskById(taskId).SetField(36, newFinishDate.ToLocalTime().ToString(), true, false);
                EnhancedCalendarData.Tasks = ProjectDataExtractor.GetEvents(_projectFile, GetCalendarTasks(_projectFile),
                    _projectFile.EnhancedCalendarDefinition.Styles, _projectFile.ProjectHeader.ShowProjectSummaryTask);
            }
            catch
            {
                isError = true;
            }

            MoveTaskFinishDateCommand.SetArguments(EnhancedCalendarData.Tasks, isError).Call(_webViewManager);
        }

        /// <summary>
        /// Clears the stored selection before the driver inserts the task, so DeleteTask no longer
        /// targets the previously selected event.
        /// </summary>
        private void Web_OnInsertTask(DateTime startDate)
        {
            _projectFile.EnhancedCalendarDefinition.SelectedEvent = -1;
            _applicationDriver.InsertNewTask(startDate);
        }

        /// <summary>
        /// Finds the project task whose ID matches; FirstOrDefault gives null when none does.
        /// OnTaskInfo runs after the dialog call returns, so the refreshed event reflects whatever
        /// the dialog left in the task.
        /// </summary>
        public void Web_OnTaskInfo(int taskId)
        {
            Task task = _projectFile.GetAllTasks().Cast<Task>().ToList()
                .FirstOrDefault(t => t.ID == taskId);
            _applicationDriver.ShowTaskInfoDialog(task);
            OnTaskInfo(taskId, task);
        }

        /// <summary>
        /// The stored id is what DeleteTask later deletes.
        /// </summary>
        private void Web_OnSelectEvent(int eventId)
        {
            _projectFile.EnhancedCalendarDefinition.SelectedEvent = eventId;
        }

        /// <summary>
        /// Stores the host's hide flag but sends its inverse, since the command takes a "show"
        /// value.
        /// </summary>
        public void ToggleSideView(bool hideSideView)
        {
            _projectFile.EnhancedCalendarDefinition.HideLeftSideElements = hideSideView;
            ToggleLeftSideViewCommand
                .SetArguments(!_projectFile.EnhancedCalendarDefinition.HideLeftSideElements)
                .Call(_webViewManager);
        }

        /// <summary>
        /// Does nothing while no definition exists. Otherwise it stores the filter name, so the
        /// next page load reapplies it, rebuilds events from the given task subset and sends them.
        /// </summary>
        public void ApplyFilter(ArrayList tasks, string filterName)
        {
            if (_projectFile == null)
            {
                _projectFile = _applicationDriver.GetProjectFile();
            }

            if (_projectFile.EnhancedCalendarDefinition != null)
            {
                _projectFile.EnhancedCalendarDefinition.FilterName = filterName;
                FilterTasks(tasks);
                FilterCommand.SetArguments(EnhancedCalendarData.Tasks).Call(_webViewManager);
            }
        }

        /// <summary>
        /// Converts one project task into a calendar event and appends it. On any exception the
        /// command sends a null task with the error flag set.
        /// </summary>
        public void InsertTask(Task newTask)
        {
            var error = false;
            EnhancedCalendarTask enhancedTask = null;
            try
            {
                enhancedTask =
                    ProjectDataExtractor.GetTask(_projectFile, _projectFile.EnhancedCalendarDefinition.Styles, newTask);
                EnhancedCalendarData.Tasks.Add(enhancedTask);
            }
            catch
            {
                error = true;
            }

            InsertTaskCommand.SetArguments(enhancedTask, error).Call(_webViewManager);
        }

        /// <summary>
        /// Rebuilds the event for this task and replaces the cached event whose UniqueId equals
        /// taskId. If none matches, FindIndex gives -1, the indexer throws and the catch sets
        /// error, so a null task is sent.
        /// </summary>
        public void OnTaskInfo(int taskId, Task task)
        {
            var error = false;
            EnhancedCalendarTask enhancedTask = null;
            try
            {
                enhancedTask = ProjectDataExtractor.GetTask(_projectFile,
                    _projectFile.EnhancedCalendarDefinition.Styles, task);
                var index = EnhancedCalendarData.Tasks.FindIndex(t => t.UniqueId == taskId);
                EnhancedCalendarData.Tasks[index] = enhancedTask;
            }
            catch
            {
                error = true;
            }

            TaskInfoCommand.SetArguments(enhancedTask, error).Call(_webViewManager);
        }

        /// <summary>
        /// Toggles the persisted flag and sends the new value.
        /// </summary>
        public void ShowCriticalPath()
        {
            _projectFile.EnhancedCalendarDefinition.ShowCriticalPath =
                !_projectFile.EnhancedCalendarDefinition.ShowCriticalPath;
            ShowCriticalPathCommand.SetArguments(_projectFile.EnhancedCalendarDefinition.ShowCriticalPath)
                .Call(_webViewManager);
        }

        /// <summary>
        /// Creates a definition if needed, then overwrites its calendar name and working days. The
        /// cached data is created if missing, non-working time events are recomputed, and the week
        /// start is copied again from the project header before all three are sent.
        /// </summary>
        public void ChangeCalendar(MPXCalendar projectCalendar)
        {
            SetCalendarDefinitionIfNull(projectCalendar);
            _projectFile.EnhancedCalendarDefinition.CalendarName = projectCalendar.Name;
            _projectFile.EnhancedCalendarDefinition.WorkingDays = GetWorkingDays(projectCalendar);
            if (EnhancedCalendarData == null)
            {
                EnhancedCalendarData = ProjectDataExtractor.ExtractData(_projectFile,
                    GetCalendarTasks(_projectFile),
                    _projectFile.EnhancedCalendarDefinition.Styles,
                    _projectFile.ProjectHeader.ShowProjectSummaryTask);
            }
            EnhancedCalendarData.NonWorkingTimeEvents = ProjectDataExtractor.GetNonWorkingTimesEvents(projectCalendar);

            _projectFile.EnhancedCalendarDefinition.WeekStartsOn = _projectFile.ProjectHeader.WeekStartDay;
            ChangeCalendarCommand.SetArguments(
                    EnhancedCalendarData.NonWorkingTimeEvents,
                    _projectFile.EnhancedCalendarDefinition.WorkingDays,
                    _projectFile.EnhancedCalendarDefinition.WeekStartsOn
                )
                .Call(_webViewManager);
        }

        /// <summary>
        /// Deletes the task whose ID equals the stored SelectedEvent, addressing it by its position
        /// in the active view's task list. On success the selection is cleared and events are
        /// rebuilt. The events are sent either way, and the method returns true only when nothing
        /// threw.
        /// </summary>
        public bool DeleteTask()
        {
            bool error = false;
            var id = _projectFile.EnhancedCalendarDefinition.SelectedEvent;
            try
            {
                var selectedTask = _projectFile.ActiveViewData.AllTasks.Cast<Task>().ToList().FindIndex(t => t.ID == id);
                _projectFile.ActiveViewData.DeleteTask(selectedTask);
                EnhancedCalendarData.Tasks.RemoveAll(task => task.UniqueId == id);
                _projectFile.EnhancedCalendarDefinition.SelectedEvent = -1;
                EnhancedCalendarData.Tasks = ProjectDataExtractor.GetEvents(_projectFile, GetCalendarTasks(_projectFile),
                    _projectFile.EnhancedCalendarDefinition.Styles, _projectFile.ProjectHeader.ShowProjectSummaryTask);
            }
            catch
            {
                error = true;
            }

            DeleteTaskCommand.SetArguments(EnhancedCalendarData.Tasks, error).Call(_webViewManager);
            return !error;
        }

        /// <summary>
        /// Asks the page to navigate to the event with this id.
        /// </summary>
        public void GoTo(int id)
        {
            GoToCommand.SetArguments(id).Call(_webViewManager);
        }

        /// <summary>
        /// Asks the page to navigate to this date.
        /// </summary>
        public void GoTo(DateTime date)
        {
            GoToCommand.SetArguments(date).Call(_webViewManager);
        }

        /// <summary>
        /// Sends the height only when the caller asks for a resize.
        /// </summary>
        public void ResizeCalendarSizeForPrint(int fullHeight, bool shouldResizeCalendar)
        {
            if (shouldResizeCalendar)
            {
                ResizeCalendarCommand.SetArguments(fullHeight).Call(_webViewManager);
            }
        }

        /// <summary>
        /// Replaces the styles, then recomputes every cached event's title. Each title uses the
        /// first style whose Type matches the event, or null if none does, and the project task
        /// whose ID equals the event's UniqueId.
        /// </summary>
        public void SetTaskStyles(List<EnhancedCalendarTaskTextStyle> styles)
        {
            _projectFile.EnhancedCalendarDefinition.Styles = styles;
            foreach (var task in EnhancedCalendarData.Tasks)
            {
                var style =
                    _projectFile.EnhancedCalendarDefinition.Styles.FirstOrDefault(m => m.Type == task.Type);
                var mppTask = GetCalendarTasks(_projectFile).FirstOrDefault(t => t.ID == task.UniqueId);
                task.Title = ProjectDataExtractor.SetTitle(style, mppTask, _projectFile);
            }

            SetTasksStylesCommand.SetArguments(styles, EnhancedCalendarData.Tasks)
                .Call(_webViewManager);
        }

        /// <summary>
        /// Builds one entry per working weekday from the calendar's hour intervals. i runs 1 to 7
        /// for isWorkingDay, Hours is indexed i - 1, and the stored WorkingDay is zero-based;
        /// non-working days are left out.
        /// </summary>
        private List<EnhancedCalendarWorkingDay> GetWorkingDays(MPXCalendar calendar)
        {
            var workingDays = new List<EnhancedCalendarWorkingDay>();
            for (int i = 1; i <= 7; i++)
            {
                if (calendar.isWorkingDay(i))
                {
                    var day = calendar.Hours[i - 1];
                    // Index of the last non-zero interval. For example, with Interval1 and
                    // Interval2 set and Interval3 zero, this yields 2.
                    var endTimeIndex = day.Interval3 != 0 ? 3 : (day.Interval2 != 0 ? 2 : 1);

                    var fromTimes = new List<string>();
                    var toTimes = new List<string>();
                    if (day.Interval1 != 0)
                    {
                        AddNewWorkingHour(fromTimes, toTimes, day.FromTime1, day.ToTime1, endTimeIndex, 1);
                    }

                    if (day.Interval2 != 0)
                    {
                        AddNewWorkingHour(fromTimes, toTimes, day.FromTime2, day.ToTime2, endTimeIndex, 2);
                    }

                    if (day.Interval3 != 0)
                    {
                        AddNewWorkingHour(fromTimes, toTimes, day.FromTime3, day.ToTime3, endTimeIndex, 3);
                    }

                    var workingDay = new EnhancedCalendarWorkingDay()
                    {
                        WorkingDay = i - 1,
                        FromTimes = fromTimes,
                        ToTimes = toTimes
                    };
                    workingDays.Add(workingDay);
                }
            }

            return workingDays;
        }

        private void AddNewWorkingHour(List<string> startTimes, List<string> endTimes, DateTime fromTime,
            DateTime toTime, int endTimeIndex, int intervalIndex)
        {
            // Times are sent as 24-hour "HH:mm" strings.
            startTimes.Add(fromTime.ToString("HH:mm"));

            var toTimeString = toTime;
            // Only in the day's last interval, a finish at midnight becomes one minute earlier.
            // For example, 18:00 to 00:00 as the last interval is sent as "18:00" and "23:59",
            // while a midnight finish in an earlier interval stays "00:00".
            if (endTimeIndex == intervalIndex && toTime.TimeOfDay == TimeSpan.Zero)
                toTimeString = toTime.AddMinutes(-1);
            endTimes.Add(toTimeString.ToString("HH:mm"));
        }

        /// <summary>
        /// Delegates to the web view; fullsize is passed through unchanged.
        /// </summary>
        public Task<Stream> ExportToPng(bool fullsize = true)
        {
            return _webViewManager.WebView.ExportToPng(fullsize);
        }

        /// <summary>
        /// Returns the PDF produced by the web view's print-to-PDF stream.
        /// </summary>
        public Task<Stream> ExportToPdf()
        {
            return _webViewManager.WebView.PrintToPdfStream();
        }

        /// <summary>
        /// Ensures a definition and cached data exist, then lets the extractor update the resource
        /// list. Only when it reports a change are resources re-sorted by name and sent together
        /// with the filtered task ids.
        /// </summary>
        public void RefreshResources()
        {
            SetCalendarDefinitionIfNull(_projectFile.GetProjectCalendar());

            if (EnhancedCalendarData == null)
                EnhancedCalendarData = ProjectDataExtractor.ExtractData(_projectFile,
                    GetCalendarTasks(_projectFile),
                    _projectFile.EnhancedCalendarDefinition.Styles,
                    _projectFile.ProjectHeader.ShowProjectSummaryTask);

            var hasBeenUpdated = ProjectDataExtractor.RefreshResources(_projectFile, EnhancedCalendarData.Resources);

            if (hasBeenUpdated)
            {
                _applicationDriver.GetGlobalLanguage();

                EnhancedCalendarData.Resources = EnhancedCalendarData.Resources.OrderBy(x => x.Resource.ResourceName)
                    .ToList();

                RefreshResourcesCommand.SetArguments(EnhancedCalendarData.Resources, GetFilteredTasksByResourceAssign())
                    .Call(_webViewManager);
            }
        }

        /// <summary>
        /// Cast throws InvalidCastException if any element of the project's task list is not a
        /// Task.
        /// </summary>
        private List<Task> GetCalendarTasks(MPPFile projectFile)
        {
            return projectFile.GetAllTasks().Cast<Task>().ToList();
        }

        /// <summary>
        /// Yields one id per matching assignment, so a task can repeat. For example, with
        /// assignments task 5 to resources 2 and 3 and task 7 to resource 4, selecting 2 and 3
        /// gives [5, 5].
        /// </summary>
        private List<int> GetFilteredTasksByResourceAssign()
        {
            return _projectFile.GetAllAssignments().Where(assign =>
                    _projectFile.EnhancedCalendarDefinition.SelectedResources.Any(res => res.Id == assign.ResourceID))
                .Select(assign => assign.Task.ID).ToList();
        }

        /// <summary>
        /// If no cached data exists, it is first built from all project tasks. Then only Tasks is
        /// replaced with events for the given subset; resources and non-working events keep their
        /// values.
        /// </summary>
        private void FilterTasks(ArrayList tasks)
        {
            var projectTasks = tasks.Cast<Task>().ToList();

            if (EnhancedCalendarData == null)
                EnhancedCalendarData = ProjectDataExtractor.ExtractData(_projectFile,
                    GetCalendarTasks(_projectFile),
                    _projectFile.EnhancedCalendarDefinition.Styles,
                    _projectFile.ProjectHeader.ShowProjectSummaryTask);

            EnhancedCalendarData.Tasks = ProjectDataExtractor.GetEvents(_projectFile, projectTasks,
                _projectFile.EnhancedCalendarDefinition.Styles, _projectFile.ProjectHeader.ShowProjectSummaryTask);
        }

        /// <summary>
        /// Four default styles, one each for normal, critical-path, milestone and completed tasks.
        /// Colours are six-digit hex without a leading '#', and FieldsList holds the field numbers
        /// that title building reads for that style.
        /// </summary>
        private List<EnhancedCalendarTaskTextStyle> GetDefaultStyles()
        {
            return new List<EnhancedCalendarTaskTextStyle>
            {
                new EnhancedCalendarTaskTextStyle
                {
                    Type = EnhancedCalendarTextStyleTypeEnum.Normal,
                    HtmlTextColor = "000000",
                    HtmlBackgroundColor = "FFFFFF",
                    Bold = false,
                    Italic = false,
                    Underline = false,
                    Strike = false,
                    FontName = "Calibri",
                    FontSize = "12",
                    FieldsList = new List<int>
                    {
                        14,
                        29
                    }
                },
                new EnhancedCalendarTaskTextStyle
                {
                    Type = EnhancedCalendarTextStyleTypeEnum.CriticalPath,
                    HtmlTextColor = "FFFFFF",
                    HtmlBackgroundColor = "FF5050",
                    Bold = true,
                    Italic = false,
                    Underline = false,
                    Strike = false,
                    FontName = "Calibri",
                    FontSize = "12",
                    FieldsList = new List<int>
                    {
                        14
                    }
                },
                new EnhancedCalendarTaskTextStyle
                {
                    Type = EnhancedCalendarTextStyleTypeEnum.Milestone,
                    HtmlTextColor = "FF0000",
                    HtmlBackgroundColor = "FFFF00",
                    Bold = true,
                    Italic = true,
                    Underline = false,
                    Strike = false,
                    FontName = "Calibri",
                    FontSize = "13",
                    FieldsList = new List<int>
                    {
                        14
                    }
                },
                new EnhancedCalendarTaskTextStyle
                {
                    Type = EnhancedCalendarTextStyleTypeEnum.Completed,
                    HtmlTextColor = "000000",
                    HtmlBackgroundColor = "D3D3D3",
                    Bold = false,
                    Italic = true,
                    Underline = false,
                    Strike = true,
                    FontName = "Calibri",
                    FontSize = "12",
                    FieldsList = new List<int>
                    {
                        14
                    }
                }
            };
        }
    }
}

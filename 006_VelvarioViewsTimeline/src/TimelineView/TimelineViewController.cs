/*
 * Connects a timeline web page hosted in a web view with the host application's project file. At
 * construction the controller registers a handler for each command the page can send; host-side
 * actions go back to the page as commands. It holds a working TimelineDefinition (what is on the
 * timeline) and TimelineData (values taken from the project file for that definition). Most host
 * edits change the definition and then call Refresh, which rebuilds the data and resends both with
 * the saved scroll offsets. Page edits flow the other way: the page posts a definition, the driver
 * stores it, and the controller reads it back and refreshes. Undo steps recorded by the page are
 * tied to host undo and redo, and the text-style handlers act on the last UID the page reported,
 * doing nothing while it is -1.
 */
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using ValdeTra.src.support.Tracking;
using ValdeTra.src.support.UndoSystem.EditActions.Timeline;
using ValdeTra.src.support.UndoSystem.UndoRedoActions;
using Velvario.Views.Timeline.Commands;
using Velvario.Views.Timeline.Commands.Receive;
using Velvario.Views.Timeline.Commands.Send;
using Velvario.Views.Timeline.src.Commands.Receive;
using Velvario.Views.Timeline.src.Commands.Send;
using Velvario.Views.Timeline.src.Data;
using Velvario.Views.Timeline.TimelineView.ContextMenus.TaskContextMenu;
using Velvario.Views.Timeline.TimelineView.ContextMenus.TimelineContextMenu;
using Velvario.Views.Timeline.TimelineView.TextStyles;
using Velvario.WebViewCommunication.WebView;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Models = Velvario.Views.Timeline.SharedModels.Models;
using Task = ValdeTra.Mpp.Task;

namespace Velvario.Views.Timeline.TimelineView
{
    public class TimelineViewController
    {
        /// <summary>
        /// Static and mutable, so setting it changes WebAppUrl for every instance, because the URL
        /// is rebuilt on each read.
        /// </summary>
        public static string WebAppProtocol = "https";

        #region Properties

        /// <summary>
        /// Recomputed from WebAppProtocol on every access; OnOpenTimelineScreen appends the page
        /// name and a query value to it.
        /// </summary>
        public static string WebAppUrl => $"{WebAppProtocol}://pp365-timeline-view";
        public IApplicationDriver ApplicationDriver => _ApplicationDriver;
        /// <summary>
        /// Working copy of the definition. It is replaced from the driver when the HTML loads and
        /// on web updates, and the Add and Update methods edit it in place before calling Refresh.
        /// </summary>
        public Models.TimelineDefinition TimelineDefinition { get; set; }
        /// <summary>
        /// Built from TimelineDefinition and the project file by TimelineDataExtractor. The
        /// AddTaskBars, AddCallouts and AddMilestones methods assign its lists directly, so it must
        /// be non-null before they run.
        /// </summary>
        public Models.TimelineData TimelineData { get; set; }

        #endregion

        #region Fields

        private IApplicationDriver _ApplicationDriver;
        private WebViewManager _WebViewManager;
        /// <summary>
        /// Set by UpdateTextLinesValue, OnTextStyleUpdated and OnTextSizeUpdated. While it is true,
        /// ShowTaskInfoDialogForTask returns without doing anything; OnTimelineDefinitionWebUpdated
        /// clears it.
        /// </summary>
        private bool _fontUpdated = false;
        /// <summary>
        /// Becomes true when the page answers InitializeTimelineViewCommand, and Zoom does nothing
        /// until then. The answer sets it whatever its success flag says.
        /// </summary>
        private bool _timelineViewInitialized = false;
        /// <summary>
        /// Passed to each new TimelineContextMenu; it changes only through
        /// SetContextMenuInsertTaskFuncsAvailability.
        /// </summary>
        private bool _isContextMenuInsertTaskFuncsAvailable = false;
        /// <summary>
        /// Scroll offsets last reported by the page, both starting at 0. They are sent back with
        /// every initialize and refresh command so that a redraw keeps the view's position.
        /// </summary>
        private int _HorizontalScrollValue = 0;
        private int _VerticalScrollValue = 0;

        #endregion

        /// <summary>
        /// UID of the element the page last reported as selected. -1 means none, and every
        /// selection-based text-style handler returns early on it.
        /// </summary>
        private int _LastSelectedTaskUID = -1;
        /// <summary>
        /// Lets OnOpenTimelineScreen navigate only once for each controller.
        /// </summary>
        private bool firstOpen = true;

        #region Creation/Initialization

        /// <summary>
        /// Web-hosted constructor. It keeps the driver, gets the manager from the web view and
        /// registers every receive command, so page messages have handlers before any navigation.
        /// The definition and data stay null until the page reports that its HTML has loaded.
        /// </summary>
        public TimelineViewController(IApplicationDriver applicationDriver, IWebView webView)
        {
            _ApplicationDriver = applicationDriver;

            _WebViewManager = webView.InitializeWebViewManager();

            RegisterWebAppCommands();
        }

        /// <summary>
        /// Sets only the definition and data. The driver and web view manager stay null, so on such
        /// an instance the methods that check the driver throw NullReferenceException.
        /// </summary>
        public TimelineViewController(Models.TimelineDefinition def, Models.TimelineData data)
        {
            TimelineDefinition = def;
            TimelineData = data;
        }

        /// <summary>
        /// Each Register binds one page command to a handler on this instance. This runs inside the
        /// constructor, so it always comes before OnOpenTimelineScreen can navigate.
        /// </summary>
        private void RegisterWebAppCommands()
        {
            TimelineViewHtmlLoaded.Register(_WebViewManager, OnTimelineViewHtmlLoaded);
            UpdateDefinitionWebCommand.Register(_WebViewManager, OnTimelineDefinitionWebUpdated);
            ShowTaskInfoDialogCommand.Register(_WebViewManager, ShowTaskInfoDialogForTask);
            ReceiveCurrentSelectedElementCommand.Register(_WebViewManager, ReceiveCurrentSelectedElementCommandAction);
            ShowContextMenuForElemet.Register(_WebViewManager, ShowContextMenuForElemetAction);
            OnUndoStepRegisteredInWebCommand.Register(_WebViewManager, OnUndoStepRegisteredInWeb);
            ReceiveTimelineEditingAction.Register(_WebViewManager, OnReceiveTimelineEditingAction);
            OnDoubleClickOnTimeline.Register(_WebViewManager, OnDoubleClickOnTimelineAction);
            ForwardUndoShortcutCommandReceiver.Register(_WebViewManager, OnWebUndoShortcutForwarded);
            ForwardRedoShortcutCommandReceiver.Register(_WebViewManager, OnWebRedoShortcutForwarded);
        }

        /// <summary>
        /// Double-click on the timeline. If the driver's stored definition has no task bar, callout
        /// or milestone with a non-negative UID on the timeline, the add-existing-tasks dialog
        /// opens; otherwise the date range dialog opens. For example, a definition whose only task
        /// bar has OnTimeline false counts as empty. Errors are tracked, not rethrown.
        /// </summary>
        private void OnDoubleClickOnTimelineAction()
        {
            try
            {
                var td = _ApplicationDriver.GetTimelineDefinition();
                if (td != null)
                {
                    // List.Find returns null when nothing matches, and all three results must be
                    // null for the timeline to count as empty. A null Tasks, Callouts or
                    // Milestones list throws here and ends in the catch.
                    var filter1 = td.Tasks.Find(t => t.TaskUniqueID >= 0 && t.OnTimeline);
                    var filter2 = td.Callouts.Find(t => t.TaskUniqueID >= 0 && t.OnTimeline);
                    var filter3 = td.Milestones.Find(t => t.TaskUniqueID >= 0 && t.OnTimeline);

                    if (filter1 == null && filter2 == null && filter3 == null)
                    {
                        _ApplicationDriver.ShowAddExistingTasksDialog();
                    }
                    else
                    {
                        _ApplicationDriver.ShowDateRangeDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Passes a tracking action reported by the page on to the driver; throws when there is no
        /// driver.
        /// </summary>
        private void OnReceiveTimelineEditingAction(TimelineDataExtractor.TimelineTrackingActions timelineEditingAction)
        {
            if (_ApplicationDriver == null)
                throw new NullReferenceException(nameof(_ApplicationDriver));

            _ApplicationDriver.RegisterTimelineEditingAction(timelineEditingAction);
        }

        /// <summary>
        /// Turns an undo step the page recorded into a host undo action keyed by its ID and the
        /// current project file. It then subscribes to that action, so host undo and redo of it
        /// send UndoCommand or RedoCommand back to the page. Without a project file nothing is
        /// registered.
        /// </summary>
        private void OnUndoStepRegisteredInWeb(long undoStepId)
        {
            if (_ApplicationDriver == null)
                throw new NullReferenceException(nameof(_ApplicationDriver));

            MPPFile mpp = _ApplicationDriver.GetProjectFile();
            if (mpp == null)
                return;

            // Register returns the created action, which is what lets the two handlers be attached
            // to this particular step.
            var action = UpdateTimelineDefinitionFromWebEditAction.Register(undoStepId, mpp);
            action.UndoPerformed += UpdateUndoStep_UndoPerformed;
            action.RedoPerformed += UpdateUndoStep_RedoPerformed;
        }

        /// <summary>
        /// Host undo of a page-recorded step tells the page to undo it as well; skipped when there
        /// is no web view manager.
        /// </summary>
        private void UpdateUndoStep_UndoPerformed(object sender, EventArgs e)
        {
            if (_WebViewManager == null)
                return;

            UndoCommand.SetArguments()
                .Call(_WebViewManager);
        }

        /// <summary>
        /// Mirror of the undo handler: host redo of the step sends RedoCommand to the page.
        /// </summary>
        private void UpdateUndoStep_RedoPerformed(object sender, EventArgs e)
        {
            if (_WebViewManager == null)
                return;

            RedoCommand.SetArguments()
                .Call(_WebViewManager);
        }

        /// <summary>
        /// The page forwards its undo key shortcut here, so the host's undo stack handles it
        /// instead of the page.
        /// </summary>
        private void OnWebUndoShortcutForwarded()
        {
            _ApplicationDriver.Undo();
            return;
        }

        /// <summary>
        /// The page forwards its redo key shortcut here, so the host's redo stack handles it.
        /// </summary>
        private void OnWebRedoShortcutForwarded()
        {
            _ApplicationDriver.Redo();
            return;
        }

        /* Hosting Functions */
        public void OnOpenTimelineScreen()
        {
            // Only the first call navigates; later calls do nothing. The Ticks query value makes
            // each navigation address distinct. Once loaded, the page sends
            // TimelineViewHtmlLoaded, which starts initialization in OnTimelineViewHtmlLoaded.
            if (firstOpen)
            {
                firstOpen = false;
                _WebViewManager
                    .Navigate($"{WebAppUrl}/TimelineView.html?t={DateTime.Now.Ticks}");
            }
        }

        #endregion

        #region Common Functions

        /// <summary>
        /// Returns the UID last reported by the page. It is -1 before any report and after
        /// RemoveFromTimelineAction runs with -1.
        /// </summary>
        public int GetLastSelectedTaskUID() => _LastSelectedTaskUID;

        /// <summary>
        /// Rebuilds TimelineData from the held definition and the project file. It then drops
        /// definition entries for tasks the project no longer has, and sends definition, data,
        /// regional settings and scroll offsets to the page. skipUndoRedo is passed to the page
        /// unchanged; only the web-update path sets it to true. Throws NullReferenceException
        /// without a driver or a project file.
        /// </summary>
        public void Refresh(bool skipUndoRedo = false)
        {
            if (_ApplicationDriver == null)
                throw new NullReferenceException(nameof(_ApplicationDriver));

            if (TimelineDefinition == null)
            {
                // The definition is read from the driver only when none is held; a held definition
                // is used as it stands.
                TimelineDefinition = _ApplicationDriver.GetTimelineDefinition();
            }

            MPPFile mpp = _ApplicationDriver.GetProjectFile();
            if (mpp == null)
                throw new NullReferenceException(nameof(mpp));

            // The data is extracted before RemoveUnexistingTasksFromDefinition runs, so it is
            // built from the unpruned definition, while the pruned one is what gets stored and
            // sent.
            TimelineData = TimelineDataExtractor.CreateTimelineDataBasedOnDefinition(TimelineDefinition, _ApplicationDriver.GetProjectFile());

            Models.TimelineRegionalSettings TimelineRegionalSettings = _ApplicationDriver.GetRegionalSettings();

            TimelineDefinition = TimelineDataExtractor.RemoveUnexistingTasksFromDefinition(TimelineDefinition, mpp);

            RefreshTimelineCommand.SetArguments(TimelineDefinition, TimelineData, TimelineRegionalSettings, this._HorizontalScrollValue, this._VerticalScrollValue, skipUndoRedo)
                .Call(_WebViewManager);
        }

        /// <summary>
        /// Resends the held definition and data without rebuilding or pruning them, with
        /// skipUndoRedo false. AddNewTasksToTimeline uses it after the Add methods have already
        /// updated both.
        /// </summary>
        public void OnUpdateDefinitionFromBackend()
        {
            Models.TimelineRegionalSettings TimelineRegionalSettings = _ApplicationDriver.GetRegionalSettings();

            RefreshTimelineCommand.SetArguments(TimelineDefinition, TimelineData, TimelineRegionalSettings, this._HorizontalScrollValue, this._VerticalScrollValue, false)
                .Call(_WebViewManager);
        }

        /// <summary>
        /// Chooses which definition list and matching data list the two AddXxxTasksToTimeline
        /// methods update.
        /// </summary>
        public enum TaskType
        {
            TaskBar,
            Callout,
            Milestone,
        }

        /// <summary>
        /// Adds tasks while keeping the entries already in the definition (keepIntialList keeps its
        /// default of true), then resends to the page. With no project file it returns and nothing
        /// changes. Subproject tasks are fetched once and passed to the data extraction.
        /// </summary>
        public void AddNewTasksToTimeline(List<Task> tasks, TaskType taskType)
        {
            MPPFile mpp = _ApplicationDriver.GetProjectFile();
            if (mpp == null)
                return;

            List<Task> subprojectsTasks = TimelineDataExtractor.GetSubprojectsTasks(mpp);

            switch (taskType)
            {
                case TaskType.TaskBar:
                    this.AddTaskBars(tasks, mpp, subprojectsTasks);
                    break;

                case TaskType.Callout:
                    this.AddCallouts(tasks, mpp, subprojectsTasks);
                    break;

                case TaskType.Milestone:
                    this.AddMilestones(tasks, mpp, subprojectsTasks);
                    break;
            }

            this.OnUpdateDefinitionFromBackend();
        }

        /// <summary>
        /// Same dispatch as AddNewTasksToTimeline, but it passes false for keepIntialList on task
        /// bars and milestones; callouts take no such flag. Nothing is sent to the page here.
        /// </summary>
        public void AddExistingTasksToTimeline(List<Task> tasks, TaskType taskType)
        {
            MPPFile mpp = _ApplicationDriver.GetProjectFile();
            if (mpp == null)
                return;

            List<Task> subprojectsTasks = TimelineDataExtractor.GetSubprojectsTasks(mpp);

            switch (taskType)
            {
                case TaskType.TaskBar:
                    this.AddTaskBars(tasks, mpp, subprojectsTasks, false);
                    break;

                case TaskType.Callout:
                    this.AddCallouts(tasks, mpp, subprojectsTasks);
                    break;

                case TaskType.Milestone:
                    this.AddMilestones(tasks, mpp, subprojectsTasks, false);
                    break;
            }
        }

        /// <summary>
        /// Dialog path. The extractor, working on this controller, adds the chosen tasks as task
        /// bars and milestones and removes callouts according to the same list; Refresh then
        /// rebuilds the data and resends.
        /// </summary>
        public void AddExistingTasksToTimelineDialogAction(ArrayList tasks)
        {
            TimelineDataExtractor.AddExistingTaskBarsToDefinition(this, tasks);
            TimelineDataExtractor.RemoveCalloutsFromDefinitionList(this, tasks);
            TimelineDataExtractor.AddExistingMilestonesToDefinition(this, tasks);

            this.Refresh();
        }

        /// <summary>
        /// Creates an empty definition when none exists and replaces its Tasks list with the
        /// extractor's result. It then rebuilds only the task-bar data, using the whole definition
        /// and the subproject tasks.
        /// </summary>
        public void AddTaskBars(List<Task> tasks, MPPFile file, List<Task> subprojectsTasks, bool keepIntialList = true)
        {
            if (this.TimelineDefinition == null)
            {
                this.TimelineDefinition = new Models.TimelineDefinition();
            }
            this.TimelineDefinition.Tasks = TimelineDataExtractor.GetTaskBarsDefinition(tasks, this.TimelineDefinition, keepIntialList);
            this.TimelineData.TaskBarsData = TimelineDataExtractor.GetTaskBarsDataFromDefinition(this.TimelineDefinition, file, subprojectsTasks);
        }

        /// <summary>
        /// Same pattern for callouts; only CalloutsData is rebuilt, and there is no keepIntialList
        /// choice.
        /// </summary>
        public void AddCallouts(List<Task> tasks, MPPFile file, List<Task> subprojectsTasks)
        {
            if (this.TimelineDefinition == null)
            {
                this.TimelineDefinition = new Models.TimelineDefinition();
            }
            this.TimelineDefinition.Callouts = TimelineDataExtractor.GetCalloutsDefinition(tasks, this.TimelineDefinition);
            this.TimelineData.CalloutsData = TimelineDataExtractor.GetCalloutsDataFromDefinition(this.TimelineDefinition, file, subprojectsTasks);
        }

        /// <summary>
        /// Same pattern for milestones; keepIntialList decides whether existing milestone entries
        /// are kept, and only MilestonesData is rebuilt.
        /// </summary>
        public void AddMilestones(List<Task> tasks, MPPFile file, List<Task> subprojectsTasks, bool keepIntialList = true)
        {
            if (this.TimelineDefinition == null)
            {
                this.TimelineDefinition = new Models.TimelineDefinition();
            }
            this.TimelineDefinition.Milestones = TimelineDataExtractor.GetMilestonesDefinition(tasks, this.TimelineDefinition, keepIntialList);
            this.TimelineData.MilestonesData = TimelineDataExtractor.GetMilestonesDataFromDefinition(this.TimelineDefinition, file, subprojectsTasks);
        }

        /// <summary>
        /// Collects TaskUniqueID from task bars, then callouts, then milestones, in that order, and
        /// skips null lists. Duplicates are kept, so a UID present in two lists appears twice. With
        /// no definition the list is empty.
        /// </summary>
        public List<long> CreateTimelineUnifiedTasksIdsList()
        {
            List<long> taskUniqueIdList = new List<long>();

            if (this.TimelineDefinition != null)
            {
                if (this.TimelineDefinition.Tasks != null)
                {
                    for (int i = 0; i < this.TimelineDefinition.Tasks.Count; i++)
                    {
                        taskUniqueIdList.Add(this.TimelineDefinition.Tasks[i].TaskUniqueID);
                    }
                }

                if (this.TimelineDefinition.Callouts != null)
                {
                    for (int i = 0; i < this.TimelineDefinition.Callouts.Count; i++)
                    {
                        taskUniqueIdList.Add(this.TimelineDefinition.Callouts[i].TaskUniqueID);
                    }
                }

                if (this.TimelineDefinition.Milestones != null)
                {
                    for (int i = 0; i < this.TimelineDefinition.Milestones.Count; i++)
                    {
                        taskUniqueIdList.Add(this.TimelineDefinition.Milestones[i].TaskUniqueID);
                    }
                }
            }

            return taskUniqueIdList;
        }

        #endregion

        #region Commands Senders

        /// <summary>
        /// Runs when the page reports its HTML loaded. It loads the definition from the driver
        /// (throwing if there is none), extracts data for it, and sends
        /// InitializeTimelineViewCommand with the scroll offsets, with
        /// OnTimelineViewInitializationFinished as the reply handler. The font controller is reset
        /// right after sending, without waiting for that reply.
        /// </summary>
        public void OnTimelineViewHtmlLoaded()
        {
            Models.TimelineDefinition timelineDefinition = _ApplicationDriver.GetTimelineDefinition();
            if (timelineDefinition == null)
                throw new NullReferenceException(nameof(timelineDefinition));

            TimelineDefinition = timelineDefinition;

            var projectFile = _ApplicationDriver.GetProjectFile();
            TimelineData = TimelineDataExtractor.CreateTimelineDataBasedOnDefinition(timelineDefinition, projectFile);

            var regionalSetings = _ApplicationDriver.GetRegionalSettings();

            InitializeTimelineViewCommand.SetArguments(TimelineDefinition, TimelineData, regionalSetings, this._HorizontalScrollValue, this._VerticalScrollValue)
                .Call(_WebViewManager, OnTimelineViewInitializationFinished);

            SetFontControllerState();
        }

        #endregion

        #region Commands Receivers

        /// <summary>
        /// Page edits arrive here with the scroll position and selection, which are stored even
        /// when no definition comes with them. With a definition, the driver stores it and the
        /// controller reads it back, so the held copy is whatever the driver keeps; Refresh(true)
        /// then resends with skipUndoRedo set. _fontUpdated is cleared afterwards, so info dialog
        /// requests work again.
        /// </summary>
        public void OnTimelineDefinitionWebUpdated(Models.TimelineDefinition timelineDefinition, int lastSelectedTaskUID, int horizontalScrollValue, int verticalScrollValue)
        {
            this._HorizontalScrollValue = horizontalScrollValue;
            this._VerticalScrollValue = verticalScrollValue;

            this._LastSelectedTaskUID = lastSelectedTaskUID;

            if (timelineDefinition != null)
            {
                _ApplicationDriver.SetTimelineDefinition(timelineDefinition);

                var timelineDefinitionUpdated = _ApplicationDriver.GetTimelineDefinition();
                if (timelineDefinitionUpdated == null)
                    throw new NullReferenceException(nameof(timelineDefinitionUpdated));

                TimelineDefinition = timelineDefinitionUpdated;

                var projectFile = _ApplicationDriver.GetProjectFile();
                TimelineData = TimelineDataExtractor.CreateTimelineDataBasedOnDefinition(timelineDefinitionUpdated, projectFile);

                this.Refresh(true);
            }

            _fontUpdated = false;
            this.SetFontControllerState();
        }

        /// <summary>
        /// A non-negative UID opens that task's info dialog. For -1, the dialog opens with -1 only
        /// when the stored definition has nothing on the timeline, and UIDs below -1 do nothing.
        /// Returns at once while a font or text-line change is pending.
        /// </summary>
        public void ShowTaskInfoDialogForTask(int taskUniqueId)
        {
            if (_fontUpdated)
            {
                return;
            }

            try
            {
                _fontUpdated = false;

                if (taskUniqueId > -1)
                {
                    _ApplicationDriver.ShowTaskInfoDialogForTask(taskUniqueId);
                }
                else if (taskUniqueId == -1)
                {
                    var td = _ApplicationDriver.GetTimelineDefinition();
                    if (td != null)
                    {
                        var filter1 = td.Tasks.Find(t => t.TaskUniqueID >= 0 && t.OnTimeline);
                        var filter2 = td.Callouts.Find(t => t.TaskUniqueID >= 0 && t.OnTimeline);
                        var filter3 = td.Milestones.Find(t => t.TaskUniqueID >= 0 && t.OnTimeline);

                        if (filter1 == null && filter2 == null && filter3 == null)
                        {
                            _ApplicationDriver.ShowTaskInfoDialogForTask(-1);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Errors from the driver's dialog are tracked, not rethrown.
        /// </summary>
        public void ShowTaskNotesDialogForTask(int taskUniqueId)
        {
            try
            {
                _ApplicationDriver.ShowTaskNotesDialogForTask(taskUniqueId);
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        #endregion

        #region Callbacks

        /// <summary>
        /// Reply to InitializeTimelineViewCommand; the success value is ignored.
        /// </summary>
        private void OnTimelineViewInitializationFinished(bool success)
        {
            _timelineViewInitialized = true;
        }

        #endregion

        #region Timeline Functions

        /// <summary>
        /// Parameterless command; the page decides which element it applies to.
        /// </summary>
        public void DisplayAsCallout()
        {
            DisplayAsCalloutCommand.SetArguments()
                .Call(_WebViewManager);
        }

        /// <summary>
        /// Parameterless command, the counterpart of DisplayAsCallout.
        /// </summary>
        public void DisplayAsTaskBar()
        {
            DisplayAsTaskBarCommand.SetArguments()
                .Call(_WebViewManager);
        }

        /// <summary>
        /// Ignored until the page confirms initialization. After sending, the font controller is
        /// set with true, while SetFontControllerState always passes false.
        /// </summary>
        public void Zoom(TimelineDataExtractor.ZoomType zoom)
        {
            if (!_timelineViewInitialized)
                return;

            ZoomCommand.SetArguments(zoom)
                .Call(_WebViewManager);

            _ApplicationDriver.SetFontControllerState(true);
        }

        /// <summary>
        /// Adds a task bar keyed by VisibleUniqueID. If one already exists, it is put back on the
        /// timeline and the method returns without Refresh, so the page is not updated by this
        /// call. A new entry goes on timeline bar 1 with no row or format and triggers Refresh.
        /// Does nothing without a definition; errors are tracked.
        /// </summary>
        public void AddNewTaskBarToDefinition(Task task)
        {
            try
            {
                if (this.TimelineDefinition != null)
                {
                    if (this.TimelineDefinition.Tasks == null)
                    {
                        this.TimelineDefinition.Tasks = new List<Models.TaskBarDefinition>();
                    }

                    var existing = this.TimelineDefinition.Tasks.Find(t => t.TaskUniqueID == task.VisibleUniqueID);
                    if (existing != null)
                    {
                        if (!existing.OnTimeline)
                        {
                            existing.OnTimeline = true;
                        }
                        return;
                    }

                    var def = new Models.TaskBarDefinition()
                    {
                        TaskUniqueID = task.VisibleUniqueID,
                        Id = task.GUID,
                        RowIndex = null,
                        FormatId = null,
                        OnTimeline = true,
                        TimelineBarId = 1,
                        UniqueIdSource = null
                    };

                    this.TimelineDefinition.Tasks.Add(def);

                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Same pattern as task bars, with a callout of height 15 at offset 0,0 and AboveTimeline
        /// false. A new callout also gets a task bar built from it unless Tasks already holds that
        /// UID. Tasks must be non-null here, because only Callouts is created when missing.
        /// </summary>
        public void AddNewCalloutToDefinition(Task task)
        {
            try
            {
                if (this.TimelineDefinition != null)
                {
                    if (this.TimelineDefinition.Callouts == null)
                    {
                        this.TimelineDefinition.Callouts = new List<Models.CalloutDefinition>();
                    }

                    var existing = this.TimelineDefinition.Callouts.Find(c => c.TaskUniqueID == task.VisibleUniqueID);

                    if (existing != null)
                    {
                        if (!existing.OnTimeline)
                        {
                            existing.OnTimeline = true;
                        }
                        return;
                    }

                    var calloutDefinition = new Models.CalloutDefinition()
                    {
                        TaskUniqueID = task.VisibleUniqueID,
                        Id = task.GUID,
                        FormatId = null,
                        OnTimeline = true,
                        TimelineBarId = 1,
                        AboveTimeline = false,
                        UniqueIdSource = null,
                        Height = 15,
                        X = 0,
                        Y = 0
                    };

                    this.TimelineDefinition.Callouts.Add(calloutDefinition);

                    // Checking the UID first keeps a second task bar from being added when the
                    // task already has one.
                    if (!this.TimelineDefinition.Tasks.Any(t => t.TaskUniqueID == calloutDefinition.TaskUniqueID))
                    {
                        var mirroredTask = Models.TaskBarDefinition.FromCallout(calloutDefinition);
                        this.TimelineDefinition.Tasks.Add(mirroredTask);
                    }

                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Same pattern for milestones: an existing entry is only put back on the timeline, and a
        /// new one is placed at 0,0 below timeline bar 1 and then refreshed.
        /// </summary>
        public void AddNewMilestoneToDefinition(Task task)
        {
            try
            {
                if (this.TimelineDefinition != null)
                {
                    if (this.TimelineDefinition.Milestones == null)
                    {
                        this.TimelineDefinition.Milestones = new List<Models.MilestoneDefinition>();
                    }

                    var existing = this.TimelineDefinition.Milestones.Find(m => m.TaskUniqueID == task.VisibleUniqueID);
                    if (existing != null)
                    {
                        if (!existing.OnTimeline)
                        {
                            existing.OnTimeline = true;
                        }
                        return;
                    }

                    var def = new Models.MilestoneDefinition()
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
                    };

                    this.TimelineDefinition.Milestones.Add(def);

                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        #endregion

        #region Actions

        /// <summary>
        /// Reads the driver's stored definition, not the held one. It returns false when that
        /// definition is null or when the check throws.
        /// </summary>
        public bool CheckIfTaskAddedToTimeline(int taskUniqueId)
        {
            try
            {
                Models.TimelineDefinition td = _ApplicationDriver.GetTimelineDefinition();
                if (td != null)
                    return TimelineDataExtractor.CheckIfTaskAddedToTimeline(td, taskUniqueId);
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
            return false;
        }

        /// <summary>
        /// Acts on the first timeline bar only, and does nothing when there are none. A MinValue in
        /// either date clears both dates and turns custom dates off; otherwise both are stored as
        /// UTC and custom dates are turned on. For example, a set start with a MinValue finish
        /// gives two nulls and UseCustomDates false. A null definition or bar list throws and is
        /// tracked.
        /// </summary>
        public void UpDateDefinitionDates(DateTime start, DateTime finish)
        {
            try
            {
                if (TimelineDefinition.TimelineBars.Count > 0)
                {
                    Models.TimelineBarDefinition timelineBar = this.TimelineDefinition.TimelineBars[0];

                    if (start == DateTime.MinValue || finish == DateTime.MinValue)
                    {
                        timelineBar.StartDate = null;
                        timelineBar.FinishDate = null;
                        timelineBar.UseCustomDates = false;
                    }
                    else
                    {
                        timelineBar.StartDate = TimelineDataExtractor.GetDateTimeAsUtc(start);
                        timelineBar.FinishDate = TimelineDataExtractor.GetDateTimeAsUtc(finish);
                        timelineBar.UseCustomDates = true;
                    }

                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Writes all five display options together and refreshes; skipped when there is no
        /// definition or it has no Options.
        /// </summary>
        public void UpdateDateFormatOptions(int format, bool today, bool timescale, bool progress, bool dates)
        {
            try
            {
                if (this.TimelineDefinition != null && this.TimelineDefinition.Options != null)
                {
                    this.TimelineDefinition.Options.ShowToday = today;
                    this.TimelineDefinition.Options.ShowDates = dates;
                    this.TimelineDefinition.Options.DateFormat = format;
                    this.TimelineDefinition.Options.ShowTimescale = timescale;
                    this.TimelineDefinition.Options.ShowTaskProgress = progress;

                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// _fontUpdated is set before the null check, so it stays set even when nothing changes,
        /// and it blocks ShowTaskInfoDialogForTask until the next web definition update clears it.
        /// </summary>
        public void UpdateTextLinesValue(int value)
        {
            try
            {
                _fontUpdated = true;

                if (this.TimelineDefinition != null && this.TimelineDefinition.Options != null)
                {
                    this.TimelineDefinition.Options.TextLines = value;

                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Asks the page for its selected element. The answer comes through
        /// ReceiveCurrentSelectedElementCommand, whose handler branches on forRemove.
        /// </summary>
        public void RequestCurrentSelectedElement(bool forRemove)
        {
            try
            {
                GetCurrentSelectedElement.SetArguments(forRemove)
                                         .Call(_WebViewManager);

            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// forRemove chooses between removing the element from the timeline and opening its info
        /// dialog, with the UID sent by the page.
        /// </summary>
        public void ReceiveCurrentSelectedElementCommandAction(int taskUniqueId, bool forRemove)
        {
            try
            {
                if (forRemove)
                {
                    this.RemoveFromTimelineAction(taskUniqueId);
                }
                else
                {
                    this.ShowTaskInfoDialogForTask(taskUniqueId);
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }

        }

        /// <summary>
        /// Prints the hosted page through the web view and returns the PDF as a stream task.
        /// </summary>
        public Task<Stream> ExportToPdf()
        {
            return _WebViewManager.WebView.PrintToPdfStream();
        }

        /// <summary>
        /// Turns the page's callback reply into an awaitable task through a TaskCompletionSource,
        /// and passes onlyVisible to the page. The reply is read as Base64 after any data-URL
        /// prefix is removed. A decode error completes the task with null, while a failure to send
        /// the command makes the task fault.
        /// </summary>
        public Task<byte[]> ExportToPng(bool onlyVisible = false)
        {
            if (_WebViewManager == null)
                throw new NullReferenceException(nameof(_WebViewManager));

            TaskCompletionSource<byte[]> tcs = new TaskCompletionSource<byte[]>();
            Task<byte[]> task = tcs.Task;
            try
            {
                Velvario.Views.Timeline.Commands.Send.ExportToImageCommand.OnResultReceivedDelegate callback = new Views.Timeline.Commands.Send.ExportToImageCommand.OnResultReceivedDelegate((base64ImageDataString) =>
                {
                    try
                    {
                        // Extract Base64 from data URL if necessary
                        var base64String = ExtractBase64FromDataUrl(base64ImageDataString);

                        // Malformed Base64 throws FormatException, which the catch turns into a
                        // null result.
                        byte[] byteArray = Convert.FromBase64String(base64String);
                        tcs.SetResult(byteArray);
                    }
                    catch (Exception ex)
                    {
                        Tracking.TrackError(ex);
                        tcs.SetResult(null);
                    }
                });

                ExportToImageCommand.SetArguments(onlyVisible)
                     .Call(_WebViewManager, callback);
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
                tcs.SetException(ex);
            }

            return task;
        }

        /// <summary>
        /// Returns the text after the first comma, which removes a data-URL header: for example,
        /// "data:image/png;base64,xyz" gives "xyz". Text with no comma, null or empty, is returned
        /// unchanged.
        /// </summary>
        private static string ExtractBase64FromDataUrl(string dataUrl)
        {
            if (string.IsNullOrEmpty(dataUrl))
                return dataUrl;

            int commaIndex = dataUrl.IndexOf(',');
            if (commaIndex != -1)
            {
                return dataUrl.Substring(commaIndex + 1);
            }

            return dataUrl;
        }

        /// <summary>
        /// With -1, only the selection is cleared and the font controller reset. Otherwise, the
        /// task bar, callout and milestone with that UID in the driver's stored definition are
        /// marked off the timeline; they stay in their lists, and lists without the UID are left
        /// alone. The method then records DeleteItem, adopts that definition as the held one and
        /// refreshes.
        /// </summary>
        public void RemoveFromTimelineAction(int taskUniqueId)
        {
            try
            {
                if (taskUniqueId == -1)
                {
                    _LastSelectedTaskUID = -1;

                    this.SetFontControllerState();
                    return;
                }

                var td = _ApplicationDriver.GetTimelineDefinition();
                if (td == null)
                    throw new NullReferenceException("timelineDefinition");

                var task = td.Tasks.Find(t => t.TaskUniqueID == taskUniqueId);
                if (task != null)
                {
                    var index = td.Tasks.IndexOf(task);
                    td.Tasks[index].OnTimeline = false;
                }

                var callout = td.Callouts.Find(t => t.TaskUniqueID == taskUniqueId);
                if (callout != null)
                {
                    var index = td.Callouts.IndexOf(callout);
                    td.Callouts[index].OnTimeline = false;
                }

                var milestone = td.Milestones.Find(t => t.TaskUniqueID == taskUniqueId);
                if (milestone != null)
                {
                    var index = td.Milestones.IndexOf(milestone);
                    td.Milestones[index].OnTimeline = false;
                }

                // Recorded even when no list held the UID, because the lookups above only skip the
                // flag change.
                _ApplicationDriver.RegisterTimelineEditingAction(TimelineDataExtractor.TimelineTrackingActions.DeleteItem);

                this.TimelineDefinition = td;
                this.Refresh();
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        #endregion

        #region Context Menus Functions

        /// <summary>
        /// Records ShowContextMenu before dispatching, so it is tracked even for unknown element
        /// kinds, which return without a menu. px and py are passed on, but each menu is shown at
        /// x, y.
        /// </summary>
        public void ShowContextMenuForElemetAction(float x, float y, float px, float py, int taskUid, TimelineDataExtractor.ContextMenuFor forElement)
        {
            _ApplicationDriver.RegisterTimelineEditingAction(TimelineDataExtractor.TimelineTrackingActions.ShowContextMenu);

            switch (forElement)
            {
                case TimelineDataExtractor.ContextMenuFor.Timeline:
                    ShowContextMenuForTimeline(x, y, px, py);
                    break;

                case TimelineDataExtractor.ContextMenuFor.TaskBar:
                    ShowContextMenuForTaskBar(x, y, px, py, taskUid);
                    break;

                case TimelineDataExtractor.ContextMenuFor.Callout:
                    ShowContextMenuForCallout(x, y, px, py, taskUid);
                    break;

                case TimelineDataExtractor.ContextMenuFor.Milestone:
                    ShowContextMenuForMilestone(x, y, px, py, taskUid);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Throws NullReferenceException when there is no project file, and, unlike the element
        /// menus, does not catch it. The menu gets the project's language and the insert-task
        /// availability flag.
        /// </summary>
        public void ShowContextMenuForTimeline(float x, float y, float px, float py)
        {
            MPPFile mpp = _ApplicationDriver.GetProjectFile();
            if (mpp == null)
                throw new NullReferenceException(nameof(mpp));

            var contextMenu = new TimelineContextMenu(this, mpp.Lang, _isContextMenuInsertTaskFuncsAvailable);
            contextMenu.Show(x, y, _WebViewManager.WebView);
        }

        /// <summary>
        /// Shows the menu only when the driver's stored definition has a task bar with this UID;
        /// errors are tracked.
        /// </summary>
        public void ShowContextMenuForTaskBar(float x, float y, float px, float py, int taskUid)
        {
            try
            {
                MPPFile mpp = _ApplicationDriver.GetProjectFile();
                if (mpp == null)
                    throw new NullReferenceException(nameof(mpp));

                var timelineDefinition = _ApplicationDriver.GetTimelineDefinition();
                if (timelineDefinition == null)
                    throw new NullReferenceException(nameof(timelineDefinition));

                Models.TaskBarDefinition taskBarDefinition = timelineDefinition.Tasks.Find(t => t.TaskUniqueID == taskUid);

                if (taskBarDefinition != null)
                {
                    var contextMenu = new TaskContextMenu(taskUid, this, mpp.Lang);
                    contextMenu.Show(x, y, _WebViewManager.WebView);
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Shows the menu only when the stored definition has a callout with this UID; errors are
        /// tracked.
        /// </summary>
        public void ShowContextMenuForCallout(float x, float y, float px, float py, int taskUid)
        {
            try
            {
                MPPFile mpp = _ApplicationDriver.GetProjectFile();
                if (mpp == null)
                    throw new NullReferenceException(nameof(mpp));

                var timelineDefinition = _ApplicationDriver.GetTimelineDefinition();
                if (timelineDefinition == null)
                    throw new NullReferenceException(nameof(timelineDefinition));

                var calloutDefinition = timelineDefinition.Callouts.Find(t => t.TaskUniqueID == taskUid);
                if (calloutDefinition != null)
                {
                    var contextMenu = new CalloutContextMenu(taskUid, this, mpp.Lang);
                    contextMenu.Show(x, y, _WebViewManager.WebView);
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Shows the menu only when the stored definition has a milestone with this UID; errors are
        /// tracked.
        /// </summary>
        public void ShowContextMenuForMilestone(float x, float y, float px, float py, int taskUid)
        {
            try
            {
                MPPFile mpp = _ApplicationDriver.GetProjectFile();
                if (mpp == null)
                    throw new NullReferenceException(nameof(mpp));

                var timelineDefinition = _ApplicationDriver.GetTimelineDefinition();
                if (timelineDefinition == null)
                    throw new NullReferenceException(nameof(timelineDefinition));

                var miestoneDefinition = timelineDefinition.Milestones.Find(t => t.TaskUniqueID == taskUid);
                if (miestoneDefinition != null)
                {
                    var contextMenu = new MilestoneContextMenu(taskUid, this, mpp.Lang);
                    contextMenu.Show(x, y, _WebViewManager.WebView);
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Read each time a timeline menu is built, so a change applies to the next menu shown.
        /// </summary>
        public void SetContextMenuInsertTaskFuncsAvailability(bool enable)
        {
            _isContextMenuInsertTaskFuncsAvailable = enable;
        }

        #endregion

        #region ApplicationDriver Callbacks

        /// <summary>
        /// This and the four methods after it pass a request from the context menus straight to the
        /// driver, throwing NullReferenceException when there is none.
        /// </summary>
        public void ShowTextStylesDialog()
        {
            if (_ApplicationDriver == null)
                throw new NullReferenceException(nameof(_ApplicationDriver));

            _ApplicationDriver.ShowTextStylesDialog();
        }

        public void ShowAddExistingTasksDialog()
        {
            if (_ApplicationDriver == null)
                throw new NullReferenceException(nameof(_ApplicationDriver));

            _ApplicationDriver.ShowAddExistingTasksDialog();
        }

        public void InsertNewTimelineTask()
        {
            if (_ApplicationDriver == null)
                throw new NullReferenceException(nameof(_ApplicationDriver));

            _ApplicationDriver.InsertNewTimelineTask();
        }

        public void InsertNewTimelineCallout()
        {
            if (_ApplicationDriver == null)
                throw new NullReferenceException(nameof(_ApplicationDriver));

            _ApplicationDriver.InsertNewTimelineCallout();
        }

        public void InsertNewTimelineMilestone()
        {
            if (_ApplicationDriver == null)
                throw new NullReferenceException(nameof(_ApplicationDriver));

            _ApplicationDriver.InsertNewTimelineMilestone();
        }

        /// <summary>
        /// Awaits a full-size PNG and gives the bytes to the driver. The bytes are null when the
        /// page's reply could not be decoded.
        /// </summary>
        public async System.Threading.Tasks.Task CopyAsImageFullSizeToClipboard()
        {
            if (_ApplicationDriver == null)
                throw new NullReferenceException(nameof(_ApplicationDriver));

            byte[] b = await this.ExportToPng();
            this._ApplicationDriver.CopyImageToClipboard(b);
        }

        /// <summary>
        /// Same as the full-size copy, but with onlyVisible true, so only the visible part of the
        /// timeline is exported.
        /// </summary>
        public async System.Threading.Tasks.Task CopyAsImageVisibleToClipboard()
        {
            if (_ApplicationDriver == null)
                throw new NullReferenceException(nameof(_ApplicationDriver));

            byte[] b = await this.ExportToPng(true);
            this._ApplicationDriver.CopyImageToClipboard(b);
        }

        #endregion

        #region Text Styles

        /// <summary>
        /// Always passes false to the driver; in this class only Zoom passes true.
        /// </summary>
        public void SetFontControllerState()
        {
            if (_ApplicationDriver == null)
                throw new NullReferenceException(nameof(_ApplicationDriver));

            _ApplicationDriver.SetFontControllerState(false);
        }

        /// <summary>
        /// Bold, italic, underline and strikethrough all go through FormatHelper with the last
        /// selected UID, and do nothing while none is selected.
        /// </summary>
        public void OnBoldActivated(bool bold)
        {
            if (_LastSelectedTaskUID == -1)
            {
                return;
            }

            FormatHelper.OnTypographicalStyleActivated(this, bold, _LastSelectedTaskUID, FormatHelper.TypographicalStyleType.Bold);
        }

        public void OnItalicActivated(bool italic)
        {
            if (_LastSelectedTaskUID == -1)
            {
                return;
            }

            FormatHelper.OnTypographicalStyleActivated(this, italic, _LastSelectedTaskUID, FormatHelper.TypographicalStyleType.Italic);
        }

        public void OnUnderlineActivated(bool underline)
        {
            if (_LastSelectedTaskUID == -1)
            {
                return;
            }

            FormatHelper.OnTypographicalStyleActivated(this, underline, _LastSelectedTaskUID, FormatHelper.TypographicalStyleType.Underline);
        }

        public void OnStrikethroughActivated(bool strikethrough)
        {
            if (_LastSelectedTaskUID == -1)
            {
                return;
            }

            FormatHelper.OnTypographicalStyleActivated(this, strikethrough, _LastSelectedTaskUID, FormatHelper.TypographicalStyleType.Strikethrough);
        }

        /// <summary>
        /// Color changes apply to the last selected element and do not set _fontUpdated.
        /// </summary>
        public void OnColorUpdated(string value)
        {
            if (_LastSelectedTaskUID == -1)
            {
                return;
            }

            FormatHelper.OnFontTextStyleActivated(this, value, _LastSelectedTaskUID, FormatHelper.FontTextStyle.Color);
        }

        /// <summary>
        /// Font family and size changes also set _fontUpdated, which blocks the info dialog until
        /// the next web definition update. Color and background changes do not set it.
        /// </summary>
        public void OnTextStyleUpdated(string value)
        {
            if (_LastSelectedTaskUID == -1)
            {
                return;
            }

            _fontUpdated = true;
            FormatHelper.OnFontTextStyleActivated(this, value, _LastSelectedTaskUID, FormatHelper.FontTextStyle.Font);
        }

        public void OnTextSizeUpdated(string value)
        {
            if (_LastSelectedTaskUID == -1)
            {
                return;
            }

            _fontUpdated = true;
            FormatHelper.OnFontTextStyleActivated(this, value, _LastSelectedTaskUID, FormatHelper.FontTextStyle.FontSize);
        }

        /// <summary>
        /// Background color change for the last selected element; like color, it leaves
        /// _fontUpdated alone.
        /// </summary>
        public void OnBackGroundUpdated(string value)
        {
            if (_LastSelectedTaskUID == -1)
            {
                return;
            }

            FormatHelper.OnFontTextStyleActivated(this, value, _LastSelectedTaskUID, FormatHelper.FontTextStyle.BackColor);
        }

        /// <summary>
        /// Removes formatting from the last selected element only; does nothing while none is
        /// selected.
        /// </summary>
        public void ClearFormatting()
        {
            if (_LastSelectedTaskUID == -1)
            {
                return;
            }

            FormatHelper.ClearFormatting(this, _LastSelectedTaskUID);
        }

        /// <summary>
        /// Unlike the other style methods, this one has no selection check. It passes the style
        /// type, the style and the optional definition to FormatHelper together with this
        /// controller.
        /// </summary>
        public void UpdateDefinitionDefaultStyle(TextStyle style, Models.TextStyleTypes type, Models.TimelineDefinition timelineDefinition = null)
        {
            FormatHelper.UpdateDefinitionDefaultStyle(this, type, style, timelineDefinition);
        }

        #endregion
    }
}

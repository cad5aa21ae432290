/*
 * Merges several project files into one dashboard MPPFile and installs it as the form's open
 * document. ConstructDashboard builds an empty summary task, then reads each entry in
 * DashboardProjects and loads it through ProcessDashboardProject from a local path, a downloaded
 * URL stream or a Drive365 stream. It widens the dashboard's start and finish to cover every
 * loaded file and renumbers task, resource and assignment IDs through one DashboardUtility
 * instance. Resources with matching names are merged in full mode. The method then rolls up the
 * summary, replaces the previous mFile, and prepares the default view's table, sorting, filtering,
 * grouping and window split. Entries that fail to load are skipped, and one warning is shown after
 * the whole load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Screens;
using ValdeTra.Mpp;
using ValdeTra.src.util;
using System.IO;
using Velvario.GalraLix.Utils;

namespace Velvario.GalraLix
{
#pragma warning disable CA2235 // Mark all non-serializable fields
    public partial class MainSolo : DevComponents.DotNetBar.RibbonForm
#pragma warning restore CA2235 // Mark all non-serializable fields
    {
        /// <summary>
        /// Entry point for showing a dashboard. quickProcessing true keeps only each file's ID 0
        /// task and skips resources, external differences and subprojects; false merges every task,
        /// resource and assignment. The method updates mFile, views, ribbon and cursor. Per-file
        /// failures only set hasInvalidProject, so loading continues and one warning appears at the
        /// end.
        /// </summary>
        public void ConstructDashboard(MPPFile newFile, string fileName, bool quickProcessing = true)
        {
            // Lets pending window messages run before the long, blocking load starts and the
            // cursor changes.
            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            // Set by any dashboard entry that is malformed or cannot be loaded. It is checked only
            // after the try block, so it reports skipped entries without stopping the load.
            Boolean hasInvalidProject = false;

            try
            {
                // The split is removed first. The dashboard's own WindowSplit setting may split
                // the window again near the end of the load.
                RemoveSplit(); // solves window split when opening a project
                // The flag is stored on the file as well, so code that reads the file later can
                // tell which mode built it.
                newFile.DashboardQuickProcessing = quickProcessing;

                // Easy, create the ProjectTask with the name of the fileName,
                // add each we file's Tasks to the ProjectTask, set the ProjectHeader Date values, and we're done...
                Task summaryTask = DashboardUtility.CreateTask(newFile, 0);
                // The summary task is scheduled before its dates are overwritten with the sentinel
                // values below.
                summaryTask.Schedule();
                newFile.ProjectTask = summaryTask;

                ProjectHeader ph = newFile.ProjectHeader;
                // Start is set to DateTime.MaxValue, so the first loaded file's earlier start
                // always replaces it in the merge loop.
                newFile.ProjectTask.Start.Date = ph.StartDate = DateTime.MaxValue;
                System.DateTime min = DateTime.MaxValue;
                // Finish is set to DateTime.MinValue for the same reason. min and max keep the
                // extremes found, and they are still at their sentinels if no project loads.
                System.DateTime max = ph.FinishDate = newFile.ProjectTask.Finish.Date = DateTime.MinValue;
                newFile.ProjectHeader.ShowProjectSummaryTask = true;
                newFile.SetMetricsForTask(newFile.ProjectTask);
                
                //set from Global - it could have changed
                newFile.OptionsViewDate = Global.app.OptionsViewDate;
                // One DashboardUtility instance hands out every task, resource and assignment
                // unique ID below. This keeps items coming from different files from sharing IDs.
                DashboardUtility dUtilities = new DashboardUtility();

                // With no projects listed, the default view falls back to the localized task sheet
                // name.
                if (newFile.DashboardProjects.Count == 0)
                    newFile.DefaultViewName = Global.lang.FENVEVEXDictionary["kView_Task_Sheet"].ToString();
                
                // check for type on dashboard file (reports etc)
                foreach (Object nextProjectFile in newFile.DashboardProjects)
                {
                    // Each entry is a string such as "type:0path:C:\p.mpp". Entries without the
                    // "type:" prefix, or without "path:" right after the type digit, are counted
                    // as invalid and skipped.
                    string _tmp = (string)nextProjectFile;

                    MPPFile file = new MPPFile();
                    int filetype;
                    if (_tmp.IndexOf("type:") == 0)
                    {
                        _tmp = _tmp.Remove(0, "type:".Length);
                        // Only the single character after "type:" is parsed, so the type must be
                        // one digit. A non-digit throws FormatException, which reaches the outer
                        // general catch.
                        filetype = int.Parse(_tmp[0].ToString());
                        if (_tmp.IndexOf("path:") == 1)
                        {
                            // At this point _tmp is like "0path:C:\p.mpp". Removing "type:".Length
                            // + 1 = 6 characters strips the digit and the five characters of
                            // "path:", which leaves "C:\p.mpp".
                            _tmp = _tmp.Remove(0, "type:".Length + 1);
                            // 0 Local
                            if (filetype == 0)
                            {
                                try
                                {
                                    // Only missing file or folder errors are caught here. A
                                    // password error that cannot be decrypted propagates to the
                                    // outer MPPPasswordException handler and ends the whole load.
                                    file = ProcessDashboardProject(_tmp,filetype,null, quickProcessing);
                                }
                                catch (FileNotFoundException)
                                {
                                    hasInvalidProject = true;
                                    continue;
                                }
                                catch (DirectoryNotFoundException)
                                {
                                    //On Modern Web, the folders with projects are stored on cloud
                                    //The dasboard project cannot open the files remotelly
                                    hasInvalidProject = true;
                                    continue;
                                }
                            }
                            // 1 URL
                            else if (filetype == 1)
                            {
                                // The downloader writes the URL's content into this memory stream.
                                // ProcessDashboardProject then parses it instead of opening a
                                // path.
                                MemoryStream _tempStream = new MemoryStream();

                                UrlDownloader downloader = new UrlDownloader(_tempStream);
                                downloader.Download(_tmp);
                                // A download failure is reported through the downloader's flag
                                // rather than an exception. The entry is skipped.
                                if (downloader.m_failure)
                                {
                                    hasInvalidProject = true;
                                    continue;
                                }

                                file = ProcessDashboardProject(_tmp, filetype, _tempStream, quickProcessing);
                            }
                            // 2 Drive365
                            else if (filetype == 2)
                            {
                                try
                                {
                                    // Any exception while fetching or parsing a Drive365 document,
                                    // a password error included, only marks the entry invalid and
                                    // moves on.
                                    MemoryStream memoryStream = Drive365ConsumerInstance.GetDocument(_tmp) as MemoryStream;
                                    file = ProcessDashboardProject(_tmp, filetype, memoryStream, quickProcessing);
                                }
                                catch (Exception)
                                {
                                    hasInvalidProject = true;
                                    continue;
                                }
                            }
                        }
                        else
                        {
                            hasInvalidProject = true;
                            continue;
                        }
                    }
                    else
                    {
                        hasInvalidProject = true;
                        continue;
                    }

                    // The loaded file's start widens the dashboard range only when it is earlier.
                    // For example, if files start on day 10 and then day 5, the range ends at day
                    // 5, and a later file starting on day 8 leaves it unchanged.
                    if (newFile.ProjectTask.Start.Date > file.ProjectHeader.StartDate)
                    {
                        newFile.ProjectTask.Start.Date = newFile.ProjectHeader.StartDate = file.ProjectHeader.StartDate;
                        if (file.ProjectHeader.StartDate < min)
                        {
                            min = file.ProjectHeader.StartDate;
                        }

                    }

                    // Mirror of the start check for the finish: a later finish extends the
                    // dashboard's finish and max.
                    if (newFile.ProjectTask.Finish.Date < file.ProjectHeader.FinishDate)
                    {
                        newFile.ProjectTask.Finish.Date = newFile.ProjectHeader.FinishDate = file.ProjectHeader.FinishDate;
                        if (file.ProjectHeader.FinishDate > max)
                        {
                            max = file.ProjectHeader.FinishDate;
                        }
                    }

                    file.ProjectHeader.ShowProjectSummaryTask = true;

                    // set the calendar if needed!
                    if (newFile.Calendars.Count == 0)
                    {
                        // Only the first loaded file's project calendar is copied. The dashboard
                        // header names that calendar, and later files' calendars are ignored.
                        newFile.Calendars.Add(file.GetProjectCalendar());
                        newFile.ProjectHeader.Calendar = file.GetProjectCalendar().Name;
                    }

                    //load tasks
                    foreach (Task task in file.AllTasks)
                    {
                        // Every task of every file gets a fresh dashboard-wide unique ID, whether
                        // or not it is later added to newFile.AllTasks.
                        task.UniqueID = dUtilities.GetNextUniqueID();
                        // The ID 0 task is the loaded file's own summary. It is attached under the
                        // dashboard summary task, so each project appears as one branch.
                        if (task.ID == 0) // We still need to add the summary tasks as Subtasks...
                        {
                            DashboardUtility.AddSubTask(newFile.ProjectTask, task);
                            if (!quickProcessing)
                            {
                                // Adjust outline level because subtasks are initially at top loevel, now that they 
                                // are subtasks of parent task, they must have a higher level
                                foreach (Task _task in task.ParentFile.AllTasks)
                                {
                                    if (_task.ParentTask != null)
                                    {
                                        _task.OutlineLevel = _task.ParentTask.OutlineLevel + 1;
                                    }
                                }
                            }
                        }

                        // In quick mode only each file's ID 0 task joins the dashboard's task
                        // list. In full mode every task joins it and is re-owned by the dashboard
                        // file.
                        if (quickProcessing == false || task.ID == 0) // REMEMBER: add all the summaries and don't add any if MERGE == false!!!
                        {
                            task.ParentFile = newFile;
                            newFile.AllTasks.Add(task);
                        }
                    }

                    // Resources and assignments are merged only in full mode. In quick mode the
                    // dashboard has no resources from the files.
                    if (quickProcessing == false)
                    {
                        //resources
                        foreach (Resource resource in file.AllResources)
                        {
                            //check if there are resources with the same name
                            bool found = false;
                            // Resources are matched by exact Name. The first matching existing
                            // resource absorbs the incoming one, and the incoming resource itself
                            // is never added to newFile.
                            foreach (Resource resourceTemp in newFile.AllResources)
                            {
                                if (resource.Name == resourceTemp.Name)
                                {
                                    // Both ID and UniqueID are set to the existing resource's
                                    // UniqueID, so the duplicate resolves to the same identity.
                                    resource.UniqueID = resource.ID = resourceTemp.UniqueID;

                                    foreach (ResourceAssignment ra in resource.ResourceAssignments)
                                    {
                                        // Every assignment moved to the existing resource gets a
                                        // new assignment ID and points to the existing resource
                                        // and to the dashboard file.
                                        ra.AssignmentUniqueID = dUtilities.GetNextResAssignmentUniqueID();
                                        ra.m_ParentResource = resourceTemp;
                                        ra.ParentFile = newFile;

                                        ra.ResourceUniqueID = ra.ResourceID = resourceTemp.UniqueID;

                                        // add the work to the existing resource total work
                                        resourceTemp.Work = new MPPWork(newFile, (double)((resourceTemp.Work?.Work ?? 0m) + ra.Work.Duration * 60000m));

                                        resourceTemp.ResourceAssignments.Add(ra);
                                        newFile.AllResourceAssignments.Add(ra);
                                    }

                                    //set tpd List
                                    foreach (ResourceIntervalItem item in resource.TPDList.m_IntervalItems)
                                    {
                                        // The incoming resource's interval items are appended to
                                        // the existing resource's list.
                                        resourceTemp.TPDList.m_IntervalItems.Add(item);
                                    }

                                    found = true;
                                    break;
                                }
                            }
                            if (!found)
                            {
                                // A resource not seen before gets a new ID from the shared
                                // counter. Its assignments are renumbered and pointed at that ID
                                // before the resource is added.
                                resource.UniqueID = resource.ID = dUtilities.GetNextResourceUniqueID();
                                resource.ParentFile = newFile;
                                resource.Project = newFile.ProjectTask.Name;

                                foreach (ResourceAssignment ra in resource.ResourceAssignments)
                                {
                                    ra.AssignmentUniqueID = dUtilities.GetNextResAssignmentUniqueID();
                                    ra.ResourceUniqueID = ra.ResourceID = resource.UniqueID;
                                    ra.ParentFile = newFile;

                                    newFile.AllResourceAssignments.Add(ra);
                                }
                                newFile.AllResources.Add(resource);
                            }
                        }

                        //Assignments
                        foreach (ResourceAssignment ra in file.AllResourceAssignments)
                        {
                            //but could be from an unassigned task...
                            if (ra.Task.IsUnassigned)
                            {
                                ra.AssignmentUniqueID = dUtilities.GetNextResAssignmentUniqueID();
                                ra.ParentFile = newFile;
                                newFile.AllResourceAssignments.Add(ra);
                            }
                        }
                    }
                }//foreach (string FileName in newFile.DashboardProjects)

                //summary calcs. 
                newFile.ProjectHeader.StartDate = newFile.ProjectTask.Start.Date = min != System.DateTime.MaxValue ? min : System.DateTime.Now;
                // If no project loaded, min is still MaxValue, so the start becomes the current
                // time and the finish equals the start, giving a zero-length range.
                newFile.ProjectHeader.FinishDate = newFile.ProjectTask.Finish.Date = max != System.DateTime.MinValue ? max : newFile.ProjectHeader.StartDate;
                Task summary = newFile.ProjectTask;
                // Duration, work/cost and percent complete for the summary are derived after the
                // merged start and finish are final, since they depend on them.
                summary.Duration = DashboardUtility.GetDuration(summary.Start, summary.Finish);
                DashboardUtility.SetWorkCost(summary);
                DashboardUtility.SetSummaryPercent(summary, quickProcessing);

                // The summary is reset to an active, non-recurring, fixed-duration task that is
                // not a subproject. Its Project name is its own name.
                summary.Active = new MPPBool(newFile, true);
                summary.Project = summary.Name;
                summary.Recurring = new MPPBool(newFile, false);
                summary.IsSubproject = false;
                summary.Type.TaskType = MPPTaskTypeEnum.FixedDuration;
                // All ten baseline costs, durations, starts, finishes and works of the summary are
                // reset to zero or DateTime.MinValue, so no baseline values appear on the merged
                // summary.
                summary.Baseline1Cost = new MPPCost(newFile, 0);
                summary.Baseline2Cost = new MPPCost(newFile, 0);
                summary.Baseline3Cost = new MPPCost(newFile, 0);
                summary.Baseline4Cost = new MPPCost(newFile, 0);
                summary.Baseline5Cost = new MPPCost(newFile, 0);
                summary.Baseline6Cost = new MPPCost(newFile, 0);
                summary.Baseline7Cost = new MPPCost(newFile, 0);
                summary.Baseline8Cost = new MPPCost(newFile, 0);
                summary.Baseline9Cost = new MPPCost(newFile, 0);
                summary.Baseline10Cost = new MPPCost(newFile, 0);

                summary.Baseline1Duration = new MPPDuration(newFile, 0, 3);
                summary.Baseline2Duration = new MPPDuration(newFile, 0, 3);
                summary.Baseline3Duration = new MPPDuration(newFile, 0, 3);
                summary.Baseline4Duration = new MPPDuration(newFile, 0, 3);
                summary.Baseline5Duration = new MPPDuration(newFile, 0, 3);
                summary.Baseline6Duration = new MPPDuration(newFile, 0, 3);
                summary.Baseline7Duration = new MPPDuration(newFile, 0, 3);
                summary.Baseline8Duration = new MPPDuration(newFile, 0, 3);
                summary.Baseline9Duration = new MPPDuration(newFile, 0, 3);
                summary.Baseline10Duration = new MPPDuration(newFile, 0, 3);

                summary.Baseline1Finish = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline2Finish = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline3Finish = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline4Finish = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline5Finish = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline6Finish = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline7Finish = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline8Finish = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline9Finish = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline10Finish = new MPPDate(newFile, DateTime.MinValue);

                summary.Baseline1Start = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline2Start = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline3Start = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline4Start = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline5Start = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline6Start = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline7Start = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline8Start = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline9Start = new MPPDate(newFile, DateTime.MinValue);
                summary.Baseline10Start = new MPPDate(newFile, DateTime.MinValue);

                summary.Baseline1Work = new MPPWork(newFile, 0);
                summary.Baseline2Work = new MPPWork(newFile, 0);
                summary.Baseline3Work = new MPPWork(newFile, 0);
                summary.Baseline4Work = new MPPWork(newFile, 0);
                summary.Baseline5Work = new MPPWork(newFile, 0);
                summary.Baseline6Work = new MPPWork(newFile, 0);
                summary.Baseline7Work = new MPPWork(newFile, 0);
                summary.Baseline8Work = new MPPWork(newFile, 0);
                summary.Baseline9Work = new MPPWork(newFile, 0);
                summary.Baseline10Work = new MPPWork(newFile, 0);

                // Metrics are set again now that the summary's dates, duration and fields are
                // final. PostProcessing then runs on the fully merged file.
                newFile.SetMetricsForTask(summary);

                newFile.PostProcessing();

                //recalculate resources rollups
                if (quickProcessing == false)
                {
                    // In full mode each resource's rollup state is cleared before CalculateRollups
                    // runs, so the rollups are rebuilt from the merged assignments.
                    foreach (Resource resource in newFile.AllResources)
                    {
                        resource.m_Rollup_Calculated = false;
                        resource.m_Rollup_Level = 0;
                        resource.RollupAssignmentsGroup.Clear();
                        resource.CalculateRollups(false);
                    }
                }

                //SOLO specific work
                if (m_Reports != null)
                {
                    // The previous reports and the previously open file are disposed before
                    // newFile replaces mFile.
                    m_Reports.Dispose();
                    m_Reports = null;
                }

                if (mFile != null)
                {
                    mFile.Dispose();
                    mFile = null;
                }

                // AllResourcesMerged is given an empty dictionary when null, so later view code
                // has a collection to use.
                if (newFile.AllResourcesMerged == null)
                {
                    newFile.AllResourcesMerged = new SortedDictionary<string, Resource>();
                }

                mFile = newFile;
                // Report print settings are built only when a printer is available. They are bound
                // to a separate ViewData that refers to the new file.
                if (this.PrinterAvailable)
                {
                    ReportsViewData = new ViewData();
                    ReportsViewData.mFile = mFile;
                    ReportsPageSettings = new Velvario.Print.AdvancedPrintSettings(ValdeTra.Enums.PrintEnums.SettingType.Reports, ScreenTypes.None, ReportsViewData);
                    ReportsPageSettings.HasBorder = true;
                    ReportsPageSettings.HasPageNumber = true;
                    ReportsPageSettings.HasPrintButton = true;
                    ReportsPageSettings.HasPrintPreviewButton = true;
                    ReportsPageSettings.HasScalingFitInto = false;
                    ReportsPageSettings.HasScaling = true;
                    ReportsViewData.AdvancedPrintSettings = ReportsPageSettings;
                }

                if (mFile == null)
                {
                    return;
                }

                mppIsOpen = true;

                // Progress is raised in steps up to 100 as each later stage finishes.
                mFile.RaiseLoadProgressChanged(80);
                mFile.RaiseLoadProgressChanged(82);

                //update title bar
                string[] array = fileName.Split('\\');
                // The title shows only the part after the last backslash. For example,
                // "C:\work\plan.mspd" shows "plan.mspd", and a name without backslashes is shown
                // as given.
                SetRibbonControlText(array[array.Length - 1]);

                //set lang
                mLanguage = mFile.Lang.Language;
                
                // Views must be built before the default view is looked up in mFile.Views below.
                ConstructViews();

                mFile.RaiseLoadProgressChanged(85);

                // Now lets make sure we create a table that includes all the sub file columns as well...
                ViewData view = mFile.Views[mFile.DefaultViewName];

                // A dedicated "Dashboard" table is built only when the default view is the
                // localized task sheet and the file lists dashboard columns.
                if (view.Name == Global.lang.FENVEVEXDictionary["kView_Task_Sheet"].ToString() &&
                    mFile.DashboardColumns != null && mFile.DashboardColumns.Count != 0)
                {
                    Table t = new Table("Dashboard", false, mFile.Lang);
                    t.AutoAdjust = true;
                    t.DateFormat = 255;

                    //set the Table Name so the grid knows what table to use!
                    view.TableName = "Dashboard";

                    // Field type 23 always comes first with width 7. The loop skips 23 so that
                    // column is not added twice.
                    Column col = new Column(t);
                    col.FieldType = 23;
                    col.AlignTitle = col.AlignData = 1;
                    col.Width = 7;
                    col.HeaderWrapping = true;
                    t.addColumn(col);

                    foreach (int il in mFile.DashboardColumns)
                    {
                        if (il == 23)
                            continue;
                        col = new Column(t);
                        col.FieldType = (int)il;
                        col.AlignTitle = col.AlignData = 1;
                        // Field 14 gets width 50, field 29 width 30, and every other listed field
                        // width 20.
                        if (il == 14) col.Width = 50;
                        else if (il == 29) col.Width = 30;
                        else col.Width = 20;
                        col.HeaderWrapping = true;
                        t.addColumn(col);
                    }// foreach (int il in mFile.DashboardColumns)
                    view.Table = t;
                }// if (newFile.IsDashboard && newFile.DashboardColumns.Count != 0) {

                //set the items to show and items
                if (view.ItemsType == ClassType.Task)
                {
                    // Sorting works on a clone of the file's task list. The sorted result in
                    // AllItemsSorted then becomes the view's displayed list.
                    view.AllTasks = (ValdeTra.Support.Collections.ArrayList)mFile.AllTasks.Clone();
                    SortFunctions f = new SortFunctions(view.ItemsType, mFile);
                    f.Sort(view);

                    // The sorted tasks are the ones now displayed...
                    view.AllTasks = (ValdeTra.Support.Collections.ArrayList)view.AllItemsSorted.Clone();
                }
                else
                {
                    view.AllResources = (ValdeTra.Support.Collections.ArrayList)mFile.AllResources.Clone();
                    SortFunctions f = new SortFunctions(view.ItemsType, mFile);
                    f.Sort(view);
                    view.AllResources = (ValdeTra.Support.Collections.ArrayList)view.AllItemsSorted.Clone();
                }

                // The first filter whose name equals the default filter name and whose type
                // matches the view's item type becomes the view filter.
                ResetDefaultFilter = true;
                foreach (Filter filter in mFile.Filters)
                {
                    if (filter.Name == mFile.DefaultFilterName && filter.Type == view.ItemsType)
                    {
                        view.Filter = filter;
                        break;
                    }
                }

                //set the items in the dashboard defined to be in the summary
                if (mFile.DefaultVisibleItems != null)
                {
                    ValdeTra.Support.Collections.ArrayList temp = (ValdeTra.Support.Collections.ArrayList)view.AllTasks.Clone();
                    if (view.ItemsType == ClassType.Task)
                    {
                        view.AllTasks.Clear();
                        foreach (Task task in temp)
                        {
                            if (mFile.DefaultVisibleItems.Contains(task.UniqueID))
                                view.AllTasks.Add(task);
                            else
                            {
                                bool shouldShow = false;
                                Task p = task.ParentTask;

                                // A task not listed is still shown if any ancestor is both listed
                                // and collapsed. For example, with C under B under A and A listed
                                // and collapsed, C is kept even though B and C are not listed.
                                while (p != null)
                                {
                                    if (mFile.DefaultVisibleItems.Contains(p.UniqueID) && p.Collapsed)
                                    {
                                        shouldShow = true;
                                        break;
                                    }
                                    p = p.ParentTask;
                                }

                                if (shouldShow)
                                    view.AllTasks.Add(task);
                            }
                        }
                    }
                    else //resources
                    {
                        // For resources, the listed IDs decide both which resources are shown and
                        // their order. IDs with no matching resource are skipped.
                        ValdeTra.Support.Collections.SortedList sorted = new ValdeTra.Support.Collections.SortedList();

                        //fill the SortedList
                        foreach (Resource res in view.AllResources)
                        {
                            sorted.Add(res.UniqueID, res);
                        }

                        view.AllResources.Clear();

                        //show those resources that are defined to display
                        foreach (int resUniqueId in mFile.DefaultVisibleItems)
                        {
                            if (sorted.Contains(resUniqueId))
                                view.AllResources.Add(sorted[resUniqueId]);
                        }
                    }
                }
                else if (view.Filter != null && !view.Filter.IsNoFilter && !view.Filter.RequestValues)
                {
                    // The filter is applied only if it is real and asks for no input values, since
                    // no prompt can be shown during loading.
                    if (view.ItemsType == ClassType.Task)
                        view.AllTasks = view.Filter.FilterList(view.AllTasks, false, view.Name);
                    else
                        view.AllResources = view.Filter.FilterList(view.AllResources, false, view.Name);
                }

                // After filtering, the auto filter runs on tasks when active, and then grouping
                // runs for either item type.
                if (view.ItemsType == ClassType.Task && mFile.AutoFilterActive)
                      view.AllTasks = view.AutoFilter.AutoFilterList(view.AllTasks, view.Name);
                
                //swimlanes
                if (view.ItemsType == ClassType.Task)
                    view.AllTasks = view.Group.GroupList(view.AllTasks, mFile, view.Name);
                else
                    view.AllResources = view.Group.GroupList(view.AllResources, mFile, view.Name);

                mFile.RaiseLoadProgressChanged(87);

                // The unassigned resource is taken from the newly loaded file before views are
                // switched.
                UnassignedRes = mFile.GetNewUnassigned();

                SetRibbonState(true);
                
                    //show first Dashboard view
                    activeView = upperView = null;
                    SwitchToView(mFile.DefaultViewName, false, ValdeTra.src.support.Tracking.Tracking.SwitchViewTrigger.DEFAULT_VIEW);
                

                // When the file asks for a split window, the lower view is opened and focus
                // returns to the upper view, which becomes the active one.
                if (mFile.WindowSplit)
                {
                    SplitWindow();
                    SwitchToLowerView(mFile.DefaultViewBottomName);
                    activeView = upperView;
                    upperView.Focus();
                    SetRibbonStateView();
                }
                mFile.RaiseLoadProgressChanged(95);

                // Only outline level 1 is shown at first, which is the per-project summaries under
                // the dashboard summary.
                activeView.ShowLevel(1);

                mFile.RaiseLoadProgressChanged(100);

                // The external link form opens only when the header enables it and the file
                // reports visible differences.
                if (mFile.ProjectHeader.ShowExternaLinkForm)
                {
                    if (mFile.HasVisibleDifferences())
                    {
                        buttonItemProjectsLinks_Click(null, null);
                    }
                }

                // Sprint management runs last, on the fully built and displayed file.
                mFile.Sprints.ManageSprints(false, default(DateTime), false);
            }

            catch (MPPPasswordException)
            {
                // A password error that could not be decrypted resets the UI and opens an empty
                // new file. The early return skips the final cursor, IsXML and invalid-project
                // steps below.
                this.Cursor = Cursors.Default;
                UpdateStatus(0); //clear
                SetRibbonState(true);
                FileNew(MPPFile.AgileMethodologies.UNDEFINED);
                return;
            }
            catch (MPXException ex)
            {
                // Only the invalid-file message, whether localized or as the raw key, shows a
                // warning. Other MPXException messages are passed over silently, and both cases
                // continue to the final steps.
                if (ex.Message == Lang.ValueForKeyNewLine("kException_InvalidFile") || ex.Message == "kException_InvalidFile")
                {
                    TalvaDor.HMessageBox.Show(this, Lang.ValueForKeyNewLine("kException_InvalidFile"), ApplicationName + " [" + EltaVo.ErrorHandler.version + "]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                UpdateStatus(0); //clear
                Solo.ErrorDialog(Name, "DashboardFileOpen", e);
            }

            // The final steps run after a success and after the MPX and general error handlers.
            if (mFile != null)
                mFile.IsXML = true;
            SetRibbonState(true);
            this.Cursor = Cursors.Default;
            // One combined warning covers all skipped entries rather than one message per file.
            if (hasInvalidProject)
            {
                //Show messageBox if one of the dashboard projects was not successfully opened
                TalvaDor.HMessageBox.Show(Global.lang.ValueForKey("kDashboard_InvalidProjects"), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning, null, null);
            }


            // Bar sizes are recalculated when the side container is visible, since the ribbon and
            // views changed.
            if (erixContainer.Visible)
            {
                UpdateBarsSizeOnErixShow();
            }
        }

        /// <summary>
        /// Loads one dashboard entry into a new MPPFile flagged as a dashboard project. Type 0
        /// reads from filePath; types 1 and 2 use the given stream. In full mode it also computes
        /// external differences, links subprojects and loads resource data. On a password error it
        /// decrypts and calls itself once more with retryDecrypted true.
        /// </summary>
        private MPPFile ProcessDashboardProject(string filePath, int projectType, MemoryStream stream, bool quickProcessing, bool retryDecrypted = false)
        {
            MPPFile file = new MPPFile(filePath, 0, this.Lang, this.GetGlobalMPP())
            {
                SearchSubfolders = this.SearchSubfolders,
                IsDashboardProject = true
            };

            System.IO.Stream orginalStream = null;
            try
            {
                // On the retry the already decrypted stream is used as is, and the path or
                // downloaded stream is not read again.
                if (retryDecrypted)
                    orginalStream = stream;
                else
                {
                    // Type 0 opens the local path; types 1 and 2 parse the stream the caller
                    // downloaded. Any other type leaves the stream null.
                    switch (projectType)
                    {
                        case 0:///local
                            orginalStream = EltaVo.StreamUtils.GetReadStream(filePath);
                            break;
                        case 1:///url
                        case 2:///drive365 
                            orginalStream = stream;
                            break;
                    }
                }

                // Parsing happens here, and a password-protected file throws MPPPasswordException
                // to the handler at the end of this method.
                file.Reprocess(orginalStream);

                //set from Global - it could have changed
                file.OptionsViewDate = Global.app.OptionsViewDate;

                if (!quickProcessing)
                {
                    EltaVo.ExternalTasks.ComputeExternalDifferences(file, this.GetGlobalMPP);
                }

                if (!quickProcessing)
                {
                    // Compare all the subproject opened with set in the .mspd file
                    // because if you validated the close openning the subproject file, the sproject file is not linked to the task
                    // BUT it needs to be opened everytime we open the project file
                    if (projectType == 0)
                    {
                        // For local files, each recorded subproject is matched to its task by
                        // unique ID. The task is given the local subproject path and the
                        // subproject is opened when it can be found.
                        for (int i = 0; i < file.SubProjectsInfo.Count; i++)
                        {
                            SubprojectInfo subProjectInfo = (SubprojectInfo)file.SubProjectsInfo.GetByIndex(i);
                            for (int j = 0; j < file.AllTasks.Count; j++)
                            {
                                Task task = (Task)file.AllTasks[j];
                                if (subProjectInfo.TaskUniqueId == task.UniqueID)
                                {
                                    // Store the SubProject File
                                    task.SubprojectFile = subProjectInfo.SubProjectLocalPath;

                                    System.IO.FileInfo fiSP = null;
                                    try
                                    {
                                        if (subProjectInfo.BrowsePath != null)
                                        {
                                            // A browse path starting with "<>" is used without
                                            // checking disk, so fiSP stays null and the task's own
                                            // browse path is passed to the open form. Otherwise
                                            // the file must exist.
                                            if (subProjectInfo.BrowsePath.StartsWith("<>") || (fiSP = new System.IO.FileInfo(subProjectInfo.BrowsePath)).Exists)
                                            {
                                                // found, open it
                                                OpenSubproject os = new OpenSubproject(file, task, null);
                                                os.txtSP.Text = fiSP != null ? fiSP.FullName : task.SubPrjInfo.BrowsePath;
                                                os.cmdOpen_Click(null, null);
                                                os.Dispose();
                                                j = 0;
                                            }
                                        }
                                        // After the first matching task, the inner scan stops. The
                                        // break is skipped if the FileInfo constructor throws
                                        // NotSupportedException, so the scan goes on.
                                        break;
                                    }
                                    catch (NotSupportedException) // Unsupported path format exception on system.io.fileinfo constructor on Amazon Web Services linux server
                                    {

                                    }

                                }
                            }
                        }
                    }
                    else if (projectType == 1)
                    {
                        // For URL files only the subproject path is recorded on each matching
                        // task, and nothing is opened.
                        foreach (SubprojectInfo subProjectInfo in file.SubProjectsInfo.Values)
                        {
                            foreach (Task task in file.AllTasks)
                            {
                                if (subProjectInfo.TaskUniqueId == task.UniqueID)
                                {
                                    // Store the SubProject File
                                    task.SubprojectFile = subProjectInfo.SubProjectLocalPath;
                                    break;
                                }
                            }
                        }
                    }
                }

                //need full file load - load resources (upon request)
                if (!quickProcessing)
                {
                    // Resource data is parsed only in full mode, since quick mode never merges
                    // resources.
                    file.reprocessResourceData();
                }

                return file;
            }
            catch (MPPPasswordException)
            {
                // If decryption yields no stream, the original password exception is rethrown to
                // ConstructDashboard. Otherwise the result is copied into a memory stream rewound
                // to position 0 and parsed again.
                System.IO.Stream _tempDecriptedStream = DecryptEncryptedMppStream(orginalStream, file.FileName);
                if (_tempDecriptedStream == null)
                {
                    throw;
                }
                else
                {
                    MemoryStream streamD = new MemoryStream();
                    _tempDecriptedStream.CopyTo(streamD);
                    streamD.Seek(0, System.IO.SeekOrigin.Begin);
                    retryDecrypted = true;
                    return ProcessDashboardProject(filePath, projectType, streamD, quickProcessing, retryDecrypted);
                }
            }


        }

        /// <summary>
        /// Stores the URL to open and returns true, or returns false only if storing it throws.
        /// </summary>
        public bool SetURLForOpening(string _url)
        {
            bool _valid = true;
            try
            {
                m_URLAddress = _url;
            }
            catch (Exception)
            {
                _valid = false;
            }
            return _valid;
        }

        /// <summary>
        /// Records that a download completed by setting the success flag.
        /// </summary>
        public void SetSuccesfulDownload()
        {
            m_SuccesfulDownload = true;
        }
    }
}

/*
 * Switches the form between project views and keeps the ribbon, undo buttons and overlays in step
 * with the view shown. SwitchToView is the entry point: it checks gates (unsaved AI report, risk
 * feature, plan and login, split-window limits), then routes a single-layout request to
 * SwitchToUpperView or SwitchToLowerView depending on which pane is active, or fills both panes
 * for a two-view layout. Those two methods rebuild the chosen ScreenControl, reload its filter,
 * refill it from mFile, and sync splitter and timescale scroll bars between panes. Shared form
 * fields such as activeView, upperView, lowerView, SwitchFill, LoadFilter-related flags and
 * mFile.ActiveViewData carry state between these calls. Other entry points open a file from a URL
 * or start a new file from a language-specific template stream.
 */
using System;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using Velvario.GalraLix.Controls;
using Velvario.GalraLix.Screens;
using DevComponents.DotNetBar;
using ValdeTra.src.support;
using ValdeTra.src.support.Tracking;
using ValdeTra.Mpp;
using Velvario.GalraLix.src.Forms;
using Velvario.GalraLix.src.UPS;
using Velvario.Print;
using TalvaDor;
using EltaVo;

namespace Velvario.GalraLix
{
    public partial class MainSolo : RibbonForm
    {
        /// <summary>
        /// Downloads a file into memory and opens it as a project. The loading box is disposed on
        /// every return path because everything runs inside its using block. afterOpen runs only
        /// after a successful download and FileOpen call.
        /// </summary>
        private void FileOpenURL(string _addres, string name = null, Action afterOpen = null)
        {
            using (LoadingBox loadingBox = new LoadingBox(this, Lang.ValueForKey("kFile_LoadingMsg") + "...", hmmViewOnly: true))
            {
                // Lets the loading box paint before the blocking download starts.
                Application.DoEvents();
                Cursor = Cursors.WaitCursor;

                if (_addres == null)
                    return;

                if (_addres == "")
                    return;

                // The address and stream are stored in form fields rather than locals; both are
                // cleared at the end of the call.
                m_URLAddress = _addres;

                m_fileDownloaded = new System.IO.MemoryStream();
                // Reset before each download so a value left from an earlier call cannot cause
                // this one to open a stale stream.
                m_SuccesfulDownload = false;

                string[] splitAddress = m_URLAddress.Split('/');
                string urlFilename = splitAddress[splitAddress.Length - 1];
                Utils.UrlDownloader downloader = new Utils.UrlDownloader(m_fileDownloaded);

                downloader.Download(m_URLAddress);

                Cursor = Cursors.Default;

                if (m_SuccesfulDownload)
                {
                    // Opens with the Other methodology and the "URL" source tag; an explicit name
                    // wins over the name taken from the address.
                    FileOpen(m_fileDownloaded, name ?? urlFilename, ValdeTra.Mpp.MPPFile.AgileMethodologies.Other, false, null, "URL");
                    afterOpen?.Invoke();
                }

                m_fileDownloaded = null;
                m_URLAddress = "";
            }
        }

        /// <summary>
        /// Builds a project named "Global.xml" from the same start template that FileNew uses, then
        /// marks it as global with the current language and date options.
        /// </summary>
        public MPPFile GetGlobalMPP()
        {
            MPPFile file = new MPPFile("Global.xml", 0, Lang);
            file.SetGlobal(GetNewFileStream(), Lang, this.OptionsViewDate);
            return file;
        }

        /// <summary>
        /// Opens the language template as an unsaved "Project1" with the chosen methodology. It
        /// then resets fileLocation so a later save has no existing path to write to.
        /// </summary>
        public void FileNew(MPPFile.AgileMethodologies methodology = MPPFile.AgileMethodologies.Other)
        {
            FileOpen(GetNewFileStream(), "Project1", methodology, true);
            fileLocation = new Sources.Utils.FileLocation();
        }

        /// <summary>
        /// The template path is built from the app path and the language code, so a ShortLanguage
        /// of "de" reads "\startde.dat" under Global.mAppPath.
        /// </summary>
        internal Stream GetNewFileStream()
        {
            return StreamUtils.GetReadStream(Global.mAppPath + String.Format("\\start{0}.dat", Lang.ShortLanguage));
        }

        /// <summary>
        /// Setting this also copies the value to the drawing library's global app object, so both
        /// sides agree on whether a view fill is in progress.
        /// </summary>
        public bool SwitchFill
        {
            get => m_SwitchFill;
            set
            {
                m_SwitchFill = value;
                VelvarioDrawing_PCL.Global.app.SwitchFill = value;
            }
        }

        /// <summary>
        /// Clears the undo history. Undo buttons are disabled directly, while redo buttons still
        /// follow CanRedo after the reset. It does nothing when no file or undo manager is loaded.
        /// </summary>
        protected void ResetUndo()
        {
            if (mFile != null && mFile.undoManager != null)
            {
                mFile.undoManager.ResetActions();
                buttonItemQatUndo.Enabled = false;
                buttonItemQatRedo.Enabled = mFile.undoManager.CanRedo;
                buttonItemUndo.Enabled = false;
                buttonItemRedo.Enabled = mFile.undoManager.CanRedo;
            }
        }

        /// <summary>
        /// Main view switch. requestedByUser controls whether an undo entry is registered,
        /// changesWereMade is set and the switch is tracked. Several gates return early and leave
        /// the current view in place.
        /// </summary>
        public void SwitchToView(string mViewName, bool requestedByUser = false, Tracking.SwitchViewTrigger trigger = Tracking.SwitchViewTrigger._unknown)
        {
            // Start time for the tracked switch duration.
            var previousTime = DateTime.Now;
            // Leaving an AI status report first asks it to handle unsaved changes. The callback
            // retries the whole switch after a one-second pause. A false result stops this
            // attempt.
            if (upperView is Screens.AiStatusReport.AiStatusReportScreen ai)
            {
                var switchProceed = ai.CheckAndHandleUnsavedChangesBeforeLeave(() =>
                {
                    System.Threading.Thread.Sleep(1000);
                    this.SwitchToView(mViewName, requestedByUser, trigger);
                });
                if (switchProceed == false)
                    return;
            }

            // Undo and redo buttons are refreshed from the current file before any gate can
            // return.
            if (mFile != null && mFile.undoManager != null)
            {
                buttonItemQatUndo.Enabled = mFile.undoManager.CanUndo;
                buttonItemQatRedo.Enabled = mFile.undoManager.CanRedo;
                buttonItemUndo.Enabled = mFile.undoManager.CanUndo;
                buttonItemRedo.Enabled = mFile.undoManager.CanRedo;
            }
			
            // Agile tabs and view-change listeners are updated even if CheckView then rejects the
            // name.
            ToggleAgileTabs();
            ApplicationChangedView?.Invoke();

            if (CheckView(mViewName) == false)
                return;

            var viewData = mFile.Views[mViewName];
            // Tracking uses the English view name when one exists, so tracked names do not depend
            // on UI language.
            var mViewName_ = !string.IsNullOrEmpty(viewData.EnglishName) ? viewData.EnglishName : mViewName; // For tracking
            // Risk View needs the risk feature. If the feature is usable but risk management is
            // off, an alert is shown; its callback re-runs this switch. In the lower pane of a
            // split window only a warning is shown.
            if (viewData.EnglishName == "Risk View")
            {
                if (CanUseRiskFeature())
                {
                    if (!mFile.RiskManagement.Enabled)
                    {
                        if (!IsWindowSplit || !activeView.IsLower)
                            RiskNotEnabledAlert.Show(() =>
                            {
                                this.SwitchToView(mViewName, requestedByUser, trigger);
                            });
                        else
                            HMessageBox.Show(Global.lang.ValueForKey("kFRMMainSolo_LowerViewError"), Global.app.ApplicationName,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // On every blocked risk path, focus goes back to the current view and no
                        // switch happens.
                        activeView.Focus();
                        return;
                    }
                }
                else
                {
                    activeView.Focus();
                    return;
                }
            }
            else if (viewData.EnglishName == "Enterprise Team Planner")
            {
                if (!IsWindowSplit || !activeView.IsLower)
                {
                    if (!UPSHelper.Instance.IsLoggedIn())
                    {
                        UPSHelper.Instance.ShowGetStartedDialog(src.Utils.HTrack.Events.HPP_WhyUpgrade_EnterPriseTeamPlanner, false, () =>
                        {
                            this.SwitchToView(mViewName, requestedByUser, trigger);
                        });
                        return;
                    }
                    if (!UPSHelper.Instance.IsActiveBusinessPlan())
                    {
                        UPSHelper.Instance.ShowBusinessPlanUpgrade(src.Utils.HTrack.Events.HPP_WhyUpgrade_EnterPriseTeamPlanner);
                        return;
                    }
                }
                else
                {
                    HMessageBox.Show(Global.lang.ValueForKey("kFRMMainSolo_LowerViewError"), Global.app.ApplicationName,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Ribbon tabs are set from the English name, because HideDesignTabIfNeed compares with
            // fixed names.
            HideDesignTabIfNeed(viewData.EnglishName);

            // The timeline screen cannot share a split window, so the split is removed before the
            // split checks below.
            if (mViewName == _timelineScreenViewName && IsWindowSplit)
                RemoveSplit();

            // Report designer and timeline screens are refused while the window is still split.
            if (IsWindowSplit)
            {
                if (viewData.ScreenType == ScreenTypes.ReportDesigner
                    || viewData.ScreenType == ScreenTypes.Timeline)
                {
                    HMessageBox.Show(Global.lang.ValueForKey("kFRMMainSolo_SplitViewError"), Global.app.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    activeView.Focus();
                    return;
                }
                
            }

            // Recorded in the file's activity history before the layout is chosen, even if a later
            // step returns.
            mFile.UserActivityHistory.AddSwitchViewActivity(mViewName);
            // Resource Sheet and the timeline screen each pick their own ribbon tab, compared by
            // localized name.
            if (mViewName == Lang.ValueForKey("kView_Resource_Sheet"))
                RibbonControl.SelectedRibbonTabItem = ribbonTabItemTeam;
            if (mViewName == Lang.ValueForKey(_timelineScreenViewKeyName))
                RibbonControl.SelectedRibbonTabItem = ribbonTabItemTimelineFormat; 
			
            // Single layout: the requested view replaces whichever pane is active, upper or lower.
            if (viewData.Layout == ValdeTra.Mpp.ViewData.LayoutType.Single) //if one view was requested
            {
                if (activeView == upperView) // if it came from upper view
                {
                    if (requestedByUser)
                    {
                        // The undo entry is registered before switching, while activeView and
                        // ActiveViewData still describe the view being left. Its callback calls
                        // SwitchToUpperView directly, so undoing skips all gates above and
                        // registers nothing new.
                        if (activeView != null && activeView.View != null && mFile.ActiveViewData != null)
                        {
                            mFile.undoManager.RegisterAction(UndoRedo.ActionType.SwitchView, (Action<string>)((vn) =>
                            {
                                this.SwitchToUpperView(vn, false);
                            }));
                        }
                    }

                    this.SwitchToUpperView(mViewName, false);
                    // The shown view's data becomes the file's active view data, which
                    // IsCurrentScreenReportDesign and later calls read.
                    mFile.ActiveViewData = activeView.View;

                    if (requestedByUser)
                    {
                        changesWereMade = true;
                        Tracking.Track_Switch_View(mViewName_, DateTime.Now - previousTime, trigger);
                    }
                    UpdateViewSelector(mViewName);
                    return;
                }
                else if (activeView == lowerView) //if they select our lowerView (item collection view)
                {
                    // Calendar, resource sheet, report designer, timeline and risk screens cannot
                    // go into the lower pane. A name missing from mFile.Views skips this check.
                    ValdeTra.Mpp.ViewData view = null;
                    mFile.Views.TryGetValue(mViewName, out view);

                    if (view != null)
                    {
                        if (view.ScreenType == ScreenTypes.Calendar
                            || view.ScreenType == ScreenTypes.ResourceSheet
                            || view.ScreenType == ScreenTypes.ReportDesigner
                            || view.ScreenType == ScreenTypes.Timeline
                            || view.IsRisk)
                        {
                            HMessageBox.Show(Global.lang.ValueForKey("kFRMMainSolo_LowerViewError"), Global.app.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            activeView.Focus();
                            return;
                        }
                    }

                    if (requestedByUser)
                    {
                        // The lower-pane undo entry replays through SwitchToLowerView in the same
                        // way.
                        mFile.undoManager.RegisterAction(UndoRedo.ActionType.SwitchView, (Action<string>)((vn) =>
                        {
                            this.SwitchToLowerView(vn, false);
                        }));
                    }

                    // Report designer and timeline asked for in the lower pane of a split window
                    // drop the split and open full size instead. These branches return before
                    // ActiveViewData is updated.
                    if (mViewName == _reportDesignerName && IsWindowSplit) //if the report designer is requested while we already have a split view, remove the split
                    {
                        RemoveSplit();
                        SwitchToReportDesigner(true);
                        UpdateViewSelector(mViewName);
                        return;
                    }
                    else if (mViewName == _timelineScreenViewName && IsWindowSplit)
                    {
                        RemoveSplit();
                        SwitchToTimelineScreen();
                        UpdateViewSelector(mViewName);
                        return;
                    }
                    else
                    {
                        SwitchToLowerView(mViewName);
                        UpdateViewSelector(mViewName);
                    }
					
                    // Only the plain lower-pane switch updates ActiveViewData and tracking here,
                    // then falls through to the splitter and selector updates at the end.
                    mFile.ActiveViewData = activeView.View;

                    if (requestedByUser)
                    {
                        changesWereMade = true;
                        Tracking.Track_Switch_View(mViewName_, DateTime.Now - previousTime, trigger);
                    }
                }
            }
            else // if two view was requested
            {
                // Two-view layout: ViewTop goes in the upper pane and ViewBottom in the lower one.
                // Whichever pane is switched last becomes activeView. In an already split window
                // that is the lower pane. After a new split it is the upper pane.
                if (IsWindowSplit)
                {
                    SwitchToUpperView(viewData.ViewTop, false);
                    SwitchToLowerView(viewData.ViewBottom);
                }
                else
                {
                    SplitWindow();
                    SwitchToLowerView(viewData.ViewBottom);
                    SwitchToUpperView(viewData.ViewTop, false);
                }
                if (requestedByUser)
                {
                    changesWereMade = true;
                    Tracking.Track_Switch_View(mViewName_, DateTime.Now - previousTime, trigger);
                }

                // Treated as entering the upper panel after both panes are filled.
                OnPanelEnter(this.viewContainer.Panel1, null);
            }

            // Screens with an internal splitter reapply their current splitter distance after the
            // switch.
            if (this.AllViews.Contains(mViewName))
            {
                ScreenControl sc = (ScreenControl)AllViews[mViewName];
                if (sc.HasSplitter)
                {
                    sc.UpdateSplitterPosition(sc.SplitterDistance);
                }
            }

            this.UpdateViewSelector(mViewName);
        }

        /// <summary>
        /// Timeline, Task Form and Enhanced Calendar give focusPanel1 a width of 1 and all other
        /// views 0, keeping its height. The selector then receives the calendar display name from
        /// GetDisplayCalendarViewName.
        /// </summary>
        private void UpdateViewSelector(string viewName)
        {
            if(viewName == Lang.ValueForKey(_timelineScreenViewKeyName) || viewName == Lang.ValueForKey("kView_Task_Form") || viewName == Lang.ValueForKey("kView_EnhancedCalendar"))
            { 
                focusPanel1.Size = new Size(1, focusPanel1.Height);
            }
            else
            {
                focusPanel1.Size = new Size(0, focusPanel1.Height);
            }
            viewName = this.GetDisplayCalendarViewName(viewName);
            this.viewSelector.UpdateForView(viewName);
        }

        public bool IsCurrentScreenReportDesign()
        {
            // When there is no active view data, the left side is null and the result is false for
            // a non-null designer name.
            return mFile.ActiveViewData?.Name == _reportDesignerName;
        }

        /// <summary>
        /// Only the Gantt chart, resource sheet, team planner and task sheet screens have their
        /// cell editor closed. Other screen types keep any edit in progress.
        /// </summary>
        public void EndCurrentEditingGridCellIfNeed()
        {
            if (activeView != null)
            {
                //end editing grid cell when we move to other view
                if (activeView is Screens.Gantt_Chart.SGanttChart
                    || activeView is Screens.Resource_Sheet.SResourceSheet
                    || activeView is Screens.Team_Planner.STeamPlanner
                    || activeView is Screens.Task_Sheet.STaskSheet)
                    activeView.CloseEditControl();
            }
        }

        /// <summary>
        /// Report designer shows Design and hides both format tabs. "Timeline" shows the timeline
        /// format tab and leaves Design as it was. Any other view hides Design, restores Format and
        /// selects the Task tab.
        /// </summary>
        private void HideDesignTabIfNeed(string viewName)
        {
            if (viewName == _reportDesignerName)
            {
                ribbonTabItemDesign.Visible = true;
                ribbonTabItemFormat.Visible = false;
                ribbonTabItemTimelineFormat.Visible = false;
            }
            else if (viewName == "Timeline")
            {
                ribbonTabItemFormat.Visible = false;
                ribbonTabItemTimelineFormat.Visible = true;
            }
            else
            {
                ribbonTabItemDesign.Visible = false;
                ribbonTabItemFormat.Visible = true;
                ribbonTabItemTimelineFormat.Visible = false;
                RibbonControl.SelectedRibbonTabItem = ribbonTabItemTask;
            }
            ribbonControl.Refresh();
        }

        public void ToggleAgileTabs()
        {
            /*
             * Determine what tabs to display based on whether or not the current project
             * follows an agile methodtology
             */

            if (mFile == null) return;

            // Tabs change only when the methodology differs from the one cached at the last call.
            // Repeated calls for the same project cost nothing.
            if (oldAgileMethodology != mFile.AgileMethodology)
            {
                if (mFile.AgileMethodology == MPPFile.AgileMethodologies.Other)
                {
                    ribbonTabItemScrum.Visible = false;
                    ribbonTabItemKanban.Visible = false;
                }
                else if (mFile.AgileMethodology == MPPFile.AgileMethodologies.Scrum)
                {
                    ribbonTabItemScrum.Visible = true;
                    ribbonTabItemKanban.Visible = false;
                }
                else if (mFile.AgileMethodology == MPPFile.AgileMethodologies.Kanban)
                {
                    ribbonTabItemScrum.Visible = false;
                    ribbonTabItemKanban.Visible = true;
                }

                // A selected Scrum or Kanban tab always moves to Task on a methodology change,
                // even if that tab stays visible. For example, Scrum to Kanban still leaves the
                // Task tab selected.
                if (ribbonControl.SelectedRibbonTabItem == ribbonTabItemScrum ||
                   ribbonControl.SelectedRibbonTabItem == ribbonTabItemKanban)
                {
                    ribbonControl.SelectedRibbonTabItem = ribbonTabItemTask;
                }

                // Cached so the next call can detect a change.
                oldAgileMethodology = mFile.AgileMethodology;

                ribbonControl.Refresh();
            }
        }

        /// <summary>
        /// A locked view gets a transparent overlay and a purchase panel on top. An unlocked view
        /// has both removed again. Adding happens only when the overlay is not already on the form,
        /// so repeat calls do not stack controls.
        /// </summary>
        public void RefreshOverlayPurchase()
        {
            if (isViewLocked(activeView.View))
            {
                // Positions the overlay before it is added, so it appears at the right place on
                // the first paint.
                OnResizeViewContainer(null, null);
                if (!this.Contains(_transparentControl))
                {
                    _transparentControl.Opacity = 1;
                    this.Controls.Add(_transparentControl);
                    _transparentControl.BringToFront();
                    this.Controls.Add(_purchaseCompleteEditorControl.GetPanel());
                    _purchaseCompleteEditorControl.GetPanel().BringToFront();

                    // Removing the handler before adding it means the resize handler is attached
                    // at most once.
                    viewContainer.Resize -= OnResizeViewContainer;
                    viewContainer.Resize += OnResizeViewContainer;
                }
            }
            else
            {
                if (this.Contains(_transparentControl))
                {
                    this.Controls.Remove(_purchaseCompleteEditorControl.GetPanel());
                    this.Controls.Remove(_transparentControl);
                    viewContainer.Resize -= OnResizeViewContainer;
                }
            }
        }

        /// <summary>
        /// The overlay covers the container's location with the upper panel's size. The purchase
        /// panel is centered in the container. For example, an 800x600 container and a 400x200
        /// panel give an offset of (200,200) from the overlay's corner.
        /// </summary>
        public void OnResizeViewContainer(object sender, EventArgs args)
        {
            _transparentControl.Location = viewContainer.Location;
            _transparentControl.Size = upperViewPanel.Size;
            _purchaseCompleteEditorControl.GetPanel().Location = new Point(
            _transparentControl.Location.X + (viewContainer.Width - _purchaseCompleteEditorControl.GetPanel().Width) / 2,
            _transparentControl.Location.Y + (viewContainer.Height - _purchaseCompleteEditorControl.GetPanel().Height) / 2
            );
        }

        /// <summary>
        /// Puts the named screen in the upper pane, reloads its filter when needed, refills it from
        /// mFile, and syncs it with the lower pane. It is the only path that sets upperView, and it
        /// always ends with upperView as activeView.
        /// </summary>
        public void SwitchToUpperView(string view, bool close)
        {
            ScreenControl newView = (ScreenControl)AllViews[view];
            // A name matching the last shortcut item's text opens the more-views dialog. Any other
            // unknown name shows an error, and nothing changes in either case.
            if (newView == null)
            {
                if (view == this.listViewShortcuts.Items[this.listViewShortcuts.Items.Count - 1].Text)
                {
                    buttonItemMoreViews_Click(null, EventArgs.Empty);
                }
                else
                {
                    HMessageBox.Show("'" + view + "' is not a valid name for a view", Global.app.ApplicationName);
                }
                return;
            }

            AdvancedPrintSettings ps = null;
            // In these modes the view is always refilled. Its page settings are kept so they can
            // be put back after Fill.
            if (Global.HPPMode || Global.IsProjectPlan)
            {
                newView.Filled = false;
                ps = newView.PageSettings;
            }

            ValdeTra.Mpp.ViewData viewData = mFile.Views[view];

            // NewView decides whether the screen is re-parented and can prompt for filter values.
            // It is true for a different screen or a pending RefreshView.
            bool NewView = ((upperView != newView) || RefreshView) ? true : false;
            // Together with the next check, LoadFilter starts true whether or not activeView is
            // set. Later steps may clear it.
            bool LoadFilter = activeView != null | RefreshView;
            if (activeView == null)
                LoadFilter = true;

            if (newView != null)
            {
                newView.Filled = (newView.Filled || RefreshView);
                // A one-shot flag: added Outlook tasks force one refill, then the flag is cleared.
                if (OutlookTasksAdded)
                {
                    newView.Filled = false;
                    OutlookTasksAdded = false;
                }

                upperView = newView;
                activeView = upperView;
                newView.SetLowerTimescale(false);
            }

            // Hidden during the rebuild and shown again once fill and sync are done.
            upperView.Visible = false;
            RefreshView = false;

            // A subproject switch skips filter reloading but forces sorting, which still triggers
            // outline reset and a refill.
            if (SwitchSubproject)
            {
                LoadFilter = false;
                SwitchSort = true;
            }

            // The current filter and highlight mode are saved so a cancelled filter prompt can
            // restore them.
            ValdeTra.Mpp.Filter olvFilter = viewData.Filter;
            bool viewSearch = viewData.Highlight;

            if (LoadFilter || SwitchSort)
            {
                if (viewData.ItemsType == ValdeTra.Mpp.ClassType.Task)
                    ResetOutline();
            }

            // set correct filter
            if (LoadFilter)
            {
                // The filter is kept when its name still matches and the view is already filled.
                // It is looked up again only for a default-view reset or when the highlight mode
                // has drifted. Otherwise a reload is needed only if some row has an interactive
                // value.
                if (viewData.FilterName == viewData.Filter.Name && newView.Filled)
                {
                    if ((ResetDefaultFilter && viewData.Name == mFile.DefaultViewName) || (viewData.Highlight != viewData.HighlightFilter))
                    {
                        foreach (ValdeTra.Mpp.Filter f in mFile.Filters)
                        {
                            if (f.Name == viewData.FilterName && f.Type == viewData.ItemsType)
                            {
                                viewData.Filter = f;
                                viewData.Highlight = viewData.HighlightFilter;
                                break;
                            }
                        }
                    }
                    else
                    {
                        LoadFilter = false;
                        foreach (ValdeTra.Mpp.Filter.Row r in viewData.Filter.Rows)
                        {
                            foreach (ValdeTra.Mpp.FilterValue v in r.Values)
                            {
                                if (v.ValueType == ValdeTra.Mpp.FilterValue.ValueTypes.Interactive)
                                {
                                    // The break leaves only the inner loop. The outer loop keeps
                                    // scanning, but LoadFilter stays true.
                                    LoadFilter = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // When the filter name changed or the view is unfilled, the filter is matched
                    // by name and item type. With no match, the current filter stays.
                    foreach (ValdeTra.Mpp.Filter f in mFile.Filters)
                    {
                        if (f.Name == viewData.FilterName && f.Type == viewData.ItemsType)
                        {
                            viewData.Filter = f;
                            viewData.Highlight = viewData.HighlightFilter;
                            break;
                        }
                    }
                }
                if (LoadFilter && (ResetDefaultFilter && viewData.Name == mFile.DefaultViewName))
                {
                    // The default-filter reset is used up once it has applied to the default view.
                    ResetDefaultFilter = false;
                }
            }

            // The screen gets the file's view data only when it will be filled.
            if (mppIsOpen && (!upperView.Filled || LoadFilter))
            {
                upperView.View = mFile.Views[view];
            }

            if (NewView)
            {
                //set upper view as main view
                upperView.Dock = DockStyle.Fill;
                // Clearing the panel first leaves only the new screen in the upper pane.
                upperViewPanel.Controls.Clear();
                upperViewPanel.Controls.Add(upperView);
                upperView.Parent = upperViewPanel;
                upperView.Focus();
            }

            // focus down on screen and show filters
            if (NewView)
            {
                // An interactive filter asks for values only on a real switch to different view
                // data and after the form has loaded. Cancelling restores the saved filter and
                // highlight.
                if (activeView?.View != viewData && viewData.Filter != null && viewData.Filter.IsInteractive && IsLoaded)
                {
                    viewData.Filter.RequestValues = true;
                    if (EltaVo.ControlUtils.ShowDialog(new ValdeTra.Mpp.FilterValues(upperView.View.Filter, mFile), Global.app.ScalingFactor) == DialogResult.OK)
                    {
                        viewData.Filter.RequestValues = false;
                    }
                    else
                    {
                        upperView.View.Filter = olvFilter;
                        upperView.View.Highlight = viewSearch;
                        SwitchFill = false;
                    }
                }
            }

            // mFile.ActiveViewData is set before Fill so code running during the fill sees the new
            // view.
            FillTasks = false;
            mFile.ActiveViewData = upperView.View;

            if (mppIsOpen && (!upperView.Filled || LoadFilter))
            {
                // SwitchFill is true during the fill only when a filter or sort reload caused it,
                // and it is cleared right after.
                SwitchFill = LoadFilter || SwitchSort;
                this.Cursor = Cursors.WaitCursor;
                if (upperView.RaisesLoadProgressChanged)
                {
                    upperView.LoadProgressChanged += new MPPFile.LoadProgressChangedDelegate(activeView_LoadProgressChanged);
                }

                // When the file has no default items, the filter prompt is shown again before
                // filling. On cancel, a changed filter is rolled back. An unchanged one is
                // replaced by the first no-filter filter of the same item type, or kept if none
                // exists.
                if (LoadFilter && !mFile.HasDefaultItems() && IsLoaded)
                {
                    if (EltaVo.ControlUtils.ShowDialog(new ValdeTra.Mpp.FilterValues(upperView.View.Filter, mFile), Global.app.ScalingFactor) != DialogResult.OK)
                    {
                        if (upperView.View.Filter != olvFilter)
                        {
                            upperView.View.Filter = olvFilter;
                            upperView.View.Highlight = viewSearch;
                            SwitchFill = false;
                        }
                        else
                        {
                            foreach (ValdeTra.Mpp.Filter f in mFile.Filters)
                            {
                                if (f.Type == upperView.View.ItemsType && f.IsNoFilter)
                                {
                                    olvFilter = f;
                                    break;
                                }
                            }
                            upperView.View.Filter = olvFilter;
                            upperView.View.Highlight = viewSearch;
                        }
                    }
                }

                // Fill runs after the filter is settled, so items are loaded with the final
                // filter.
                upperView.Fill(mFile, view);

                // Page settings are put back only in HPPMode, although they are saved in project
                // plan mode too.
                if (Global.HPPMode && ps != null)
                {
                    upperView.PageSettings = ps;
                }

                this.Cursor = Cursors.Default;
                SwitchFill = false;
                SwitchSubproject = false;
            }

            upperView.InitializeWebView();

            upperView.ActionsAfterActivated();

            //set upper view as main view
            activeView = upperView;
            
            // The team planner's splitter is locked while the screen is made visible, so layout
            // during the show does not move it.
            if (upperView is Screens.Team_Planner.STeamPlanner)
                ((Screens.Team_Planner.STeamPlanner)upperView).EnableSplitterMove = false;

            CopyView(upperView.View);

            //present view
            upperView.Visible = true;
            upperView.Invalidate(true);

            if (upperView is Screens.Team_Planner.STeamPlanner)
                ((Screens.Team_Planner.STeamPlanner)upperView).EnableSplitterMove = true;

            SetRibbonStateView();

            // In a split window, the lower screen's splitter follows the upper one.
            if (IsWindowSplit && lowerView.HasSplitter && upperView.HasSplitter)
                lowerView.UpdateSplitterPosition(upperView.GetSplitPosition());

            // With timescales in both panes, the upper pane hides its own timescale scroll bar.
            // Otherwise it keeps it.
            upperView.UnhideTimescaleScrollBar();
            if (IsWindowSplit && upperView.HasTimescale && lowerView.HasTimescale)
                upperView.HideTimescaleScrollBar();

            // Both timescale scroll bars get the larger maximum. For example, upper 500 and lower
            // 300 set the lower one to 500, so scrolling ranges match.
            if (IsWindowSplit && upperView.HasTimescale && lowerView.HasTimescale)
            {
                int upperViewScrollBarMaximumValue = upperView.GetScrollBarMaximumValue();
                int lowerViewScrollBarMaximumValue = lowerView.GetScrollBarMaximumValue();
                if (upperViewScrollBarMaximumValue > lowerViewScrollBarMaximumValue)
                {
                    lowerView.SetScrollBarMaximumValue(upperViewScrollBarMaximumValue);
                }
                else
                {
                    upperView.SetScrollBarMaximumValue(lowerViewScrollBarMaximumValue);
                }
            }
                
            // The lower timescale is scrolled to the upper pane's position. It is done again after
            // the lower item list is rebuilt, which can change the lower view.
            if (IsWindowSplit && upperView.HasTimescale && lowerView.HasTimescale)
                lowerView.ScrollTimescaleTo(upperView.GetTimescaleScrollBarValue());
            // The lower pane is rebuilt from the current upper selection, except when the report
            // designer is opened.
            if (IsWindowSplit && !view.Equals(_reportDesignerName))
            {
                lowerView.SetVisibleListItemsForLowerView(CreateItemsListForLowerView());
                if (IsWindowSplit && upperView.HasTimescale && lowerView.HasTimescale)
                    lowerView.ScrollTimescaleTo(upperView.GetTimescaleScrollBarValue());
            }

            // Usage screens always scroll to today's date after a switch.
            if (upperView is Screens.Resource_Usage.SResourceUsage resourceUsageview)
            {
                resourceUsageview.GoToDate(DateTime.Today);
            }
            if (upperView is Screens.Task_Usage.STaskUsage taskUsageview)
            {
                taskUsageview.GoToDate(DateTime.Today);
            }

            upperView.Focus();
        }

        /// <summary>
        /// Full lower-pane switch that also makes the pane active.
        /// </summary>
        public void SwitchToLowerView(String view)
        {
            SwitchToLowerView(view, false);
        }

        /// <summary>
        /// Puts the named screen in the lower pane. With JustTimescale set, the screen is refilled
        /// without being hidden or made active, and its ribbon and expand settings stay as they
        /// are.
        /// </summary>
        public void SwitchToLowerView(String view, bool JustTimescale)
        {
            // Lower screens are built on demand when not cached. A name matching the last shortcut
            // item opens the more-views dialog instead. A name that still yields no screen shows
            // an error.
            ScreenControl newView = (ScreenControl)AllLowerViews[view];
            if (newView == null)
            {
                if (view == this.listViewShortcuts.Items[this.listViewShortcuts.Items.Count - 1].Text)
                {
                    buttonItemMoreViews_Click(null, EventArgs.Empty);
                    return;
                }
                else
                {
                    newView = ConstructLowerView(view);
                    if (newView == null)
                    {
                        HMessageBox.Show("'" + view + "' is not a valid name for a view", Global.app.ApplicationName);
                        return;
                    }
                }               
            }
            // Checked before lowerView is replaced, so DifferentFill is true only for a change of
            // screen.
            bool DifferentFill = (lowerView != newView) ? true : false;

            if (newView != null)
            {
                lowerView = newView;
                newView.SetLowerTimescale(false);
            }

            if (!JustTimescale)
            {
                lowerView.Visible = false;
            }

            // Only a new screen gets view data and is placed in the panel, replacing the old one.
            if (DifferentFill)
            {
                if (mppIsOpen)
                {
                    lowerView.View = mFile.Views[view];
                }

                lowerView.Dock = DockStyle.Fill;
                lowerViewPanel.Controls.Clear();

                lowerViewPanel.Controls.Add(lowerView);
                lowerView.Parent = lowerViewPanel;
            }

            // Refill happens for a new screen, a timescale-only refresh or a pending sort.
            // SwitchFill is true only during Fill.
            if (DifferentFill || JustTimescale || SwitchSort)
            {
                SwitchFill = true;
                lowerView.Fill(mFile, view);
                SwitchFill = false;
            }

            if (!JustTimescale)
            {
                activeView = lowerView;

                // A lower pane never allows expand, collapse or the timescale dialog.
                lowerView.CanExpand = false;
                lowerView.CanCollapse = false;
                lowerView.CanShowTimescaleDialog = false;

                SetRibbonStateView();

                if (lowerView.HasSplitter && upperView.HasSplitter)
                    lowerView.UpdateSplitterPosition(upperView.GetSplitPosition());
            }

            // Same maximum sync as SwitchToUpperView: both timescale scroll bars take the larger
            // maximum.
            if (IsWindowSplit && upperView.HasTimescale && lowerView.HasTimescale)
            {
                int upperViewScrollBarMaximumValue = upperView.GetScrollBarMaximumValue();
                int lowerViewScrollBarMaximumValue = lowerView.GetScrollBarMaximumValue();
                if (upperViewScrollBarMaximumValue > lowerViewScrollBarMaximumValue)
                {
                    lowerView.SetScrollBarMaximumValue(upperViewScrollBarMaximumValue);
                }
                else
                {
                    upperView.SetScrollBarMaximumValue(lowerViewScrollBarMaximumValue);
                }
            }
            
            // The upper pane shows its timescale scroll bar unless both panes have timescales, in
            // which case it is hidden.
            if (!lowerView.HasTimescale)
            {
                upperView.UnhideTimescaleScrollBar();
            }
            if (lowerView.HasTimescale && upperView.HasTimescale)
            {
                upperView.HideTimescaleScrollBar();
            }

            // This scroll sync is keyed on both panes having splitters, not timescales.
            if (upperView.HasSplitter && lowerView.HasSplitter)
                lowerView.ScrollTimescaleTo(upperView.GetTimescaleScrollBarValue());

            // The lower item list is rebuilt from the upper pane's current selection.
            lowerView.SetVisibleListItemsForLowerView(CreateItemsListForLowerView());

            CopyView(lowerView.View);

            lowerView.Visible = true;
            lowerView.Invalidate(true);
        }

        private void upperView_SelectionChanged(object sender, ValdeTra.Support.Collections.ArrayList selectedItems)
        {
            // In a split window, a new selection in the upper pane refilters the lower pane and
            // realigns its timescale.
            if (IsWindowSplit)
            {
                lowerView.SetVisibleListItemsForLowerView(CreateItemsListForLowerView());
                if (upperView.HasTimescale && lowerView.HasTimescale)
                    lowerView.ScrollTimescaleTo(upperView.GetTimescaleScrollBarValue());
            }

            // Column buttons are enabled only with an open file, using the active view's hide flag
            // and the format-column check.
            ribbonBarFormatColumns.HideColumnButton.Enabled = mppIsOpen && activeView.CanHide;
            ribbonBarFormatColumns.ColumnSettingsButton.Enabled = mppIsOpen && CanShowFormatColumnDialog();

        }
    }
}

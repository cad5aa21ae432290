using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevComponents.DotNetBar;
using UPSClient_PCL.src.Models;
using ValdeTra.Mpp;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Screens;
using Velvario.GalraLix.Screens.AiStatusReport;
using Velvario.GalraLix.Screens.Gantt_Chart;
using Velvario.GalraLix.Screens.Network_Diagram;
using Velvario.GalraLix.Screens.Report_Designer;
using Velvario.GalraLix.Screens.Resource_Sheet;
using Velvario.GalraLix.Screens.Resource_Usage;
using Velvario.GalraLix.Screens.Task_Sheet;
using Velvario.GalraLix.Screens.Task_Usage;
using Velvario.GalraLix.Screens.Team_Planner;
using Velvario.GalraLix.Screens.TimelineScreen;
using Velvario.GalraLix.Sources.Screens.Common.Forms;
using Velvario.GalraLix.src.Screens.EnhancedCalendar;
using Velvario.GalraLix.src.Screens.Task_Board;

namespace Velvario.GalraLix
{
    /// <summary>
    /// The screens of the open project's views, and the ribbon state that follows the view shown.
    /// </summary>
    public partial class MainSolo : RibbonForm
    {
        private string _timelineScreenViewName;

        #region Construct views

        /// <summary>
        /// Builds one screen per view of mFile into AllViews. With reconstruct the screens of views
        /// that still exist are kept and only those of new views are built; otherwise every screen
        /// is built anew (a new file).
        /// </summary>
        public void ConstructViews(bool reconstruct)
        {
            _timelineScreenViewName = Lang.ValueForKey(_timelineScreenViewKeyName);

            if (!reconstruct)
            {
                DisposeScreens(AllViews);
                DisposeScreens(AllLowerViews);
                _timelineScreen = null;
                _aiStatusReportScreen = null;
            }
            else
            {
                foreach (string name in AllViews.Keys.Cast<string>().Where(n => !mFile.Views.ContainsKey(n)).ToList())
                {
                    ((ScreenControl)AllViews[name]).Dispose();
                    AllViews.Remove(name);
                }
            }

            foreach (ViewData view in mFile.Views.Values)
            {
                if (AllViews.ContainsKey(view.Name))
                {
                    continue;
                }

                ScreenControl screen = CreateScreen(view);
                if (screen == null)
                {
                    continue;
                }

                screen.SelectionChanged += upperView_SelectionChanged;
                SetPageSettings(screen, view);
                AllViews[view.Name] = screen;
            }

            FillViewBar();
        }

        /// <summary>
        /// The view bar lists the views shown in the menu that have a screen, More Views last; the
        /// view selector's menu is built from it.
        /// </summary>
        private void FillViewBar()
        {
            listViewShortcuts.Items.Clear();
            foreach (ViewData view in mFile.Views.Values.Where(view => view.ShowInMenu && AllViews.ContainsKey(view.Name)))
            {
                listViewShortcuts.Items.Add(GetDisplayCalendarViewName(view.Name));
            }
            listViewShortcuts.Items.Add(Lang.ValueForKey("kView_MoreViews"));
            viewSelector.PopulateViewSelector();
        }

        /// <summary>
        /// After a view was defined or changed (ViewDefinition): screens for the new views and the
        /// view gallery again.
        /// </summary>
        public void ReconstructViews()
        {
            ConstructViews(true);
            galleryViewInit();
        }

        /// <summary>
        /// The screen of a view in the lower pane of a split window, built the first time it is
        /// asked for; the task and resource forms show the items selected in the upper pane.
        /// </summary>
        private ScreenControl ConstructLowerView(string viewName)
        {
            mFile.Views.TryGetValue(viewName, out ViewData view);
            ScreenControl screen = view != null ? CreateScreen(view) : null;
            if (screen != null)
            {
                SetPageSettings(screen, view);
            }

            if (screen == null)
            {
                return null;
            }

            screen.IsLower = true;
            AllLowerViews[viewName] = screen;
            return screen;
        }

        /// <summary>
        /// The screen that shows a view, by its kind; null for a kind no screen shows.
        /// </summary>
        private ScreenControl CreateScreen(ViewData view)
        {
            if (view.Name == Lang.ValueForKey(_aiStatusReportScreenViewKeyName))
            {
                return _aiStatusReportScreen = new AiStatusReportScreen();
            }

            if (view.Name == Lang.ValueForKey("kView_Sprint_Planning_Board")
                || view.Name == Lang.ValueForKey("kView_Current_Sprint_Board")
                || view.Name == Lang.ValueForKey("kView_Backlog_Board"))
            {
                return new STaskBoard();
            }

            if (view.Name == Lang.ValueForKey("kView_Task_Form"))
            {
                return new Sources.Screens.Task_Details_Form.STaskDetailsForm();
            }

            if (view.Name == Lang.ValueForKey("kView_Resource_Form"))
            {
                return new Sources.Screens.Resource_Name_Form.SResourceNameForm();
            }

            switch (view.ScreenType)
            {
                case ScreenTypes.Gantt:
                    return new SGanttChart();
                case ScreenTypes.TaskSheet:
                    return new STaskSheet();
                case ScreenTypes.ResourceManagementTablesWorksheet:
                    return new STaskUsage();
                case ScreenTypes.Network:
                    return new SNetworkDiagram();
                case ScreenTypes.Calendar:
                    return new SEnhancedCalendar();
                case ScreenTypes.Timeline:
                    return _timelineScreen = new TimelineScreen();
                case ScreenTypes.ResourceSheet:
                    return new SResourceSheet();
                case ScreenTypes.ResourceUsage:
                    return new SResourceUsage();
                case ScreenTypes.TEAM_PLANNER_VIEW:
                    return new STeamPlanner();
                case ScreenTypes.ReportDesigner:
                    return new SReportDesigner();
                default:
                    return null;
            }
        }

        /// <summary>
        /// A view's page setup; made only when there is a printer, as the reports' one.
        /// </summary>
        private void SetPageSettings(ScreenControl screen, ViewData view)
        {
            if (PrinterAvailable)
            {
                screen.PageSettings = new Velvario.Print.AdvancedPrintSettings(ValdeTra.Enums.PrintEnums.SettingType.View, view.ScreenType, view);
            }
        }

        private static void DisposeScreens(ValdeTra.Support.Collections.Hashtable screens)
        {
            foreach (ScreenControl screen in screens.Values.Cast<ScreenControl>().ToList())
            {
                screen.Dispose();
            }
            screens.Clear();
        }

        #endregion

        #region Switch views

        private void SwitchToReportDesigner(bool close)
        {
            SwitchToUpperView(_reportDesignerName, close);
            mFile.ActiveViewData = activeView.View;
            SetRibbonStateView();
        }

        private void SwitchToTimelineScreen()
        {
            SwitchToUpperView(_timelineScreenViewName, false);
            mFile.ActiveViewData = activeView.View;
            SetRibbonStateView();
        }

        /// <summary>
        /// Entering a pane of the split window makes its screen the active one.
        /// </summary>
        private void OnPanelEnter(object sender, EventArgs e)
        {
            if (sender == viewContainer.Panel2 && IsWindowSplit && lowerView != null)
            {
                activeView = lowerView;
            }
            else if (upperView != null)
            {
                activeView = upperView;
            }

            if (activeView?.View != null && mFile != null)
            {
                mFile.ActiveViewData = activeView.View;
            }
            SetRibbonStateView();
        }

        /// <summary>
        /// The view menus list the enhanced calendar as "Calendar" and the plain calendar as the
        /// MS calendar; this gives the name they show for a view.
        /// </summary>
        private string GetDisplayCalendarViewName(string viewName)
        {
            if (viewName == Lang.ValueForKey("kView_EnhancedCalendar"))
            {
                return Lang.ValueForKey("kView_Calendar");
            }
            if (viewName == Lang.ValueForKey("kView_Calendar"))
            {
                return Lang.ValueForKey("kView_MSCalendar");
            }
            return viewName;
        }

        /// <summary>
        /// The view a name the menus show stands for (the reverse of GetDisplayCalendarViewName).
        /// </summary>
        public string GetCorrectCalendarViewName(string viewName)
        {
            if (viewName == Lang.ValueForKey("kView_Calendar"))
            {
                return Lang.ValueForKey("kView_EnhancedCalendar");
            }
            if (viewName == Lang.ValueForKey("kView_MSCalendar"))
            {
                return Lang.ValueForKey("kView_Calendar");
            }
            return viewName;
        }

        /// <summary>
        /// A store build without the complete editor bought shows the purchase offer over every
        /// view but the project's default one.
        /// </summary>
        private bool isViewLocked(ViewData view)
        {
            return view != null && Global.InStore && !Global.IsLicenseCompleteEditorPurchaseValid() && view.Name != mFile.DefaultViewName;
        }

        private void activeView_LoadProgressChanged(int newValue)
        {
            UpdateStatus(newValue);
        }

        public void buttonItemMoreViews_Click(object sender, EventArgs e)
        {
            using (var moreViews = new MoreViews(mFile, activeView.View.Name))
            {
                moreViews.ShowDialog(this);
            }
        }

        /// <summary>
        /// The screen of the view fills its items again (after one was deleted from it).
        /// </summary>
        public void RefreshItems(string viewName)
        {
            if (AllViews[viewName] is ScreenControl screen)
            {
                screen.RefreshScreen(true);
            }
        }

        #endregion

        #region AI status report

        /// <summary>
        /// Shows the AI status report view, its report asked for from the hook given.
        /// </summary>
        public void ShowAIStatusReport(AIStatusReportHookType source)
        {
            SwitchToView(Lang.ValueForKey(_aiStatusReportScreenViewKeyName), true);
            _aiStatusReportScreen?.InitializeWebView(false, source);
        }

        /// <summary>
        /// A hook the user acted on or dismissed is no longer pending.
        /// </summary>
        public void UpdateAIStatusReportHookAndReload(AIStatusReportHookType type, AIStatusReportHookStatus status)
        {
            if (status == AIStatusReportHookStatus.Actioned || status == AIStatusReportHookStatus.Dismissed)
            {
                AIStatusReportHookTypes?.Remove(type);
            }
        }

        #endregion

        #region Ribbon state

        /// <summary>
        /// The risk view is offered while the risk feature is.
        /// </summary>
        private bool CanUseRiskFeature()
        {
            return ValdeTra.src.support.RiskManagement.RiskManagementSystem.FeatureAvailable;
        }

        /// <summary>
        /// The column dialogs work on the views that show a table.
        /// </summary>
        private bool CanShowFormatColumnDialog()
        {
            return activeView is GridScreen;
        }

        /// <summary>
        /// The commands that depend on the view shown follow what its screen can do.
        /// </summary>
        private void SetRibbonStateView()
        {
            if (activeView == null)
            {
                return;
            }

            bool state = mppIsOpen;
            buttonItemZoom.Enabled = state && activeView.HasZoom;
            buttonItemZoomIn.Enabled = state && activeView.HasZoom;
            buttonItemZoomOut.Enabled = state && activeView.HasZoom;
            ribbonBarProjectDataGroup.UserControlSortGallery.SetAvailability(state && activeView.HasSort);
            ribbonBarProjectDataGroup.UserControlFilterGallery.SetAvailability(state && activeView.CanFilter);
            ribbonBarProjectDataGroup.AutoFilter.Enabled = state && activeView.CanAutoFilter;
            ribbonBarProjectMoreGroup.GotoButton.Enabled = state && activeView.CanGoTo;
            ribbonBarProjectMoreGroup.ScrollToButton.Enabled = state && activeView.HasTimescale;
            ribbonBarFormat.TimescaleButton.Enabled = state && activeView.CanShowTimescaleDialog;
            ribbonBarFormatColumns.InsertColumnButton.Enabled = state && CanShowFormatColumnDialog();
            ribbonBarFormatColumns.HideColumnButton.Enabled = state && activeView.CanHide;
            ribbonBarFormatColumns.ColumnSettingsButton.Enabled = state && CanShowFormatColumnDialog();
            buttonItemOutlineExpand.Enabled = state && activeView.CanExpand;
            buttonItemOutlineCollapse.Enabled = state && activeView.CanCollapse;
            buttonItemSplit.Enabled = state && !IsWindowSplit;
            buttonItemRemoveSplit.Enabled = state && IsWindowSplit;
        }

        #endregion

        #region Galleries

        /// <summary>
        /// The filter galleries list the file's filters of tasks and of resources; the one of the
        /// view shown is checked, and a click applies it.
        /// </summary>
        private void galleryFilterInit()
        {
            galleryContainerFilterTask.SubItems.Clear();
            galleryContainerFilterResource.SubItems.Clear();
            foreach (Filter filter in mFile.Filters)
            {
                string name = filter.Name;
                ButtonItem item = CreateGalleryItem(name, activeView?.View?.Filter?.Name == name, () => SwitchToFilter(name, false, false, true));
                (filter.Type == ClassType.Resource ? galleryContainerFilterResource : galleryContainerFilterTask).SubItems.Add(item);
            }
        }

        private void galleryGroupInit()
        {
            galleryContainerGroupTask.SubItems.Clear();
            galleryContainerGroupResource.SubItems.Clear();
            foreach (Group group in mFile.Groups)
            {
                string name = group.Name;
                ButtonItem item = CreateGalleryItem(name, activeView?.View?.Group?.Name == name, () => SwitchToGroup(name, true));
                (group.Type == ClassType.Resource ? galleryContainerGroupResource : galleryContainerGroupTask).SubItems.Add(item);
            }
        }

        private void galleryTableInit()
        {
            galleryContainerTableTask.SubItems.Clear();
            galleryContainerTableResource.SubItems.Clear();
            foreach (ValdeTra.Mpp.Table table in mFile.Tables)
            {
                if (!table.ShowInMenu)
                {
                    continue;
                }
                string name = table.Name;
                ButtonItem item = CreateGalleryItem(name, activeView?.View?.TableName == name, () => SwitchToTable(name, true));
                (table.ResourceFlag ? galleryContainerTableResource : galleryContainerTableTask).SubItems.Add(item);
            }
        }

        /// <summary>
        /// The view galleries: built-in and custom views of tasks and of resources.
        /// </summary>
        private void galleryViewInit()
        {
            itemContainerViewsTaskBuiltin.SubItems.Clear();
            itemContainerViewsTaskCustom.SubItems.Clear();
            itemContainerViewsResourceBuiltin.SubItems.Clear();
            itemContainerViewsResourceCustom.SubItems.Clear();
            foreach (ViewData view in mFile.Views.Values)
            {
                if (!view.ShowInMenu || !AllViews.ContainsKey(view.Name))
                {
                    continue;
                }
                string name = view.Name;
                ButtonItem item = CreateGalleryItem(GetDisplayCalendarViewName(name), activeView?.View?.Name == name, () => SwitchToView(name, true));
                if (view.ItemsType == ClassType.Resource)
                {
                    (view.IsCustom ? itemContainerViewsResourceCustom : itemContainerViewsResourceBuiltin).SubItems.Add(item);
                }
                else
                {
                    (view.IsCustom ? itemContainerViewsTaskCustom : itemContainerViewsTaskBuiltin).SubItems.Add(item);
                }
            }
        }

        private static ButtonItem CreateGalleryItem(string text, bool isChecked, Action click)
        {
            var item = new ButtonItem { Text = text, Tag = text, Checked = isChecked };
            item.Click += (sender, e) => click();
            return item;
        }

        /// <summary>
        /// In the filter, group, table and view popovers the checked item (the one in use) shows
        /// the checkmark, as the view selector's.
        /// </summary>
        private void SetPopoverButtonsSubitemsImages()
        {
            var checkmark = (Image)new ComponentResourceManager(typeof(MainSolo)).GetObject("checkmark");
            ItemContainer[] galleries =
            {
                galleryContainerFilterTask, galleryContainerFilterResource,
                galleryContainerGroupTask, galleryContainerGroupResource,
                galleryContainerTableTask, galleryContainerTableResource,
                itemContainerViewsTaskBuiltin, itemContainerViewsTaskCustom,
                itemContainerViewsResourceBuiltin, itemContainerViewsResourceCustom,
            };
            foreach (ButtonItem item in galleries.SelectMany(gallery => gallery.SubItems.OfType<ButtonItem>()))
            {
                item.Image = item.Checked ? checkmark : null;
            }
        }

        #endregion
    }
}

using System;
using System.Linq;
using System.Windows.Forms;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Screens.Common;

namespace Velvario.GalraLix.Screens
{
    /// <summary>
    /// A view built on the grid: one row per item of the view, scrolled by the vertical bar at the
    /// right, whose value counts visible rows.
    /// </summary>
    public class GridScreen : ScreenControl
    {
        public GridControl gridControl;
        protected VScrollBar vScrollBar;

        public GridScreen()
        {
            gridControl = new GridControl();
            gridControl.ScreenControlParent = this;
            gridControl.Dock = DockStyle.Fill;
            gridControl.MouseWheel += GridControl_MouseWheel;

            vScrollBar = new VScrollBar();
            vScrollBar.Dock = DockStyle.Right;
            vScrollBar.Minimum = 0;
            vScrollBar.SmallChange = 1;
            vScrollBar.ValueChanged += VScrollBar_ValueChanged;

            Controls.Add(gridControl);
            Controls.Add(vScrollBar);
        }

        public override void Fill(MPPFile mFile, string ViewName)
        {
            base.Fill(mFile, ViewName);
            InitGrid(mFile);
        }

        /// <summary>
        /// Builds the grid's rows again from the view's items.
        /// </summary>
        protected void InitGrid(MPPFile mFile)
        {
            ArrayList items = GetGridItems();
            gridControl.ScreenControlParent = this;
            gridControl.ScreenType = View.ScreenType;
            // Group header rows of a resource view carry negative unique ids.
            gridControl.UseLevel = items.Count > 0 && items[0] is Resource resource && resource.UniqueID < 0;
            gridControl.Init(mFile, View, items);
            vScrollBar.Value = 0;
            ScrollRangeUpdate();
        }

        /// <summary>
        /// The items of the grid's rows: the shown tasks, or the view's resources.
        /// </summary>
        protected virtual ArrayList GetGridItems()
        {
            if (View.ItemsType == ClassType.Resource)
            {
                return (ArrayList)View.AllResources.Clone();
            }
            return (ArrayList)AllTasks.Clone();
        }

        /// <summary>
        /// Shows the outline down to the level: summary tasks above it are expanded, those at it
        /// and below collapsed.
        /// </summary>
        public override void ShowLevel(int level)
        {
            foreach (TRow row in gridControl.TRows)
            {
                if (row.Tag is Task task && task.IsSummary && !task.IsGroup)
                {
                    task.Collapsed = task.OutlineLevel >= level;
                }
            }
            gridControl.DefaultExpand();
            ScrollRangeUpdate();
        }

        public override void RefreshScreen(bool newItems, bool preserveFocus = false)
        {
            if (newItems)
            {
                gridControl.SetAllItems();
            }
            gridControl.RefreshItems(newItems, false);
            ScrollRangeUpdate();
            Invalidate(true);
        }

        protected override void SetOptions()
        {
            base.SetOptions();
            CanGoTo = true;
            HasSort = true;
            CanFilter = true;
            CanAutoFilter = true;
            CanPrint = true;
            CanHide = true;
            CanExpand = View.ItemsType == ClassType.Task;
            CanCollapse = View.ItemsType == ClassType.Task;
            CanViewTaskInformation = true;
            CanViewTaskNotes = true;
            CanInsertNewTask = true;
            CanDeleteTask = true;
            CanShowTextStyles = true;
        }

        protected override GridControl GetViewGrid()
        {
            return gridControl;
        }

        #region Scrolling

        /// <summary>
        /// Fits the vertical bar to the visible rows and the empty rows below them; a page is as
        /// many rows of the view's minimum height as the grid shows.
        /// </summary>
        public void ScrollRangeUpdate()
        {
            if (gridControl.TRows == null)
            {
                return;
            }
            int visibleRows = 0;
            foreach (TRow row in gridControl.TRows)
            {
                if (row.Visible)
                {
                    visibleRows++;
                }
            }
            int rowHeight = View != null ? View.MinRowHeight : 17;
            int page = Math.Max(1, (gridControl.Height - gridControl.TColumns.Height) / Math.Max(1, rowHeight));
            vScrollBar.LargeChange = page;
            vScrollBar.Maximum = visibleRows + gridControl.TRowsEmpty.Count;
            if (vScrollBar.Value > Math.Max(0, vScrollBar.Maximum - page + 1))
            {
                vScrollBar.Value = Math.Max(0, vScrollBar.Maximum - page + 1);
            }
            OnRowsScrolled();
        }

        /// <summary>
        /// Scrolls so that the row of the given visible index is the first shown.
        /// </summary>
        protected void ScrollToRow(int visibleIndex)
        {
            vScrollBar.Value = Math.Max(vScrollBar.Minimum, Math.Min(visibleIndex, Math.Max(0, vScrollBar.Maximum - vScrollBar.LargeChange + 1)));
        }

        private void VScrollBar_ValueChanged(object sender, EventArgs e)
        {
            OnRowsScrolled();
        }

        protected virtual void OnRowsScrolled()
        {
            gridControl.vScrollBar_Value_Real = vScrollBar.Value;
            gridControl.Invalidate();
        }

        private void GridControl_MouseWheel(object sender, MouseEventArgs e)
        {
            // Three rows per notch of the wheel.
            ScrollToRow(vScrollBar.Value - e.Delta / 120 * 3);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ScrollRangeUpdate();
        }

        #endregion

        #region Selection and commands

        public override ArrayList GetSelectedItems()
        {
            return gridControl.SelectedItems != null ? gridControl.SelectedItems.ToArrayList() : new ArrayList();
        }

        /// <summary>
        /// The item of the focused row, or null.
        /// </summary>
        protected object FocusedItem
        {
            get { return gridControl.FocusedCell?.PRow?.Tag; }
        }

        /// <summary>
        /// Focuses the row of the task (or resource) with the given ID and scrolls it to the top.
        /// </summary>
        public override void GoToID(object mObject, int mID)
        {
            int visibleIndex = -1;
            foreach (TRow row in gridControl.TRows)
            {
                if (!row.Visible)
                {
                    continue;
                }
                visibleIndex++;
                if ((row.Tag is Task task && task.ID == mID) || (row.Tag is Resource resource && resource.ID == mID))
                {
                    gridControl.FocusedCell = row.Cells[Math.Min(1, row.Cells.Count - 1)];
                    ScrollToRow(visibleIndex);
                    return;
                }
            }
        }

        public override void CloseEditControl()
        {
            gridControl.HideEditControl();
        }

        public override void InsertNewItem()
        {
            if (View.ItemsType == ClassType.Resource)
            {
                gridControl.InsertResource();
            }
            else
            {
                gridControl.InsertTask();
            }
        }

        public override bool DeleteItem()
        {
            if (GetSelectedItems().Count == 0)
            {
                return false;
            }
            if (View.ItemsType == ClassType.Resource)
            {
                gridControl.DeleteResource();
            }
            else
            {
                if (ShowCannotEditSubproject())
                {
                    return false;
                }
                gridControl.DeleteTask();
            }
            return true;
        }

        public override void TaskInformation()
        {
            ShowInformation(TaskInfoEnum.General, ResourceInfoEnum.General);
        }

        public override void TaskNotes()
        {
            ShowInformation(TaskInfoEnum.Notes, ResourceInfoEnum.Notes);
        }

        private void ShowInformation(TaskInfoEnum taskTab, ResourceInfoEnum resourceTab)
        {
            object item = FocusedItem;
            if (item is Task task && !task.IsNull)
            {
                using (TaskInfo taskInfo = new TaskInfo(task, taskTab))
                {
                    taskInfo.ShowDialog();
                }
            }
            else if (item is Resource resource)
            {
                using (ResourceInfo resourceInfo = new ResourceInfo(resource, resourceTab))
                {
                    resourceInfo.ShowDialog();
                }
            }
            else
            {
                return;
            }
            RefreshScreen(false, true);
        }

        /// <summary>
        /// Opens the Assign Resources dialog for the selected tasks, as the task board does for its card.
        /// </summary>
        public override void AssignResources()
        {
            var tasks = new ArrayList(GetSelectedItems().OfType<Task>());
            if (tasks.Count == 0)
            {
                TalvaDor.HMessageBox.Show(View.ParentFile.Lang.ValueForKeyNewLine("kPleaseSelectTask"), Global.ProductName);
                return;
            }
            using (var assignResources = new Sources.Forms.AssignResources(View.ParentFile, tasks))
            {
                assignResources.ShowDialog();
            }
            RefreshScreen(false, true);
        }

        public override bool HasPrintData()
        {
            return gridControl.TRows != null && gridControl.TRows.Count > 0;
        }

        #endregion
    }
}

using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using Velvario.GalraLix.Screens.Common;
using Velvario.Print;

namespace Velvario.GalraLix.Screens
{
    /// <summary>
    /// Base of every view. MainSolo keeps one per view name, binds it to the view's data (View),
    /// fills it from the open project and asks it through the virtual members below; the
    /// capability flags tell the ribbon which commands the view takes.
    /// </summary>
    public class ScreenControl : UserControl
    {
        public delegate void SelectionChangedHandler(object sender, ArrayList selectedItems);

        public delegate void FocusRowChangedHandler(bool isProjectSummaryTask);

        public event SelectionChangedHandler SelectionChanged;

        public event FocusRowChangedHandler FocusRowChanged;

        public event MPPFile.LoadProgressChangedDelegate LoadProgressChanged;

        public ViewData View;

        /// <summary>
        /// Cleared by MainSolo to make the next switch to this view fill it again.
        /// </summary>
        public bool Filled;

        /// <summary>
        /// True for a view shown in the lower pane of a split window.
        /// </summary>
        public bool IsLower { get; set; }

        /// <summary>
        /// The tasks the view shows, in the order shown (see SetAllTasks).
        /// </summary>
        public ArrayList AllTasks = new ArrayList();

        public AdvancedPrintSettings PageSettings { get; set; }

        /// <summary>
        /// True when the view reports its fill through LoadProgressChanged.
        /// </summary>
        public bool RaisesLoadProgressChanged { get; protected set; }

        #region Capabilities

        public bool CanGoTo { get; set; }
        public bool HasTimescale { get; set; }
        public bool HasZoom { get; set; }
        public bool HasSort { get; set; }
        public bool HasSplitter { get; set; }
        public bool CanFilter { get; set; }
        public bool CanAutoFilter { get; set; }
        public bool CanPrint { get; set; }
        public bool CanViewTaskInformation { get; set; }
        public bool CanViewTaskNotes { get; set; }
        public bool CanInsertNewTask { get; set; }
        public bool CanDeleteTask { get; set; }
        public bool CanShowTextStyles { get; set; }
        public bool CanShowCriticalPath { get; set; }
        public bool CanExpand { get; set; }
        public bool CanCollapse { get; set; }
        public bool CanShowTimescaleDialog { get; set; }
        public bool CanHide { get; set; }

        #endregion

        public ScreenControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.White;
        }

        #region Fill and refresh

        /// <summary>
        /// Binds the view to its data. The item list is built again from the file (filter, sort,
        /// auto filter and group) only while MainSolo has SwitchFill on.
        /// </summary>
        public virtual void Fill(MPPFile mFile, string ViewName)
        {
            View = mFile.Views[ViewName];
            if (Global.app.SwitchFill)
            {
                View.Fill(mFile, ViewName);
                if (View.ItemsType == ClassType.Task)
                {
                    View.AllTasks = View.AllFiltredTasks;
                    if (mFile.AutoFilterActive)
                    {
                        View.AllTasks = View.AutoFilter.AutoFilterList(View.AllTasks, View.Name);
                    }
                }
                // Grouping runs last, on the filtered items.
                if (View.Group != null)
                {
                    if (View.ItemsType == ClassType.Task)
                    {
                        View.AllTasks = View.Group.GroupList(View.AllTasks, mFile, View.Name);
                    }
                    else
                    {
                        View.AllResources = View.Group.GroupList(View.AllResources, mFile, View.Name);
                    }
                }
            }
            SetAllTasks();
            Filled = true;
            SetOptions();
        }

        /// <summary>
        /// Takes the shown tasks from the view's data again.
        /// </summary>
        public void SetAllTasks()
        {
            AllTasks = View != null ? (ArrayList)View.AllTasks.Clone() : new ArrayList();
        }

        public virtual void RefreshScreen(bool newItems, bool preserveFocus = false)
        {
            Invalidate(true);
        }

        /// <summary>
        /// Sets the capability flags; each view turns on what it supports.
        /// </summary>
        protected virtual void SetOptions()
        {
            CanGoTo = false;
            HasTimescale = false;
            HasZoom = false;
            HasSort = false;
            HasSplitter = false;
            CanFilter = false;
            CanAutoFilter = false;
            CanPrint = false;
            CanViewTaskInformation = false;
            CanViewTaskNotes = false;
            CanInsertNewTask = false;
            CanDeleteTask = false;
            CanShowTextStyles = false;
            CanShowCriticalPath = false;
            CanExpand = false;
            CanCollapse = false;
            CanShowTimescaleDialog = false;
            CanHide = false;
        }

        /// <summary>
        /// Views that show a web page create their controller here.
        /// </summary>
        public virtual void InitializeWebView()
        {
        }

        public virtual void ActionsAfterActivated()
        {
        }

        /// <summary>
        /// Lower-pane views show the items the upper pane has selected.
        /// </summary>
        public virtual void SetVisibleListItemsForLowerView(ArrayList items)
        {
        }

        public virtual void ShowLevel(int level)
        {
        }

        #endregion

        #region Selection

        public virtual ArrayList GetSelectedItems()
        {
            return new ArrayList();
        }

        public void RaiseSelectionChanged(object sender, ArrayList selectedItems)
        {
            SelectionChanged?.Invoke(sender, selectedItems);
        }

        public void RaiseFocusRowChanged(bool isProjectSummaryTask)
        {
            FocusRowChanged?.Invoke(isProjectSummaryTask);
        }

        public virtual void GoToID(object mObject, int mID)
        {
        }

        public virtual void GoToDate(DateTime mDate)
        {
        }

        /// <summary>
        /// Brings the focused task's bar into sight.
        /// </summary>
        public virtual void ScrollToTask()
        {
        }

        #endregion

        #region Commands

        public virtual void InsertNewItem()
        {
        }

        public virtual bool DeleteItem()
        {
            return false;
        }

        public virtual void TaskInformation()
        {
        }

        public virtual void TaskNotes()
        {
        }

        public virtual void AssignResources()
        {
        }

        public virtual void AssignTeamMembers()
        {
        }

        public virtual void SetTextStyles()
        {
        }

        public virtual void ShowCriticalPath()
        {
        }

        public virtual void ShowTimescale()
        {
        }

        public virtual void CloseEditControl()
        {
        }

        /// <summary>
        /// Returns true after showing the alert when a selected task belongs to a subproject.
        /// Callers stop on true.
        /// </summary>
        public virtual bool ShowCannotEditSubproject()
        {
            foreach (object item in GetSelectedItems())
            {
                if (item is Task task && task.IsSubprojectTask)
                {
                    src.Forms.CannotEditSubprojectAlert showDialog = new src.Forms.CannotEditSubprojectAlert(task);
                    showDialog.ShowDialog();
                    return true;
                }
            }
            return false;
        }

        public virtual bool HasPrintData()
        {
            return false;
        }

        #endregion

        #region Timescale and splitter

        public virtual int SplitterDistance
        {
            get { return 0; }
        }

        public virtual void UpdateSplitterPosition(int position)
        {
        }

        public virtual int GetSplitPosition()
        {
            return SplitterDistance;
        }

        /// <summary>
        /// A lower-pane timescale follows the upper pane's instead of showing its own tiers.
        /// </summary>
        public virtual void SetLowerTimescale(bool lowerTimescale)
        {
        }

        public virtual int GetScrollBarMaximumValue()
        {
            return 0;
        }

        public virtual void SetScrollBarMaximumValue(int value)
        {
        }

        public virtual int GetTimescaleScrollBarValue()
        {
            return 0;
        }

        public virtual void ScrollTimescaleTo(int value)
        {
        }

        public virtual void HideTimescaleScrollBar()
        {
        }

        public virtual void UnhideTimescaleScrollBar()
        {
        }

        #endregion

        /// <summary>
        /// The grid of a view that has one, else null.
        /// </summary>
        public static GridControl GetGridControl(ScreenControl view)
        {
            return view?.GetViewGrid();
        }

        protected virtual GridControl GetViewGrid()
        {
            return null;
        }

        /// <summary>
        /// Paging state of one print job of a view. Pages run in bands of rows; each band is
        /// printed in as many pages across (PageColumn) as its columns need.
        /// </summary>
        public class AditionalPrintData
        {
            /// <summary>
            /// Copies still to print; the job starts over while it stays above zero.
            /// </summary>
            public static int Copies = 1;

            public ScreenControl View;
            public PrintDirection PrintDirection = PrintDirection.Vertical;
            public int TotalPages;
            public int PageColumn;
            public int HeaderHeight;
            public int FooterHeight;
            public int LegendHeight;
            public int InformationRowStart;
            public int InformationRowFinish;
            public int InformationRowVisibleStart;
            public int InformationRowVisibleFinish;
            public int InformationColumnFinish;

            public AditionalPrintData(ScreenControl view)
            {
                View = view;
            }

            /// <summary>
            /// Counts the page, moves to the first page of a band (Vertical) or the next page across
            /// (Horizontal), prints the page number in the footer and gives the bounds left for
            /// the content.
            /// </summary>
            public void StartNewPage(PrintPageEventArgs e, out RectangleF HeaderBounds)
            {
                TotalPages++;
                PageColumn = PrintDirection == PrintDirection.Vertical ? 1 : PageColumn + 1;

                Rectangle margins = e.MarginBounds;
                HeaderBounds = new RectangleF(margins.Left, margins.Top + HeaderHeight, margins.Width,
                    margins.Height - HeaderHeight - FooterHeight - LegendHeight);

                using (Font font = new Font("Arial", 8f))
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    RectangleF footer = new RectangleF(margins.Left, margins.Bottom - FooterHeight, margins.Width, FooterHeight);
                    e.Graphics.DrawString(TotalPages.ToString(), font, Brushes.Black, footer, format);
                }
            }
        }
    }
}

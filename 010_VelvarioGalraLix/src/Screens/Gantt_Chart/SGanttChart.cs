using ValdeTra.Mpp;

namespace Velvario.GalraLix.Screens.Gantt_Chart
{
    /// <summary>
    /// The Gantt chart view: the task grid with the bars of its rows beside it.
    /// </summary>
    public class SGanttChart : TimescaleScreen
    {
        public GanttControl ganttControl;

        public SGanttChart() : this(new GanttControl())
        {
        }

        private SGanttChart(GanttControl chart) : base(chart)
        {
            ganttControl = chart;
            Name = "SGanttChart";
        }

        /// <summary>
        /// Puts rows that wrap their text back on one line.
        /// </summary>
        public void UnwrapRows()
        {
            gridControl.ResetNumberOfRowsForWrappedRows();
            ScrollRangeUpdate();
            ganttControl.Invalidate();
        }

        protected override void SetOptions()
        {
            base.SetOptions();
            CanShowCriticalPath = true;
        }

        /// <summary>
        /// Turns the red bars of the critical tasks on or off.
        /// </summary>
        public override void ShowCriticalPath()
        {
            ganttControl.ShowCriticalPath = !ganttControl.ShowCriticalPath;
            ganttControl.Invalidate();
        }

        public override void ScrollToTask()
        {
            if (FocusedItem is Task task && !task.IsNull && task.Start != null)
            {
                ganttControl.GoToDate(task.Start.Date);
            }
        }
    }
}

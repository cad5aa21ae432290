using System;
using System.Windows.Forms;
using ValdeTra.Mpp;

namespace Velvario.GalraLix.Screens
{
    /// <summary>
    /// A grid view with a timescale chart at its right, beyond a splitter. In a split window the
    /// two panes keep their splitters and timescale scrolls in step through MainSolo.
    /// </summary>
    public class TimescaleScreen : GridScreen
    {
        protected SplitContainer splitContainer;
        private readonly TimescaleChart chart;

        public TimescaleScreen(TimescaleChart chart)
        {
            this.chart = chart;
            chart.Grid = gridControl;
            chart.Dock = DockStyle.Fill;
            chart.hScrollBar.ValueChanged += ChartScrollBar_ValueChanged;

            splitContainer = new SplitContainer();
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.SplitterWidth = 4;
            Controls.Remove(gridControl);
            splitContainer.Panel1.Controls.Add(gridControl);
            splitContainer.Panel2.Controls.Add(chart);
            splitContainer.SplitterMoved += SplitContainer_SplitterMoved;
            Controls.Add(splitContainer);
            splitContainer.BringToFront();
        }

        public override void Fill(MPPFile mFile, string ViewName)
        {
            base.Fill(mFile, ViewName);
            chart.RefreshItems(true);
        }

        public override void RefreshScreen(bool newItems, bool preserveFocus = false)
        {
            base.RefreshScreen(newItems, preserveFocus);
            chart.RefreshItems(newItems);
        }

        protected override void SetOptions()
        {
            base.SetOptions();
            HasTimescale = true;
            HasSplitter = true;
            CanShowTimescaleDialog = true;
        }

        protected override void OnRowsScrolled()
        {
            base.OnRowsScrolled();
            chart?.Invalidate();
        }

        public override void GoToDate(DateTime mDate)
        {
            chart.GoToDate(mDate);
        }

        #region Splitter

        public override int SplitterDistance
        {
            get { return splitContainer.SplitterDistance; }
        }

        public override void UpdateSplitterPosition(int position)
        {
            if (position > 0 && position < splitContainer.Width)
            {
                splitContainer.SplitterDistance = position;
            }
        }

        private void SplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            OnSplitterMoved();
        }

        /// <summary>
        /// Moves the other pane's splitter to this one's.
        /// </summary>
        protected virtual void OnSplitterMoved()
        {
            if (Global.app == null || !Global.app.IsWindowSplit)
            {
                return;
            }
            ScreenControl other = IsLower ? Global.app.upperView : Global.app.lowerView;
            if (other != null && other != this && other.HasSplitter)
            {
                other.UpdateSplitterPosition(SplitterDistance);
            }
        }

        #endregion

        #region Timescale

        public override void SetLowerTimescale(bool lowerTimescale)
        {
            chart.LowerTimescale = lowerTimescale;
            chart.Invalidate();
        }

        public override int GetScrollBarMaximumValue()
        {
            return chart.hScrollBar.Maximum;
        }

        public override void SetScrollBarMaximumValue(int value)
        {
            chart.hScrollBar.Maximum = value;
        }

        public override int GetTimescaleScrollBarValue()
        {
            return chart.hScrollBar.Value;
        }

        public override void ScrollTimescaleTo(int value)
        {
            chart.ScrollHTo(value);
        }

        public override void HideTimescaleScrollBar()
        {
            chart.hScrollBar.Visible = false;
        }

        public override void UnhideTimescaleScrollBar()
        {
            chart.hScrollBar.Visible = true;
        }

        /// <summary>
        /// In a split window only the lower pane's bar is shown; the upper pane follows it.
        /// </summary>
        private void ChartScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (Global.app != null && Global.app.IsWindowSplit && Global.app.lowerView == this
                && Global.app.upperView != null && Global.app.upperView.HasTimescale)
            {
                Global.app.upperView.ScrollTimescaleTo(chart.hScrollBar.Value);
            }
        }

        #endregion
    }
}

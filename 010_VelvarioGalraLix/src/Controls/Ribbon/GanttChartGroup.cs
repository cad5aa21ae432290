/*
 * Wraps one GanttChartSplitButton in the ribbon group named ribbonBarTaskGanttChart with the
 * caption "View". Its properties pass the split button and its three gallery tiles through to
 * callers, and SetLanguage forwards to the split button.
 */
namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Gantt Chart ribbon bar group of the Task tab: the Gantt Chart split button alone.
    ///</summary>
    internal class GanttChartGroup : RibbonBarGroup
    {
        #region private members
        private GanttChartSplitButton m_GanttChartButton;
        #endregion

        #region public properties
        public LockableButtonItem GanttChartButton
        {
            get { return m_GanttChartButton; }
        }

        public LockableButtonItem GanttChartGalleryButton
        {
            // These three properties return the tiles that the split button created, not copies.
            get { return m_GanttChartButton.GanttChartGalleryButton; }
        }

        public LockableButtonItem TrackingGanttGalleryButton
        {
            get { return m_GanttChartButton.TrackingGanttGalleryButton; }
        }

        public LockableButtonItem RiskGalleryButton
        {
            get { return m_GanttChartButton.RiskGalleryButton; }
        }
        #endregion

        public GanttChartGroup()
        {
            this.InitializeRibbonBar("ribbonBarTaskGanttChart", "View");
            m_GanttChartButton = new GanttChartSplitButton("m_TaskGanttChartButton");
            this.Items.Add(m_GanttChartButton);
        }

        public void SetLanguage()
        {
            m_GanttChartButton.SetLanguage();
        }
    }
}

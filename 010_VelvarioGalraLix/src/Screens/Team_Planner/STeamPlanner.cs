namespace Velvario.GalraLix.Screens.Team_Planner
{
    /// <summary>
    /// The team planner view: the resources, each with the tasks assigned to it on the timescale.
    /// </summary>
    public class STeamPlanner : TimescaleScreen
    {
        /// <summary>
        /// While false, moving the splitter leaves the other pane's splitter alone (MainSolo turns
        /// it off while it shows the view).
        /// </summary>
        public bool EnableSplitterMove { get; set; } = true;

        public STeamPlanner() : base(new TeamPlannerChart())
        {
            Name = "STeamPlanner";
        }

        protected override void OnSplitterMoved()
        {
            if (EnableSplitterMove)
            {
                base.OnSplitterMoved();
            }
        }
    }
}

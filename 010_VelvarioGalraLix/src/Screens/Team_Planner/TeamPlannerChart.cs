using System.Drawing;
using ValdeTra.Mpp;
using Velvario.GalraLix.Screens.Common;

namespace Velvario.GalraLix.Screens.Team_Planner
{
    /// <summary>
    /// The chart of the team planner: in each resource's row, a bar per assigned task, painted
    /// with the view's team planner styles.
    /// </summary>
    public class TeamPlannerChart : TimescaleChart
    {
        /// <summary>
        /// Packed RGB (red in the low byte) of the bars of a view that has no team planner style.
        /// </summary>
        private const int DefaultBarColor = 0xBD814F;
        private static readonly Point Zoom = new Point(100, 100);

        protected override void DrawRow(Graphics g, TRow row, int y)
        {
            Resource resource = row.Tag as Resource;
            if (resource == null)
            {
                return;
            }
            bool hasStyles = HasTeamPlannerStyles();
            // Bars are placed from the file's earliest start, which is this x.
            PointF offset = new PointF(GetX(File.EarliestStart.Date), y);
            foreach (ResourceAssignment assignment in resource.ResourceAssignments)
            {
                if (hasStyles)
                {
                    EltaVo.DrawAssignment.DrawBar(assignment, g, File, false, View, new SizeF(DayWidth, row.Height), offset,
                        Grid.DatePattern, 0, false, DayWidth, true, false, Zoom);
                }
                else
                {
                    float start = GetX(assignment.Start.Date) - offset.X;
                    float finish = GetX(assignment.Finish.Date) - offset.X;
                    EltaVo.DrawShape.ScreenTeamPlanner.Bar(g, DefaultBarColor, DefaultBarColor, start, finish, offset, row.Height,
                        DayWidth, assignment.Task.Name, true, true, true, false, Zoom);
                    EltaVo.DrawShape.ScreenTeamPlanner.Bar(g, DefaultBarColor, DefaultBarColor, start, finish, offset, row.Height,
                        DayWidth, assignment.Task.Name, true, true, true, true, Zoom);
                }
            }
        }

        private bool HasTeamPlannerStyles()
        {
            foreach (object style in View.BarStyles)
            {
                if (style is BarStyleTeamPlanner)
                {
                    return true;
                }
            }
            return false;
        }
    }
}

using ValdeTra.Support.Collections;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// How the timeline draws a task: fill, completed part and text colours (ARGB) and the text
    /// font.
    /// </summary>
    public class BarStyleTimeline
    {
        public int Fill_Color { get; set; }

        public int Percent_Fill_Color { get; set; }

        public int Text_Color { get; set; }

        public string FontName { get; set; } = string.Empty;

        public float FontSize { get; set; } = 8;

        public bool IsBold { get; set; }

        public bool IsItalic { get; set; }

        public bool IsUnderline { get; set; }

        public bool IsStrikeout { get; set; }
    }

    /// <summary>
    /// How the team planner draws an assignment of one kind (Bar_Type: 2 actual work,
    /// 3 overallocation, 4 external, 5 late, 6 automatic, 7 manual); colours are ARGB.
    /// </summary>
    public class BarStyleTeamPlanner
    {
        public long Bar_Type { get; set; }

        public int Fill_Color { get; set; }

        public int Border_Color { get; set; }
    }

    /// <summary>
    /// A team-planner style made for one task from its own format.
    /// </summary>
    public class BarStyleTeamPlannerEx : BarStyleTeamPlanner
    {
        public BarStyleTeamPlannerEx(int fillColor, int borderColor)
        {
            Fill_Color = fillColor;
            Border_Color = borderColor;
        }
    }

    /// <summary>
    /// A task's own format in one view; when it has bar styles they replace the view's.
    /// </summary>
    public class Format
    {
        public ArrayList BarStyles { get; set; } = new ArrayList();

        public bool HasBarStyles => BarStyles.Count > 0;
    }
}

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
    /// How the Gantt chart draws the bars of the tasks it is shown for (Style_ShowForTasks, the
    /// kinds of task as a list): from the date field Style_From to Style_To (field IDs; 65535 for
    /// Start and Finish), in bar row Style_Row (from 0), as a start mark, a middle bar and an end
    /// mark, each with its shape, type or pattern and colour. Bar_Left, Bar_Right, Bar_Top,
    /// Bar_Bottom and Bar_Inside are the fields (IDs) written around and inside the bar; 65535
    /// writes none.
    /// </summary>
    public class BarStyleGanttChart
    {
        public string Style_Name { get; set; } = string.Empty;

        public string Style_ShowForTasks { get; set; } = string.Empty;

        public int Style_Row { get; set; }

        public int Style_From { get; set; } = 65535;

        public int Style_To { get; set; } = 65535;

        public int Start_Shape { get; set; }

        public int Start_Type { get; set; }

        public int Start_Color { get; set; }

        public int Middle_Shape { get; set; }

        public int Middle_Pattern { get; set; }

        public int Middle_Color { get; set; }

        public int End_Shape { get; set; }

        public int End_Type { get; set; }

        public int End_Color { get; set; }

        public int Bar_Left { get; set; } = 65535;

        public int Bar_Right { get; set; } = 65535;

        public int Bar_Top { get; set; } = 65535;

        public int Bar_Bottom { get; set; } = 65535;

        public int Bar_Inside { get; set; } = 65535;
    }

    /// <summary>
    /// A Gantt style given to one task in its own format.
    /// </summary>
    public class BarStyleGanttChartEx : BarStyleGanttChart
    {
    }

    /// <summary>
    /// How the calendar view draws a kind of task; Color is a palette index (0 to 15).
    /// </summary>
    public class BarStyleCalendar
    {
        public int Color { get; set; }
    }

    /// <summary>
    /// A task's own format in one view; when it has bar styles they replace the view's.
    /// </summary>
    public class Format
    {
        public ArrayList BarStyles { get; set; } = new ArrayList();

        /// <summary>
        /// The lines the task's row takes in the view; 0 when the view decides.
        /// </summary>
        public int Rows { get; set; }

        public bool HasBarStyles => BarStyles.Count > 0;
    }
}

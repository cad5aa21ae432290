using System;
using System.Linq;
using ValdeTra.Support.Collections;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// What a view shows: its table, group and filter, its layout and its display settings.
    /// </summary>
    public partial class ViewData
    {
        public enum LayoutType
        {
            Single,
            /// <summary>
            /// Two views at once: ViewTop above, ViewBottom below.
            /// </summary>
            Combination,
        }

        private Table table;

        /// <summary>
        /// A negative ID marks a view not numbered yet.
        /// </summary>
        public int ID { get; set; } = -1;

        /// <summary>
        /// The name of a built-in view in English, whatever the language; empty for a view the
        /// user made.
        /// </summary>
        public string EnglishName { get; set; } = string.Empty;

        public Guid Guid { get; set; } = Guid.NewGuid();

        public bool ShowInMenu { get; set; } = true;

        public bool IsCustom => string.IsNullOrEmpty(EnglishName);

        public bool IsRisk => EnglishName == "Risk View";

        public bool HighlightFilter { get; set; }

        public LayoutType Layout { get; set; }

        public string ViewTop { get; set; }

        public string ViewBottom { get; set; }

        public string TableName { get; set; }

        /// <summary>
        /// The table the view shows: the one set, while its name is the view's TableName;
        /// otherwise the file's table of that name and of the view's kind.
        /// </summary>
        public Table Table
        {
            get
            {
                if (table == null || table.Name != TableName)
                {
                    table = ParentFile?.Tables.Cast<Table>().FirstOrDefault(t => t.Name == TableName && t.ResourceFlag == (ItemsType == ClassType.Resource));
                }
                return table;
            }
            set
            {
                table = value;
            }
        }

        /// <summary>
        /// The group applied; setting one also sets GroupName to the field it groups by.
        /// </summary>
        public Group Group
        {
            get => group;
            set
            {
                group = value;
                GroupName = value == null || value.IsNoGroup ? null : value.FieldName(ParentFile?.Lang);
            }
        }

        private Group group;

        public bool HasNoGroup => Group == null || Group.IsNoGroup;

        public bool InCollaboration { get; set; }

        /// <summary>
        /// The field a view sorts by after its sort fields; ushort.MaxValue when unused.
        /// </summary>
        public int Alternate_Criteria { get; set; } = ushort.MaxValue;

        /// <summary>
        /// The tasks the view's filter passes, before grouping.
        /// </summary>
        public ArrayList AllFiltredTasks => AllItemsSorted;

        /// <summary>
        /// The rows of the view: its tasks, or its resources for a resource view.
        /// </summary>
        public ArrayList AllItems => ItemsType == ClassType.Resource ? AllResources : AllTasks;

        public System.Collections.Generic.List<Task> GetVisibleTasks()
        {
            return AllTasks.OfType<Task>().Where(t => !t.IsGroup).ToList();
        }

        public AutoFilter AutoFilter { get; } = new AutoFilter();

        public Gridlines GGridlines { get; set; } = new Gridlines();

        public TeamPlannerLayout TPLayout { get; } = new TeamPlannerLayout();

        /// <summary>
        /// The text styles of the view's kinds of text; the first is the style of all text.
        /// </summary>
        public TextStyle[] TextStyles { get; set; } = { new TextStyle("Arial", 8, 0, 0xFFFFFF, 0, false, false, false, false, false) };

        /// <summary>
        /// How many bar rows a task takes in the chart (1 to 4).
        /// </summary>
        public int BarRows { get; set; } = 1;

        /// <summary>
        /// By bar row: 1 when some bar style puts text above (TextTop) or below (TextBottom) the bars of that row.
        /// </summary>
        public int[] TextTop { get; } = new int[4];

        public int[] TextBottom { get; } = new int[4];

        /// <summary>
        /// The print settings of the view (Velvario.Print.AdvancedPrintSettings), set by the program.
        /// </summary>
        public object AdvancedPrintSettings { get; set; }
    }

    /// <summary>
    /// The filter a view's column headers set: each entry keeps only the tasks whose field text is
    /// one of the values picked.
    /// </summary>
    public class AutoFilter
    {
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.HashSet<string>> Values { get; } = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.HashSet<string>>();

        public ArrayList AutoFilterList(ArrayList tasks, string viewName)
        {
            return new ArrayList(tasks.Cast<object>().Where(item => !(item is Task task)
                || Values.All(v => v.Value.Contains(task.GetTaskFieldText(v.Key, task.ParentFile.OptionsViewDate.Default, task.ParentFile.Lang) ?? string.Empty))));
        }
    }

    /// <summary>
    /// The lines drawn in a view: Color is a colour index (or 0xBBGGRR when ColorRGB), Type
    /// the line style (0 none, 1 solid, 2 dots, 3 small dashes, 4 dashes); every SInterval-th
    /// line is drawn with SColor and SType instead (0 for none).
    /// </summary>
    public class Gridlines
    {
        public class Line
        {
            public int Color { get; set; }

            public int Type { get; set; }

            public int SColor { get; set; }

            public int SType { get; set; }

            public int SInterval { get; set; }
        }

        public bool ColorRGB { get; set; }

        public Line SheetRows { get; set; } = new Line { Color = 8, Type = 1 };

        public Line SheetColumns { get; set; } = new Line { Color = 8, Type = 1 };

        public Line TitleHorizontal { get; set; } = new Line { Color = 8, Type = 1 };

        public Line TitleVertical { get; set; } = new Line { Color = 8, Type = 1 };

        public Line PageBreaks { get; set; } = new Line { Color = 0, Type = 0 };
    }

    /// <summary>
    /// Sizes of the team planner's rows, in pixels.
    /// </summary>
    public class TeamPlannerLayout
    {
        public int BarHeightTeamPlanner { get; set; } = 22;
    }
}

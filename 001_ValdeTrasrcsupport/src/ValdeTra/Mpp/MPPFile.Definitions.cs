using System.Collections.Generic;
using System.Linq;
using ValdeTra.Support.Collections;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// The file's views, tables and groups, and the lists of fields its columns can show. MS
    /// Project XML keeps none of these, so every file starts with the built-in ones.
    /// </summary>
    public partial class MPPFile
    {
        /// <summary>
        /// The built-in views: language key, English name, screen, kind of rows and table.
        /// </summary>
        private static readonly (string key, string english, ScreenTypes screen, ClassType type, string table)[] standardViews =
        {
            ("kView_Gantt_Chart", "Gantt Chart", ScreenTypes.Gantt, ClassType.Task, "Entry"),
            ("kView_Tracking_Gantt", "Tracking Gantt", ScreenTypes.Gantt, ClassType.Task, "Entry"),
            ("kView_Task_Sheet", "Task Sheet", ScreenTypes.TaskSheet, ClassType.Task, "Entry"),
            ("kView_Task_Form", "Task Form", ScreenTypes.None, ClassType.Task, "Entry"),
            ("kView_Task_Usage", "Task Usage", ScreenTypes.ResourceManagementTablesWorksheet, ClassType.Task, "Usage"),
            ("kView_Network_Diagram", "Network Diagram", ScreenTypes.Network, ClassType.Task, "Entry"),
            ("kView_Calendar", "Calendar", ScreenTypes.Calendar, ClassType.Task, "Entry"),
            ("kView_EnhancedCalendar", "Enhanced Calendar", ScreenTypes.Calendar, ClassType.Task, "Entry"),
            ("kView_Timeline", "Timeline", ScreenTypes.Timeline, ClassType.Task, "Entry"),
            ("kView_Resource_Sheet", "Resource Sheet", ScreenTypes.ResourceSheet, ClassType.Resource, "Entry"),
            ("kView_Resource_Form", "Resource Form", ScreenTypes.None, ClassType.Resource, "Entry"),
            ("kView_Resource_Usage", "Resource Usage", ScreenTypes.ResourceUsage, ClassType.Resource, "Usage"),
            ("kView_Resource_Graph", "Resource Graph", ScreenTypes.ResourceGraph, ClassType.Resource, "Entry"),
            ("kView_Team_Planner", "Team Planner", ScreenTypes.TEAM_PLANNER_VIEW, ClassType.Resource, "Entry"),
            ("kView_Report_Designer", "Report Designer", ScreenTypes.ReportDesigner, ClassType.Task, "Entry"),
            ("kAI_Status_Report", "AI Status Report", ScreenTypes.None, ClassType.Task, "Entry"),
            ("kView_Sprint_Planning_Board", "Sprint Planning Board", ScreenTypes.TaskSheet, ClassType.Task, "Entry"),
            ("kView_Current_Sprint_Board", "Current Sprint Board", ScreenTypes.TaskSheet, ClassType.Task, "Entry"),
            ("kView_Backlog_Board", "Backlog Board", ScreenTypes.TaskSheet, ClassType.Task, "Entry"),
        };

        /// <summary>
        /// The agile boards (the task board screen shows them by name) are in no menu: the Scrum
        /// and Kanban tabs open them.
        /// </summary>
        private static bool IsAgileBoard(string english)
        {
            return english.EndsWith(" Board");
        }

        /// <summary>
        /// The views by name, in the order the menus list them.
        /// </summary>
        public Dictionary<string, ViewData> Views { get; } = new Dictionary<string, ViewData>();

        public ArrayList Tables { get; } = new ArrayList();

        public ArrayList Groups { get; } = new ArrayList();

        /// <summary>
        /// The name of the filter each view starts with.
        /// </summary>
        public string DefaultFilterName { get; set; }

        /// <summary>
        /// Whether the window opens split, with DefaultViewBottomName in the lower pane.
        /// </summary>
        public bool WindowSplit { get; set; }

        public string DefaultViewBottomName { get; set; }

        /// <summary>
        /// Whether the column headers' filter (ViewData.AutoFilter) is on.
        /// </summary>
        public bool AutoFilterActive { get; set; }

        /// <summary>
        /// The Gantt chart styles a new Gantt view may take, and those views already took.
        /// </summary>
        public ArrayList customGanttPlaceholders { get; } = new ArrayList { "Gantt Chart 1", "Gantt Chart 2", "Gantt Chart 3", "Gantt Chart 4", "Gantt Chart 5" };

        public ArrayList UsedCustomGanttPlaceholders { get; } = new ArrayList();

        /// <summary>
        /// The titles of the columns by field ID, in the file's language.
        /// </summary>
        public ColumnTitles Column_Titles => columnTitles != null && columnTitlesLang == Lang ? columnTitles : (columnTitles = new ColumnTitles(columnTitlesLang = Lang));

        private ColumnTitles columnTitles;

        private Lang columnTitlesLang;

        /// <summary>
        /// The task fields a column can show, by field ID; a renamed field is listed again under
        /// its ID + 4096 with its custom name. SetColumnsTitle fills them.
        /// </summary>
        public ValdeTra.Support.Collections.SortedList<int, ColumnTitle> ColumnsTask { get; } = new ValdeTra.Support.Collections.SortedList<int, ColumnTitle>();

        public ValdeTra.Support.Collections.SortedList<int, ColumnTitle> ColumnsResource { get; } = new ValdeTra.Support.Collections.SortedList<int, ColumnTitle>();

        /// <summary>
        /// The task fields as the lists of fields show them, sorted by title.
        /// </summary>
        public ColumnTitle[] ColumnsTaskTitle { get; private set; } = new ColumnTitle[0];

        public ColumnTitle[] ColumnsResourceTitle { get; private set; } = new ColumnTitle[0];

        private string Text(string key, string english)
        {
            return Lang != null && Lang.HasKey(key) ? Lang.ValueForKey(key) : english;
        }

        private void CreateDefinitions()
        {
            foreach (string name in new[] { "Entry", "Usage" })
            {
                foreach (bool resource in new[] { false, true })
                {
                    var table = new Table(name, resource, Lang) { Name = Text("kTable_" + name, name), ID = Tables.Count + 1 };
                    Tables.Add(table);
                }
            }
            Groups.Add(new Group { ID = 1, Name = Text("kGroup_NoTask", "No Group"), EnglishName = "No Task Group", Type = ClassType.Task });
            Groups.Add(new Group { ID = 2, Name = Text("kGroup_NoResource", "No Group"), EnglishName = "No Resource Group", Type = ClassType.Resource });
            Groups.Add(new Group { ID = 3, Name = Text("kGroup_Duration", "Duration"), EnglishName = "Duration", Type = ClassType.Task, Field = 29 });
            CreateFilters();
            foreach (var (key, english, screen, type, table) in standardViews)
            {
                var view = new ViewData
                {
                    ParentFile = this,
                    ID = Views.Count + 1,
                    Name = Text(key, english),
                    EnglishName = english,
                    ScreenType = screen,
                    Guid = screen == ScreenTypes.TEAM_PLANNER_VIEW ? ValdeTra.src.util.Utils.TeamMembersPlannerGuid : System.Guid.NewGuid(),
                    ItemsType = type,
                    TableName = Text("kTable_" + table, table),
                    ShowInMenu = !IsAgileBoard(english),
                };
                view.Group = Groups.Cast<Group>().First(g => g.Type == type);
                view.Filter = Filters.Cast<Filter>().First(f => f.Type == type && f.IsNoFilter);
                view.FilterName = view.Filter.Name;
                Views.Add(view.Name, view);
            }
            DefaultViewName = Views.Values.First().Name;
            DefaultViewBottomName = Text("kView_Task_Form", "Task Form");
            SetColumnsTitle();
        }

        /// <summary>
        /// The built-in filters: all tasks and all resources (no rows), and MS Project's standard
        /// task filters on the fields the model reads; Using Resource asks for the resource.
        /// </summary>
        private void CreateFilters()
        {
            Filters.Add(new Filter { Name = Text("kFilter_All_Tasks", "All Tasks"), EnglishName = "All Tasks", Type = ClassType.Task });
            Filters.Add(BuiltInFilter("kFilter_Completed_Tasks", "Completed Tasks", 32, FilterTest.Equals, new FilterValue { Value = "100%" }));
            Filters.Add(BuiltInFilter("kFilter_Incomplete_Tasks", "Incomplete Tasks", 32, FilterTest.NotEquals, new FilterValue { Value = "100%" }));
            Filters.Add(BuiltInFilter("kFilter_Using_Resource", "Using Resource...", 49, FilterTest.Contains,
                new FilterValue { ValueType = FilterValue.ValueTypes.Interactive, Prompt = Text("kFilter_Using_Resource_Prompt", "Show tasks using resource:") }));
            Filters.Add(new Filter { Name = Text("kFilter_All_Resources", "All Resources"), EnglishName = "All Resources", Type = ClassType.Resource });
            for (int i = 0; i < Filters.Count; i++)
            {
                ((Filter)Filters[i]).ID = i + 1;
            }
        }

        private Filter BuiltInFilter(string key, string english, int field, FilterTest test, FilterValue value)
        {
            var filter = new Filter { Name = Text(key, english), EnglishName = english, Type = ClassType.Task };
            filter.Rows.Add(new Filter.Row { Field = field, Test = test, Values = { value } });
            return filter;
        }

        /// <summary>
        /// Takes the global file's filters the file has not of its own (the built-in ones it has).
        /// </summary>
        private void TakeGlobal(MPPFile global)
        {
            if (global == null)
            {
                return;
            }
            foreach (Filter filter in global.Filters.Cast<Filter>().Where(g => !Filters.Cast<Filter>().Any(f => f.Name == g.Name && f.Type == g.Type)))
            {
                Filters.Add(filter.Clone());
            }
            OptionsViewDate = global.OptionsViewDate;
        }

        /// <summary>
        /// Reads the global file (the program's template, with its filters) from its stream.
        /// </summary>
        public void SetGlobal(System.IO.Stream stream, Lang lang, OptionsViewDate optionsViewDate)
        {
            Lang = lang;
            Reprocess(stream);
            OptionsViewDate = optionsViewDate ?? OptionsViewDate;
        }

        /// <summary>
        /// Fills the lists of fields from the titles in the file's language and the names the
        /// user gave to fields.
        /// </summary>
        public void SetColumnsTitle()
        {
            ColumnsTaskTitle = FillTitles(ColumnsTask, Column_Titles.TASK_COLUMNS, Task_Custom_Fields);
            ColumnsResourceTitle = FillTitles(ColumnsResource, Column_Titles.RESOURCE_COLUMNS, Resource_Custom_Fields);
        }

        private static ColumnTitle[] FillTitles(ValdeTra.Support.Collections.SortedList<int, ColumnTitle> columns, List<string> titles, ValdeTra.Support.Collections.SortedList custom)
        {
            columns.Clear();
            for (int id = 0; id < titles.Count; id++)
            {
                if (titles[id] == null)
                {
                    continue;
                }
                string customName = (custom[id] as CustomField)?.Name;
                columns[id] = new ColumnTitle(id, titles[id], null);
                if (!string.IsNullOrEmpty(customName))
                {
                    columns[id + 4096] = new ColumnTitle(id, titles[id], customName);
                }
            }
            return columns.Values.Where(c => c.HasCustom || !columns.ContainsKey(c.ID + 4096)).OrderBy(c => c.ToString(), System.StringComparer.CurrentCultureIgnoreCase).ToArray();
        }

        /// <summary>
        /// The name of the table the task status method shows its fields in.
        /// </summary>
        public string GetStatusTableName()
        {
            return Text("kTable_Status", "Status");
        }

        /// <summary>
        /// Makes the task table of that name show the ID, name, cost and % complete with the
        /// field holding the highest allowed cost, creating it when missing (and rebuilding its
        /// columns when it is there only if replace); it becomes the status table.
        /// </summary>
        public Table InitStatusTable(string name, bool replace)
        {
            Table table = Tables.Cast<Table>().FirstOrDefault(t => t.Name == name && !t.ResourceFlag);
            if (table == null)
            {
                table = new Table(name, false, Lang) { ID = Tables.Cast<Table>().Select(t => t.ID).DefaultIfEmpty(0).Max() + 1 };
                Tables.Add(table);
                replace = true;
            }
            if (replace)
            {
                table.Columns.Clear();
                foreach (int field in new[] { 23, 14, 32 })
                {
                    table.addColumn(new Column(table, field, field == 14 ? 30 : 10, 1, field == 14 ? 1 : 2, string.Empty, true, false));
                }
                if (ProjectTaskStatusMethod.MaxCostCustomFieldId > 0)
                {
                    table.addColumn(new Column(table, ProjectTaskStatusMethod.MaxCostCustomFieldId, 12, 1, 3, string.Empty, true, false));
                }
            }
            ProjectTaskStatusMethod.StatusTableId = table.ID;
            return table;
        }

        /// <summary>
        /// Adds a task view the user defined, or replaces the one of that name, and returns it.
        /// </summary>
        public ViewData AddNewView(string name, string tableName, string groupName, string filterName, bool showInMenu, bool highlightFilter)
        {
            var view = new ViewData
            {
                ParentFile = this,
                Name = name,
                ScreenType = ScreenTypes.Gantt,
                ItemsType = ClassType.Task,
                TableName = tableName,
                ShowInMenu = showInMenu,
                HighlightFilter = highlightFilter,
                Highlight = highlightFilter,
                FilterName = filterName,
            };
            view.Group = Groups.Cast<Group>().FirstOrDefault(g => g.Name == groupName && g.Type == ClassType.Task);
            view.Filter = Filters.Cast<Filter>().FirstOrDefault(f => f.Name == filterName && f.Type == ClassType.Task) ?? view.Filter;
            string placeholder = customGanttPlaceholders.Cast<string>().FirstOrDefault(p => !UsedCustomGanttPlaceholders.Contains(p));
            if (placeholder != null)
            {
                UsedCustomGanttPlaceholders.Add(placeholder);
            }
            view.ID = Views.Values.Select(v => v.ID).DefaultIfEmpty(0).Max() + 1;
            Views[name] = view;
            return view;
        }
    }
}

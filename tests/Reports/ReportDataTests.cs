/*
 * Checks that the report data extractors turn a project, opened from a test XML file, into header
 * and row strings for tables and into categories and series for charts. It covers task, resource
 * and goal tables, filters with prompted values, grouping, sorting, refused fields and the blank
 * report presets. Each test builds a visual element, often with Table, passes it with the project
 * to an extractor, and compares the flattened rows. xUnit makes a new instance for each test, so
 * the project is opened fresh, and filters and goals added in one test never reach another.
 */
using System.Linq;
using GalraLix.Tests.Model;
using ValdeTra.Mpp;
using ValdeTra.src.support.ProjectGoals;
using Velvario.Reports.Core.Data;
using Velvario.Reports.Presets.Reports;
using Velvario.Reports.Presets.Tables;
using Velvario.Reports.SharedModels.Models.ReportDefinition;
using Velvario.Reports.SharedModels.Models.ReportDefinition.Fields;
using Velvario.Reports.SharedModels.Models.ReportDefinition.Sort;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;
using Xunit;

namespace GalraLix.Tests.Reports
{
    public class ReportDataTests
    {
        /// <summary>
        /// The second argument is the project name, which the Project column shows without its .mpp
        /// ending.
        /// </summary>
        readonly MPPFile project = ModelFiles.Open("Reports/Data/report.xml", "Launch plan.mpp");

        /// <summary>
        /// Builds a table with the given item type and field ids, and OutlineLevel -1, which the
        /// outline test replaces with 2.
        /// </summary>
        static TableVisualElement Table(FieldTypes type, params int[] fields) =>
            new TableVisualElement { Fields = new FieldsList { ItemType = type, Fields = fields }, OutlineLevel = -1 };

        /// <summary>
        /// Flattens the rows to their value arrays so a whole table can be compared with one
        /// Assert.Equal.
        /// </summary>
        static string[][] Rows(Velvario.Reports.SharedModels.Models.ReportData.TableDataSet data) => data.Rows.Select(r => r.Values).ToArray();

        [Fact]
        public void ATaskTableIndentsNamesCutsTheOutlineAndShowsProjectNamesWithoutMpp()
        {
            // The header assertion shows fields 14, 84 and 51 as Name, Project and Team.
            var table = Table(FieldTypes.Task, 14, 84, 51);
            table.ShowHierarchy = true;
            table.OutlineLevel = 2;

            // ShowHierarchy indents each name by four spaces per outline level, four for Design
            // and eight for Specs. A task with no team gets null rather than an empty string.
            var data = TableDataExtractor.ExtractData(project, table);

            Assert.Equal(new[] { "Name", "Project", "Team" }, data.Header);
            Assert.Equal(new[]
            {
                new[] { "    Design", "Launch plan", null },
                new[] { "        Specs", "Launch plan", "Core" },
                new[] { "        Build", "Launch plan", null },
                new[] { "    Launch", "Launch plan", "Core" },
            }, Rows(data));
        }

        /// <summary>
        /// The filter asks for its value, so the table gives one prompt value per filter row and
        /// value index. The value for row 3 matches no filter row and is ignored. Sorting on field
        /// 29 in descending order puts Specs at 5 d before Launch at 0 d.
        /// </summary>
        [Fact]
        public void ATaskTableFiltersWithThePromptedValuesAndSorts()
        {
            var filter = new Filter { Name = "Team...", Type = ClassType.Task, RequestValues = true };
            filter.Rows.Add(new Filter.Row { Field = 51, Test = FilterTest.Equals, Values = { new FilterValue { Prompt = "Team:" } } });
            project.Filters.Add(filter);
            var table = Table(FieldTypes.Task, 14, 29);
            table.Filter = "Team...";
            table.FilterValues.Add(new FilterPromptValue { FilterRowIndex = 0, ValueIndex = 0, Value = "Core" });
            table.FilterValues.Add(new FilterPromptValue { FilterRowIndex = 3, ValueIndex = 0, Value = "ignored" });
            table.SortBy = new[] { new SortCriterion { FieldId = 29, Direction = SortDirections.Descending } };

            Assert.Equal(new[] { new[] { "Specs", "5 d" }, new[] { "Launch", "0 d" } }, Rows(TableDataExtractor.ExtractData(project, table)));
            // After extraction the filter's stored value is null again, so the prompted value does
            // not stay in the project's filter.
            Assert.Null(((FilterValue)((Filter.Row)filter.Rows[0]).Values[0]).Value);
        }

        /// <summary>
        /// Grouping by Group puts a title row with an empty second cell before each group. The
        /// groups run Dev then Ops, while rows inside a group follow the descending sort, so Cid
        /// comes before Ann.
        /// </summary>
        [Fact]
        public void AResourceTableIsGroupedAndSorted()
        {
            var table = Table(FieldTypes.Resource, 1, 3);
            table.GroupBy = "Group";
            table.SortBy = new[] { new SortCriterion { FieldId = 1, Direction = SortDirections.Descending } };

            Assert.Equal(new[]
            {
                new[] { "Group: Dev", "" }, new[] { "Cid", "Dev" }, new[] { "Ann", "Dev" },
                new[] { "Group: Ops", "" }, new[] { "Bob", "Ops" },
            }, Rows(TableDataExtractor.ExtractData(project, table)));
        }

        /// <summary>
        /// Goal field 0 is the goal's name, and field 6 shows a check mark when Status is true and
        /// a cross otherwise. Fields 2014 and 2084 give the goal's task Name and Project. Field 3
        /// gets the header Field 3 and null values.
        /// </summary>
        [Fact]
        public void AGoalTableShowsTheGoalMarkAndTheGoalsTaskFields()
        {
            project.ProjectGoalsList.ProjectGoalsList.Add(new ProjectGoalModel { GoalName = "Ship", TaskUniqueId = 5, Status = true });
            project.ProjectGoalsList.ProjectGoalsList.Add(new ProjectGoalModel { GoalName = "Specs signed", TaskUniqueId = 2 });

            var data = TableDataExtractor.ExtractData(project, Table(FieldTypes.Goal, 0, 6, 2014, 2084, 3));

            Assert.Equal(new[] { "Goal", "Met", "Name", "Project", "Field 3" }, data.Header);
            Assert.Equal(new[]
            {
                new[] { "Ship", "✔", "Launch", "Launch plan", null },
                new[] { "Specs signed", "❌", "Specs", "Launch plan", null },
            }, Rows(data));
        }

        /// <summary>
        /// A field the restrictions refuse gives an error message and no rows rather than an
        /// exception. A chart with only one field gets its own error, because it needs a category
        /// field and a value field.
        /// </summary>
        [Fact]
        public void ATableOrChartWithAFieldTheRestrictionsRefuseShowsAnError()
        {
            var table = TableDataExtractor.ExtractData(project, Table(FieldTypes.Task, 14, 999));
            Assert.Equal("Field 999 cannot be shown in a task table.", table.Error.Message);
            Assert.Empty(table.Rows);

            var chart = ChartDataExtractor.ExtractData(project, new ChartVisualElement { Fields = new FieldsList { ItemType = FieldTypes.Task, Fields = new[] { 14 } } });
            Assert.Equal("A chart needs a category field and at least one value field.", chart.Error.Message);
        }

        /// <summary>
        /// ProjectDataExtractor keys each table and chart by its element's Guid. The chart's first
        /// field gives the categories and its second the single Duration series, so Specs, Backend
        /// and Launch carry 5, 10 and 0.
        /// </summary>
        [Fact]
        public void TheReportDataHoldsEachTableAndChartUnderItsGuid()
        {
            var definition = new ReportDefinition();
            var table = Table(FieldTypes.Resource, 1);
            var chart = new ChartVisualElement { Fields = new FieldsList { ItemType = FieldTypes.Task, Fields = new[] { 14, 29 } } };
            definition.Insert(table);
            definition.Insert(chart);

            var data = ProjectDataExtractor.ExtractData(project, definition);

            Assert.Equal(new[] { "Ann", "Bob", "Cid" }, data.TablesData[table.Guid].Rows.Select(r => r.Values[0]));
            var chartData = data.ChartsData[chart.Guid];
            Assert.Equal(new[] { "Specs", "Backend", "Launch" }, chartData.Categories);
            Assert.Equal("Duration", chartData.Series.Single().Name);
            Assert.Equal(new[] { 5d, 10d, 0d }, chartData.Series.Single().Values);
        }

        [Fact]
        public void ThePresetsGiveABlankReportWithItsTitleAndAFourColumnTable()
        {
            // The title keeps the typed text. Its box sits at 15,15, is 788 by 66 and has no
            // border.
            var report = BlankReportPreset.Build("R&D <Q1>");
            var title = report.TextBoxes.Single();
            Assert.Equal("R&D <Q1>", report.Title);
            // The title box holds markup, so the typed title is encoded in it.
            Assert.Equal("<p class=\"ql-align-center\">R&amp;D &lt;Q1&gt;</p>", title.Content);
            Assert.Equal(new[] { 15, 15, 788, 66 }, new[] { title.Left, title.Top, title.Width, title.Height });
            Assert.Equal(ReportVisualElementBorderTypes.NoBorder, title.BorderStyle);

            // The default table is of text fields, with one column width per field and the widths
            // adding up to the table's width.
            var table = TableDefaultDefinition.Build();
            Assert.Equal(FieldTypes.Text, table.Fields.ItemType);
            Assert.Equal(table.Width, table.ColumnWidths.Sum());
            Assert.Equal(table.Fields.Fields.Length, table.ColumnWidths.Length);
        }
    }
}

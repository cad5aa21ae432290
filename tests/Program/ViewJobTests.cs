/*
 * Exercises the View ribbon, the view selector and the grid's header menus of the main window
 * against a plan with five tasks and two resources. Each test starts the program through
 * ProgramHost.Run on a plan file of its own. It then presses ribbon items and clicks menu items
 * held in private fields of the grid. Modal dialogs are answered by Ui.WhenShown handlers, which
 * must be registered before the press that opens them. Results are read back from the active view,
 * the grid's rows and columns, and the file model in main.mFile. The calendar and timeline screens
 * are driven through StandInPage objects that record what is sent to them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TalvaDor;
using TalvaDorTests;
using ValdeTra.Mpp;
using Velvario.GalraLix.Screens;
using Velvario.GalraLix.Screens.Common;
using Velvario.GalraLix.src.Controls;
using static ValdeTra.src.util.RibbonButtonItemsManager;
using Newtonsoft.Json.Linq;
using TestHost;
using Velvario.EnhancedCalendar.SharedModels.Models;
using Velvario.EnhancedCalendarView.Web;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.src.Forms;
using Velvario.GalraLix.src.Screens.EnhancedCalendar;
using Velvario.GalraLix.src.Controls.ViewSelector;
using Velvario.Views.Timeline.TimelineView;
using Xunit;
using static Velvario.GalraLix.Tests.MainWindowSteps;

namespace Velvario.GalraLix.Tests
{
    public class ViewJobTests
    {
        /// <summary>
        /// CallerMemberName fills test with the caller's name. For example, a call from
        /// TextStylesWriteTheStyleToTheView writes view-jobs-TextStylesWriteTheStyleToTheView.xml.
        /// </summary>
        internal static string WritePlan([System.Runtime.CompilerServices.CallerMemberName] string test = null)
        {
            // The program keeps a file it opened locked, so each test writes its own.
            string path = Path.Combine(Path.GetTempPath(), "view-jobs-" + test + ".xml");
            // Design sits above Specs and Build at outline level 2, so it is their summary. Build
            // follows Specs, and the milestone Launch follows Build. Ann is assigned to Specs and
            // Bob to Build, which gives the usage views their child rows.
            File.WriteAllText(path, @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Project xmlns=""http://schemas.microsoft.com/project"">
  <Title>View plan</Title>
  <StartDate>2026-12-07T08:00:00</StartDate>
  <Tasks>
    <Task><UID>1</UID><ID>1</ID><Name>Design</Name><OutlineLevel>1</OutlineLevel></Task>
    <Task><UID>2</UID><ID>2</ID><Name>Specs</Name><OutlineLevel>2</OutlineLevel><Duration>PT16H0M0S</Duration><DurationFormat>7</DurationFormat><Priority>300</Priority></Task>
    <Task><UID>3</UID><ID>3</ID><Name>Build</Name><OutlineLevel>2</OutlineLevel><Duration>PT40H0M0S</Duration><DurationFormat>7</DurationFormat><Priority>900</Priority>
      <PredecessorLink><PredecessorUID>2</PredecessorUID><Type>1</Type></PredecessorLink></Task>
    <Task><UID>4</UID><ID>4</ID><Name>Review</Name><OutlineLevel>1</OutlineLevel><Duration>PT8H0M0S</Duration><DurationFormat>7</DurationFormat><Priority>500</Priority></Task>
    <Task><UID>5</UID><ID>5</ID><Name>Launch</Name><OutlineLevel>1</OutlineLevel><Milestone>1</Milestone>
      <PredecessorLink><PredecessorUID>3</PredecessorUID><Type>1</Type></PredecessorLink></Task>
  </Tasks>
  <Resources>
    <Resource><UID>1</UID><ID>1</ID><Name>Ann</Name><MaxUnits>1.00</MaxUnits></Resource>
    <Resource><UID>2</UID><ID>2</ID><Name>Bob</Name><MaxUnits>1.00</MaxUnits></Resource>
  </Resources>
  <Assignments>
    <Assignment><UID>1</UID><TaskUID>2</TaskUID><ResourceUID>1</ResourceUID><Units>1</Units></Assignment>
    <Assignment><UID>2</UID><TaskUID>3</TaskUID><ResourceUID>2</ResourceUID><Units>1</Units></Assignment>
  </Assignments>
</Project>");
            return path;
        }

        /// <summary>
        /// The texts of the assignment row of the task in the columns of these fields.
        /// </summary>
        private static string[] AssignmentTexts(MainSolo main, string task, params int[] fields) =>
            Grid(main).TRows.Single(row => (row.Tag as ResourceAssignment)?.Task.Name == task).Cells.Where(cell => fields.Contains(cell.FieldType)).Select(cell => cell.Text).ToArray();

        /// <summary>
        /// A command of the grid's header menus (the designer's item), clicked.
        /// </summary>
        private static void Menu(MainSolo main, string name)
        {
            ((MenuItem)typeof(GridControl).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(Grid(main))).PerformClick();
            // Lets messages posted by the click run before the caller checks the grid.
            Application.DoEvents();
        }

        /// <summary>
        /// Focuses the column's first cell, as a click on the column's header does.
        /// </summary>
        private static void FocusColumn(MainSolo main, string title) =>
            Grid(main).FocusedCell = Grid(main).TRows[0].Cells[Grid(main).TColumns.Cast<TColumn>().First(column => column.Title == title).ColumnIndex];

        [Fact]
        public void TheViewButtonsShowEachViewWithItsItems()
        {
            ProgramHost.Run(main =>
            {
                string[] tasks = { "Design", "Specs", "Build", "Review", "Launch" };
                // Gallery items are clicked directly. Press is used for items found by ribbon tab
                // and item type.
                Item(main, "m_ViewGanttChartButtonTrackingGanttGalleryButton").RaiseClick();
                Assert.Equal("Tracking Gantt", main.activeView.View.Name);
                Assert.Equal(tasks, Rows(main));
                Item(main, "m_TaskSheetButton").RaiseClick();
                Assert.IsType<Screens.Task_Sheet.STaskSheet>(main.activeView);
                Assert.Equal(tasks, Rows(main));
                Press(main, "ribbonTabItemView", RibbonButtonItemType.TaskUsage);
                Assert.IsType<Screens.Task_Usage.STaskUsage>(main.activeView);
                // Rows lists each assignment as parent>child under its task; Design, Review and
                // Launch have no assignments.
                Assert.Equal(new[] { "Design", "Specs", "Specs>Ann", "Build", "Build>Bob", "Review", "Launch" }, Rows(main));
                // The row for Specs' assignment shows Ann and the task's 16 hours, Ann being its
                // only resource at one unit.
                Assert.Equal(new[] { "Ann", "16 h" }, AssignmentTexts(main, "Specs", 14, 0));
                Press(main, "ribbonTabItemView", RibbonButtonItemType.NetworkDiagram);
                Assert.IsType<Screens.Network_Diagram.SNetworkDiagram>(main.activeView);
                Item(main, "buttonItemResourceSheet").RaiseClick();
                
                // The resource views list the plan's resources instead of its tasks.
                Assert.Equal(new[] { "Ann", "Bob" }, Rows(main));
                Item(main, "buttonItemTeamPlanner").RaiseClick();
                Assert.IsType<Screens.Team_Planner.STeamPlanner>(main.activeView);
                Assert.Equal(new[] { "Ann", "Bob" }, Rows(main));
                // Resource Usage is pressed by its item name, with Unknown passed as its type.
                Press(main, "ribbonTabItemView", RibbonButtonItemType.Unknown, "buttonResourceUsage");
                // The resource usage view nests assignments under resources, the reverse of the
                // task usage nesting above.
                Assert.Equal(new[] { "Ann", "Ann>Specs", "Bob", "Bob>Build" }, Rows(main));
                // Under Bob, the Build assignment shows the task name and its 40 hours.
                Assert.Equal(new[] { "Build", "40 h" }, AssignmentTexts(main, "Build", 1, 13));
                Item(main, "m_ViewGanttChartButtonGanttChartGalleryButton").RaiseClick();
                Assert.Equal("Gantt Chart", main.activeView.View.Name);
                Assert.Equal(tasks, Rows(main));
            }, WritePlan());
        }
    
        [Fact]
        public void TheViewSelectorAndMoreViewsSwitchViewsAndAViewWithoutItsTableStays()
        {
            ProgramHost.Run(main =>
            {
                // The selector is a private field of MainSolo, read by reflection.
                var selector = (ViewSelector)typeof(MainSolo).GetField("viewSelector", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(main);
                // Resource Graph is offered neither in the selector's menu nor in the built-in
                // resource views gallery.
                Assert.DoesNotContain(selector.ViewSelectorContextMenu.Controls.OfType<Label>(), label => label.Text.Trim() == "Resource Graph");
                var gallery = (ItemContainer)typeof(MainSolo).GetField("itemContainerViewsResourceBuiltin", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(main);
                Assert.DoesNotContain(gallery.SubItems.Cast<BaseItem>(), item => item.Text == "Resource Graph");
                Ui.Click(selector.ViewSelectorContextMenu.Controls.OfType<Label>().First(label => label.Text.Trim() == "Task Sheet"));
                Assert.IsType<Screens.Task_Sheet.STaskSheet>(main.activeView);
                // All five tasks are back after the switch from the selector.
                Assert.Equal(5, Rows(main).Length);

                // More Views applies the list's selection, replacing the current view.
                Ui.WhenShown<MoreViews>(dialog =>
                {
                    Ui.Find<ListBox>(dialog).SelectedItem = "Resource Usage";
                    Ui.Find<Button>(dialog, b => b.Name == "buttonApply").PerformClick();
                });
                Item(main, "buttonItemMoreViews").RaiseClick();
                Assert.Equal(new[] { "Ann", "Ann>Specs", "Bob", "Bob>Build" }, Rows(main));

                string message = null;
                // The message box is answered by its one visible button, and its label text is
                // kept for the check below.
                Ui.WhenShown<HMessageBox>(box =>
                {
                    message = Ui.Find<Label>(box).Text;
                    Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
                });
                // Both the table name and the table object are cleared. The switch to Task Sheet
                // then has no table, the message names the missing table, and Resource Usage stays
                // active.
                main.mFile.Views["Task Sheet"].TableName = "Gone";
                main.mFile.Views["Task Sheet"].Table = null;
                Item(main, "m_TaskSheetButton").RaiseClick();
                Assert.Contains("Gone", message);
                Assert.IsType<Screens.Resource_Usage.SResourceUsage>(main.activeView);
            }, WritePlan());
        }
    
        /// <summary>
        /// The calendar and the timeline show web pages. WebView2 has no browser here: the screens'
        /// browsers stay hidden and take no messages, the pages are the stand-in, driven through the
        /// screens the window shows.
        /// </summary>
        [Fact]
        public void TheCalendarAndTimelineButtonsShowTheirPagesWithThePlan()
        {
            ProgramHost.Run(main =>
            {
                // The calendar's page gets the plan's tasks once it reports loaded.
                Press(main, "ribbonTabItemView", RibbonButtonItemType.EnhancedCalendar);
                var calendar = Assert.IsType<SEnhancedCalendar>(main.activeView);
                var page = new StandInPage();
                // The controller is created only to join the calendar screen to the page; no
                // reference to it is kept.
                new EnhancedCalendarViewController(calendar, page);
                page.Send("EnhancedCalendarHtmlLoaded");
                // Args[1] of the initialize command holds the calendar data, read back through
                // JSON as EnhancedCalendarData.
                var data = JToken.FromObject(page.Commands.Last(c => c.Name == "InitializeEnhancedCalendarCommand").Args[1]).ToObject<EnhancedCalendarData>();
                // The summary task Design is left out. Durations show in days, with 16 h as 2 d
                // and 40 h as 5 d, and the milestone Launch has no duration text.
                Assert.Equal(new[] { "Specs, 2 d", "Build, 5 d", "Review, 1 d", "Launch" }, data.Tasks.Select(t => t.Title));

                Press(main, "ribbonTabItemView", RibbonButtonItemType.Timeline);
                var timeline = Assert.IsType<Screens.TimelineScreen.TimelineScreen>(main.activeView);
                var timelinePage = new StandInPage();
                timelinePage.Answers["InitializeTimelineViewCommand"] = c => true;
                // The timeline answers its initialize command with true, as in
                // TimelineFormatJobTests, and is then told the page loaded.
                new TimelineViewController(timeline, timelinePage).OnOpenTimelineScreen();
                timelinePage.Send("TimelineViewHtmlLoaded");
                Assert.Contains(timelinePage.Commands, c => c.Name == "InitializeTimelineViewCommand");

                // Shown again, the calendar sends its browser the view's filter.
                Press(main, "ribbonTabItemView", RibbonButtonItemType.EnhancedCalendar);
                // Pressed again, the calendar keeps the same screen object instead of creating a
                // new one.
                Assert.Same(calendar, main.activeView);
            }, WritePlan());
        }
    
        [Fact]
        public void TablesAndColumnsChangeTheGridsColumns()
        {
            ProgramHost.Run(main =>
            {
                // The Entry table's columns are kept so later steps can compare against them.
                string[] entry = Columns(main);
                Assert.Contains("Predecessors", entry);
                ((ButtonItem)Item(main, "galleryContainerTableTask").SubItems.Cast<BaseItem>().Single(item => item.Text == "Usage")).RaiseClick();
                Assert.Equal("Usage", main.activeView.View.TableName);
                Assert.Contains("Work", Columns(main));
                Assert.DoesNotContain("Predecessors", Columns(main));

                Ui.WhenShown<MoreTables>(dialog =>
                {
                    Ui.Find<ListBox>(dialog).SelectedItem = "Entry";
                    Ui.Find<Button>(dialog, b => b.Name == "buttonApply").PerformClick();
                });
                Menu(main, "menuMoreTables");
                // Applying Entry from More Tables restores exactly the columns captured at the
                // start.
                Assert.Equal(entry, Columns(main));

                // Edit of another table, OK there and Cancel here, leaves the view's table.
                Ui.WhenShown<MoreTables>(dialog =>
                {
                    // The definition handler is registered inside the More Tables handler, before
                    // Edit opens the definition dialog.
                    Ui.WhenShown<TableDefinition>(definition => Ui.Find<Button>(definition, b => b.Name == "buttonOK").PerformClick());
                    Ui.Find<ListBox>(dialog).SelectedItem = "Usage";
                    Ui.Find<Button>(dialog, b => b.Name == "buttonEdit").PerformClick();
                    // The edit is confirmed in the definition dialog, and More Tables is then
                    // cancelled.
                    Ui.Find<Button>(dialog, b => b.Name == "buttonCancel").PerformClick();
                });
                Menu(main, "menuMoreTables");
                // The view keeps Entry as its table after that edit and cancel.
                Assert.Equal("Entry", main.activeView.View.TableName);

                FocusColumn(main, "Predecessors");
                Menu(main, "menuColumnHide");
                // Hiding removes only the focused column and keeps the others in order.
                Assert.Equal(entry.Where(title => title != "Predecessors"), Columns(main));

                // The new column goes in at the focused column, pushing Start one place right.
                FocusColumn(main, "Start");
                Ui.WhenShown<ColumnDefinition>(dialog =>
                {
                    var field = Ui.Find<HComboBox>(dialog, c => c.Name == "comboBoxFieldName");
                    field.SelectedItem = field.Items.Cast<object>().First(item => item.ToString() == "Unique ID");
                    Ui.Find<Button>(dialog, b => b.Name == "buttonOK").PerformClick();
                });
                Menu(main, "menuColumnInsert");
                Assert.Equal(new[] { "Name", "Duration", "Unique ID", "Start" }, Columns(main).Take(4));
                // Cell 3 is the new Unique ID column, and Build's UID in the plan is 3.
                Assert.Equal("3", Grid(main).TRows.Cast<TRow>().Single(row => ((Task)row.Tag).Name == "Build").Cells[3].Text);

                // Best Fit inserts the column as OK does.
                FocusColumn(main, "Start");
                Ui.WhenShown<ColumnDefinition>(dialog =>
                {
                    var field = Ui.Find<HComboBox>(dialog, c => c.Name == "comboBoxFieldName");
                    field.SelectedItem = field.Items.Cast<object>().First(item => item.ToString() == "ID");
                    // Best Fit closes the dialog with the column inserted, like OK.
                    Ui.Find<Button>(dialog, b => b.Name == "buttonFit").PerformClick();
                });
                Menu(main, "menuColumnInsert");
                // ID goes in at Start's place too, after the Unique ID column added before.
                Assert.Equal(new[] { "Name", "Duration", "Unique ID", "ID", "Start" }, Columns(main).Take(5));

                FocusColumn(main, "Duration");
                Ui.WhenShown<ColumnDefinition>(dialog =>
                {
                    Ui.Find<HTextBox>(dialog, c => c.Name == "textBoxTitle").Text = "Length";
                    Ui.Find<Button>(dialog, b => b.Name == "buttonOK").PerformClick();
                });
                // Column settings change the focused Duration column's title in place.
                Menu(main, "menuColumnSettings");
                Assert.Equal("Length", Columns(main)[1]);

                // A copied table may not take the name of another task table.
                string message = null;
                bool stayed = false;
                Ui.WhenShown<MoreTables>(dialog =>
                {
                    Ui.WhenShown<TableDefinition>(definition =>
                    {
                        Ui.WhenShown<HMessageBox>(box =>
                        {
                            message = Ui.Find<Label>(box).Text;
                            Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
                        });
                        // Names the copy of Entry after the existing Usage table, so OK is refused
                        // with a message.
                        Ui.Find<HTextBox>(definition, c => c.Name == "textBoxName").Text = "Usage";
                        Ui.Find<Button>(definition, b => b.Name == "buttonOK").PerformClick();
                        // Read after the refused OK while the dialog is still open; Cancel then
                        // closes it.
                        stayed = definition.Visible;
                        Ui.Find<Button>(definition, b => b.Name == "buttonCancel").PerformClick();
                    });
                    Ui.Find<ListBox>(dialog).SelectedItem = "Entry";
                    Ui.Find<Button>(dialog, b => b.Name == "buttonCopy").PerformClick();
                    Ui.Find<Button>(dialog, b => b.Name == "buttonCancel").PerformClick();
                });
                Menu(main, "menuMoreTables");
                Assert.True(stayed);
                // The message equals the language text under kTableDefinition_NameUsed.
                Assert.Equal(Global.lang.ValueForKey("kTableDefinition_NameUsed"), message);
                // Only Entry and Usage remain as task tables, so the refused copy was not added.
                Assert.Equal(2, main.mFile.Tables.Cast<Table>().Count(table => !table.ResourceFlag));
            }, WritePlan());
        }
    
        [Fact]
        public void ANewViewWaitsForItsTableOnceTheEntryTableIsRenamed()
        {
            ProgramHost.Run(main =>
            {
                Ui.WhenShown<MoreTables>(dialog =>
                {
                    Ui.WhenShown<TableDefinition>(definition =>
                    {
                        // Renames Entry to Main through Edit, so no task table named Entry is
                        // left.
                        Ui.Find<HTextBox>(definition, c => c.Name == "textBoxName").Text = "Main";
                        Ui.Find<Button>(definition, b => b.Name == "buttonOK").PerformClick();
                    });
                    Ui.Find<ListBox>(dialog).SelectedItem = "Entry";
                    Ui.Find<Button>(dialog, b => b.Name == "buttonEdit").PerformClick();
                    Ui.Find<Button>(dialog, b => b.Name == "buttonCancel").PerformClick();
                });
                Menu(main, "menuMoreTables");

                bool stayed = false;
                Ui.WhenShown<MoreViews>(dialog =>
                {
                    Ui.WhenShown<ViewDefinition>(definition =>
                    {
                        // No table is chosen: the default, Entry, is gone.
                        Ui.Find<HTextBox>(definition, c => c.Name == "textBoxName").Text = "Mine";
                        // With no table chosen, OK is refused and the view dialog stays open.
                        Ui.Find<Button>(definition, b => b.Name == "buttonOk").PerformClick();
                        stayed = definition.Visible;
                        // Choosing Main lets the second OK create the view Mine with that table.
                        Ui.Find<HComboBox>(definition, c => c.Name == "comboBoxTable").SelectedItem = "Main";
                        Ui.Find<Button>(definition, b => b.Name == "buttonOk").PerformClick();
                    });
                    Ui.Find<Button>(dialog, b => b.Name == "buttonNew").PerformClick();
                    Ui.Find<Button>(dialog, b => b.Name == "buttonCancel").PerformClick();
                });
                Item(main, "buttonItemMoreViews").RaiseClick();
                Assert.True(stayed);
                Assert.Equal("Main", main.mFile.Views["Mine"].TableName);
            }, WritePlan());
        }

        [Fact]
        public void SortAndTheProjectSummaryChangeTheRows()
        {
            ProgramHost.Run(main =>
            {
                Ui.WhenShown<SoloSort>(dialog =>
                {
                    var by = Ui.Find<ComboBox>(dialog, c => c.Name == "ComboBoxTouch_SortBy");
                    by.SelectedItem = by.Items.Cast<object>().First(item => item.ToString() == "Name");
                    Ui.Find<RadioButton>(dialog, c => c.Name == "radioButton_SortBy_Descending").Checked = true;
                    // Without the outline structure the rows sort flat, so Design does not keep
                    // Specs and Build under it.
                    Ui.Find<CheckBox>(dialog, c => c.Name == "checkBoxKeepOutlineStructure").Checked = false;
                    Ui.Find<Button>(dialog, b => b.Name == "button_Sort").PerformClick();
                });
                Menu(main, "menuColumnSort");
                // Names in descending order: Specs, Review, Launch, Design, Build.
                Assert.Equal(new[] { "Specs", "Review", "Launch", "Design", "Build" }, Rows(main));

                ((ButtonItem)Item(main, "ribbonTabItemFormat")).Checked = true;
                Ui.Find<CheckBox>(main, c => c.Name == "showProjectSummaryCheckbox").Checked = true;
                // Lets the change from the checkbox be handled before the rows are counted.
                Application.DoEvents();
                Assert.Equal(6, Rows(main).Length);
                // The summary row comes first with ID 0, on top of the five tasks.
                Assert.Equal(0, ((Task)Grid(main).TRows[0].Tag).ID);
                // The checkbox also writes the setting to the file's project header.
                Assert.True(main.mFile.ProjectHeader.ShowProjectSummaryTask);
            }, WritePlan());
        }
    
        [Fact]
        public void GoToFocusesTheRowOfTheIdAndRefusesAnIdThatIsNoNumber()
        {
            ProgramHost.Run(main =>
            {
                string message = null;
                bool stayed = false;
                Ui.WhenShown<frmGoTo>(dialog =>
                {
                    Ui.WhenShown<HMessageBox>(box =>
                    {
                        message = Ui.Find<Label>(box).Text;
                        Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
                    });
                    // A text that is no number brings up a message, and the dialog stays open.
                    Ui.Find<TextBox>(dialog, c => c.Name == "txtID").Text = "abc";
                    Ui.Find<Button>(dialog, b => b.Name == "btnOk").PerformClick();
                    stayed = dialog.Visible;
                    // ID 3 is Build, so the grid's focused cell moves to Build's row.
                    Ui.Find<TextBox>(dialog, c => c.Name == "txtID").Text = "3";
                    Ui.Find<Button>(dialog, b => b.Name == "btnOk").PerformClick();
                });
                Press(main, "ribbonTabItemProject", RibbonButtonItemType.GoTo);
                Assert.True(stayed);
                Assert.NotNull(message);
                Assert.Equal("Build", ((Task)Grid(main).FocusedCell.PRow.Tag).Name);
            }, WritePlan());
        }

        [Fact]
        public void TextStylesWriteTheStyleToTheView()
        {
            ProgramHost.Run(main =>
            {
                Ui.WhenShown<TextStylesDialog>(dialog =>
                {
                    // No style is picked in the dialog, so the check below reads the view's first
                    // text style.
                    Ui.Find<CheckBox>(dialog, c => c.Name == "chkUnderline").Checked = true;
                    Ui.Find<Button>(dialog, b => b.Name == "button_OK").PerformClick();
                });
                ((ButtonItem)Item(main, "ribbonTabItemFormat")).Checked = true;
                Item(main, "m_TextStylesButton").RaiseClick();
                Assert.True(main.activeView.View.TextStyles[0].Underline);
            }, WritePlan());
        }
    }
}

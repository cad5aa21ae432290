/*
 * Drives the running program through its ribbon and backstage buttons and checks what each one
 * does to the open plan and the active view. Every test starts the program with ProgramHost.Run on
 * a file from WritePlan, then acts on the main window through the MainWindowSteps and Ui helpers.
 * When a button opens a modal dialog, its answer is registered with Ui.WhenShown before the press,
 * so the handler is already waiting when the dialog appears. Views backed by a web page get a
 * StandInPage, and the asserts read the commands recorded on it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TalvaDor;
using TalvaDorTests;
using TestHost;
using ValdeTra.Mpp;
using Velvario.EnhancedCalendarView.Web;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Screens.Calendar;
using Velvario.GalraLix.Screens.Common;
using Velvario.GalraLix.Screens.Network_Diagram;
using Velvario.GalraLix.Screens.TimelineScreen;
using Velvario.GalraLix.src.Screens.EnhancedCalendar;
using Velvario.Views.Timeline.TimelineView;
using Xunit;
using static ValdeTra.src.util.RibbonButtonItemsManager;
using static Velvario.GalraLix.Tests.MainWindowSteps;

namespace Velvario.GalraLix.Tests
{
    /// <summary>
    /// Ribbon and backstage buttons whose job the program has: columns, sort, zoom, timescale,
    /// view bar, export, subproject.
    /// </summary>
    public class RibbonJobTests
    {
        /// <summary>
        /// CallerMemberName fills in the calling test's name, so each test gets its own temp file,
        /// and the file is rewritten on every run so edits from earlier runs never carry over.
        /// </summary>
        private static string WritePlan([System.Runtime.CompilerServices.CallerMemberName] string test = null)
        {
            // The program keeps a file it opened locked, so each test writes its own.
            string path = Path.Combine(Path.GetTempPath(), "ribbon-jobs-" + test + ".xml");
            // The plan has a second base calendar that the timescale test picks. Review has Specs
            // as its predecessor, so Specs is scheduled first. The two resources are listed out of
            // alphabetical order, so a sort by name visibly reorders them.
            File.WriteAllText(path, @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Project xmlns=""http://schemas.microsoft.com/project"">
  <Title>Ribbon plan</Title>
  <StartDate>2026-12-07T08:00:00</StartDate>
  <CalendarUID>1</CalendarUID>
  <Calendars>
    <Calendar><UID>1</UID><Name>Standard</Name><IsBaseCalendar>1</IsBaseCalendar></Calendar>
    <Calendar><UID>2</UID><Name>Night Shift</Name><IsBaseCalendar>1</IsBaseCalendar></Calendar>
  </Calendars>
  <Tasks>
    <Task><UID>1</UID><ID>1</ID><Name>Review</Name><OutlineLevel>1</OutlineLevel><Duration>PT8H0M0S</Duration><DurationFormat>7</DurationFormat>
      <PredecessorLink><PredecessorUID>2</PredecessorUID><Type>1</Type></PredecessorLink></Task>
    <Task><UID>2</UID><ID>2</ID><Name>Specs</Name><OutlineLevel>1</OutlineLevel><Duration>PT16H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
  </Tasks>
  <Resources>
    <Resource><UID>1</UID><ID>1</ID><Name>Bob</Name><MaxUnits>1.00</MaxUnits></Resource>
    <Resource><UID>2</UID><ID>2</ID><Name>Ann</Name><MaxUnits>1.00</MaxUnits></Resource>
  </Resources>
</Project>");
            return path;
        }

        [Fact]
        public void TheColumnButtonsInsertHideAndSetTheFocusedColumn()
        {
            ProgramHost.Run(main =>
            {
                // Hide Column acts on the focused column, so a cell in the Specs row is focused
                // first; the Duration column is expected to be the one removed.
                Focus(Grid(main), Cell(Grid(main), "Specs", 29));
                Press(main, "ribbonTabItemFormat", RibbonButtonItemType.HideColumn);
                Assert.DoesNotContain("Duration", Columns(main));

                Focus(Grid(main), Cell(Grid(main), "Specs", 35));
                // This handler answers the dialog that Insert Column opens by choosing Unique ID
                // as the field. The new column is expected right after Name, which pushes Start to
                // third place.
                Ui.WhenShown<ColumnDefinition>(dialog =>
                {
                    var field = Ui.Find<HComboBox>(dialog, c => c.Name == "comboBoxFieldName");
                    field.SelectedItem = field.Items.Cast<object>().First(item => item.ToString() == "Unique ID");
                    Ui.Find<Button>(dialog, b => b.Name == "buttonOK").PerformClick();
                });
                Press(main, RibbonButtonItemType.InsertColumn);
                Assert.Equal(new[] { "Name", "Unique ID", "Start" }, Columns(main).Take(3));

                Focus(Grid(main), Cell(Grid(main), "Specs", 35));
                Ui.WhenShown<ColumnDefinition>(dialog =>
                {
                    Ui.Find<HTextBox>(dialog, c => c.Name == "textBoxTitle").Text = "Begins";
                    Ui.Find<Button>(dialog, b => b.Name == "buttonOK").PerformClick();
                });
                // Column Settings edits the focused column, which is why the cell is focused again
                // before the press; the title typed in the dialog is expected as the third header.
                Press(main, "ribbonTabItemFormat", RibbonButtonItemType.ColumnSettings);
                Assert.Equal("Begins", Columns(main)[2]);
            }, WritePlan());
        }

        [Fact]
        public void TheSortItemsSortTheViewByTheirFieldAndSortByOpensTheSortDialog()
        {
            ProgramHost.Run(main =>
            {
                // Sorting by start puts Specs first because Review waits on it, and sorting by ID
                // brings back the file order.
                Item(main, "buttonItemSortTaskStart").RaiseClick();
                Assert.Equal(new[] { "Specs", "Review" }, Rows(main));
                Item(main, "buttonItemSortTaskID").RaiseClick();
                Assert.Equal(new[] { "Review", "Specs" }, Rows(main));

                // Sort By opens the sort dialog. With descending chosen and the other settings
                // left as the dialog opens, the rows are expected in reverse ID order.
                Ui.WhenShown<SoloSort>(dialog =>
                {
                    Ui.Find<RadioButton>(dialog, c => c.Name == "radioButton_SortBy_Descending").Checked = true;
                    Ui.Find<Button>(dialog, b => b.Name == "button_Sort").PerformClick();
                });
                Item(main, "buttonItemSortTaskBy").RaiseClick();
                Assert.Equal(new[] { "Specs", "Review" }, Rows(main));

                // The name sort is checked on the resource sheet, where the two resources are
                // expected in alphabetical order, the reverse of their file order.
                Item(main, "buttonItemResourceSheet").RaiseClick();
                Item(main, "buttonItemSortResourceName").RaiseClick();
                Assert.Equal(new[] { "Ann", "Bob" }, Rows(main));
            }, WritePlan());
        }

        [Fact]
        public void ZoomInAndOutScaleTheNetworkDiagram()
        {
            ProgramHost.Run(main =>
            {
                Press(main, "ribbonTabItemView", RibbonButtonItemType.NetworkDiagram);
                var panel = ProjectFileJobTests.Field<PanelNetwork>(main.activeView, "panelNetwork");
                System.Drawing.Size size = panel.AutoScrollMinSize;
                Assert.True(Item(main, "buttonItemZoomIn").Enabled);
                PressNamed(main, "buttonItemZoomIn");
                Assert.Equal(125, panel.Zoom);
                Assert.True(panel.AutoScrollMinSize.Width > size.Width);
                // One press in reads 125, and two presses out from there read 75, so each press
                // moves the zoom by 25 in either direction.
                PressNamed(main, "buttonItemZoomOut");
                PressNamed(main, "buttonItemZoomOut");
                Assert.Equal(75, panel.Zoom);
            }, WritePlan());
        }

        [Fact]
        public void TimescaleOnTheCalendarSendsThePageTheCalendarChosen()
        {
            ProgramHost.Run(main =>
            {
                Press(main, "ribbonTabItemView", RibbonButtonItemType.EnhancedCalendar);
                var calendar = (SEnhancedCalendar)main.activeView;
                // A StandInPage stands in for the calendar's web page, and the controller built on
                // it records every command sent. The loaded message is sent before any ribbon
                // command reaches the page.
                var page = new StandInPage();
                calendar.Controller = new EnhancedCalendarViewController(calendar, page);
                page.Send("EnhancedCalendarHtmlLoaded");
                Ui.WhenShown<CalendarTimescale>(dialog =>
                {
                    var calendars = Ui.Find<HComboBox>(dialog);
                    calendars.SelectedItem = "Night Shift";
                    Ui.Find<Button>(dialog, b => b.Name == "buttonOK").PerformClick();
                });
                Press(main, "ribbonTabItemFormat", RibbonButtonItemType.Timescale);
                // The chosen calendar must reach both places: the last command the page received
                // and the plan's calendar view definition.
                Assert.Equal("ChangeCalendarCommand", page.Commands.Last().Name);
                Assert.Equal("Night Shift", main.mFile.EnhancedCalendarDefinition.CalendarName);
            }, WritePlan());
        }

        [Fact]
        public void ViewBarSwitchesBetweenTheViewBarAndTheViewSelector()
        {
            ProgramHost.Run(main =>
            {
                Control viewBar = Ui.Find<Control>(main, c => c.Name == "listViewShortcuts");
                // The starting visibility comes from the settings, so the test checks relative to
                // it. One click must flip both the control and the setting, and a second click
                // must restore the control.
                bool shown = viewBar.Visible;
                Item(main, "buttonItemViewBar").RaiseClick();
                Assert.Equal(!shown, viewBar.Visible);
                Assert.Equal(!shown, main.AppSettings.ShowViewBar);
                Item(main, "buttonItemViewBar").RaiseClick();
                Assert.Equal(shown, viewBar.Visible);
            }, WritePlan());
        }

        [Fact]
        public void ExportWritesTheCalendarAsPdfAndTheTimelineAsImage()
        {
            string pdf = Path.Combine(Path.GetTempPath(), "ribbon-jobs-calendar.pdf");
            string png = Path.Combine(Path.GetTempPath(), "ribbon-jobs-timeline.png");
            // Old output is deleted first, so File.Exists proves that this run wrote the PDF.
            File.Delete(pdf);
            File.Delete(png);
            ProgramHost.Run(main =>
            {
                Press(main, "ribbonTabItemView", RibbonButtonItemType.EnhancedCalendar);
                var calendar = (SEnhancedCalendar)main.activeView;
                var calendarPage = new StandInPage();
                calendar.Controller = new EnhancedCalendarViewController(calendar, calendarPage);
                calendarPage.Send("EnhancedCalendarHtmlLoaded");
                ProjectFileJobTests.WhenFileDialogShown(pdf);
                Item(main, "buttonItemExportPDF").RaiseClick();
                Assert.True(File.Exists(pdf));

                Press(main, "ribbonTabItemView", RibbonButtonItemType.Timeline);
                var timeline = (TimelineScreen)main.activeView;
                var page = new StandInPage();
                // The page answers the image export with a data URL. The saved file must hold
                // exactly the bytes of its base64 part, so the prefix is expected to be stripped
                // and the rest decoded.
                page.Answers["ExportToImageCommand"] = c => "data:image/png;base64,iVBORw0KGgo=";
                typeof(TimelineScreen).GetProperty("Controller").SetValue(timeline, new TimelineViewController(timeline, page));
                ProjectFileJobTests.WhenFileDialogShown(png);
                ProjectFileJobTests.Click(main, "buttonXExportImage");
                Assert.Equal(Convert.FromBase64String("iVBORw0KGgo="), File.ReadAllBytes(png));
            }, WritePlan());
        }

        [Fact]
        public void SubprojectFromTheComputerInsertsTheChosenPlanAboveTheFocusedTask()
        {
            string sub = Path.Combine(Path.GetTempPath(), "ribbon-jobs-sub.xml");
            // The subproject is the shared plan from ProjectFileJobTests with its title filled in;
            // its tasks Plan and Build are expected to sit right below the subproject row.
            File.WriteAllText(sub, string.Format(ProjectFileJobTests.Plan, "Sub plan"));
            ProgramHost.Run(main =>
            {
                // The focused Specs row decides where the subproject goes. It is inserted above
                // Specs, and the inserted row must report its subproject as loaded.
                Focus(Grid(main), Cell(Grid(main), "Specs", 14));
                ProjectFileJobTests.WhenFileDialogShown(sub);
                Item(main, "buttonItemSubprojectComputer").RaiseClick();
                Assert.Equal(new[] { "Review", "Sub plan", "Plan", "Build", "Specs" }, Rows(main));
                Assert.True(TaskNamed(main, "Sub plan").IsSubprojectLoaded);
            }, WritePlan());
        }
    }
}

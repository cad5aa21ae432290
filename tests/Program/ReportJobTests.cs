/*
 * Tests of the report designer and the dashboard, run through the whole program by ProgramHost.Run
 * with a small plan written to the temp folder. The designer tests swap the built designer screen
 * for one made on a StandInPage. They then read what the screen sent to that page from
 * page.Commands and page.NavigatedUrls, and play the page's own messages with page.Send. Modal
 * dialogs are answered from handlers set up before the click that opens them: Ui.WhenShown for the
 * program's forms, and WhenFileDialogShown for the file dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Newtonsoft.Json.Linq;
using TalvaDor;
using TalvaDorTests;
using TestHost;
using ValdeTra.Mpp;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Screens.Report_Designer;
using Velvario.GalraLix.src.Forms.VisualReports;
using Velvario.Reports.ReportDesigner;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;
using Xunit;

namespace Velvario.GalraLix.Tests
{
    public class ReportJobTests
    {
        /// <summary>
        /// The view's key in main.AllViews and the name SwitchToView takes; both must match for the
        /// swapped screen to be the one shown.
        /// </summary>
        private const string ReportDesigner = "Report Designer";

        /// <summary>
        /// Writes an MS Project XML plan with two tasks, Plan (16 hours) and Build (24 hours),
        /// where Build has Plan as its predecessor. The later asserts read these as 2 d and 3 d,
        /// and 5 d for the summary row. The title and extension come from the caller; the dashboard
        /// test names its files .mpp.
        /// </summary>
        private static string WritePlan(string title = "Small plan", string extension = ".xml")
        {
            // A new GUID in each name keeps files from different tests and calls apart.
            string path = Path.Combine(Path.GetTempPath(), "report-plan-" + Guid.NewGuid().ToString("N") + extension);
            File.WriteAllText(path, @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Project xmlns=""http://schemas.microsoft.com/project"">
  <Title>" + title + @"</Title>
  <StartDate>2026-12-07T08:00:00</StartDate>
  <Tasks>
    <Task><UID>1</UID><ID>1</ID><Name>Plan</Name><OutlineLevel>1</OutlineLevel><Duration>PT16H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
    <Task><UID>2</UID><ID>2</ID><Name>Build</Name><OutlineLevel>1</OutlineLevel><Duration>PT24H0M0S</Duration><DurationFormat>7</DurationFormat>
      <PredecessorLink><PredecessorUID>1</PredecessorUID><Type>1</Type></PredecessorLink></Task>
  </Tasks>
</Project>");
            return path;
        }

        /// <summary>
        /// The report designer screen the views were built with, checked, and put back showing the
        /// stand-in page in place of the browser.
        /// </summary>
        private static SReportDesigner UseStandInPage(MainSolo main, StandInPage page)
        {
            // Fails the test if the program built that view as anything other than an
            // SReportDesigner. The built screen is disposed and replaced in AllViews, so a later
            // SwitchToView finds the new screen.
            var built = Assert.IsType<SReportDesigner>(main.AllViews[ReportDesigner]);
            built.Dispose();
            var screen = new SReportDesigner(page);
            main.AllViews[ReportDesigner] = screen;
            return screen;
        }

        /// <summary>
        /// The order matters: the screen is swapped, the view switched, and only then is the page's
        /// loaded message sent. The tests read InitializeReportDesignerCommand only after that
        /// message.
        /// </summary>
        private static SReportDesigner OpenDesigner(MainSolo main, StandInPage page)
        {
            var screen = UseStandInPage(main, page);
            main.SwitchToView(ReportDesigner, true);
            page.Send("ReportDesignerHtmlLoaded");
            return screen;
        }

        /// <summary>
        /// Answers the next file dialog (Mono's) with the path.
        /// </summary>
        private static void WhenFileDialogShown(string path)
        {
            // A WinForms timer still ticks while the modal file dialog runs its own message loop.
            // It polls every 50 ms for Mono's dialog form, found by type name.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (form == null)
                {
                    return;
                }
                // Disposing the timer on the first hit means a single dialog is answered; each
                // call handles one dialog.
                timer.Dispose();
                // The path goes into the editable combo box, and Open is pressed as a user would.
                form.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                form.Controls.OfType<Button>().First(button => button.Text == "Open").PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// Searches only the top-level items of each ribbon bar. Single throws if the bar holds two
        /// items with that name.
        /// </summary>
        private static void ClickRibbon(MainSolo main, string name) =>
            Ui.Find<RibbonBar>(main, bar => bar.Items.Cast<BaseItem>().Any(item => item.Name == name))
                .Items.Cast<BaseItem>().Single(item => item.Name == name).RaiseClick();

        /// <summary>
        /// Uses the most recent call of that command, so after several updates the last one is
        /// checked. The argument becomes a JToken so tests can read its JSON properties.
        /// </summary>
        private static JToken Arg(StandInPage page, string command, int index) =>
            JToken.FromObject(page.Commands.Last(call => call.Name == command).Args[index]);

        /// <summary>
        /// Ticks fields in the fields panel the page asked for the element.
        /// </summary>
        private static void TickFields(SReportDesigner screen, StandInPage page, Guid element, params string[] fields)
        {
            // The panel opens only when the page asks for it for that element. The assert catches
            // a guid the screen did not accept.
            page.Send("ShowFieldsPanel", element);
            Assert.True(screen.IsVisibileFieldsPanel());
            var list = Ui.Find<CheckedListBox>(screen);
            foreach (string field in fields)
            {
                // FindIndex gives -1 for a field not in the list, and SetItemChecked then throws
                // ArgumentOutOfRangeException, so a misspelt field fails the test.
                list.SetItemChecked(list.Items.Cast<object>().ToList().FindIndex(item => item.ToString() == field), true);
            }
        }

        [Fact]
        public void TheReportDesignerViewOpensThePageOnTheProjectsReport()
        {
            ProgramHost.Run(main =>
            {
                var page = new StandInPage();
                var screen = OpenDesigner(main, page);

                Assert.Same(screen, main.activeView);
                Assert.True(main.IsCurrentScreenReportDesign());
                // Exactly one navigation is expected, and it must be to the designer page of the
                // controller's web app.
                Assert.StartsWith(ReportDesignerController.WebAppUrl + "/ReportDesigner.html", page.NavigatedUrls.Single());
                Assert.Equal("Small plan", (string)Arg(page, "InitializeReportDesignerCommand", 0)["Title"]);
                var config = Arg(page, "InitializeReportDesignerCommand", 2);
                Assert.True((bool)config["IsEditable"]);
                Assert.Equal(main.mFile.CurrencySettings.CurrencySymbol, (string)config["CurrencySymbol"]);
            }, WritePlan());
        }

        [Fact]
        public void ATableInsertedFromTheDesignTabGetsTheProjectsDataForTheFieldsTicked()
        {
            ProgramHost.Run(main =>
            {
                var page = new StandInPage();
                var screen = OpenDesigner(main, page);

                // ClickRibbon returns after the click is handled. By then the controller's
                // definition must hold exactly one table, and the same guid must have reached the
                // page.
                ClickRibbon(main, "buttonItemDesignInsertTable");
                var table = screen.Controller.ReportDefinition.Tables.Single();
                Assert.Equal(table.Guid, (Guid)Arg(page, "InsertTableCommand", 0)["Guid"]);

                TickFields(screen, page, table.Guid, "Name", "Duration");
                Assert.Equal(table.Guid, (Guid)Arg(page, "UpdateVisualElementCommand", 0)["Guid"]);
                var data = Arg(page, "UpdateVisualElementCommand", 1);
                Assert.Equal(new[] { "Name", "Duration" }, data["Header"].ToObject<string[]>());
                // The new table shows outline level 0: the project's summary row.
                Assert.Equal(new[] { "Small plan", "5 d" }, data["Rows"].Single()["Values"].ToObject<string[]>());
                // Inserting a table and ticking fields counts as an unsaved change to the project.
                Assert.True(main.changesWereMade);
            }, WritePlan());
        }

        [Fact]
        public void TheChartTypeChosenInTheDialogReachesTheReportAndTheChartGetsTheProjectsData()
        {
            ProgramHost.Run(main =>
            {
                var page = new StandInPage();
                var screen = OpenDesigner(main, page);

                // Registered before the click, because the click opens the dialog modally and does
                // not return until the dialog is closed.
                Ui.WhenShown<ChartTypesDialog>(dialog =>
                {
                    Ui.Click(Ui.Find<Panel>(dialog, panel => panel.Name == "panelPie"));
                    Ui.Find<Button>(dialog, button => button.Name == "btnOK").PerformClick();
                });
                ClickRibbon(main, "buttonItemDesignInsertChart");
                var chart = screen.Controller.ReportDefinition.Charts.Single();
                Assert.Equal(ChartTypes.Pie, chart.ChartType);
                Assert.Equal((int)ChartTypes.Pie, (int)Arg(page, "InsertChartCommand", 0)["ChartType"]);

                TickFields(screen, page, chart.Guid, "Name", "Duration");
                var data = Arg(page, "UpdateVisualElementCommand", 1);
                // Unlike the table, the chart lists the two tasks and not the summary row. Their
                // 16 and 24 hours come out as 2 and 3.
                Assert.Equal(new[] { "Plan", "Build" }, data["Categories"].ToObject<string[]>());
                Assert.Equal(new[] { 2.0, 3.0 }, data["Series"].Single()["Values"].ToObject<double[]>());
            }, WritePlan());
        }

        [Fact]
        public void NewReportAsksItsNameRefusingAnEmptyOneAndOpensTheDesignerOnIt()
        {
            ProgramHost.Run(main =>
            {
                var page = new StandInPage();
                UseStandInPage(main, page);
                string message = null;
                bool stayed = false;
                // The message box handler is set up inside the dialog handler, before the first
                // save. That save, with a blank name, shows the box modally, and the handler
                // answers it.
                Ui.WhenShown<HInputDialog>(dialog =>
                {
                    Ui.WhenShown<HMessageBox>(box =>
                    {
                        message = Ui.Find<Label>(box).Text;
                        Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
                    });
                    var name = Ui.Find<HTextBox>(dialog);
                    var save = Ui.Find<HButton>(dialog, b => b.Name == "btnSave");
                    name.Text = " ";
                    save.PerformClick();
                    // Read after the refused save: the dialog must still be open for the second
                    // try with "Weekly".
                    stayed = dialog.Visible;
                    name.Text = "Weekly";
                    save.PerformClick();
                });
                ClickRibbon(main, "m_NewReportButton");
                // The click returns only after the dialog closes and the designer view is shown,
                // so the page's loaded message is sent here.
                page.Send("ReportDesignerHtmlLoaded");

                Assert.Equal("Report name cannot be empty", message);
                Assert.True(stayed);
                Assert.True(main.IsCurrentScreenReportDesign());
                Assert.Equal("Weekly", (string)Arg(page, "InitializeReportDesignerCommand", 0)["Title"]);
            }, WritePlan());
        }

        [Fact]
        public void TheDashboardShowsTheTasksOfTheProjectsChosen()
        {
            // Three plans with distinct titles, so each project's rows can be told apart in the
            // merged task list.
            string first = WritePlan("First plan", ".mpp"), second = WritePlan("Second plan", ".mpp"), third = WritePlan("Third plan", ".mpp");
            ProgramHost.Run(main =>
            {
                Ui.WhenShown<NewDashboard>(dialog =>
                {
                    WhenFileDialogShown(first);
                    Ui.Find<HButton>(dialog, button => button.Name == "buttonBrowse1").PerformClick();
                    WhenFileDialogShown(second);
                    Ui.Find<HButton>(dialog, button => button.Name == "buttonBrowse2").PerformClick();
                    // An online project by its URL in a row added past the ten.
                    Ui.Find<HButton>(dialog, button => button.Name == "buttonAddMoreProjects").PerformClick();
                    // Row 11 exists only after the add-more click. Its type list is set to its
                    // second entry, and its URL box gets a file URI made from the third plan's
                    // path.
                    Ui.Find<HComboBox>(dialog, box => box.Name == "dropdownProjectType11").SelectedIndex = 1;
                    Ui.Find<HTextBox>(dialog, box => box.Name == "textboxURL11").Text = new Uri(third).AbsoluteUri;
                    HComboBox view = Ui.Find<HComboBox>(dialog, box => box.Name == "dropdownView");
                    // Index 8 is checked against its text, so a change in the view list's order
                    // fails here and not in a later assert.
                    view.SelectedIndex = 8;
                    Assert.Equal("Team Planner", view.SelectedItem);
                    Ui.Find<HButton>(dialog, button => button.Name == "buttonView").PerformClick();
                });
                ClickRibbon(main, "m_DashboardButton");

                Assert.True(main.mFile.IsDashboardFile);
                Assert.Equal("Team Planner", main.mFile.DefaultViewName);
                // Each project gives its summary row (the plan's title) and then its two tasks, in
                // the order chosen. Null tasks and the task with UniqueID 0 are left out.
                Assert.Equal(new[] { "First plan", "Plan", "Build", "Second plan", "Plan", "Build", "Third plan", "Plan", "Build" },
                    main.mFile.GetAllTasks().Cast<Task>().Where(task => !task.IsNull && task.UniqueID != 0).Select(task => task.Name).ToArray());
            });
        }

        [Fact]
        public void ADashboardOfAFileThatIsNoPlanOpenedWithNoProjectOpenWarnsAndOpensNothing()
        {
            // The file holds only eight bytes, not a plan the program can read.
            string broken = Path.Combine(Path.GetTempPath(), "report-old-" + Guid.NewGuid().ToString("N") + ".mpp");
            File.WriteAllBytes(broken, new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 }); // a binary .mpp
            string dashboard = Path.Combine(Path.GetTempPath(), "report-dashboard-" + Guid.NewGuid().ToString("N") + ".xml");
            // A dashboard listing a single project of type 0 whose path is that file.
            File.WriteAllText(dashboard, "<Dashboard xmlns=\"http://w3.org/TR/html4/\"><Projects><Project><Type>0</Type><Path>" + broken + "</Path></Project></Projects></Dashboard>");
            ProgramHost.Run(main =>
            {
                // Closes the project opened by WritePlan, so the dashboard is opened with no
                // project open, as the test name says.
                ProjectFileJobTests.Field<SuperTabItem>(main, "superTabItemClose").RaiseClick();
                Assert.Null(main.mFile);
                string warning = null;
                Ui.WhenShown<NewDashboard>(dialog =>
                {
                    Ui.WhenShown<HMessageBox>(box =>
                    {
                        warning = Ui.Find<Label>(box).Text;
                        Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
                    });
                    WhenFileDialogShown(dashboard);
                    Ui.Find<HButton>(dialog, button => button.Name == "buttonOpenFromComputer").PerformClick();
                    // The dialog stays open after the warning is answered, so it is closed here to
                    // let the click return.
                    dialog.Close();
                });
                Ui.Click(Ui.Find<ButtonX>(main, button => button.Name == "buttonXHomeDashBoard")); // File, Home, Dashboards

                // The expected text comes from the language table, so the test follows the loaded
                // language and not a fixed string.
                Assert.Equal(Global.lang.ValueForKeyNewLine("kException_InvalidFile"), warning);
                Assert.Null(main.mFile);
            }, WritePlan());
        }
    }
}

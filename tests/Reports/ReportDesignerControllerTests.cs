/*
 * Tests ReportDesignerController between a recording Driver on the host's side and a StandInPage
 * on the page's side. Calls on the controller must reach the page as named commands carrying the
 * element and its data, and messages from the page must reach the driver or change the report
 * definition. The page answers commands from its Answers table, so a test fills that table before
 * the command that needs a reply. xUnit builds a fresh instance for each test, so every test
 * starts with a new driver, page, and controller holding a blank report titled Status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalraLix.Tests.Model;
using Newtonsoft.Json.Linq;
using TestHost;
using ValdeTra.Mpp;
using Velvario.Reports.Presets.Reports;
using Velvario.Reports.Presets.Tables;
using Velvario.Reports.ReportDesigner;
using Velvario.Reports.SharedModels.Models.ReportDefinition.Fields;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;
using Xunit;

namespace GalraLix.Tests.Reports
{
    public class ReportDesignerControllerTests
    {
        /// <summary>The host's side, as the report designer screen implements it.</summary>
        class Driver : IApplicationDriver
        {
            /// <summary>
            /// Each driver opens its own project from the test file and hands it to the controller
            /// through GetProjectFile.
            /// </summary>
            public MPPFile Project = ModelFiles.Open("Reports/Data/report.xml", "Launch plan.mpp");
            /// <summary>
            /// Records each call as its name, followed by any coordinates and by the element's Guid
            /// when there is one, so a test can check both the order of calls and what each call
            /// was about.
            /// </summary>
            public List<string> Calls = new List<string>();
            /// <summary>
            /// Lets a test choose what IsVisibileFieldsPanel answers. The delete test sets it to
            /// see the panel being closed.
            /// </summary>
            public bool FieldsPanelVisible;

            void Log(string call, ReportVisualElement element = null) => Calls.Add(element == null ? call : $"{call} {element.Guid}");
            public MPPFile GetProjectFile() => Project;
            public bool IsVisibileFieldsPanel() => FieldsPanelVisible;
            public void ShowFieldsPanel(ReportVisualElement e) => Log("ShowFieldsPanel", e);
            public void ShowCustomizationDialog(ReportVisualElement e) => Log("ShowCustomizationDialog", e);
            public void ShowContextMenuForElement(ReportVisualElement e, float x, float y) => Log($"ShowContextMenuForElement {x},{y}", e);
            public void ShowContextMenu(float x, float y, float pageX, float pageY) => Log($"ShowContextMenu {x},{y},{pageX},{pageY}");
            public void HideContextualMenu() => Log("HideContextualMenu");
            public void CloseFieldsPanel() => Log("CloseFieldsPanel");
            public void Undo() => Log("Undo");
            public void Redo() => Log("Redo");
            public void SaveQat() => Log("SaveQat");
            /// <summary>
            /// The remaining answers are fixed: a panel width of 250, content that may always
            /// update, and a name prompt that returns the name it was given.
            /// </summary>
            public int GetFieldsPanelWidth() => 250;
            public bool CanUpdateVisualReportContent() => true;
            public string PromptForReportName(string initialReportName) => initialReportName;
        }

        readonly Driver driver = new Driver();
        readonly StandInPage page = new StandInPage();
        readonly ReportDesignerController controller;

        public ReportDesignerControllerTests()
        {
            controller = new ReportDesignerController(driver, page) { ReportDefinition = BlankReportPreset.Build("Status") };
        }

        static TableVisualElement TaskTable() => new TableVisualElement
        {
            Fields = new FieldsList { ItemType = FieldTypes.Task, Fields = new[] { 14 } },
            OutlineLevel = -1,
        };

        [Fact]
        public void TheCommandsReachThePageWithTheirElementsAndData()
        {
            // The page's replies: true for initialization, a rectangle for the text box start, and
            // a position and size for the viewport centre.
            page.Answers["InitializeReportDesignerCommand"] = call => true;
            page.Answers["StartInsertTextBoxCommand"] = call => new { Left = 10, Top = 20, Width = 300, Height = 40 };
            page.Answers["GetViewportCenterCommand"] = call => new { X = 400, Y = 300, ViewportWidth = 800, ViewportHeight = 600 };

            controller.OnOpenReportDesignerScreen();
            // Opening the screen a second time does not navigate again; the page was navigated to
            // only once.
            controller.OnOpenReportDesignerScreen();
            Assert.StartsWith("https://pp365-report-designer/ReportDesigner.html", page.NavigatedUrls.Single());

            // The init config is built when the page reports it has loaded, so this hours setting
            // shows up as the hours label for work.
            driver.Project.Options.Edit.TimeUnits_Hours = 2;
            page.Send("ReportDesignerHtmlLoaded");
            var init = page.Commands.Last();
            Assert.Equal("InitializeReportDesignerCommand", init.Name);
            Assert.Equal("Status", ((JObject)init.Args[0])["Title"]);
            // The third init argument carries the language, the work and duration labels, and the
            // currency symbol, decimals and placement.
            var config = (JObject)init.Args[2];
            Assert.True((bool)config["IsEditable"]);
            Assert.Equal(new object[] { "en", "hours", "days", "€", 0, 1 }, new object[] { (string)config["LanguageShortCode"],
                (string)config["LabelFormatWork"], (string)config["LabelFormatDuration"], (string)config["CurrencySymbol"], (int)config["CurrencyDecimals"], (int)config["CurrencyPlacement"] });

            var table = TaskTable();
            controller.InsertTable(table);
            // The insert command carries the table's Guid in its first argument and the extracted
            // rows in its second.
            Assert.Equal(table.Guid.ToString(), (string)((JObject)page.Commands.Last().Args[0])["Guid"]);
            Assert.NotEmpty(((JObject)page.Commands.Last().Args[1])["Rows"]);

            controller.InsertChart(new ChartVisualElement { Fields = new FieldsList { ItemType = FieldTypes.Task, Fields = new[] { 14, 44 } } });
            controller.InsertImage(new ImageVisualElement { Source = "data:image/png;base64,AA==" });
            // StartInsertTextBox asks the page for a rectangle and then inserts a box there. That
            // is why both commands appear in the log and the new box has the rectangle's size.
            controller.StartInsertTextBox();
            var box = controller.ReportDefinition.TextBoxes.Last();
            Assert.Equal(new[] { 10, 20, 300, 40 }, new[] { box.Left, box.Top, box.Width, box.Height });

            table.ShowHierarchy = true;
            controller.UpdateVisualElement(table);
            controller.DeleteVisualElement(box.Guid);
            controller.Refresh();
            controller.SetPageSettings(8.5, 11);
            controller.ShowPageBreaks(true);
            int[] centre = null;
            controller.GetViewportCenter((x, y, w, h) => centre = new[] { x, y, w, h });
            controller.BeforeAfterPrint(true);

            Assert.Equal(new[] { 400, 300, 800, 600 }, centre);
            // Deleting the box removes it from the definition as well as from the page.
            Assert.Null(controller.ReportDefinition.Find(box.Guid));
            Assert.Equal(new[]
            {
                "InitializeReportDesignerCommand", "InsertTableCommand", "InsertChartCommand", "InsertImageCommand",
                "StartInsertTextBoxCommand", "InsertTextBoxCommand", "UpdateVisualElementCommand", "DeleteVisualElementCommand",
                "RefreshReportCommand", "SetPageSettingsCommand", "ShowPageBreaksCommand", "GetViewportCenterCommand", "BeforeAfterPrintCommand",
            }, page.Commands.Select(c => c.Name));
            // BeforeAfterPrintCommand, the last command sent, carries no Id.
            Assert.Null(page.Commands.Last().Id);
        }

        [Fact]
        public void ThePageMessagesReachTheDriverAndTheDefinition()
        {
            page.Send("ReportDesignerHtmlLoaded");
            var table = TaskTable();
            controller.InsertTable(table);
            var title = controller.ReportDefinition.TextBoxes.Single();
            var g = table.Guid.ToString();

            // Each page message leads to exactly one driver call, in order. Messages about an
            // element carry the table's Guid, which the driver's log adds to the call.
            page.Send("ShowFieldsPanel", g);
            page.Send("CloseFieldsPanel");
            page.Send("ShowCustomizationDialog", g);
            page.Send("ShowContextMenuForElement", new { Guid = g, XPos = 5, YPos = 6 });
            page.Send("ShowContextMenu", new { XPos = 1, YPos = 2, PageX = 3, PageY = 4 });
            page.Send("HideContextMenu");
            // The undo, redo and save shortcuts pressed in the page end at the driver's Undo, Redo
            // and SaveQat.
            page.Send("ForwardUndoShortcutCommand");
            page.Send("ForwardRedoShortcutCommand");
            page.Send("ForwardSaveShortcutCommand");
            Assert.Equal(new[]
            {
                $"ShowFieldsPanel {g}", "CloseFieldsPanel", $"ShowCustomizationDialog {g}", $"ShowContextMenuForElement 5,6 {g}",
                "ShowContextMenu 1,2,3,4", "HideContextualMenu", "Undo", "Redo", "SaveQat",
            }, driver.Calls);

            // Display orders come as a list of Guid and order pairs, putting the table at 0 and
            // the title at 1.
            page.Send("UpdateDisplayOrderCommand", (object)new[] { new { Guid = g, DisplayOrder = 0 }, new { Guid = title.Guid.ToString(), DisplayOrder = 1 } });
            // The column width of 500 sent with these metrics is replaced on the next line by 420.
            page.Send("SetVisualElementMetricsCommand", new { Guid = g, X = 30, Y = 100, Width = 500, Height = 200, ColumnsWidth = new[] { 500 } });
            page.Send("UpdateTableColumnsWidth", new { Guid = g, ColumnWidths = new[] { 420 } });
            page.Send("UpdateTableCellFormat", new { Guid = g, Column = 0, Row = 1, IsBold = true, TextColor = "red", TextAlignment = "Right" });
            // A second format for column 0, row 1 adds no entry; the single entry ends up italic.
            page.Send("UpdateTableCellFormat", new { Guid = g, Column = 0, Row = 1, IsItalic = true });
            page.Send("SetTextBoxCustomTextContent", new { Guid = title.Guid.ToString(), HtmlTextContent = "<p>Weekly</p>" });

            Assert.Equal(new[] { 0, 1 }, new[] { table.DisplayOrder, title.DisplayOrder });
            Assert.Equal(new[] { 30, 100, 500, 200 }, new[] { table.Left, table.Top, table.Width, table.Height });
            Assert.Equal(new[] { 420 }, table.ColumnWidths);
            Assert.True(table.CellFormats.Single().IsItalic);
            Assert.Equal("<p>Weekly</p>", title.Content);

            // Copy then paste inserts a new table with its own Guid but the copied column widths,
            // and sends it to the page.
            page.Send("ForwardCopyShortcutCommand", g);
            page.Send("ForwardPasteShortcutCommand");
            var pasted = controller.ReportDefinition.Tables.Last();
            Assert.NotEqual(table.Guid, pasted.Guid);
            Assert.Equal(new[] { 420 }, pasted.ColumnWidths);
            Assert.Equal("InsertTableCommand", page.Commands.Last().Name);

            // With the fields panel open, deleting the element from the page removes it from the
            // definition and its data, then closes the panel.
            driver.FieldsPanelVisible = true;
            page.Send("OnVisualElementDeleted", new { Guid = g });
            Assert.Null(controller.ReportDefinition.Find(table.Guid));
            Assert.False(controller.ReportData.TablesData.ContainsKey(table.Guid));
            Assert.Equal("CloseFieldsPanel", driver.Calls.Last());
        }

        /// <summary>
        /// Text that is not JSON, a command named for another page and a reply to an unknown id are
        /// all dropped without any driver call. A message naming a Guid that is not in the report
        /// throws ArgumentException.
        /// </summary>
        [Fact]
        public void MessagesNotForTheDesignerAreDroppedAndOnesAboutAnElementNotInTheReportRefused()
        {
            page.Send("ReportDesignerHtmlLoaded");
            page.Post("not json");
            page.Post(new { Name = "SomeOtherPagesCommand" });
            page.Post(new { Id = "no such call", Result = true });
            Assert.Throws<ArgumentException>(() => page.Send("ShowFieldsPanel", Guid.NewGuid().ToString()));
            Assert.Empty(driver.Calls);
        }
    }
}

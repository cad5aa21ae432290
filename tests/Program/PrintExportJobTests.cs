/*
 * Drives the running program through its print, print preview, Excel export and calendar export
 * jobs, and checks what each produces. Each test starts the program on a small plan that WritePlan
 * writes to the temp folder. Before clicking the backstage or ribbon button that opens a dialog,
 * it arms a handler to answer that dialog. It then inspects the result: page images played from
 * the preview's PrintDocument, the cells of the written workbook, or the lines of the calendar
 * file. File dialogs are answered by a polling timer, because the modal dialog blocks the click
 * that opened it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevComponents.DotNetBar;
using TalvaDor;
using TalvaDorTests;
using ValdeTra.Mpp;
using Velvario.GalraLix.Screens;
using Velvario.GalraLix.Screens.Common;
using Velvario.GalraLix.src.Forms.ExportToExcelWizard;
using VelvarioExportToExcelSharedProject;
using Xunit;

namespace Velvario.GalraLix.Tests
{
    public class PrintExportJobTests
    {
        /// <summary>
        /// Writes three top-level tasks (the second linked to the first, the third a milestone),
        /// two resources and two assignments (one each for the first two tasks), and returns the
        /// path; a second call with the same name overwrites the file.
        /// </summary>
        private static string WritePlan(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllText(path, @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Project xmlns=""http://schemas.microsoft.com/project"">
  <Title>Small plan</Title>
  <StartDate>2026-12-07T08:00:00</StartDate>
  <Tasks>
    <Task><UID>1</UID><ID>1</ID><Name>Plan</Name><OutlineLevel>1</OutlineLevel><Duration>PT16H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
    <Task><UID>2</UID><ID>2</ID><Name>Build</Name><OutlineLevel>1</OutlineLevel><Duration>PT24H0M0S</Duration><DurationFormat>7</DurationFormat>
      <PredecessorLink><PredecessorUID>1</PredecessorUID><Type>1</Type></PredecessorLink></Task>
    <Task><UID>3</UID><ID>3</ID><Name>Ship</Name><OutlineLevel>1</OutlineLevel><Milestone>1</Milestone></Task>
  </Tasks>
  <Resources>
    <Resource><UID>1</UID><ID>1</ID><Name>Ann</Name><Type>1</Type></Resource>
    <Resource><UID>2</UID><ID>2</ID><Name>Bob</Name><Type>1</Type></Resource>
  </Resources>
  <Assignments>
    <Assignment><UID>1</UID><TaskUID>1</TaskUID><ResourceUID>1</ResourceUID><Units>1</Units></Assignment>
    <Assignment><UID>2</UID><TaskUID>2</TaskUID><ResourceUID>2</ResourceUID><Units>1</Units></Assignment>
  </Assignments>
</Project>");
            return path;
        }

        /// <summary>
        /// Finds the event method by name, public or not, with the overload chosen by the exact
        /// runtime type of e, and invokes it; a missing method makes Invoke fail on null.
        /// </summary>
        private static void Raise(object target, string name, EventArgs e) =>
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { e.GetType() }, null)
                .Invoke(target, new object[] { e });

        /// <summary>
        /// Plays a print job onto page images, as a preview does (no printer here to do it).
        /// </summary>
        private static List<Bitmap> RenderPages(PrintDocument document)
        {
            // Begins the job once, plays pages until the document reports no more, then ends it,
            // as a print controller would.
            var pages = new List<Bitmap>();
            Raise(document, "OnBeginPrint", new PrintEventArgs());
            PrintPageEventArgs e;
            do
            {
                // Every page is 850 by 1100 with margin bounds starting at 100,100 and 650 wide,
                // 900 high; the tests' column and ink arithmetic rely on these numbers.
                var page = new Bitmap(850, 1100);
                // The Graphics is disposed once the page is drawn, but the bitmap stays in the
                // list.
                using (Graphics g = Graphics.FromImage(page))
                {
                    e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), document.DefaultPageSettings);
                    Raise(document, "OnPrintPage", e);
                }
                pages.Add(page);
            } while (e.HasMorePages && pages.Count < 20);
            Raise(document, "OnEndPrint", new PrintEventArgs());
            return pages;
        }

        /// <summary>
        /// The lowest row of the page above y that is not white.
        /// </summary>
        private static int LowestInk(Bitmap page, int above)
        {
            // Starts from the row just above the given one, so that row itself is not searched,
            // and stops at the first row with any pixel whose ARGB differs from white's; -1 means
            // no such row.
            for (int y = above - 1; y >= 0; y--)
            {
                for (int x = 0; x < page.Width; x++)
                {
                    if (page.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                    {
                        return y;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Answers the framework's file dialog (Mono's: a form with a file name box and a Save or
        /// Open button) with path.
        /// </summary>
        private static void WhenFileDialogShown(string path)
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps running while the modal
            // dialog's loop is active; it is started before the click that shows the dialog.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // The last visible DialogForm in OpenForms is the one shown most recently.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (form == null)
                {
                    return;
                }
                // Disposing on the first match ensures the dialog is answered only once.
                timer.Dispose();
                // First throws if the dialog has no drop-down combo box or no button labelled Save
                // or Open.
                form.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                form.Controls.OfType<Button>().First(button => button.Text == "Save" || button.Text == "Open").PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// Searches all of main's controls for the ButtonX with that Name and clicks it.
        /// </summary>
        private static void ClickBackstage(MainSolo main, string name) =>
            Ui.Click(Ui.Find<ButtonX>(main, button => button.Name == name));

        [Fact]
        public void PrintWithoutAPrinterSaysWhy()
        {
            ProgramHost.Run(main =>
            {
                string message = null;
                // The handler is armed before the click; it keeps the message text and closes the
                // box with its first visible button.
                Ui.WhenShown<HMessageBox>(box =>
                {
                    message = Ui.Find<Label>(box).Text;
                    Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
                });
                ClickBackstage(main, "buttonXPrint");
                // The message shown must be exactly the program's ErrPrinter text.
                Assert.False(main.PrinterAvailable);
                Assert.False(string.IsNullOrEmpty(main.ErrPrinter));
                Assert.Equal(main.ErrPrinter, message);
            });
        }

        [Fact]
        public void PrintPreviewShowsThePagesOfTheViewsRows()
        {
            ProgramHost.Run(main =>
            {
                // No printer here: the test plays it (before the views get their page setup),
                // rendering the preview's job to images; Mono's own preview of it fails and is
                // closed with the dialog.
                main.PrinterAvailable = true;
                // Sign-in and the gate come after PrinterAvailable is set, which is why Run is
                // given signIn: false.
                ProgramHost.SignIn();
                ProgramHost.PassGateAndShow(main);
                // The cast throws if the active view is not a GridScreen.
                var grid = ((GridScreen)main.activeView).gridControl;
                List<Bitmap> pages = null;
                Ui.WhenShown<PrintPreviewDialog>(dialog =>
                {
                    pages = RenderPages(dialog.Document);
                    // Closes every other form, newest first; ToList copies OpenForms so closing
                    // forms does not change the collection being enumerated.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(form => form != main).Reverse().ToList())
                    {
                        open.Close();
                    }
                });
                ClickBackstage(main, "buttonXPrintPreview");

                // Two pages across (the columns don't fit one), both with every row: the ink of
                // the first ends where the header and the three rows end.
                Assert.Equal(2, pages.Count);
                // The print range covers every row: from index 0 to the last row's index.
                Assert.Equal(0, grid.PrintData.InformationRowVisibleStart);
                Assert.Equal(grid.TRows.Count - 1, grid.PrintData.InformationRowFinish);
                // For example, a header of 30 and three rows of 20 give 100 + 30 + 60 = 190.
                int tableBottom = 100 + grid.TColumns.Height + grid.TRows.Sum(row => row.Height);
                // The search starts at the bottom margin edge (100 + 900) less the footer height,
                // so footer ink is skipped; two pixels either way allow for the grid's border
                // lines.
                Assert.InRange(LowestInk(pages[0], 1000 - grid.PrintData.FooterHeight), tableBottom - 2, tableBottom + 2);
            }, WritePlan("print-small.xml"), signIn: false);
        }

        [Fact]
        public void PrintPreviewPrintsEveryColumnOfATableSeveralPagesWide()
        {
            ProgramHost.Run(main =>
            {
                main.PrinterAvailable = true;
                ProgramHost.SignIn();
                ProgramHost.PassGateAndShow(main);
                var grid = ((GridScreen)main.activeView).gridControl;
                // At 250 each, two columns (500) fit in the 650 wide page and three (750) do not.
                foreach (TColumn column in grid.TColumns)
                {
                    column.Width = 250;
                }
                List<Bitmap> pages = null;
                Ui.WhenShown<PrintPreviewDialog>(dialog =>
                {
                    pages = RenderPages(dialog.Document);
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(form => form != main).Reverse().ToList())
                    {
                        open.Close();
                    }
                });
                ClickBackstage(main, "buttonXPrintPreview");
                // Two columns fit across the 650 wide page: a page for each pair, and one for the last.
                Assert.Equal((grid.TColumns.Count + 1) / 2, pages.Count);
            }, WritePlan("print-wide.xml"), signIn: false);
        }

        [Fact]
        public void ExcelExportWithTheDefaultMappingWritesTheTasksResourcesAndAssignments()
        {
            // Deleting first ensures the workbook read below is the one this run wrote;
            // File.Delete does nothing when the file is absent.
            string workbook = Path.Combine(Path.GetTempPath(), "export-small.xlsx");
            File.Delete(workbook);
            ProgramHost.Run(main =>
            {
                string message = null;
                // The save dialog that Finish opens gets the workbook path.
                WhenFileDialogShown(workbook);
                Ui.WhenShown<ExportToExcelDialog>(wizard =>
                {
                    // No data type chosen on the options page: Next is refused.
                    Ui.WhenShown<HMessageBox>(box =>
                    {
                        message = Ui.Find<Label>(box).Text;
                        Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
                    });
                    // The first Next reaches the options page; the second is refused there and
                    // shows the message. Back returns to the page with the mapping choice.
                    Ui.Click(Ui.Find<HButton>(wizard, b => b.Name == "nextButton"));
                    Ui.Click(Ui.Find<HButton>(wizard, b => b.Name == "nextButton"));
                    Ui.Click(Ui.Find<HButton>(wizard, b => b.Name == "backButton"));
                    Ui.Find<HRadioButton>(wizard, b => b.Name == "defaultMappingRadioButton").Checked = true;
                    Ui.Click(Ui.Find<HButton>(wizard, b => b.Name == "finishButton"));
                });
                ClickBackstage(main, "buttonXExportExcel");

                // The refusal must show the localized no-field-mapping text.
                Assert.Equal(Global.lang.ValueForKey("kExportExcel_MessageNoFieldMapping"), message);
                using (var written = new XLWorkbook(workbook))
                {
                    // Finds the column whose row-1 header equals header and returns the used cells
                    // below it as strings; it throws if the sheet or header is missing, and empty
                    // cells are not returned.
                    string[] Column(string sheet, string header)
                    {
                        IXLWorksheet worksheet = written.Worksheet(sheet);
                        int column = worksheet.Row(1).CellsUsed().First(cell => cell.GetString() == header).Address.ColumnNumber;
                        return worksheet.Column(column).CellsUsed().Skip(1).Select(cell => cell.GetString()).ToArray();
                    }
                    // The expected names are all of the file's tasks except the first entry in
                    // AllTasks.
                    Assert.Equal(main.mFile.AllTasks.Cast<Task>().Skip(1).Select(task => task.Name), Column("Task_Table1", "Name"));
                    Assert.Equal(new[] { "Ann", "Bob" }, Column("Resource_Table1", "Name"));
                    // Assignments are expected in task order; the milestone has none.
                    Assert.Equal(new[] { "Plan", "Build" }, Column("Assignment_Table1", "Task_Name"));
                    Assert.Equal(new[] { "Ann", "Bob" }, Column("Assignment_Table1", "Resource_Name"));
                }
            }, WritePlan("export-small.xml"));
        }

        [Fact]
        public void ExcelExportOfTasksBasedOnATableWritesTheAssignmentsAsRowsUnderTheirTasks()
        {
            string workbook = Path.Combine(Path.GetTempPath(), "export-rows.xlsx");
            File.Delete(workbook);
            ProgramHost.Run(main =>
            {
                // The mapping page lists the file's task filters and needs one; the starter
                // template gives none, so the test's file gets the filter of all tasks.
                main.mFile.Filters.Add(new Filter { Name = Global.lang.ValueForKey("kFilter_All_Tasks"), Type = ClassType.Task });
                Table table = null;
                WhenFileDialogShown(workbook);
                Ui.WhenShown<ExportToExcelDialog>(wizard =>
                {
                    // The same Next button is clicked twice: once to reach the options page, and
                    // once to move on after choosing tasks with assignment rows.
                    HButton next = Ui.Find<HButton>(wizard, b => b.Name == "nextButton");
                    Ui.Click(next);
                    Ui.Find<HCheckBox>(wizard, b => b.Name == "tasksCheckBox").Checked = true;
                    Ui.Find<HCheckBox>(wizard, b => b.Name == "includeAssignmentRowsCheckBox").Checked = true;
                    // Armed before the second Next, this answers the assignments-as-rows form with
                    // OK.
                    Ui.WhenShown<IncludeAssignmentsAsRowsForm>(form => Ui.Click(Ui.Find<HButton>(form, b => b.Name == "okButton")));
                    Ui.Click(next);
                    Ui.WhenShown<ExportBasedOnTableDialog>(dialog =>
                    {
                        // Records whichever table the list has selected, then confirms it; the
                        // header count below is checked against that table.
                        table = (Table)Ui.Find<HListBox>(dialog).SelectedItem;
                        Ui.Click(Ui.Find<HButton>(dialog, b => b.Name == "okButton"));
                    });
                    Ui.Click(Ui.Find<HButton>(wizard, b => b.Name == "basedOnTableButton"));
                    Ui.Click(Ui.Find<HButton>(wizard, b => b.Name == "finishButton"));
                });
                ClickBackstage(main, "buttonXExportExcel");

                using (var written = new XLWorkbook(workbook))
                {
                    IXLWorksheet sheet = written.Worksheets.Single();
                    // The header row has exactly one used cell for each of the table's columns.
                    Assert.Equal(table.Columns.Cast<Column>().Count(), sheet.Row(1).CellsUsed().Count());
                    int name = sheet.Row(1).CellsUsed().First(cell => cell.GetString() == "Name").Address.ColumnNumber;
                    // Each assignment row follows its task and carries the resource's name in the
                    // Name column; the milestone ends the list without one.
                    Assert.Equal(new[] { "Plan", "Ann", "Build", "Bob", "Ship" }, sheet.Column(name).CellsUsed().Skip(1).Select(cell => cell.GetString()));
                }
            }, WritePlan("export-rows.xml"));
        }

        [Fact]
        public void ExportToCalendarWritesAnEventForEachMilestoneOfTheProject()
        {
            ProgramHost.Run(main =>
            {
                // The one second taken off lets a file time with coarse resolution still count as
                // written during the test.
                DateTime started = DateTime.Now.AddSeconds(-1);
                Exception opening = null;
                Ui.WhenShown<src.Forms.ExportToCalendar>(dialog =>
                {
                    Ui.Find<HRadioButton>(dialog, b => b.Name == "radioAll").Checked = true;
                    Ui.Find<HRadioButton>(dialog, b => b.Name == "radioMilestones").Checked = true;
                    // Record.Exception catches the failure of the OK click so the test can go on
                    // to read the written file.
                    opening = Record.Exception(() => Ui.Click(Ui.Find<HButton>(dialog, b => b.Name == "buttonOk")));
                });
                // Share tab, Export, Export to Calendar.
                BaseItem export = Ui.Find<RibbonBar>(main, bar => bar.Name == "ribbonBarShareShare").Items.Cast<BaseItem>().Single(item => item.Name == "buttonItemExport");
                // The calendar item is two levels down: under the galleries that are the Export
                // button's sub-items.
                export.SubItems.Cast<BaseItem>().SelectMany(gallery => gallery.SubItems.Cast<BaseItem>()).Single(item => item.Name == "buttonItemExportCalendar").RaiseClick();

                // Mono has no program to open an .ics file with: the start of it fails once the
                // file is written.
                Assert.IsType<System.ComponentModel.Win32Exception>(opening?.InnerException);
                // Picks the newest .ics file in the temp folder that is named with the product
                // name and written since the test started; Last throws if there is none.
                string calendar = new DirectoryInfo(Path.GetTempPath()).GetFiles(Global.ProductName + "_*.ics")
                    .Where(file => file.LastWriteTime >= started).OrderBy(file => file.LastWriteTime).Last().FullName;
                string[] lines = File.ReadAllLines(calendar);
                // Only the milestone becomes an event.
                Assert.Equal(new[] { "SUMMARY:Ship" }, lines.Where(line => line.StartsWith("SUMMARY:")));
                Assert.Equal(2, lines.Count(line => line == "DESCRIPTION:Ship")); // the event's details (the name) and its alarm's
                // A zero-minute trigger sets the alarm at the event's own time.
                Assert.Contains("TRIGGER:PT0M", lines);
            }, WritePlan("calendar-small.xml"));
        }
    }
}

/*
 * Drives the main window through ProgramHost.Run on a small plan written to a temp file. Each test
 * clicks ribbon galleries and buttons and checks what the grid or chart then shows: filters,
 * groups, outline levels, outline numbers, split view, auto filter, text styles and critical path.
 * Pick and Press stand for the user's clicks, and Rows reads back the names of the visible grid
 * rows. A dialog that a click opens is answered by a handler registered with Ui.WhenShown, so that
 * handler is set up before the click that shows the dialog. Painting tests draw a control into a
 * bitmap and count the pixels that pass a colour test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using EltaVo;
using TalvaDor;
using TalvaDorTests;
using ValdeTra.Mpp;
using Velvario.GalraLix.Screens;
using Velvario.GalraLix.Screens.Common;
using Velvario.GalraLix.Screens.Gantt_Chart;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Sources.Screens.Task_Details_Form;
using Velvario.GalraLix.src.Controls;
using Velvario.GalraLix.src.Controls.ViewSelector;
using static ValdeTra.src.util.RibbonButtonItemsManager;
using Xunit;
using static Velvario.GalraLix.Tests.MainWindowSteps;

namespace Velvario.GalraLix.Tests
{
    public class ViewJobTests2
    {
        /// <summary>
        /// CallerMemberName fills in the calling test's method name, so each test gets its own file
        /// in the temp folder, for example
        /// view-jobs2-TheCriticalPathButtonDrawsTheCriticalTasksRed.xml. WriteAllText overwrites
        /// any file left by an earlier run.
        /// </summary>
        private static string WritePlan([System.Runtime.CompilerServices.CallerMemberName] string test = null)
        {
            // The program keeps a file it opened locked, so each test writes its own.
            string path = Path.Combine(Path.GetTempPath(), "view-jobs2-" + test + ".xml");
            // The plan has the summary Design over Specs and Build, then Review and the milestone
            // Launch. Specs is done and assigned to Ann, and Build follows Specs and is assigned
            // to Bob. The group assertions show PT16H0M0S as 2 d and PT40H0M0S as 5 d.
            File.WriteAllText(path, @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Project xmlns=""http://schemas.microsoft.com/project"">
  <Title>View plan</Title>
  <StartDate>2026-12-07T08:00:00</StartDate>
  <Tasks>
    <Task><UID>1</UID><ID>1</ID><Name>Design</Name><OutlineLevel>1</OutlineLevel></Task>
    <Task><UID>2</UID><ID>2</ID><Name>Specs</Name><OutlineLevel>2</OutlineLevel><Duration>PT16H0M0S</Duration><DurationFormat>7</DurationFormat><PercentComplete>100</PercentComplete></Task>
    <Task><UID>3</UID><ID>3</ID><Name>Build</Name><OutlineLevel>2</OutlineLevel><Duration>PT40H0M0S</Duration><DurationFormat>7</DurationFormat>
      <PredecessorLink><PredecessorUID>2</PredecessorUID><Type>1</Type></PredecessorLink></Task>
    <Task><UID>4</UID><ID>4</ID><Name>Review</Name><OutlineLevel>1</OutlineLevel><Duration>PT8H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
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
            // The caller hands this path to ProgramHost.Run, which opens it as the plan.
            return path;
        }

        /// <summary>
        /// Clicks the item of that text in a gallery.
        /// </summary>
        private static void Pick(MainSolo main, string gallery, string text)
        {
            ((ButtonItem)Item(main, gallery).SubItems.Cast<BaseItem>().Single(item => item.Text == text)).RaiseClick();
            // The message loop is pumped so the view has handled the click before the caller reads
            // the grid. Single throws if the gallery holds no item with that text, or more than
            // one.
            Application.DoEvents();
        }

        /// <summary>
        /// Reaches the grid by casting the upper view to GridScreen, so it works for any upper view
        /// of that type.
        /// </summary>
        private static GridControl Grid(MainSolo main) => ((GridScreen)main.upperView).gridControl;

        /// <summary>
        /// The names of the rows the grid shows (a group row shows its title).
        /// </summary>
        private static string[] Rows(MainSolo main) =>
            Grid(main).TRows.Where(row => row.Visible).Select(row => row.Tag is Task task ? task.Name : ((Resource)row.Tag).Name).ToArray();

        /// <summary>
        /// Specs is the only task at 100 percent complete, so Completed Tasks leaves just Specs.
        /// Incomplete Tasks leaves the other four, the summary Design among them.
        /// </summary>
        [Fact]
        public void TheFilterGalleryFiltersTheRowsAndAPromptedFilterAsksForItsValue()
        {
            ProgramHost.Run(main =>
            {
                // The task filter gallery lists exactly these four items, in this order.
                Assert.Equal(new[] { "All Tasks", "Completed Tasks", "Incomplete Tasks", "Using Resource..." },
                    Item(main, "galleryContainerFilterTask").SubItems.Cast<BaseItem>().Select(item => item.Text));
                Pick(main, "galleryContainerFilterTask", "Completed Tasks");
                Assert.Equal(new[] { "Specs" }, Rows(main));
                Pick(main, "galleryContainerFilterTask", "Incomplete Tasks");
                Assert.Equal(new[] { "Design", "Build", "Review", "Launch" }, Rows(main));

                // Holds the prompt label's text, which the handler records when the dialog appears
                // during the pick below.
                string prompt = null;
                Ui.WhenShown<FilterValuesDialog>(dialog =>
                {
                    prompt = Ui.Find<Label>(dialog).Text;
                    // The value is typed in lower case, and Build, the only task assigned to Bob,
                    // still matches it.
                    Ui.Find<TextBox>(dialog).Text = "bob";
                    Ui.Click(Ui.Find<HButton>(dialog, b => b.DialogResult == DialogResult.OK));
                });
                Pick(main, "galleryContainerFilterTask", "Using Resource...");
                Assert.Equal("Show tasks using resource:", prompt);
                Assert.Equal(new[] { "Build" }, Rows(main));

                // Cancelled, the view keeps the filter it had.
                Ui.WhenShown<FilterValuesDialog>(dialog => Ui.Click(Ui.Find<HButton>(dialog, b => b.DialogResult == DialogResult.Cancel)));
                Pick(main, "galleryContainerFilterTask", "Using Resource...");
                // Build is still the only row, so cancelling neither clears the prompted filter
                // nor applies it again with no value.
                Assert.Equal(new[] { "Build" }, Rows(main));

                Pick(main, "galleryContainerFilterTask", "All Tasks");
                // All Tasks brings back every row in outline order.
                Assert.Equal(new[] { "Design", "Specs", "Build", "Review", "Launch" }, Rows(main));
            }, WritePlan());
        }

        /// <summary>
        /// Grouping by duration puts a title row before each group, in ascending order. Launch, a
        /// milestone, is at 0 d, then Review 1 d, Specs 2 d and Build 5 d. Design comes last at 7
        /// d, because it spans Specs and then Build, which follows it.
        /// </summary>
        [Fact]
        public void GroupsOutlineLevelsAndOutlineNumbersChangeTheRowsShown()
        {
            ProgramHost.Run(main =>
            {
                Pick(main, "galleryContainerGroupTask", "Duration");
                Assert.Equal(new[] { "Duration: 0 d", "Launch", "Duration: 1 d", "Review", "Duration: 2 d", "Specs", "Duration: 5 d", "Build", "Duration: 7 d", "Design" },
                    Rows(main));
                // No Group removes the title rows and returns to outline order.
                Pick(main, "galleryContainerGroupTask", "No Group");
                Assert.Equal(new[] { "Design", "Specs", "Build", "Review", "Launch" }, Rows(main));

                // Outline level 1 hides the two subtasks under Design, and Expand All shows them
                // again.
                Item(main, "buttonItemOutlineLevel1").RaiseClick();
                Assert.Equal(new[] { "Design", "Review", "Launch" }, Rows(main));
                Item(main, "buttonItemOutlineExpandAll").RaiseClick();
                Assert.Equal(new[] { "Design", "Specs", "Build", "Review", "Launch" }, Rows(main));

                ((ButtonItem)Item(main, "ribbonTabItemFormat")).Checked = true;
                // The Format tab is checked on the line above so that its outline number checkbox
                // is shown and can be found. DoEvents then lets the grid redraw before the name
                // cells are read.
                Ui.Find<CheckBox>(main, c => c.Name == "showOutlineNumberCheckbox").Checked = true;
                Application.DoEvents();
                // Each name cell gets its outline number in front, with 1.1 and 1.2 for the tasks
                // under Design. This reads all TRows, not only the visible ones.
                Assert.Equal(new[] { "1 Design", "1.1 Specs", "1.2 Build", "2 Review", "3 Launch" },
                    Grid(main).TRows.Select(row => row.Cells.First(cell => cell.IsNameCell).ShownText));
            }, WritePlan());
        }

        /// <summary>
        /// Split puts the task form in the lower view while the upper view stays the active one.
        /// Select All makes the first task the form's current task, and Next moves the form on to
        /// Specs.
        /// </summary>
        [Fact]
        public void SplitShowsTheTaskFormOfTheSelectedTasksAndRemoveSplitTakesItAway()
        {
            ProgramHost.Run(main =>
            {
                Item(main, "buttonItemSplit").RaiseClick();
                Application.DoEvents();
                var form = Assert.IsType<STaskDetailsForm>(main.lowerView);
                Assert.True(main.IsWindowSplit);
                Assert.Same(main.upperView, main.activeView);

                // Select All makes Design, the first task, the form's current task.
                Press(main, "ribbonTabItemTask", RibbonButtonItemType.SelectAll);
                Assert.Equal("Design", form.CurrentTask.Name);
                Ui.Click(Ui.Find<Button>(form, b => b.Name == "btnNext"));
                Assert.Equal("Specs", Ui.Find<TextBox>(form, b => b.Name == "txtTaskName").Text);

                // The report designer can't share the window with a lower view.
                string message = null;
                Ui.WhenShown<HMessageBox>(box =>
                {
                    message = Ui.Find<Label>(box).Text;
                    // The box is closed with its visible button so that the view switch below can
                    // finish.
                    Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
                });
                // The view selector is a private field of MainSolo, read by reflection to reach
                // its context menu.
                var selector = (ViewSelector)typeof(MainSolo).GetField("viewSelector", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(main);
                Ui.Click(selector.ViewSelectorContextMenu.Controls.OfType<Label>().First(label => label.Text.Trim() == "Report Designer"));
                // The box shows the localized split-view error, and the upper view is still the
                // Gantt chart because the switch was refused.
                Assert.Equal(Global.lang.ValueForKey("kFRMMainSolo_SplitViewError"), message);
                Assert.IsType<SGanttChart>(main.upperView);

                Item(main, "buttonItemRemoveSplit").RaiseClick();
                Assert.False(main.IsWindowSplit);
                // Remove Split takes the form out of the window, so it has no parent afterwards.
                Assert.Null(form.Parent);
            }, WritePlan());
        }

        /// <summary>
        /// Values for key 14 are set directly on the view's auto filter before the button turns the
        /// filter on.
        /// </summary>
        [Fact]
        public void TheAutoFilterButtonAppliesTheColumnValuesPickedAndTakesThemOff()
        {
            ProgramHost.Run(main =>
            {
                main.upperView.View.AutoFilter.Values[14] = new HashSet<string> { "Review", "Build" };
                Press(main, "ribbonTabItemProject", RibbonButtonItemType.AutoFilter);
                Assert.True(main.mFile.AutoFilterActive);
                // Build comes before Review, so the rows follow outline order rather than the
                // order of the set. Pressing the button a second time turns the filter off and
                // shows all five rows.
                Assert.Equal(new[] { "Build", "Review" }, Rows(main));
                Press(main, "ribbonTabItemProject", RibbonButtonItemType.AutoFilter);
                Assert.Equal(new[] { "Design", "Specs", "Build", "Review", "Launch" }, Rows(main));
            }, WritePlan());
        }

        /// <summary>
        /// The Text Styles dialog is answered as it appears: size 12, red text, then OK. Red pixels
        /// must appear, and the dark and red pixels together must outnumber the plain dark count,
        /// because the larger text covers more pixels.
        /// </summary>
        [Fact]
        public void TheGridDrawsItsTextInTheViewsTextStyle()
        {
            ProgramHost.Run(main =>
            {
                // The baseline is counted before any style changes.
                int plain = Pixels(Grid(main), Dark);
                Ui.WhenShown<TextStylesDialog>(dialog =>
                {
                    Ui.Find<TextBox>(dialog, t => t.Name == "txtSizes").Text = "12";
                    Ui.Find<ColorPickerButton>(dialog, c => c.Name == "colorPickerText").SelectedColor = Color.Red;
                    Ui.Find<Button>(dialog, b => b.Name == "button_OK").PerformClick();
                });
                ((ButtonItem)Item(main, "ribbonTabItemFormat")).Checked = true;
                Item(main, "m_TextStylesButton").RaiseClick();
                Assert.True(Pixels(Grid(main), Red) > 0);
                Assert.True(Pixels(Grid(main), color => Dark(color) || Red(color)) > plain);
            }, WritePlan());
        }

        /// <summary>
        /// The chart starts with no pure red pixel, shows some once Critical Path is pressed, and
        /// has none again after a second press.
        /// </summary>
        [Fact]
        public void TheCriticalPathButtonDrawsTheCriticalTasksRed()
        {
            ProgramHost.Run(main =>
            {
                // AllTasks includes the project summary task, named after the plan's title. It and
                // Design, Build and Launch are critical, while Specs and Review are not.
                Assert.Equal(new[] { "View plan", "Design", "Build", "Launch" }, main.mFile.AllTasks.Cast<Task>().Where(task => task.Critical.Bool).Select(task => task.Name));
                GanttControl chart = ((SGanttChart)main.upperView).ganttControl;
                Assert.Equal(0, Pixels(chart, Color.Red));
                Press(main, "ribbonTabItemProject", RibbonButtonItemType.CriticalPath);
                Assert.True(Pixels(chart, Color.Red) > 0);
                Press(main, "ribbonTabItemProject", RibbonButtonItemType.CriticalPath);
                Assert.Equal(0, Pixels(chart, Color.Red));
            }, WritePlan());
        }

        /// <summary>
        /// Text's dark pixels, whichever font stands in for the view's.
        /// </summary>
        private static bool Dark(Color color) => color.R < 80 && color.G < 80 && color.B < 80;

        /// <summary>
        /// Text's pixels in red, the colour the text style test picks.
        /// </summary>
        private static bool Red(Color color) => color.R > 175 && color.G < 80 && color.B < 80;

        /// <summary>
        /// The pixels of the colour in what the control paints.
        /// </summary>
        private static int Pixels(Control chart, Color color) => Pixels(chart, c => c.ToArgb() == color.ToArgb());

        /// <summary>
        /// Runs the control's protected OnPaint through reflection, with a Graphics on a bitmap the
        /// size of the control, then visits every pixel and counts those the predicate accepts. A
        /// control of zero width or height makes the Bitmap constructor throw.
        /// </summary>
        private static int Pixels(Control chart, Func<Color, bool> counted)
        {
            using (var bitmap = new Bitmap(chart.Width, chart.Height))
            {
                // The Graphics is disposed once painting ends, before any pixel is read.
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    typeof(Control).GetMethod("OnPaint", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(chart, new object[] { new PaintEventArgs(g, new Rectangle(Point.Empty, chart.Size)) });
                }
                // A 200 by 100 control has 20000 pixels tested.
                int count = 0;
                for (int x = 0; x < bitmap.Width; x++)
                {
                    for (int y = 0; y < bitmap.Height; y++)
                    {
                        count += counted(bitmap.GetPixel(x, y)) ? 1 : 0;
                    }
                }
                return count;
            }
        }
    }
}

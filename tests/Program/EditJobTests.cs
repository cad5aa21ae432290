/*
 * Edits a three-task plan through the Gantt grid, the Task tab, the quick access toolbar and the
 * baseline dialogs, checking task values, rescheduling and undo and redo. WriteProject writes the
 * plan to a named temporary file: Plan of 2 days, Build of 3 days linked to Plan, and Ship of 1
 * day, at 8 hours a day. Cells are addressed by task name and field type, 14 for the name and 29
 * for the duration. TypeInto, PressQuickAccess and the MainWindowSteps helpers drive the controls
 * as a user would, and dialogs are answered by Ui.WhenShown callbacks queued before the press that
 * shows them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TalvaDor;
using TalvaDorTests;
using ValdeTra.Mpp;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Screens;
using Velvario.GalraLix.Screens.Common;
using Velvario.GalraLix.src.Controls;
using Velvario.GalraLix.src.Forms.Baseline;
using Xunit;
using static ValdeTra.src.util.RibbonButtonItemsManager;
using static Velvario.GalraLix.Tests.MainWindowSteps;

namespace Velvario.GalraLix.Tests
{
    public class EditJobTests
    {
        private static string WriteProject(string name)
        {
            // A fixed name per test, so each test loads its own copy of the plan.
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllText(path, @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Project xmlns=""http://schemas.microsoft.com/project"">
  <Title>Edit plan</Title>
  <StartDate>2026-12-07T08:00:00</StartDate>
  <Tasks>
    <Task><UID>1</UID><ID>1</ID><Name>Plan</Name><OutlineLevel>1</OutlineLevel><Duration>PT16H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
    <Task><UID>2</UID><ID>2</ID><Name>Build</Name><OutlineLevel>1</OutlineLevel><Duration>PT24H0M0S</Duration><DurationFormat>7</DurationFormat>
      <PredecessorLink><PredecessorUID>1</PredecessorUID><Type>1</Type></PredecessorLink></Task>
    <Task><UID>3</UID><ID>3</ID><Name>Ship</Name><OutlineLevel>1</OutlineLevel><Duration>PT8H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
  </Tasks>
</Project>");
            return path;
        }

        private static void PressQuickAccess(MainSolo main, string name)
        {
            // Single throws unless exactly one ribbon exists and exactly one quick access item has
            // the name.
            Ui.All(main).OfType<RibbonControl>().Single().QuickToolbarItems.Cast<BaseItem>().Single(item => item.Name == name).RaiseClick();
            // Lets the click's handler finish before the test reads the project.
            Application.DoEvents();
        }

        /// <summary>
        /// Focuses the cell, opens its editor with F2, types the text and presses Enter; returns
        /// the editor (still open when the grid refused the text). Windows raises the editor's
        /// Leave as the grid takes it away on Enter, Mono does not: it is raised first.
        /// </summary>
        private static Control TypeInto(GridControl grid, TCell cell, string text)
        {
            Focus(grid, cell);
            Ui.Key(grid, Keys.F2);
            Control editor = grid.Controls[0]; // brought to the front
            // Focused so the keys and the Leave below go to the editor.
            editor.Focus();
            editor.Text = text;
            Ui.Leave(editor);
            Ui.Key(editor, Keys.Enter);
            return editor;
        }

        [Fact]
        public void TypingANameAndADurationInTheGanttGridChangesTheTaskAndMovesItsSuccessor()
        {
            ProgramHost.Run(main =>
            {
                GridControl grid = Grid(main);
                // Field 14 is the name column; the rename is what the next line's lookup of Design
                // relies on.
                TypeInto(grid, Cell(grid, "Plan", 14), "Design");
                // Field 29 is the duration column.
                TypeInto(grid, Cell(grid, "Design", 29), "4 days");

                Task design = TaskNamed(main, "Design");
                // Duration counts days: "4 days" gives 4.
                Assert.Equal(4m, design.Duration.Duration);
                // Build starts at 08:00 four days after the project start, right where the 4-day
                // Design finishes, so the link moved it.
                Assert.Equal(new DateTime(2026, 12, 11, 8, 0, 0), TaskNamed(main, "Build").Start.Date);

                string message = null;
                // Queued before the bad entry: it keeps the message and clicks the box's visible
                // button.
                Ui.WhenShown<HMessageBox>(box =>
                {
                    message = Ui.Find<Label>(box).Text;
                    Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
                });
                // "four" is not a duration the grid accepts.
                Control editor = TypeInto(grid, Cell(grid, "Design", 29), "four");
                Assert.Equal(Global.lang.ValueForKey("kValidator_Duration"), message);
                // The editor is still in the grid: the refused text keeps it open.
                Assert.Same(grid, editor.Parent);
                Assert.Equal(4m, design.Duration.Duration);
            }, WriteProject("edit-grid.xml"));
        }
    
        [Fact]
        public void TheTaskTabInsertsIndentsOutdentsAndAddsAMilestoneAndFillDownIsUndoneAndRedone()
        {
            ProgramHost.Run(main =>
            {
                GridControl grid = Grid(main);
                Focus(grid, Cell(grid, "Build", 14));
                // The new row goes above the focused Build.
                Press(main, RibbonButtonItemType.InsertTask);
                // Skip(1) leaves out the project summary.
                Assert.Equal(new[] { "Plan", "<New Task>", "Build", "Ship" }, main.mFile.AllTasks.Cast<Task>().Skip(1).Select(task => task.Name));

                // Indent acts on the newly inserted row, which goes under Plan and makes Plan a
                // summary.
                Press(main, RibbonButtonItemType.Indent);
                Assert.Equal(2, TaskNamed(main, "<New Task>").OutlineLevel);
                Assert.True(TaskNamed(main, "Plan").IsSummary);

                Focus(grid, Cell(grid, "Plan", 14));
                // Plan is the first task, with nothing above it to go under, so indenting leaves
                // it at level 1.
                Press(main, RibbonButtonItemType.Indent);
                Assert.Equal(1, TaskNamed(main, "Plan").OutlineLevel);

                Focus(grid, Cell(grid, "<New Task>", 14));
                // Outdent puts the new task back at level 1 and Plan stops being a summary.
                Press(main, RibbonButtonItemType.Outdent);
                Assert.Equal(1, TaskNamed(main, "<New Task>").OutlineLevel);
                Assert.False(TaskNamed(main, "Plan").IsSummary);

                Focus(grid, Cell(grid, "Build", 14));
                Press(main, RibbonButtonItemType.InsertMilestone);
                Task milestone = TaskNamed(main, "<New Milestone Task>");
                Assert.True(milestone.Milestone.Bool);
                // A milestone has no duration.
                Assert.Equal(0m, milestone.Duration.Duration);

                Focus(grid, Cell(grid, "Build", 29));
                // Shift+Down extends the selection from Build's duration to Ship's.
                Ui.Key(grid, Keys.Down | Keys.Shift);
                Press(main, RibbonButtonItemType.FillDown);
                // FillDown copies Build's 3 days into Ship.
                Assert.Equal(3m, TaskNamed(main, "Ship").Duration.Duration);
                PressQuickAccess(main, "buttonItemQatUndo");
                Assert.Equal(1m, TaskNamed(main, "Ship").Duration.Duration);
                PressQuickAccess(main, "buttonItemQatRedo");
                Assert.Equal(3m, TaskNamed(main, "Ship").Duration.Duration);

                // A typed duration, then a deleted row, are undone in turn, then the earlier steps.
                TypeInto(grid, Cell(grid, "Ship", 29), "5 days");
                PressQuickAccess(main, "buttonItemQatUndo");
                Assert.Equal(3m, TaskNamed(main, "Ship").Duration.Duration);
                PressQuickAccess(main, "buttonItemQatRedo");
                Assert.Equal(5m, TaskNamed(main, "Ship").Duration.Duration);
                Focus(grid, Cell(grid, "Ship", 14));
                Press(main, RibbonButtonItemType.Delete);
                Assert.DoesNotContain(main.mFile.AllTasks.Cast<Task>(), task => task.Name == "Ship");
                // Each undo is recorded as name, outline level, a space and duration, for example
                // "Ship1 5".
                string[] undone = new string[6];
                for (int i = 0; i < undone.Length; i++)
                {
                    PressQuickAccess(main, "buttonItemQatUndo");
                    undone[i] = string.Join(",", main.mFile.AllTasks.Cast<Task>().Skip(1).Select(task => task.Name + task.OutlineLevel + " " + task.Duration.Duration));
                }
                // Read down: the delete is undone, then Ship goes 5, 3, 1 days, the milestone
                // goes, the outdent is undone, and finally the new task is back at level 1 with
                // Plan at its own 2 days.
                Assert.Equal(new[]
                {
                    "Plan1 1,<New Task>1 1,<New Milestone Task>1 0,Build1 3,Ship1 5",
                    "Plan1 1,<New Task>1 1,<New Milestone Task>1 0,Build1 3,Ship1 3",
                    "Plan1 1,<New Task>1 1,<New Milestone Task>1 0,Build1 3,Ship1 1",
                    "Plan1 1,<New Task>1 1,Build1 3,Ship1 1",
                    "Plan1 1,<New Task>2 1,Build1 3,Ship1 1",
                    "Plan1 2,<New Task>1 1,Build1 3,Ship1 1",
                }, undone);
                // One more undo removes the inserted task.
                PressQuickAccess(main, "buttonItemQatUndo");
                Assert.Equal(new[] { "Plan", "Build", "Ship" }, main.mFile.AllTasks.Cast<Task>().Skip(1).Select(task => task.Name));
                PressQuickAccess(main, "buttonItemQatRedo");
                // Redo puts it back.
                Assert.Equal("<New Task>", TaskNamed(main, "<New Task>").Name);
            }, WriteProject("edit-rows.xml"));
        }

        [Fact]
        public void TaskInformationAndNotesFromTheTaskTabChangeTheFocusedTask()
        {
            ProgramHost.Run(main =>
            {
                GridControl grid = Grid(main);
                // The dialog edits the focused task.
                Focus(grid, Cell(grid, "Plan", 14));
                string refused = null;
                // Inside the dialog, OK is pressed first with a bad duration, then with valid
                // values; the nested callback answers the refusal in between.
                Ui.WhenShown<TaskInfo>(info =>
                {
                    Ui.WhenShown<HMessageBox>(box =>
                    {
                        refused = Ui.Find<Label>(box).Text;
                        Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
                    });
                    Ui.Find<HTextBox>(info, box => box.Name == "textBoxDuration").Text = "soon";
                    // Refused: the message box closes and the dialog stays, so the valid values
                    // below go into the same dialog.
                    Ui.Click(Ui.Find<HButton>(info, b => b.Name == "buttonOK"));
                    Ui.Find<HTextBox>(info, box => box.Name == "textBoxName").Text = "Design";
                    Ui.Find<HTextBox>(info, box => box.Name == "textBoxDuration").Text = "4 d";
                    Ui.Click(Ui.Find<HButton>(info, b => b.Name == "buttonOK"));
                });
                Press(main, RibbonButtonItemType.TaskInformation);
                // The message box's label held the refused text.
                Assert.Equal("soon", refused);
                Task design = TaskNamed(main, "Design");
                Assert.Equal(4m, design.Duration.Duration);
                // Same result as typing in the grid: the 4-day task moves Build four days after
                // the project start.
                Assert.Equal(new DateTime(2026, 12, 11, 8, 0, 0), TaskNamed(main, "Build").Start.Date);

                Ui.WhenShown<TaskInfo>(info =>
                {
                    HRichTextBox notes = Ui.Find<HRichTextBox>(info);
                    notes.Text = "Ask the client first";
                    notes.Modified = true; // as typing sets it
                    Ui.Click(Ui.Find<HButton>(info, b => b.Name == "buttonOK"));
                });
                // Task Notes opens the same TaskInfo dialog, answered with the notes text.
                Press(main, RibbonButtonItemType.TaskNotes);
                // Contains, so only the typed text has to be in the stored notes.
                Assert.Contains("Ask the client first", design.Notes);
            }, WriteProject("edit-info.xml"));
        }
    
        [Fact]
        public void SetBaselineCopiesTheScheduleAndAsksBeforeOverwritingIt()
        {
            ProgramHost.Run(main =>
            {
                Task plan = TaskNamed(main, "Plan");
                // With no baseline yet, OK sets it without asking.
                Ui.WhenShown<SetBaseline>(dialog => Ui.Click(Ui.Find<HButton>(dialog, b => b.Name == "btnOk")));
                PressNamed(main, "buttonItemBaselineSet");
                // The baseline copies the current start and finish.
                Assert.Equal(plan.Start.Date, plan.BaselineStart.Date);
                Assert.Equal(plan.Finish.Date, plan.BaselineFinish.Date);

                // The new duration moves Plan's finish away from the baseline.
                plan.SetField(29, "4 d");
                bool asked = false;
                bool stayed = false;
                Ui.WhenShown<SetBaseline>(dialog =>
                {
                    // Queued inside the dialog's callback, before OK, since a baseline now exists
                    // and OK asks before overwriting.
                    Ui.WhenShown<OverwriteBaseline>(overwrite =>
                    {
                        asked = true;
                        // Declining the overwrite leaves the old baseline.
                        Ui.Click(Ui.Find<HButton>(overwrite, b => b.Name == "noButton"));
                    });
                    Ui.Click(Ui.Find<HButton>(dialog, b => b.Name == "btnOk"));
                    // Enter does what OK does: declined, the dialog stays.
                    Ui.WhenShown<OverwriteBaseline>(overwrite => Ui.Click(Ui.Find<HButton>(overwrite, b => b.Name == "noButton")));
                    typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { Keys.Enter });
                    // Queued after Enter: it finds the baseline dialog still shown and closes it
                    // with btnNo.
                    Ui.WhenShown<SetBaseline>(open =>
                    {
                        stayed = true;
                        Ui.Click(Ui.Find<HButton>(open, b => b.Name == "btnNo"));
                    });
                });
                PressNamed(main, "buttonItemBaselineSet");
                Assert.True(asked);
                Assert.True(stayed);
                // The baseline finish is still the old one, so nothing was overwritten.
                Assert.NotEqual(plan.Finish.Date, plan.BaselineFinish.Date);
            }, WriteProject("edit-project.xml"));
        }
    }
}

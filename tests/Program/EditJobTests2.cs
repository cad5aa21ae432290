/*
 * Drives the running main window through its UI to check task editing. The tests cover typing
 * dates, progress, predecessors and resources into the grid; the dependency dialog; copy, cut,
 * paste and delete of rows; resource assignment from the ribbon; adding a task on the calendar;
 * and dragging cards on the Scrum boards. Each test writes a small project file to the temp folder
 * and passes its path to ProgramHost.Run along with the steps to run against the main window.
 * Dialogs are answered by handlers registered with Ui.WhenShown before the call that shows them,
 * and the checks read the model's tasks directly after each step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TalvaDor;
using TalvaDorTests;
using ValdeTra.Mpp;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Screens;
using Velvario.GalraLix.Screens.Common;
using Velvario.GalraLix.src.Screens.Task_Board;
using Velvario.GalraLix.Sources.Forms;
using Velvario.GalraLix.src.Controls;
using Velvario.GalraLix.src.Forms;
using Xunit;
using static ValdeTra.src.util.RibbonButtonItemsManager;
using static Velvario.GalraLix.Tests.MainWindowSteps;

namespace Velvario.GalraLix.Tests
{
    public class EditJobTests2
    {
        /// <summary>
        /// The plan starts on Monday 7 December 2026. It holds Plan (16 hours), Build (24 hours,
        /// linked after Plan) and Ship (8 hours, no links), plus one resource, Ann. With 8-hour
        /// days these tasks last 2, 3 and 1 days.
        /// </summary>
        private static string WriteProject(string name)
        {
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
  <Resources><Resource><UID>1</UID><ID>1</ID><Name>Ann</Name></Resource></Resources>
</Project>");
            return path;
        }

        /// <summary>
        /// The plan file with Plan 40% complete.
        /// </summary>
        private static string StartedPlan(string path)
        {
            // The replacement relies on Plan's name element appearing once in the file that
            // WriteProject writes.
            File.WriteAllText(path, File.ReadAllText(path).Replace("<Name>Plan</Name>", "<Name>Plan</Name><PercentComplete>40</PercentComplete>"));
            return path;
        }

        /// <summary>
        /// Alert keeps its type in the private field _type, which is read here by reflection to
        /// record which question was asked.
        /// </summary>
        private static MPPFile.AlertType AlertType(Alert alert) =>
            (MPPFile.AlertType)typeof(Alert).GetField("_type", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(alert);

        /// <summary>
        /// F2 opens the cell editor, taken to be the grid's first child control, and Leave followed
        /// by Enter commits the text. The editor is returned so a caller can check that it is still
        /// open after a refused value.
        /// </summary>
        private static Control TypeInto(GridControl grid, TCell cell, string text)
        {
            Focus(grid, cell);
            Ui.Key(grid, Keys.F2);
            Control editor = grid.Controls[0];
            editor.Focus();
            editor.Text = text;
            Ui.Leave(editor);
            Ui.Key(editor, Keys.Enter);
            return editor;
        }

        [Fact]
        public void DatesPercentCompletePredecessorsAndResourcesTypedInTheGridRescheduleAndAskAboutNonworkingDays()
        {
            ProgramHost.Run(main =>
            {
                GridControl grid = Grid(main);
                Task ship = TaskNamed(main, "Ship");
                var answers = new List<MPPFile.AlertType>();
                Ui.WhenShown<Alert>(alert =>
                {
                    answers.Add(AlertType(alert));
                    Ui.Click(Ui.Find<HButton>(alert, b => b.Name == "buttonCancel"));
                });
                // Typing Saturday 12 December into Ship's start cell raises the weekend question.
                // Cancelling it keeps the start on Monday 7 December.
                TypeInto(grid, Cell(grid, "Ship", 35), "12/12/2026"); // a Saturday
                Assert.Equal(new DateTime(2026, 12, 7, 8, 0, 0), ship.Start.Date);

                // From here each alert is answered with OK, which moves the date.
                Ui.WhenShown<Alert>(alert =>
                {
                    answers.Add(AlertType(alert));
                    Ui.Click(Ui.Find<HButton>(alert, b => b.Name == "buttonOK")); // move
                });
                // Accepting a Sunday finish moves it to Monday 14 December at 17:00. Ship then
                // runs on 7, 8, 9, 10, 11 and 14 December: 6 working days.
                TypeInto(grid, Cell(grid, "Ship", 36), "12/13/2026"); // a Sunday
                Assert.Equal(new DateTime(2026, 12, 14, 17, 0, 0), ship.Finish.Date);
                Assert.Equal(6m, ship.Duration.Duration);

                // A weekday start raises no alert, so only the two earlier questions are recorded.
                TypeInto(grid, Cell(grid, "Ship", 35), "12/9/2026");
                Assert.Equal(new DateTime(2026, 12, 9, 8, 0, 0), ship.Start.Date);
                Assert.Equal(new[] { MPPFile.AlertType.WEEKEND, MPPFile.AlertType.HOLIDAY }, answers.ToArray());

                // Ship now follows Build (id 2). Plan fills 7 and 8 December and Build fills 9 to
                // 11, so Ship starts on Monday 14 December.
                TypeInto(grid, Cell(grid, "Ship", 47), "2");
                Assert.Equal(new DateTime(2026, 12, 14, 8, 0, 0), ship.Start.Date);
                string refused = null;
                Ui.WhenShown<HMessageBox>(box =>
                {
                    refused = Ui.Find<Label>(box).Text;
                    Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
                });
                // A message box refuses a predecessor id that has no task. The editor stays in the
                // grid and Plan gets no link.
                Control editor = TypeInto(grid, Cell(grid, "Plan", 47), "9"); // no task 9
                Assert.NotNull(refused);
                Assert.Same(grid, editor.Parent);
                Assert.Empty(TaskNamed(main, "Plan").Predecessors);
                // Escape drops the refused text and closes the editor.
                Ui.Key(editor, Keys.Escape);

                // Typing the resource's name into Ship's resource cell creates a single assignment
                // of Ann to Ship.
                TypeInto(grid, Cell(grid, "Ship", 49), "Ann");
                Assert.Equal("Ann", main.mFile.GetAllAssignments().Cast<ResourceAssignment>().Single(a => a.Task == ship).Resource.Name);
                // At half time, the resource list writes Ann's units.
                main.mFile.GetAllAssignments().Cast<ResourceAssignment>().Single(a => a.Task == ship).Units.Percent = 50;
                // The control is created by reflection from the task and the project's resources.
                // Its text starts with Ann followed by her units in brackets.
                using (var resources = (Control)Activator.CreateInstance(typeof(MainSolo).Assembly.GetType("Velvario.GalraLix.Sources.Controls.ComboBox.ComboBoxWithCheckBox"), ship, main.mFile.AllResources)) // as the Resource Names cell makes it
                    Assert.StartsWith("Ann[50%]", resources.Text);

                // % Complete, in a column the sheet's table is given
                Table entry = main.activeView.View.Table;
                // The sheet's table gets a column for field 32. Switching views rebuilds the grid,
                // so the grid is fetched again before anything is typed into it.
                entry.addColumn(new Column(entry, 32, 10, 1, 2, string.Empty, true, false));
                main.SwitchToView("Task Sheet", true);
                grid = Grid(main);
                // Typing 50 sets Plan's percent complete, and the cell shows the value with a
                // percent sign.
                TypeInto(grid, Cell(grid, "Plan", 32), "50");
                Assert.Equal(50m, TaskNamed(main, "Plan").PercentComplete.Percent);
                Assert.Equal("50%", Cell(grid, "Plan", 32).Text);
            }, WriteProject("edit2-grid.xml"));
        }

        [Fact]
        public void TheTaskTabCopiesCutsPastesAndDeletesRowsAndTheDependencyDialogChangesAndRemovesALink()
        {
            ProgramHost.Run(main =>
            {
                Task plan = TaskNamed(main, "Plan"), build = TaskNamed(main, "Build");
                // Index 1 of the link-type list is Start-to-Start. With a 1-day lag, Build starts
                // one working day after Plan starts, on Tuesday 8 December.
                Ui.WhenShown<TaskDependency>(dialog =>
                {
                    ((ComboBox)Ui.Find<HComboBox>(dialog)).SelectedIndex = 1; // Start-to-Start
                    Ui.Find<HLagUpAndDown>(dialog).Text = "1 day";
                    Ui.Click(Ui.Find<HButton>(dialog, b => b.Name == "btnOk"));
                });
                TaskDependency.ShowDialog(main.mFile, plan, build);
                Assert.Equal(RelationEnum.StartToStart, ((MPPRelation)build.Predecessors[0]).Type);
                Assert.Equal(new DateTime(2026, 12, 8, 8, 0, 0), build.Start.Date);
                // Delete removes the link, so Build falls back to the project start, Monday 7
                // December.
                Ui.WhenShown<TaskDependency>(dialog => Ui.Click(Ui.Find<HButton>(dialog, b => b.Name == "btnDelete")));
                TaskDependency.ShowDialog(main.mFile, plan, build);
                Assert.Empty(build.Predecessors);
                Assert.Equal(new DateTime(2026, 12, 7, 8, 0, 0), build.Start.Date);

                // Build after Plan and after Ship (SS, 2 days): the dialog for Plan's link shows that link, and keeps a lag under a day.
                build.SetField(47, "1,3SS+2 days", true);
                string shownType = null;
                Ui.WhenShown<TaskDependency>(dialog =>
                {
                    shownType = Ui.Find<HComboBox>(dialog).Text;
                    Ui.Find<HLagUpAndDown>(dialog).Text = "0.5 days";
                    Ui.Click(Ui.Find<HButton>(dialog, b => b.Name == "btnOk"));
                });
                // The dialog works on the link from the task it is given, so Ship's Start-to-Start
                // link keeps its type while Plan's link takes the new lag.
                TaskDependency.ShowDialog(main.mFile, plan, build);
                Assert.Equal("Finish-to-Start (FS)", shownType);
                MPPRelation fromPlan = build.Predecessors.Cast<MPPRelation>().Single(r => r.RelTask == plan);
                Assert.Equal(RelationEnum.FinishToStart, fromPlan.Type);
                Assert.Equal(0.5m, fromPlan.Duration.Duration);
                Assert.Equal(RelationEnum.StartToStart, build.Predecessors.Cast<MPPRelation>().Single(r => r.RelTask != plan).Type);
                // This time Delete removes only Plan's link and leaves the one from Ship.
                Ui.WhenShown<TaskDependency>(dialog => Ui.Click(Ui.Find<HButton>(dialog, b => b.Name == "btnDelete")));
                TaskDependency.ShowDialog(main.mFile, plan, build);
                Assert.Equal("Ship", build.Predecessors.Cast<MPPRelation>().Single().RelTask.Name);
                // Clearing the predecessor text removes the remaining link before the row edits
                // begin.
                build.SetField(47, string.Empty, true);

                GridControl grid = Grid(main);
                // Shift+Right widens the selection from Build's field 14 cell before Copy. Paste
                // in the same field of the first empty row then appends a copy of Build as a
                // fourth task.
                Focus(grid, Cell(grid, "Build", 14));
                Ui.Key(grid, Keys.Right | Keys.Shift);
                Press(main, RibbonButtonItemType.Copy);
                TCell empty = grid.TRowsEmpty[0].Cells.First(cell => cell.FieldType == 14);
                Focus(grid, empty);
                Press(main, RibbonButtonItemType.Paste);
                Assert.Equal(new[] { "Plan", "Build", "Ship", "Build" }, main.mFile.AllTasks.Cast<Task>().Skip(1).Select(task => task.Name));
                // The copy keeps Build's 24 hours, which is 3 days.
                Assert.Equal(3m, main.mFile.AllTasks.Cast<Task>().Last().Duration.Duration);

                Focus(grid, Cell(grid, "Ship", 14));
                // Cut empties Ship's name but keeps the task at index 3. Paste on Plan's cell then
                // writes Ship as the name of the task at index 1.
                Press(main, RibbonButtonItemType.Cut);
                Assert.Equal(string.Empty, ((Task)main.mFile.AllTasks[3]).Name);
                Focus(grid, Cell(grid, "Plan", 14));
                Press(main, RibbonButtonItemType.Paste);
                Assert.Equal("Ship", ((Task)main.mFile.AllTasks[1]).Name);

                // Grid rows leave out the summary task, so TRows[1] is Build. Deleting it leaves
                // the renamed Ship, the emptied task and the copy of Build.
                Focus(grid, grid.TRows[1].Cells[1]);
                Press(main, RibbonButtonItemType.Delete);
                Assert.Equal(new[] { "Ship", string.Empty, "Build" }, main.mFile.AllTasks.Cast<Task>().Skip(1).Select(task => task.Name));
            }, WriteProject("edit2-rows.xml"));
        }

        [Fact]
        public void AssignResourcesFromTheGanttChartAssignsTheTickedResourceToTheSelectedTask()
        {
            ProgramHost.Run(main =>
            {
                GridControl grid = Grid(main);
                // Focusing a cell in Build's row makes Build the task the ribbon button assigns
                // to.
                Focus(grid, Cell(grid, "Build", 14));
                string[] shown = null;
                Ui.WhenShown<AssignResources>(dialog =>
                {
                    CheckedListBox resources = Ui.Find<CheckedListBox>(dialog);
                    shown = resources.Items.Cast<string>().ToArray();
                    resources.SetItemChecked(0, true);
                    Ui.Click(Ui.Find<HButton>(dialog, b => b.Name == "okButton"));
                });
                // The dialog lists the project's only resource. Ticking it and pressing OK assigns
                // Ann to Build, and the grid's resource cell then shows her name.
                PressNamed(main, "m_ResourceGalleryButton");
                Assert.Equal(new[] { "Ann" }, shown);
                Task build = TaskNamed(main, "Build");
                Assert.Equal(build, main.mFile.GetAllAssignments().Cast<ResourceAssignment>().Single(a => a.Resource.Name == "Ann").Task);
                Assert.Equal("Ann", Cell(Grid(main), "Build", 49).Text);
            }, WriteProject("edit2-assign.xml"));
        }

        [Fact]
        public void ATaskAddedOnTheCalendarStartsAndFinishesAtTheDefaultTimesOfItsDays()
        {
            ProgramHost.Run(main =>
            {
                // The calendar view is opened from the View tab. In that view, Insert Task shows
                // the add dialog that the handler below answers.
                Press(main, "ribbonTabItemView", RibbonButtonItemType.EnhancedCalendar);
                Ui.WhenShown<EnhancedCalendarAddTaskDialog>(dialog =>
                {
                    Ui.Find<HTextBox>(dialog, box => box.Name == "NameTextBox").Text = "Proof";
                    // Picked in the pickers' calendars: Wed 10 and Thu 11 March 2027.
                    Ui.Find<HDatePicker>(dialog, picker => picker.Name == "StartPicker").DateTime = new DateTime(2027, 3, 10, 8, 0, 0);
                    Ui.Find<HDatePicker>(dialog, picker => picker.Name == "FinishPicker").DateTime = new DateTime(2027, 3, 11, 17, 0, 0);
                    Ui.Click(Ui.Find<HButton>(dialog, b => b.Name == "OKButton"));
                });
                // From 08:00 on Wednesday to 17:00 on Thursday is two working days.
                Press(main, RibbonButtonItemType.InsertTask);
                Task proof = TaskNamed(main, "Proof");
                Assert.Equal(new DateTime(2027, 3, 10, 8, 0, 0), proof.Start.Date);
                Assert.Equal(new DateTime(2027, 3, 11, 17, 0, 0), proof.Finish.Date);
                Assert.Equal(2m, proof.Duration.Duration);
            }, WriteProject("edit2-calendar.xml"));
        }

        private static void PressNamed(MainSolo main, string name)
        {
            // Ribbon items are searched through every ribbon bar, and Single throws if the name is
            // missing or appears twice. DoEvents runs queued window messages so the click's
            // effects land before the next check.
            Ui.All(main).OfType<RibbonBar>().SelectMany(bar => AllItems(bar.Items)).Single(item => item.Name == name).RaiseClick();
            Application.DoEvents();
        }

        private static void Mouse(Control control, string handler, MouseButtons button, Point at)
        {
            // Calls the control's non-public mouse handler by name with a single-click event at
            // the given point, in place of a real mouse message.
            control.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(button, 1, at.X, at.Y, 0) });
            Application.DoEvents();
        }

        private static object Field(object owner, string name) =>
            owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(owner);

        /// <summary>
        /// Drags the task's card, where the board last painted it, into the column of that index:
        /// a press, moves in its column and in the other, and the release there.
        /// </summary>
        private static void Drag(STaskBoard board, Task task, int column)
        {
            // Refresh repaints the board so its clickable elements hold the card's current
            // position. The card is the element whose Task is this same object.
            board.Refresh();
            object card = ((System.Collections.IEnumerable)Field(board, "clickableElements")).Cast<object>().First(element => Field(element, "Task") == task);
            var from = new Point((int)Field(card, "X") + 20, (int)Field(card, "Y") + 10);
            // The press lands 20 to the right of and 10 below the card's corner, and the target is
            // 20 inside the column's left edge. For example, with LeftMargin 10, ColumnWidth 200
            // and spacing 10, column 1 gives 10 + 1 × 210 + 20 = 240.
            var to = new Point((int)Field(board, "LeftMargin") + column * ((int)Field(board, "ColumnWidth") + (int)Field(board, "ColumnHorizontalSpace")) + 20, from.Y);
            Mouse(board, "OnMouseDown", MouseButtons.Left, from);
            Mouse(board, "OnMouseMove", MouseButtons.Left, from);
            Mouse(board, "OnMouseMove", MouseButtons.Left, to);
            Mouse(board, "OnMouseUp", MouseButtons.Left, to);
        }

        [Fact]
        public void TheScrumTabPlansSprintsAndACardDraggedOnTheBoardChangesItsSprintAndStatusAndGetsAResource()
        {
            ProgramHost.Run(main =>
            {
                // Scrum is chosen in the methodology dialog that the ViewAgile press opens.
                Ui.WhenShown<AgileMethodology>(dialog =>
                {
                    Ui.Find<RadioButton>(dialog, b => b.Name == "scrumRadioBtn").Checked = true;
                    Ui.Click(Ui.Find<Button>(dialog, b => b.Name == "okBtn"));
                });
                Press(main, RibbonButtonItemType.ViewAgile);
                // Accepting the sprint dialog as it opens adds Sprint 1 beside No Sprint.
                Ui.WhenShown<ManageSprintsDialog>(dialog => Ui.Click(Ui.Find<Button>(dialog, b => b.Name == "btnOK")));
                PressNamed(main, "buttonItemManage");
                Assert.Equal(new[] { "No Sprint", "Sprint 1" }, main.mFile.Sprints.Select(sprint => sprint.Title));

                PressNamed(main, "buttonItemSprintPlanningBoard");
                Task plan = TaskNamed(main, "Plan");
                // On the planning board column 1 is Sprint 1. The drag changes Plan's sprint and
                // leaves the 40 percent that StartedPlan wrote.
                Drag((STaskBoard)main.activeView, plan, 1);
                Assert.Equal("Sprint 1", plan.Sprint.Title);
                Assert.Equal(40m, plan.PercentComplete.Percent); // a sprint is no status column

                PressNamed(main, "buttonItemCurrentSprintBoard");
                // On the current sprint board column 3 is Done, and moving there also sets the
                // task to 100 percent.
                Drag((STaskBoard)main.activeView, plan, 3);
                Assert.Equal("Done", plan.BoardStatus.Title);
                Assert.Equal(100m, plan.PercentComplete.Percent);

                Ui.WhenShown<AssignResources>(dialog =>
                {
                    Ui.Find<CheckedListBox>(dialog).SetItemChecked(0, true);
                    Ui.Click(Ui.Find<HButton>(dialog, b => b.Name == "okButton"));
                });
                PressNamed(main, "m_ResourceGalleryButton"); // the card dragged last is selected
                // Ann is the first and only resource in the list, so ticking index 0 assigns her
                // to Plan.
                Assert.Equal("Ann", main.mFile.GetAllAssignments().Cast<ResourceAssignment>().Single(a => a.Task == plan).Resource.Name);
            }, StartedPlan(WriteProject("edit2-board.xml")));
        }
    }
}

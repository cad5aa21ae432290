/*
 * Runs the program on a four-task plan written to the temp folder and drives the project-level
 * dialogs: each test queues a dialog's answer with Ui.WhenShown before the ribbon press that shows
 * it, because the press does not return while the dialog is open. Nested WhenShown calls answer
 * dialogs that open from inside another dialog, such as the overwrite prompt, the options dialog
 * or the password confirmation. Assertions then read the loaded tasks, calendar, header and
 * restriction groups to check what the dialog's choices did to the plan and its schedule. Grid,
 * TaskNamed, Cell, Focus and the press helpers come from the statically imported MainWindowSteps.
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
using ValdeTra.support.RestrictProjectEditing.Model;
using Velvario.GalraLix.Controls.GridPanel;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Screens;
using Velvario.GalraLix.Screens.Common;
using Velvario.GalraLix.src.Controls;
using Velvario.GalraLix.src.Forms.Baseline;
using Velvario.GalraLix.src.Forms.RestrictProjectEditing;
using Velvario.GalraLix.src.Forms.RestrictProjectEditing.AllowEditFields;
using Velvario.GalraLix.src.Forms.UpdateProject;
using Velvario.GalraLix.Utils;
using Xunit;
using static ValdeTra.src.util.RibbonButtonItemsManager;
using static Velvario.GalraLix.Tests.MainWindowSteps;

namespace Velvario.GalraLix.Tests
{
    /// <summary>
    /// The project jobs: baselines and interim plans, update tasks, working time, project
    /// information, leveling, restricted editing and the options. The plan starts on Monday
    /// 7 December 2026: Phase holds Plan (2 days) and Build (3 days, after Plan); Ship (1 day).
    /// </summary>
    public class ProjectJobTests
    {
        /// <summary>
        /// Writes the plan to a temp file of the given name, replacing any earlier copy, so each
        /// test opens an unchanged plan; each test passes its own name.
        /// </summary>
        private static string WriteProject(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllText(path, @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Project xmlns=""http://schemas.microsoft.com/project"">
  <Title>Project plan</Title>
  <StartDate>2026-12-07T08:00:00</StartDate>
  <Tasks>
    <Task><UID>1</UID><ID>1</ID><Name>Phase</Name><OutlineLevel>1</OutlineLevel><Summary>1</Summary></Task>
    <Task><UID>2</UID><ID>2</ID><Name>Plan</Name><OutlineLevel>2</OutlineLevel><Duration>PT16H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
    <Task><UID>3</UID><ID>3</ID><Name>Build</Name><OutlineLevel>2</OutlineLevel><Duration>PT24H0M0S</Duration><DurationFormat>7</DurationFormat>
      <PredecessorLink><PredecessorUID>2</PredecessorUID><Type>1</Type></PredecessorLink></Task>
    <Task><UID>4</UID><ID>4</ID><Name>Ship</Name><OutlineLevel>1</OutlineLevel><Duration>PT8H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
  </Tasks>
</Project>");
            return path;
        }

        /// <summary>
        /// Makes a task the selected one by focusing its cell in column 14 of the grid.
        /// </summary>
        private static void Select(GridControl grid, string taskName) => Focus(grid, Cell(grid, taskName, 14));

        /// <summary>
        /// Clicks the HButton of that name anywhere under the parent.
        /// </summary>
        private static void Answer(Control parent, string buttonName) => Ui.Click(Ui.Find<HButton>(parent, b => b.Name == buttonName));

        /// <summary>
        /// Reads the message box's label and closes it with its first visible button, so a handler
        /// can keep the text and the call that showed the box can go on.
        /// </summary>
        private static string MessageOf(HMessageBox box)
        {
            string message = Ui.Find<Label>(box).Text;
            Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
            return message;
        }

        /// <summary>
        /// An hour on a day of the plan's month, used for the expected starts and finishes.
        /// </summary>
        private static DateTime Day(int day, int hour) => new DateTime(2026, 12, day, hour, 0, 0);

        /// <summary>
        /// The plan's dates are Plan on the first two working days, Build on the next three, Ship
        /// alongside from the start.
        /// </summary>
        [Fact]
        public void BaselineOneOfTheSelectedTaskRollsUpAnInterimPlanCopiesTheDatesAndAnOverwriteIsAskedFor()
        {
            ProgramHost.Run(main =>
            {
                Task plan = TaskNamed(main, "Plan");
                Select(Grid(main), "Plan");
                // The handler picks entry 1 of the baseline list, limits it to the selected task
                // and ticks the roll-up to all summary tasks; the asserts read the Baseline1
                // fields.
                Ui.WhenShown<SetBaseline>(dialog =>
                {
                    Ui.Find<HComboBox>(dialog, box => box.Name == "cbbSelectBaseline").SelectedIndex = 1;
                    Ui.Find<HRadioButton>(dialog, radio => radio.Name == "rbSelectedTasks").Checked = true;
                    // Both roll-up boxes are named cbAllSummaryTasks in the designer.
                    Ui.Find<HCheckBox>(dialog, box => box.Text == Global.lang.ValueForKey("kSetBaseline_ToAllSummaryTasks")).Checked = true;
                    Answer(dialog, "btnOk");
                });
                PressNamed(main, "buttonItemBaselineSet");
                // Only Plan, the selected task, gets a baseline finish; Build stays null.
                Assert.Equal(plan.Finish.Date, plan.Baseline1Finish.Date);
                Assert.Null(TaskNamed(main, "Build").Baseline1Finish);
                // The roll-up copies Plan's finish to its summary task Phase.
                Assert.Equal(plan.Finish.Date, TaskNamed(main, "Phase").Baseline1Finish.Date);
                // Setting the baseline also records when it was saved.
                Assert.NotEqual(DateTime.MinValue, main.mFile.BaselineLastSaveDate[1]);

                Ui.WhenShown<SetBaseline>(dialog =>
                {
                    // An interim plan with the dialog's other settings as they come up.
                    Ui.Find<HRadioButton>(dialog, radio => radio.Name == "rbSetInterimPlan").Checked = true;
                    Answer(dialog, "btnOk");
                });
                PressNamed(main, "buttonItemBaselineSet");
                Task ship = TaskNamed(main, "Ship");
                // Ship is not the selected task, yet its current dates are copied into Start1 and
                // Finish1.
                Assert.Equal(ship.Start.Date, ship.Start1.Date);
                Assert.Equal(ship.Finish.Date, ship.Finish1.Date);

                // Plan is changed after Baseline1 was set, so the new baseline must hold a
                // different finish from the first.
                plan.SetField(29, "4 d");
                Ui.WhenShown<SetBaseline>(dialog =>
                {
                    // Queued inside the SetBaseline handler because the overwrite prompt shows
                    // only after OK on a baseline already set; Yes lets the new values replace the
                    // old.
                    Ui.WhenShown<OverwriteBaseline>(overwrite => Answer(overwrite, "yesButton"));
                    Ui.Find<HComboBox>(dialog, box => box.Name == "cbbSelectBaseline").SelectedIndex = 1;
                    Ui.Find<HRadioButton>(dialog, radio => radio.Name == "rbSelectedTasks").Checked = true;
                    Answer(dialog, "btnOk");
                });
                PressNamed(main, "buttonItemBaselineSet");
                // At 4 d from the 8:00 start, Plan runs four 8-hour working days and ends on the
                // fourth at 17:00, Day(10, 17), which the overwritten baseline now holds.
                Assert.Equal(Day(10, 17), plan.Baseline1Finish.Date);
            }, WriteProject("project-baselines.xml"));
        }

        [Fact]
        public void UpdateTasksRecordsTheProgressTypedForTheSelectedTask()
        {
            ProgramHost.Run(main =>
            {
                Select(Grid(main), "Build");
                Ui.WhenShown<UpdateTasks>(dialog =>
                {
                    // The percent box is the text box inside the complete up-and-down control.
                    HTextBox percent = Ui.Find<HTextBox>(Ui.Find<HCompleteUpAndDown>(dialog));
                    Ui.Type(percent, "50");
                    Answer(dialog, "btnOk");
                });
                Press(main, RibbonButtonItemType.UpdateTasks);
                // Only the selected Build records the progress; Plan stays at 0.
                Assert.Equal(50m, TaskNamed(main, "Build").PercentComplete.Percent);
                Assert.Equal(0m, TaskNamed(main, "Plan").PercentComplete.Percent);
            }, WriteProject("project-update.xml"));
        }

        [Fact]
        public void ChangeWorkingTimeAddsAWorkWeekAndADayOffSetThroughItsOptionsMovesTheSchedule()
        {
            ProgramHost.Run(main =>
            {
                Task build = TaskNamed(main, "Build");
                // Plan takes the first two working days; Build follows for three, the third to
                // fifth, ending Day(11, 17).
                Assert.Equal(Day(11, 17), build.Finish.Date);
                Ui.WhenShown<ChangeWorkingTime>(dialog =>
                {
                    GridPanelEnhanced weeks = Ui.Find<GridPanelEnhanced>(dialog);
                    // Cell (1, 1) of the work weeks grid is renamed: F2 opens its editor and Enter
                    // commits the text.
                    weeks.SelectedCellPoint = new Point(1, 1);
                    Ui.Key(weeks, Keys.F2);
                    weeks.EditControl.Text = "Winter";
                    Ui.Key(weeks.EditControl, Keys.Enter);

                    // Options opens from the working-time dialog, so its handler is queued inside
                    // this one.
                    Ui.WhenShown<OptionsDialog>(options =>
                    {
                        // Friday stops being a working day of the week.
                        Ui.Find<HCheckBox>(options, box => box.Name == "cbFri").Checked = false;
                        Answer(options, "buttonOK");
                        // The working-time dialog is closed from here, after the options dialog
                        // has been answered, so both close before the ribbon press returns.
                        Answer(dialog, "buttonOK");
                    });
                    // Both the options answer and the working-time OK wait for this click.
                    Answer(dialog, "buttonOptions");
                });
                Press(main, RibbonButtonItemType.ChangeWorkingTime);

                MPXCalendar calendar = main.mFile.GetProjectCalendar();
                // The renamed week is the calendar's only work week.
                Assert.Equal("Winter", calendar.WorkWeeks.Single().Name);
                Assert.False(calendar.isWorkingDay(6));
                // Without Friday, Build's three days are the third and fourth working days and
                // then the day after the weekend, so it ends Day(14, 17).
                Assert.Equal(Day(14, 17), build.Finish.Date);
            }, WriteProject("project-working-time.xml"));
        }

        [Fact]
        public void ProjectInformationChangesTheCompanyAndTheStartWhichMovesTheTasks()
        {
            ProgramHost.Run(main =>
            {
                Ui.WhenShown<OptionsDialog>(options =>
                {
                    // The options dialog opens on the project's title from the file.
                    Assert.Equal("Project plan", Ui.Find<HTextBox>(options, box => box.Name == "textBoxProjectName").Text);
                    Ui.Find<HTextBox>(options, box => box.Name == "textBoxCompany").Text = "Acme";
                    Ui.Find<HDatePicker>(options, picker => picker.Name == "datePickerProjectStartDate").DateTime = Day(14, 8);
                    // Text that is no time; the default start keeps its 8 hours, as asserted
                    // below.
                    Ui.Find<HTextBox>(options, box => box.Name == "textBoxDefaultStart").Text = "soon";
                    Answer(options, "buttonOK");
                });
                Press(main, RibbonButtonItemType.ProjectInformation);
                // The company typed in the dialog is kept in the project header.
                Assert.Equal("Acme", main.mFile.ProjectHeader.Company);
                Assert.Equal(TimeSpan.FromHours(8), main.mFile.ProjectHeader.DefaultStartTime);
                // Both tasks with no predecessor move to the new project start.
                Assert.Equal(Day(14, 8), TaskNamed(main, "Plan").Start.Date);
                Assert.Equal(Day(14, 8), TaskNamed(main, "Ship").Start.Date);
            }, WriteProject("project-information.xml"));
        }

        [Fact]
        public void ClearLevelingResetsTheDelaysUnlessThePlanIsProtected()
        {
            ProgramHost.Run(main =>
            {
                Task build = TaskNamed(main, "Build");
                // Build is given 2 days of leveling delay for Clear Leveling to reset.
                build.LevelingDelay = new MPPDuration(main.mFile, 2, TimeUnitsEnum.Days);
                // One allow-edit group makes the plan protected for the next press.
                main.mFile.RestrictionManager.AllowEditFieldGroups.Add(new FieldGroupModel { GroupName = "Dates", FieldList = new List<int> { 35 } });
                string warning = null;
                // The warning is captured and dismissed so the press can return.
                Ui.WhenShown<HMessageBox>(box => warning = MessageOf(box));
                Press(main, RibbonButtonItemType.ClearLeveling);
                Assert.Equal(Global.lang.ValueForKey("kProtectEditing_MakeChange"), warning);
                // The refused clear leaves the delay at 2 days.
                Assert.Equal(2m, build.LevelingDelay.Duration);

                // With no groups left the plan is no longer protected and the delay is cleared to
                // 0.
                main.mFile.RestrictionManager.AllowEditFieldGroups.Clear();
                Press(main, RibbonButtonItemType.ClearLeveling);
                Assert.Equal(0m, build.LevelingDelay.Duration);
            }, WriteProject("project-leveling.xml"));
        }

        /// <summary>
        /// A group made in the dialog protects the plan, so a plain edit in the grid is refused.
        /// </summary>
        [Fact]
        public void AllowEditFieldsProtectsThePlanSoOnlyTheGroupsFieldsCanBeEdited()
        {
            ProgramHost.Run(main =>
            {
                string refused = null;
                // Each dialog's handler is queued before the click that shows it: the group dialog
                // from New, the message box from OK with no title, the confirmation from OK with a
                // password set.
                Ui.WhenShown<AllowEditFieldsDialog>(dialog =>
                {
                    Ui.WhenShown<NewFieldDialog>(group =>
                    {
                        Ui.WhenShown<HMessageBox>(box => refused = MessageOf(box));
                        // OK with an empty title is refused with a message and leaves the group
                        // dialog open for the steps below.
                        Answer(group, "okButton");
                        Ui.Find<HTextBox>(group, box => box.Name == "titleTextBox").Text = "Schedule";
                        HListBox fields = Ui.Find<HListBox>(group, box => box.Name == "allFieldsListBox");
                        // The field with ID 29 is picked from all fields and moved into the
                        // group's list.
                        fields.SelectedItem = fields.Items.Cast<ColumnTitle>().Single(column => column.ID == 29);
                        Answer(group, "moveLeftButton");
                        Ui.Find<HTextBox>(group, box => box.Name == "passwordTextBox").Text = "secret";
                        // With a password typed, OK asks for it again; the same text confirms it.
                        Ui.WhenShown<ConfirmPasswordDialog>(confirm =>
                        {
                            Ui.Find<HTextBox>(confirm, box => box.Name == "passwordTextBox").Text = "secret";
                            Answer(confirm, "okButton");
                        });
                        Answer(group, "okButton");
                    });
                    Answer(dialog, "newButton");
                    Answer(dialog, "okButton");
                });
                // Nothing is changed before the dialog, so the flag shows the groups alone changed
                // the plan.
                Assert.False(main.changesWereMade);
                PressNamed(main, "buttonItemAllowEditFields");
                Assert.True(main.changesWereMade); // the groups are saved with the plan
                Assert.Equal(Global.lang.ValueForKey("kProtectEditing_RequiredGroupTitle"), refused);
                FieldGroupModel saved = main.mFile.RestrictionManager.AllowEditFieldGroups.Single();
                // The group holds exactly the one field moved into it, with the password given.
                Assert.Equal(new[] { 29 }, saved.FieldList);
                Assert.Equal("secret", saved.AccessDataModel.Password);

                string warning = null;
                // Queued before the key press, since the warning shows while F2 is handled.
                Ui.WhenShown<HMessageBox>(box => warning = MessageOf(box));
                GridControl grid = Grid(main);
                Select(grid, "Plan");
                // Editing Plan's selected cell with F2 is refused with the protection warning now
                // the plan has a group.
                Ui.Key(grid, Keys.F2);
                Assert.Equal(Global.lang.ValueForKey("kProtectEditing_MakeChange"), warning);
            }, WriteProject("project-restrict.xml"));
        }

        [Fact]
        public void TheOptionsDateFormatShowsInTheGridAndIsKeptInTheSettings()
        {
            // Saved before the change so the finally block can put it back.
            string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string settings = Path.Combine(Path.GetTempPath(), "project-job-settings");
            // A fresh settings folder, deleted first, so the saved date format comes only from
            // this test.
            if (Directory.Exists(settings))
            {
                Directory.Delete(settings, true);
            }
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", settings);
            try
            {
                ProgramHost.Run(main =>
                {
                    Ui.WhenShown<OptionsDialog>(options =>
                    {
                        // Index 3 of the date formats gives the form asserted in the grid below.
                        Ui.Find<HComboBox>(options, box => box.Name == "comboBoxDateFormat").SelectedIndex = 3;
                        Answer(options, "buttonOK");
                    });
                    // The Options tab is found among all the main window's tab controls and
                    // clicked to show the dialog.
                    Ui.All(main).OfType<SuperTabControl>().SelectMany(tabs => tabs.Tabs.OfType<SuperTabItem>())
                        .Single(tab => tab.Name == "superTabItemOptions").RaiseClick();
                    // Lets the window handle pending messages so the grid shows the new format
                    // before its cells are read.
                    Application.DoEvents();

                    Assert.Equal("December 7, 2026", Cell(Grid(main), "Plan", 35).Text);
                    // The chosen format is written into the settings as well.
                    Assert.Equal(3, Recent.Load().DateFormat);
                }, WriteProject("project-options.xml"));
                // A second run on another copy of the plan shows the same format, read back from
                // the settings.
                ProgramHost.Run(main => Assert.Equal("December 7, 2026", Cell(Grid(main), "Plan", 35).Text), WriteProject("project-options-again.xml"));
            }
            finally
            {
                // Restored even when an assert fails, so later tests use their own settings.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
            }
        }
    }
}

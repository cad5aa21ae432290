/*
 * Runs the program on plans written into a fresh temp folder and drives it as a user would: a
 * master plan whose Build task names a subproject file, and a plan whose Design task links to a
 * task in another project file. Each test writes its files first, then queues the answer to each
 * dialog the next step will show, then opens or clicks and asserts on the grid rows and the loaded
 * project. The template plan, the file dialog answers, the row names, clicks and field lookups
 * come from the statically imported ProjectFileJobTests helpers.
 */
using System;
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
using Xunit;
using static Velvario.GalraLix.Tests.ProjectFileJobTests;

namespace Velvario.GalraLix.Tests
{
    /// <summary>
    /// The project file jobs across projects: subprojects opened with their master project, and
    /// the links to tasks of other projects. The program's settings are kept in the test's folder.
    /// </summary>
    public class ProjectFileJobTests2 : IDisposable
    {
        /// <summary>
        /// Three tasks where Design (UID 2) is an external task standing for task 1 of the file
        /// whose path replaces {0}, and Build (UID 3) has Design as its predecessor, so Build's
        /// start shows whether that link survives an open.
        /// </summary>
        private const string LinkedPlan = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Project xmlns=""http://schemas.microsoft.com/project"">
  <Title>Master</Title>
  <StartDate>2026-12-07T08:00:00</StartDate>
  <Tasks>
    <Task><UID>1</UID><ID>1</ID><Name>Plan</Name><OutlineLevel>1</OutlineLevel><Duration>PT8H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
    <Task><UID>2</UID><ID>2</ID><Name>Design</Name><OutlineLevel>1</OutlineLevel><Duration>PT16H0M0S</Duration><DurationFormat>7</DurationFormat>
      <ExternalTask>1</ExternalTask><ExternalTaskProject>{0}\1</ExternalTaskProject></Task>
    <Task><UID>3</UID><ID>3</ID><Name>Build</Name><OutlineLevel>1</OutlineLevel><Duration>PT24H0M0S</Duration><DurationFormat>7</DurationFormat>
      <PredecessorLink><PredecessorUID>2</PredecessorUID><Type>1</Type></PredecessorLink></Task>
  </Tasks>
</Project>";

        /// <summary>
        /// xUnit builds a new instance of the class for each test, so this folder is emptied and
        /// rebuilt before every test.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "project-file-jobs2");
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the variable's value
        /// from before the constructor points it into the folder; Dispose puts that value back
        /// after each test.
        /// </summary>
        private readonly string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public ProjectFileJobTests2()
        {
            // Files and settings left by an earlier test or run are removed, so each test sees
            // only what it writes itself.
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            Directory.CreateDirectory(folder);
            // From here on the program reads and writes its settings under the folder's settings
            // directory instead of the user's.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(folder, "settings"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
        }

        /// <summary>
        /// Writes the text under the name in the folder, replacing any file of that name, and
        /// returns the full path the tests hand to the program.
        /// </summary>
        private string Write(string name, string text)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Builds a master plan from the shared Plan template titled Master, marking the Build task
        /// as a subproject whose file is the given path; the replace matches the whole Name
        /// element.
        /// </summary>
        private string Master(string name, string subproject) => Write(name, string.Format(Plan, "Master")
            .Replace("<Name>Build</Name>", "<Name>Build</Name><IsSubproject>1</IsSubproject><SubprojectName>" + subproject + "</SubprojectName>"));

        /// <summary>
        /// The master is opened at start-up with a loadable subproject; the same run then opens a
        /// second master whose subproject file was never written.
        /// </summary>
        [Fact]
        public void TheMasterOpensWithItsSubprojectsTasksBelowTheirTaskAndAMissingSubprojectStaysClosed()
        {
            // The subproject's tasks are renamed Survey and Report so its rows can be told from
            // the master's, and its title Sub plan becomes the subproject row's name.
            string sub = Write("sub.xml", string.Format(Plan, "Sub plan").Replace("<Name>Plan</Name>", "<Name>Survey</Name>").Replace("<Name>Build</Name>", "<Name>Report</Name>"));
            // Only the master is written; missing.xml never exists, so this subproject cannot
            // load.
            string lost = Master("lost.xml", Path.Combine(folder, "missing.xml"));
            ProgramHost.Run(main =>
            {
                // The Build row shows the subproject's title, and the subproject's tasks follow
                // it.
                Assert.Equal(new[] { "Plan", "Sub plan", "Survey", "Report" }, RowNames(main));
                TRowsCollection rows = ((GridScreen)main.activeView).gridControl.TRows;
                // rows[0] is Plan and rows[1] the subproject row, which holds the two inserted
                // tasks one level below it.
                Assert.Equal(2, rows[1].NumberOfChildren);
                Assert.Equal(new[] { 1, 2, 2 }, rows.Skip(1).Select(row => row.Level).ToArray());
                // The inserted rows carry the subproject's own tasks, flagged as such.
                Assert.True(((Task)rows[2].Tag).IsSubprojectTask);
                // The subproject's tasks are scheduled from its task's start, after Plan.
                Assert.Equal(new DateTime(2026, 12, 9, 8, 0, 0), ((Task)rows[2].Tag).Start.Date);
                // The subproject row ends when its last task, Report, ends.
                Assert.Equal(((Task)rows[1].Tag).Finish.Date, ((Task)rows[3].Tag).Finish.Date);

                // The file dialog's answer is queued before the click that shows it, since the
                // click does not return until the dialog closes.
                WhenFileDialogShown(lost);
                Click(main, "buttonXOpenComputer");
                // With its file missing, the subproject task keeps its own name Build, gets no
                // child rows, and the task read by unique ID 2 reports its subproject as not
                // loaded.
                Assert.Equal(new[] { "Plan", "Build" }, RowNames(main));
                Assert.False(main.mFile.getTaskByUniqueID(2).IsSubprojectLoaded);
            }, Master("master.xml", sub));
        }

        /// <summary>
        /// Opening a plan with an external link shows the ExternalLinks dialog; accepting first
        /// takes a renamed task, then after the file is deleted drops the link.
        /// </summary>
        [Fact]
        public void OpeningShowsTheChangedExternalTaskAndAcceptingTakesItOrDropsTheLinkToAGoneProject()
        {
            // Task 1 of the other project is renamed, so the name stored with Design in the master
            // no longer matches it.
            string other = Write("other.xml", string.Format(Plan, "Other").Replace("<Name>Plan</Name>", "<Name>Design review</Name>"));
            // The master's Design task links to task 1 of other.xml by its full path.
            string master = Write("master.xml", LinkedPlan.Replace("{0}", other));
            ProgramHost.Run(main =>
            {
                // Set by the dialog handler on each open and read afterwards, so each assert sees
                // the list from the latest open.
                string[] differences = null;
                // Queues the ExternalLinks handler and the file answer before clicking Open, since
                // both dialogs show while that click is still running.
                void OpenAcceptingAll()
                {
                    Ui.WhenShown<ExternalLinks>(dialog =>
                    {
                        // Sub-item 5 of each row in the links list holds that link's difference
                        // text.
                        differences = Ui.Find<ListView>(dialog, list => list.Name == "listViewPredecessors").Items.Cast<ListViewItem>().Select(item => item.SubItems[5].Text).ToArray();
                        // Accept All comes before Close so the listed differences are taken into
                        // the plan.
                        Ui.Click(Ui.Find<HButton>(dialog, button => button.Name == "btnAcceptAll"));
                        Ui.Click(Ui.Find<HButton>(dialog, button => button.Name == "btnClose"));
                    });
                    WhenFileDialogShown(master);
                    Click(main, "buttonXOpenComputer");
                }

                OpenAcceptingAll();
                // Only the Design link row reports a change, the renamed task; the other row is
                // blank.
                Assert.Equal(new[] { "", main.Lang.ValueForKey("kExternalLink_NameChanged") }, differences);
                Assert.Equal(new[] { "Plan", "Design review", "Build" }, RowNames(main));
                // Saving writes the master back, and the external link is still stored as the
                // other file's path and task 1.
                Field<ButtonItem>(main, "buttonItemQatSave").RaiseClick();
                Assert.Contains("<ExternalTaskProject>" + other + "\\1</ExternalTaskProject>", File.ReadAllText(master));

                // With the linked file gone, the next open finds the link's task deleted.
                File.Delete(other);
                OpenAcceptingAll();
                Assert.Equal(new[] { "", main.Lang.ValueForKey("kExternalLink_TaskDeleted") }, differences);
                // Design keeps the name taken on the first accept, as saved.
                Assert.Equal(new[] { "Plan", "Design review", "Build" }, RowNames(main));
                Task build = main.mFile.getTaskByUniqueID(3);
                // Accepting the deletion drops the link, so Build loses its predecessor and moves
                // to the project start.
                Assert.Empty(build.Predecessors);
                Assert.Equal(new DateTime(2026, 12, 7, 8, 0, 0), build.Start.Date);
            });
        }

        [Fact]
        public void BrowsingToTheMovedProjectRelinksItsTaskAndASecondBrowseHasNoRowToMove()
        {
            // The linked project exists only under its new name; the master still points at
            // other.xml, which is never written.
            string moved = Write("moved.xml", string.Format(Plan, "Other").Replace("<Name>Plan</Name>", "<Name>Design review</Name>"));
            string master = Write("master.xml", LinkedPlan.Replace("{0}", Path.Combine(folder, "other.xml")));
            ProgramHost.Run(main =>
            {
                string[] differences = null;
                Ui.WhenShown<ExternalLinks>(dialog =>
                {
                    ListView links = Ui.Find<ListView>(dialog, list => list.Name == "listViewPredecessors");
                    // Focus and selection go to the Design link row, the row Browse acts on.
                    links.Items[1].Focused = true;
                    links.Items[1].Selected = true;
                    HButton browse = Ui.Find<HButton>(dialog, button => button.Name == "btnBrowse");
                    WhenFileDialogShown(moved);
                    // Browse is answered with moved.xml, relinking the focused row to that file
                    // and rebuilding the lists.
                    Ui.Click(browse);
                    // Read right after the relink: the row now shows that the moved project's task
                    // has a new name.
                    differences = links.Items.Cast<ListViewItem>().Select(item => item.SubItems[5].Text).ToArray();
                    // The lists were rebuilt with no row focused, so this Browse has no link to move.
                    WhenFileDialogShown(moved);
                    // The second Browse must leave the link on moved.xml, as the last assert
                    // checks.
                    Ui.Click(browse);
                    Ui.Click(Ui.Find<HButton>(dialog, button => button.Name == "btnAcceptAll"));
                    Ui.Click(Ui.Find<HButton>(dialog, button => button.Name == "btnClose"));
                });
                WhenFileDialogShown(master);
                Click(main, "buttonXOpenComputer");
                Assert.Equal(new[] { "", main.Lang.ValueForKey("kExternalLink_NameChanged") }, differences);
                Assert.Equal(new[] { "Plan", "Design review", "Build" }, RowNames(main));
                // The accepted link points at the moved file rather than the missing other.xml.
                Assert.Equal(moved, main.mFile.getTaskByUniqueID(2).ExternalProjectPath);
            });
        }
    }
}

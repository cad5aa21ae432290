/*
 * Exercises view-level editing on new projects: default tables per view and switching a view's
 * table, copying a summary with its subtasks and inner links, refusing links that would form a
 * loop, and undoing a table switch. It also checks a team member list before merging and sorts
 * names that contain numbers. Outline builds the shared fixture: a summary with two subtasks and a
 * task after it, linked in a chain.
 */
using System.Linq;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;

namespace GalraLix.Tests.Model
{
    public class ViewEditTests
    {
        private static MPPFile Outline()
        {
            var file = new MPPFile("Project1", 0, English());
            ViewData view = file.ActiveViewData;
            // Four tasks are inserted, and the view's list then gets every task except the first
            // entry of AllTasks, so IDs 1 to 4 are the inserted ones.
            view.InsertTasks(0, 4, false);
            view.AllTasks = new ArrayList(file.AllTasks.Cast<Task>().Skip(1));
            // Indenting tasks 2 and 3 one level puts them under task 1, which makes it a summary.
            view.IndentTasks(new[] { file.GetTaskById(2), file.GetTaskById(3) }.ToList(), 1);
            // The text makes task 2 a start-to-start predecessor of task 3 with lag, and task 3 a
            // predecessor of task 4, which gives the chain the later tests rely on.
            file.GetTaskById(3).SetField(47, "2SS+1d");
            file.GetTaskById(4).SetField(47, "3");
            return file;
        }

        [Fact]
        public void ViewsStartWithTheirStandardTable()
        {
            var file = new MPPFile("Project1", 0, English());
            ViewData sheet = file.Views["Resource Sheet"];

            Assert.Equal(new[] { 23, 14, 29, 35, 36, 47, 49 }, file.ActiveViewData.Table.Columns.Cast<Column>().Select(c => c.FieldType));
            Assert.True(sheet.Table.ResourceFlag);
            sheet.TableName = "Usage";
            Assert.Equal(new[] { 0, 1, 13 }, sheet.Table.Columns.Cast<Column>().Select(c => c.FieldType));
            // Clearing the clone's columns leaves the view's own table with three, so the clone
            // does not share its column list.
            var copy = (Table)sheet.Table.Clone();
            copy.Columns.Clear();
            Assert.Equal(3, sheet.Table.Columns.Count);
        }

        [Fact]
        public void CopiedSummaryTakesItsSubtasksAndTheLinksAmongThem()
        {
            MPPFile file = Outline();

            file.ActiveViewData.CopyTask(0);

            Task[] copied = file.PasteTasks.Cast<Task>().ToArray();
            Assert.Equal(new[] { "Task 1", "Task 2", "Task 3" }, copied.Select(t => t.Name));
            Assert.Equal(RelationEnum.StartToStart, copied[2].Predecessors.Single().Type);
            Assert.Same(copied[1], copied[2].Predecessors.Single().RelTask);
            // The copies exist only in PasteTasks, not in the file's task list.
            Assert.DoesNotContain(copied[2], file.AllTasks.Cast<Task>());
        }

        [Fact]
        public void LinksThatWouldCloseALoopAreRefused()
        {
            MPPFile file = Outline();
            Task summary = file.GetTaskById(1), first = file.GetTaskById(2), last = file.GetTaskById(4);

            // last follows first through tasks 2, 3 and 4, so linking it in front of first would
            // close a loop; a summary can't precede its own subtask either.
            Assert.False(last.CanBePredecessorOf(first));
            Assert.False(summary.CanBePredecessorOf(first));
            Assert.True(first.CanBePredecessorOf(last));
            Assert.True(first.IsPredecessorOf(file.GetTaskById(3)));
        }

        [Fact]
        public void UndoOfATableSwitchGivesBackTheTableShownBefore()
        {
            var file = new MPPFile("Project1", 0, English());
            string restored = null;
            // The registered action receives the table name handed back on undo; Entry is the
            // table the view showed before the switch.
            file.undoManager.RegisterAction(UndoRedo.ActionType.ApplyTable, new System.Action<string>(name => restored = name));
            file.ActiveViewData.TableName = "Usage";

            file.undoManager.Undo();

            Assert.Equal("Entry", restored);
        }

        [Fact]
        public void TeamMembersMergeOnlyWhenTheListIsValid()
        {
            var file = new MPPFile("Project1", 0, English());
            var members = new[] { new PoolResource("Ann", "ann@example.org", true), new PoolResource("ann", null, true) }.ToList();

            // The two entries differ only in letter case and are both selected, which counts as a
            // duplicate; deselecting one passes, and then an email without a proper form gives
            // WrongFormat.
            Assert.Equal(MPPFile.MergePoolCheckResult.Duplicate, file.MergePoolCheck(members, false));
            members[1].Selected = false;
            Assert.Equal(MPPFile.MergePoolCheckResult.Ok, file.MergePoolCheck(members, false));
            members[0].Email = "ann";
            Assert.Equal(MPPFile.MergePoolCheckResult.WrongFormat, file.MergePoolCheck(members, false));
        }

        [Fact]
        public void NamesSortWithTheirNumbersAsNumbers()
        {
            var names = new ArrayList { "Table 10", "table 2", "Entry", "Table 1" };
            names.Sort(new NamesComparer());
            // Numbers inside names sort by value and letter case is ignored, so 2 comes before 10.
            Assert.Equal(new object[] { "Entry", "Table 1", "table 2", "Table 10" }, names);
        }
    }
}

/*
 * Checks outline operations on a task list read from the sample plan. Collapsing a summary removes
 * its subtasks from a flat row list, and expanding puts them back in the same order and sets their
 * parent for the active view. Children are counted by outline level, and a task taken from another
 * opened file leaves both the list and the count untouched.
 */
using System.Linq;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;

namespace GalraLix.Tests.Model
{
    public class OutlineTests
    {
        [Fact]
        public void CollapsesRestoresAndCountsChildren()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");
            Task design = Task(file, "Design");
            // Skip(1) drops the first entry of AllTasks, which is the plan's own row, so only real
            // tasks are in the rows; all keeps their order for the comparison after expanding.
            var rows = new ArrayList(file.AllTasks.Skip(1));
            var all = rows.ToList();

            // Of Design's branch only Design itself stays; Specs and Build are removed, the same
            // two children counted below.
            file.RemoveChildTasksFromTheList(design, rows);
            Assert.Equal(new[] { "Design", "Kickoff", "Docs", " docs ", "Launch" }, rows.Cast<Task>().Select(t => t.Name));

            file.AddChildTasksToTheList(design, rows, file.ActiveViewData);
            Assert.Equal(all, rows.ToList());
            Assert.Same(design, Task(file, "Specs").ParentItem[file.ActiveViewData.Name]);
            Assert.Equal(2, file.NumberOfChildrenForTaskByOutlineLevel(design));
            Assert.Equal(0, file.NumberOfChildrenForTaskByOutlineLevel(Task(file, "Launch")));
        }

        [Fact]
        public void TaskNotInTheFileChangesNothing()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");
            Task stranger = Task(Open("Model/Data/plan.xml", "other"), "Design");
            var rows = new ArrayList(file.AllTasks);

            file.RemoveChildTasksFromTheList(stranger, rows);

            Assert.Equal(file.AllTasks.Count, rows.Count);
            Assert.Equal(0, file.NumberOfChildrenForTaskByOutlineLevel(stranger));
        }
    }
}

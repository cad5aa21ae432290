using ValdeTra.Mpp;
using ValdeTra.Support.Collections;

namespace Velvario.GalraLix.Screens.Task_Usage
{
    /// <summary>
    /// The task usage view: each task followed by its assignments, with the work of every row
    /// over time.
    /// </summary>
    public class STaskUsage : TimescaleScreen
    {
        public STaskUsage() : base(new UsageChart())
        {
            Name = "STaskUsage";
        }

        protected override ArrayList GetGridItems()
        {
            ArrayList items = new ArrayList();
            foreach (object item in AllTasks)
            {
                items.Add(item);
                if (item is Task task && !task.IsNull)
                {
                    items.AddRange(task.ResourceAssignments);
                }
            }
            return items;
        }

        public override void RefreshScreen(bool newItems, bool preserveFocus = false)
        {
            if (newItems)
            {
                SetAllTasks();
                InitGrid(View.ParentFile);
            }
            base.RefreshScreen(false, preserveFocus);
        }

        /// <summary>
        /// The selected tasks; a selected assignment stands for its task.
        /// </summary>
        public ArrayList GetSelectedTasks()
        {
            ArrayList tasks = new ArrayList();
            foreach (object item in GetSelectedItems())
            {
                object task = item is ResourceAssignment assignment ? assignment.Task : item;
                if (task is Task && !tasks.Contains(task))
                {
                    tasks.Add(task);
                }
            }
            return tasks;
        }
    }
}

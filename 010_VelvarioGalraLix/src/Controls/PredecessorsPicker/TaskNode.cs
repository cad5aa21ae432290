/*
 * A tree node for one task, labelled with its ID and trimmed name, that recursively adds expanded
 * child nodes for its non-null child tasks in ID order.
 */
using System.Linq;
using System.Windows.Forms;
using ValdeTra.Mpp;

namespace Velvario.GalraLix.src.Controls.PredecessorsPicker {
	public class TaskNode : TreeNode {
		public readonly ValdeTra.Mpp.Task Task;

		public TaskNode(ValdeTra.Mpp.Task task) {
			Task = task;
			Text = $"{task.ID}    {task.Name?.Trim() ?? string.Empty}";
			Initialize();
		}

		void Initialize() {
			foreach(var task in Task.ChildTasks.OrderBy(t => t.ID)) {
				if(!task.IsNull) {
					Nodes.Add(new TaskNode(task));
				}
			}

			if(Nodes.Count > 0) {
				Expand();
			}
		}
	}
}

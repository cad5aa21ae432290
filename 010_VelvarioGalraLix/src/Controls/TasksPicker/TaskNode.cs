/*
 * Builds a tree node for a task, labelled with its ID and trimmed name, recursively adding
 * non-null child tasks ordered by ID and expanding any node that gains children.
 */
using System.Linq;
using System.Windows.Forms;
using ValdeTra.Mpp;

namespace Velvario.GalraLix.src.Controls.TasksPicker
{
	public class TaskNode : TreeNode
	{
		public readonly Task Task;

		public TaskNode(Task task)
		{
			Task = task;
			Text = $"{task.ID}    {task.Name?.Trim() ?? string.Empty}";
			Initialize();
		}

		private void Initialize()
		{
			foreach (var childTask in Task.ChildTasks.OrderBy(t => t.ID))
			{
				if (!childTask.IsNull)
				{
					Nodes.Add(new TaskNode(childTask));
				}
			}
			if (Nodes.Count > 0)
			{
				Expand();
			}
		}
	}
}

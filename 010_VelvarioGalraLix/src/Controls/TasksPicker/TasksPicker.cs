/*
 * Shows a project's tasks as a checkbox tree and tracks which of them are checked. The constructor
 * adds root tasks as TaskNodes, each of which builds its own subtree, and then wires the drawing
 * and click handlers. A mouse click on a checkbox is cancelled in BeforeCheck, and NodeMouseClick
 * toggles the node instead, so each click flips the state once and also selects the node. In
 * project-goals mode, extra Click and AfterCheck handlers uncheck the previously checked node when
 * another is checked and report the new unique ID through OnChecked. In other modes,
 * RefreshCheckedItems derives the checks from predecessor or successor links to the picker's task.
 * GetAllTaskNodes flattens the tree and underlies every query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdeTra.Mpp;

namespace Velvario.GalraLix.src.Controls.TasksPicker
{
	public partial class TasksPicker : UserControl
	{
		private readonly Task m_Task;
		private PickerType m_pickerType;
		/// <summary>
		/// Raised in project-goals mode with the unique ID of the newly checked task, or with 0
		/// when the only checked node has unique ID 0.
		/// </summary>
		public Action<int> OnChecked;
		/// <summary>
		/// Unique ID of the task to check at start in project-goals mode; the default of -1 means
		/// no task is pre-checked.
		/// </summary>
		private int m_checkedtaskUniqueId;
		private readonly List<Task> m_InitialTasks = new List<Task>();

		public TasksPicker(Task task, PickerType pickerType, int checkedtaskUniqueId = - 1)
		{
			InitializeComponent();
			m_pickerType = pickerType;
			
			m_Task = task;
			m_checkedtaskUniqueId = checkedtaskUniqueId;

			// Roots are tasks at outline level 0 in project-goals mode and at level 1 otherwise,
			// and every descendant of a root appears beneath it.
			foreach (Task task1 in m_Task.ParentFile.GetAllTasks().Where(t => ((Task)t).OutlineLevel == (m_pickerType == PickerType.ProjectGoals ? 0 : 1)))
			{
				if (!task1.IsNull)
				{
					treeView.Nodes.Add(new TaskNode(task1));
				}
			}

			// Owner drawing is enabled only so that TreeView_DrawNode can adjust each node's
			// checkbox; the painting itself stays default.
			treeView.DrawMode = TreeViewDrawMode.OwnerDrawAll;
			treeView.DrawNode += TreeView_DrawNode;
			treeView.NodeMouseClick += treeView_NodeMouseClick;


			if (m_pickerType == PickerType.ProjectGoals)
			{
				InitProjectGoalsItems();
			}
			else
			{
				// Outside project-goals mode, the node holding the picker's own task (matched by
				// reference) is selected and scrolled into view.
				var needed = GetAllTaskNodes().FirstOrDefault(n => n.Task == task);
				if (needed != null)
				{
					treeView.SelectedNode = needed;
					needed.EnsureVisible();
					treeView.ScrollTest();
				}
			}
			
			m_InitialTasks = GetSelectedTasks();

			// Cancelling mouse-driven checks here leaves the toggle to treeView_NodeMouseClick;
			// without this, a checkbox click would flip the state twice and end unchanged.
			// Selecting the node first makes it the current node that the project-goals handlers
			// compare against.
			treeView.BeforeCheck += (sender, args) =>
			{
				if (args.Action == TreeViewAction.ByMouse)
				{
					treeView.SelectedNode = args.Node;
					args.Cancel = true;
				}
			};
		}

		private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Node != null)
			{
				// A programmatic change raises BeforeCheck with a non-mouse action, so it is not
				// cancelled, and it then raises AfterCheck.
				e.Node.Checked = !e.Node.Checked;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			// Re-asserts the check on the node that InitProjectGoalsItems selected; the selection
			// is null when no pre-checked ID was given.
			if (m_pickerType == PickerType.ProjectGoals && treeView.SelectedNode != null)
			{
				treeView.SelectedNode.Checked = true;
			}
		}

		private void InitProjectGoalsItems()
		{
			// After a click, if the selected node is checked and some other node is checked too,
			// the first other one found depth-first is unchecked and the selected node's ID is
			// reported. For example, with A checked, clicking B checks B, the count becomes 2, A
			// is unchecked and OnChecked receives B's unique ID.
			treeView.Click += (sender, ev) =>
			{
				if (treeView != null && treeView.SelectedNode != null)
				{
					if (((TaskNode)treeView.SelectedNode).Checked)
					{
						var list = GetAllTaskNodes();
						int checkedCount = list.Count(clickedNode => clickedNode.Checked);
						if (checkedCount > 1)
						{
							var firstCheckedNode = list.Find(clickedNode => clickedNode.Checked && !clickedNode.Equals(treeView.SelectedNode));
							if (firstCheckedNode != null)
							{
								firstCheckedNode.Checked = false;
								treeView.SelectedNode.Checked = true;
								OnChecked?.Invoke(((TaskNode)treeView.SelectedNode).Task.UniqueID);
							}
						}
						else if (checkedCount == 1)
						{
							if (((TaskNode) treeView.SelectedNode).Task.UniqueID == 0)
							{
								OnChecked?.Invoke(0);
							}
						}
					}
				}
			};

			// Handles a check that lands on a node other than the selected one. The early return
			// on unchecks also ends the nested AfterCheck raised by the unchecking further down.
			treeView.AfterCheck += (sender, ev) =>
			{
				if (!ev.Node.Checked)
				{
					return;
				}
				if (treeView != null && treeView.SelectedNode != null)
				{
					if (((TaskNode) treeView.SelectedNode).Checked)
					{
						if (ev.Node.Equals(treeView.SelectedNode))
						{
							return;
						}

						var firstCheckedNode = (TaskNode) treeView.SelectedNode;
						// Other checked nodes are found by unique ID, not by reference.
						var anotherCheckedNode = GetAllTaskNodes().Find(node => node.Checked && !(node.Task.UniqueID == firstCheckedNode.Task.UniqueID));
						if (anotherCheckedNode != null)
						{
							if (!anotherCheckedNode.Equals(firstCheckedNode))
							{
								firstCheckedNode.Checked = false;
								treeView.SelectedNode = ev.Node;
								OnChecked?.Invoke(((TaskNode) ev.Node).Task.UniqueID);
							}
						}
					}
					else if (GetAllTaskNodes().Find(node => node.Checked) != null)
					{
						if (ev.Node.Checked)
						{
							treeView.SelectedNode = ev.Node;
							OnChecked?.Invoke(((TaskNode)ev.Node).Task.UniqueID);
						}
					}
				}
			};

			// A unique ID of 0 is accepted here, whereas RefreshCheckedTaskItems needs an ID above
			// 0.
			if (m_checkedtaskUniqueId > -1)
			{
				var checkedNode = GetAllTaskNodes().Find(node => node.Task.UniqueID == m_checkedtaskUniqueId);
				if (checkedNode != null)
				{
					treeView.SelectedNode = checkedNode;
					treeView.SelectedNode.Checked = true;
					treeView.SelectedNode.EnsureVisible();
					treeView.ScrollTest();
				}
			}
			else
			{
				treeView.SelectedNode = null;
			}
		}

		/// <summary>
		/// Checks only the node whose unique ID matches the pre-checked ID and unchecks all others;
		/// it does nothing for an ID of 0 or -1.
		/// </summary>
		public void RefreshCheckedTaskItems()
		{
			if (m_checkedtaskUniqueId > 0)
			{
				foreach (var n in GetAllTaskNodes())
				{
					n.Checked = (n.Task.UniqueID == m_checkedtaskUniqueId);
				}
			}
		}

		/// <summary>
		/// Predecessors mode checks the tasks that precede the picker's task; every other mode
		/// checks the tasks that succeed it.
		/// </summary>
		public void RefreshCheckedItems()
		{
			foreach (TaskNode n in GetAllTaskNodes())
			{
				if (m_pickerType == PickerType.Predecessors)
				{
					n.Checked = n.Task.IsPredecessorOf(m_Task);
				}
				else
				{
					n.Checked = n.Task.IsSuccessorOf(m_Task);
				}
			}
		}

		private List<Task> GetSelectedTasks()
		{
			return GetAllTaskNodes()
					.Where(node => node.Checked)
					.Select(node => node.Task)
					.ToList();
		}

		public Task[] GetTasks()
		{
			return GetSelectedTasks().ToArray();
		}

		/// <summary>
		/// Returns the first checked task in depth-first order, or null when none is checked.
		/// </summary>
		public Task GetSelectedAndCheckedTask()
		{
			var wasCheckedNode = GetAllTaskNodes().Find(node => node.Checked);
			return wasCheckedNode?.Task;
		}

		/// <summary>
		/// Pre-order flattening in which each node comes before its descendants: roots A (with
		/// child A1) and B give A, A1, B. The foreach cast expects every node to be a TaskNode.
		/// </summary>
		private List<TaskNode> GetAllTaskNodes(TaskNode startNode = null)
		{
			var nodes = new List<TaskNode>();
			foreach (TaskNode node in (startNode == null) ? treeView.Nodes : startNode.Nodes)
			{
				nodes.Add(node);
				nodes.AddRange(GetAllTaskNodes(node));
			}
			return nodes;
		}

		/// <summary>
		/// Runs for each node the tree paints. Tasks with unique ID 0 are left alone. Other tasks
		/// get HideCheckBox when the link check against the picker's task fails in Predecessors or
		/// Successors mode.
		/// </summary>
		private void TreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
		{
			var node = e.Node as TaskNode;
			if (node.Task.UniqueID != 0)
			{
				if (m_pickerType == PickerType.Predecessors)
				{
					if (!node.Task.CanBePredecessorOf(m_Task))
					{
						node.HideCheckBox();
					}
				}
				else if (m_pickerType == PickerType.Successors)
				{
					if (!node.Task.CanBeSuccessorOf(m_Task))
					{
						node.HideCheckBox();
					}
				}
			}
			e.DrawDefault = true;
		}		
	}
}

/*
 * Shows a project's tasks as a checkbox tree so tasks can be marked relative to one given task.
 * The constructor adds one root node per task at outline level 1, or level 0 in project-goals
 * mode, and each TaskNode builds its own subtree. In normal mode, RefreshCheckedItems checks the
 * current predecessors and GetPredecessors returns whatever is checked. In project-goals mode,
 * click and AfterCheck handlers uncheck the earlier checked node when another is checked and
 * report the new one's UniqueID through OnChecked. Every lookup walks the whole tree through
 * GetAllTaskNodes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValdeTra.Mpp;

namespace Velvario.GalraLix.src.Controls.PredecessorsPicker {
	public class PredecessorsPicker : UserControl {
		private readonly ValdeTra.Mpp.Task m_Task;
		bool m_projectGoalsFlag;

		public Action<int> OnChecked;
		private int m_checkedtaskUniqueId;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TreeView treeView;

		public PredecessorsPicker(ValdeTra.Mpp.Task task, bool projectGoalsFlag = false, int checkedtaskUniqueId = -1) {
			InitializeComponent();
			m_Task = task;
			m_projectGoalsFlag = projectGoalsFlag;
			m_checkedtaskUniqueId = checkedtaskUniqueId;

			var tasks = m_Task.ParentFile.GetAllTasks().Where(t => ((ValdeTra.Mpp.Task)t).OutlineLevel == (m_projectGoalsFlag ? 0 : 1));

			foreach(ValdeTra.Mpp.Task task_ in tasks) {
				if(!task_.IsNull) {
					treeView.Nodes.Add(new TaskNode(task_));
				}
			}

			// Owner drawing makes DrawNode fire for each node, so checkboxes can be hidden per
			// node before default drawing.
			treeView.DrawMode = TreeViewDrawMode.OwnerDrawAll;
			treeView.DrawNode += TreeView_DrawNode;

			if(m_projectGoalsFlag) {
				InitProjectGoalsItems();
			}
			else {
				TaskNode nodeMatched = GetAllTaskNodes().FirstOrDefault(n => n.Task == task);
				if(nodeMatched != null) {
					treeView.SelectedNode = nodeMatched;
					nodeMatched.EnsureVisible();
					treeView.ScrollTest();
				}
			}

			// Runs after nodes exist, so in normal mode nothing is checked yet and this is empty;
			// in goals mode it holds any preselected node.
			m_InitialPredecessors = GetSelectedTasks();
		}

		readonly List<ValdeTra.Mpp.Task> m_InitialPredecessors = new List<ValdeTra.Mpp.Task>();

		protected override void OnLoad(EventArgs e) {
			if(m_projectGoalsFlag && treeView.SelectedNode != null) {
				treeView.SelectedNode.Checked = true;
			}
		}

		private void InitProjectGoalsItems() {
			// Clicking a checked node while others are also checked unchecks the first other
			// checked node and reports the clicked node's id.
			treeView.Click += (sender, ev) => {

				if(treeView != null && treeView.SelectedNode != null && ((TaskNode)treeView.SelectedNode).Checked) {
					var checkedNodes = GetAllTaskNodes();

					int count = checkedNodes.Count(node => node.Checked);
					if(count > 1) {
						var node1 = checkedNodes.Find(node => node.Checked && !node.Equals(treeView.SelectedNode as TaskNode));
						if(node1 != null) {
							node1.Checked = false;
							treeView.SelectedNode.Checked = true;
							OnChecked?.Invoke(((TaskNode)treeView.SelectedNode).Task.UniqueID);
						}
					}
					else if(count == 1 && ((TaskNode)treeView.SelectedNode).Task.UniqueID == 0) {
						OnChecked?.Invoke(0);
					}
				}
			};

			// Ignoring unchecks matters: unchecking the old node below re-enters this handler with
			// Checked false and returns at once.
			treeView.AfterCheck += (sender, ev) => {
				if(ev.Node.Checked == false) {
					return;
				}


				if(treeView != null && treeView.SelectedNode != null && ((TaskNode)treeView.SelectedNode).Checked) {

					if(ev.Node.Equals(treeView.SelectedNode)) {
						return;
					}
					var firstCheckedNode = (TaskNode)treeView.SelectedNode;
					// Example: A is selected and checked, and the user checks B; Find returns B,
					// so A is unchecked, selection moves to B and B's id is reported.
					var node1 = GetAllTaskNodes().Find(node => node.Checked && node.Task.UniqueID != firstCheckedNode.Task.UniqueID);
					if(node1 != null && !node1.Equals(firstCheckedNode)) {
						firstCheckedNode.Checked = false;
						treeView.SelectedNode = ev.Node;
						OnChecked?.Invoke(((TaskNode)ev.Node).Task.UniqueID);
					}

				}
				else if(GetAllTaskNodes().Find(node => node.Checked) != null && ev.Node.Checked) {
					treeView.SelectedNode = ev.Node;
					OnChecked?.Invoke(((TaskNode)ev.Node).Task.UniqueID);
				}

			};
			// Any id from 0 up preselects and checks its node; -1 leaves nothing selected.
			if(m_checkedtaskUniqueId > -1) {
				foreach(var task_ in GetAllTaskNodes()) {
					if(task_.Task.UniqueID == m_checkedtaskUniqueId) {
						treeView.SelectedNode = task_;
						treeView.SelectedNode.Checked = true;
						treeView.SelectedNode.EnsureVisible();
						treeView.ScrollTest();
						break;
					}
				}
			}
			else {
				treeView.SelectedNode = null;
			}
		}
		public void RefreshCheckedTaskItems() {

			// Unlike the constructor, an id of 0 is not reapplied here.
			if(m_checkedtaskUniqueId > 0) {
				foreach(var task_ in GetAllTaskNodes()) {
					task_.Checked = task_.Task.UniqueID == m_checkedtaskUniqueId;
				}
			}
		}
		/// <summary>
		/// Each node ends up checked exactly when its task is a predecessor of the picker's task.
		/// </summary>
		public void RefreshCheckedItems() {
			foreach(var task_ in GetAllTaskNodes()) {
				task_.Checked = task_.Task.IsPredecessorOf(m_Task);
			}
		}

		List<ValdeTra.Mpp.Task> GetSelectedTasks() {
			return GetAllTaskNodes().Where(node => node.Checked).Select(node => node.Task).ToList();
		}
		public ValdeTra.Mpp.Task[] GetPredecessors() {
			return GetSelectedTasks().ToArray();
		}
		public ValdeTra.Mpp.Task GetSelectedAndCheckedTask() {
			// Returns the first checked node in tree order, or null when none is checked.
			TaskNode node = GetAllTaskNodes().Find(nodel => nodel.Checked);
			return node == null ? null : node.Task;
		}
		/// <summary>
		/// Pre-order walk: each node comes before its descendants, and every node is cast to
		/// TaskNode.
		/// </summary>
		List<TaskNode> GetAllTaskNodes(TaskNode startNode = null) {
			var allTaskNodes = new List<TaskNode>();

			foreach(TaskNode t in startNode == null ? treeView.Nodes : startNode.Nodes) {
				allTaskNodes.Add(t);
				allTaskNodes.AddRange(GetAllTaskNodes(t));
			}

			return allTaskNodes;
		}
		private void TreeView_DrawNode(object sender, DrawTreeNodeEventArgs e) {
			// A task with UniqueID 0 keeps its checkbox whether or not it can precede the task.
			if(e.Node is TaskNode node && !node.Task.CanBePredecessorOf(m_Task) && node.Task.UniqueID != 0) {
				node.HideCheckBox();
			}
			e.DrawDefault = true;
		}

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.treeView = new System.Windows.Forms.TreeView();
			this.SuspendLayout();
			// 
			// treeView
			// 
			this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.treeView.CheckBoxes = true;
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.treeView.Location = new System.Drawing.Point(0, 0);
			this.treeView.Name = "treeView";
			this.treeView.Size = new System.Drawing.Size(300, 300);
			this.treeView.TabIndex = 0;
			// 
			// PredecessorsPicker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.treeView);
			this.DoubleBuffered = true;
			this.Name = "PredecessorsPicker";
			this.Size = new System.Drawing.Size(300, 300);
			this.ResumeLayout(false);

		}
	}

	/// <summary>
	/// Drop-down host whose Canceled flag is cleared on each opening and set when Escape is
	/// pressed.
	/// </summary>
	public class PredecessorsToolStrip : ToolStripDropDown {
		public bool Canceled { get; private set; }

		protected override void OnOpening(CancelEventArgs e) {
			Canceled = false;
			base.OnOpening(e);
		}
		protected override bool ProcessDialogKey(Keys keyData) {
			const Keys escape = Keys.Escape;

			if(keyData == escape) {
				Canceled = true;
			}
			else if(IsInputKey(keyData)) {
				return true;
			}

			return base.ProcessDialogKey(keyData);
		}
	}
}

/*
 * Sub-item for inserting a new task. The title gets "..." appended, so "Task" becomes "Task...".
 * The icon is timeline-insert-new-task, or null if that resource is missing.
 */
using Velvario.Views.Timeline.TimelineView.ContextMenus.Resources;
using Velvario.UI.ContextMenu;

namespace Velvario.Views.Timeline.TimelineView.ContextMenus.TimelineContextMenu.Items.InsertTask
{
	public sealed class TaskMenuItem : UI.ContextMenu.ContextMenuItem
	{
		public TaskMenuItem(string title)
		{
			Setup(title);
		}

		private void Setup(string title)
		{
			Title = title + "...";
			StreamImage streamImage = Helpers.GetStreamImageFromEmbeddedResource(Helpers.GetEmbeddedResourceFullPath("timeline-insert-new-task.png"));
			Image = streamImage;
		}
	}
}

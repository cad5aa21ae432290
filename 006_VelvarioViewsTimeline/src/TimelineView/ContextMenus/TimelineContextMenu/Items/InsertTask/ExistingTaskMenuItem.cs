/*
 * Sub-item for inserting existing tasks. The title gets "..." appended, so "Tasks" becomes
 * "Tasks...". The icon is timeline-insert-existing-tasks, or null if that resource is missing.
 */
using Velvario.Views.Timeline.TimelineView.ContextMenus.Resources;
using Velvario.UI.ContextMenu;

namespace Velvario.Views.Timeline.TimelineView.ContextMenus.TimelineContextMenu.Items.InsertTask
{
	public sealed class ExistingTaskMenuItem : UI.ContextMenu.ContextMenuItem
	{
		public ExistingTaskMenuItem(string title)
		{
			Setup(title);
		}

		private void Setup(string title)
		{
			Title = title + "...";
			StreamImage streamImage = Helpers.GetStreamImageFromEmbeddedResource(Helpers.GetEmbeddedResourceFullPath("timeline-insert-existing-tasks.png"));
			Image = streamImage;
		}
	}
}

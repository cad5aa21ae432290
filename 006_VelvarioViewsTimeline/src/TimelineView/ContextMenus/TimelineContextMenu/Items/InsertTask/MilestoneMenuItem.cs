/*
 * Sub-item for inserting a milestone. The title gets "..." appended, so "Milestone" becomes
 * "Milestone...". The icon is timeline-insert-milestone, or null if that resource is missing.
 */
using Velvario.Views.Timeline.TimelineView.ContextMenus.Resources;
using Velvario.UI.ContextMenu;

namespace Velvario.Views.Timeline.TimelineView.ContextMenus.TimelineContextMenu.Items.InsertTask
{
	public sealed class MilestoneMenuItem : UI.ContextMenu.ContextMenuItem
	{
		public MilestoneMenuItem(string title)
		{
			Setup(title);
		}

		private void Setup(string title)
		{
			Title = title + "...";
			StreamImage streamImage = Helpers.GetStreamImageFromEmbeddedResource(Helpers.GetEmbeddedResourceFullPath("timeline-insert-milestone.png"));
			Image = streamImage;
		}
	}
}

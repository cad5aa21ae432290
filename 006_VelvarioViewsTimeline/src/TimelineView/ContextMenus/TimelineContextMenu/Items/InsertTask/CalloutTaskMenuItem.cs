/*
 * Sub-item for inserting a callout. The title gets "..." appended, so "Callout" becomes
 * "Callout...". The icon is timeline-insert-callout, or null if that resource is missing.
 */
using Velvario.Views.Timeline.TimelineView.ContextMenus.Resources;
using Velvario.UI.ContextMenu;

namespace Velvario.Views.Timeline.TimelineView.ContextMenus.TimelineContextMenu.Items.InsertTask
{
	public sealed class CalloutTaskMenuItem : UI.ContextMenu.ContextMenuItem
	{
		public CalloutTaskMenuItem(string title)
		{
			Setup(title);
		}

		private void Setup(string title)
		{
			Title = title + "...";
			StreamImage streamImage = Helpers.GetStreamImageFromEmbeddedResource(Helpers.GetEmbeddedResourceFullPath("timeline-insert-callout.png"));
			Image = streamImage;
		}
	}
}

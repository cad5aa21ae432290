/*
 * Menu item that shows the given title unchanged with the timeline-zoom-to-screen icon. If that
 * embedded resource is missing, Image is set to null.
 */
using Velvario.Views.Timeline.TimelineView.ContextMenus.Resources;
using Velvario.UI.ContextMenu;

namespace Velvario.Views.Timeline.TimelineView.ContextMenus.TimelineContextMenu.Items
{
	public sealed class ZoomToScreenMenuItem : UI.ContextMenu.ContextMenuItem
	{
		public ZoomToScreenMenuItem(string title)
		{
			Setup(title);
		}

		private void Setup(string title)
		{
			Title = title;
			StreamImage streamImage = Helpers.GetStreamImageFromEmbeddedResource(Helpers.GetEmbeddedResourceFullPath("timeline-zoom-to-screen.png"));
			Image = streamImage;
		}
	}
}

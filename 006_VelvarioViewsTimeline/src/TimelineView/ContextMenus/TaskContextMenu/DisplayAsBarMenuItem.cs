/*
 * Menu item that shows the given title with the callout-display-as-task-bar icon. If that embedded
 * resource is missing, Image is set to null.
 */
using Velvario.Views.Timeline.TimelineView.ContextMenus.Resources;
using Velvario.UI.ContextMenu;

namespace Velvario.Views.Timeline.TimelineView.ContextMenus.TaskContextMenu
{
	public sealed class DisplayAsBarMenuItem : UI.ContextMenu.ContextMenuItem
	{
		public DisplayAsBarMenuItem(string title)
		{
			Setup(title);
		}

		private void Setup(string title)
		{
			Title = title;
			StreamImage streamImage = Helpers.GetStreamImageFromEmbeddedResource(Helpers.GetEmbeddedResourceFullPath("callout-display-as-task-bar.png"));
			Image = streamImage;
		}
	}
}

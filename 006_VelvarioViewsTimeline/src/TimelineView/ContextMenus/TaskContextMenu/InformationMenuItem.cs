/*
 * Menu item that shows the given title with the task-information icon. If that embedded resource
 * is missing, Image is set to null.
 */
using Velvario.Views.Timeline.TimelineView.ContextMenus.Resources;
using Velvario.UI.ContextMenu;

namespace Velvario.Views.Timeline.TimelineView.ContextMenus.TaskContextMenu
{
	public sealed class InformationMenuItem : UI.ContextMenu.ContextMenuItem
	{
		public InformationMenuItem(string title)
		{
			Setup(title);
		}

		private void Setup(string title)
		{
			Title = title;
			StreamImage streamImage = Helpers.GetStreamImageFromEmbeddedResource(Helpers.GetEmbeddedResourceFullPath("task-information.png"));
			Image = streamImage;
		}
	}
}

/*
 * Menu item that shows the given title with the task-notes icon. If that embedded resource is
 * missing, Image is set to null.
 */
using Velvario.Views.Timeline.TimelineView.ContextMenus.Resources;
using Velvario.UI.ContextMenu;

namespace Velvario.Views.Timeline.TimelineView.ContextMenus.TaskContextMenu
{
	public sealed class NotesMenuItem : UI.ContextMenu.ContextMenuItem
	{
		public NotesMenuItem(string title)
		{
			Setup(title);
		}

		private void Setup(string title)
		{
			Title = title;
			StreamImage streamImage = Helpers.GetStreamImageFromEmbeddedResource(Helpers.GetEmbeddedResourceFullPath("task-notes.png"));
			Image = streamImage;
		}
	}
}

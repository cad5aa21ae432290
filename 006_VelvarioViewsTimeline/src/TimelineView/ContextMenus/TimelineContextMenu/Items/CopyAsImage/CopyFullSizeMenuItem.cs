/*
 * Sub-item that shows the given title with the timeline-copy-full icon. If that embedded resource
 * is missing, Image is set to null.
 */
using Velvario.Views.Timeline.TimelineView.ContextMenus.Resources;
using Velvario.UI.ContextMenu;

namespace Velvario.Views.Timeline.TimelineView.ContextMenus.TimelineContextMenu.Items.CopyAsImage
{
	public sealed class CopyFullSizeMenuItem : UI.ContextMenu.ContextMenuItem
	{
		public CopyFullSizeMenuItem(string title)
		{
			Setup(title);
		}

		private void Setup(string title)
		{
			Title = title;
			StreamImage streamImage = Helpers.GetStreamImageFromEmbeddedResource(Helpers.GetEmbeddedResourceFullPath("timeline-copy-full.png"));
			Image = streamImage;
		}
	}
}

/*
 * Menu item for text styles. The title gets " ..." appended with a leading space, so "Styles"
 * becomes "Styles ...". The icon is timeline-textstyles, or null if missing.
 */
using Velvario.Views.Timeline.TimelineView.ContextMenus.Resources;
using Velvario.UI.ContextMenu;

namespace Velvario.Views.Timeline.TimelineView.ContextMenus.TimelineContextMenu.Items
{
	public sealed class TextStylesMenuItem : UI.ContextMenu.ContextMenuItem
	{
		public TextStylesMenuItem(string title)
		{
			Setup(title);
		}

		private void Setup(string title)
		{
			Title = title + " ...";
			StreamImage streamImage = Helpers.GetStreamImageFromEmbeddedResource(Helpers.GetEmbeddedResourceFullPath("timeline-textstyles.png"));
			Image = streamImage;
		}
	}
}

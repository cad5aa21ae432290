/*
 * Loads images embedded in this assembly for menu items. A file name becomes a full manifest
 * resource name, and the stream for that name is wrapped as a StreamImage.
 */
using System.IO;
using System.Reflection;
using Velvario.UI.ContextMenu;

namespace Velvario.Views.Timeline.TimelineView.ContextMenus.Resources
{
	public static class Helpers
	{
		public static Stream GetEmbeddedResourceStream(string resourcePath)
		{
			Assembly viewsAssembly = Assembly.GetAssembly(typeof(Helpers));
			Stream embeddedResourceStream = viewsAssembly.GetManifestResourceStream(resourcePath);
			return embeddedResourceStream;
		}

		public static StreamImage GetStreamImageFromEmbeddedResource(string resourcePath)
		{
			Stream embeddedResourceStream = GetEmbeddedResourceStream(resourcePath);

			if (embeddedResourceStream == null)
			{
				// GetManifestResourceStream returns null when the name matches no resource, so a
				// missing icon yields a null image instead of an exception.
				return null;
			}

			StreamImage streamImage = new StreamImage(embeddedResourceStream);
			return streamImage;
		}

		public static string GetEmbeddedResourceFullPath(string fileName)
		{
			return "Velvario.Views.Timeline.src.TimelineView.ContextMenus.Resources." + fileName;
		}
	}
}

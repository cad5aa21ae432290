/*
 * Parent menu item for copying the timeline as an image, with two sub-items: copy the visible
 * part, or copy at full size. Its own title and icon come from Lang and an embedded resource. The
 * sub-item clicks run the controller's async clipboard copies.
 */
using System;
using ValdeTra.Mpp;
using Velvario.Views.Timeline.TimelineView.ContextMenus.Resources;
using Velvario.UI.ContextMenu;

namespace Velvario.Views.Timeline.TimelineView.ContextMenus.TimelineContextMenu.Items.CopyAsImage
{
	public sealed class CopyAsImageMenuItem : UI.ContextMenu.ContextMenuItem
	{
		private readonly TimelineViewController _timelineViewController;
		private readonly Lang _lang;

		public CopyAsImageMenuItem(TimelineViewController timelineViewController, Lang lang)
		{
			_timelineViewController = timelineViewController;
			_lang = lang;

			Setup();
		}

		private void Setup()
		{
			Title = _lang.ValueForKey("kTimeline_Copy_Timeline");
			StreamImage streamImage = Helpers.GetStreamImageFromEmbeddedResource(Helpers.GetEmbeddedResourceFullPath("timeline-copy-as.png"));
			Image = streamImage;

			CopyVisibleMenuItem copyVisibleMenuItem = new CopyVisibleMenuItem(_lang.ValueForKey("kTimeline_Copy_Visible"));
			copyVisibleMenuItem.Clicked += CopyVisibleMenuItem_Clicked;
			AddSubItem(copyVisibleMenuItem);
			CopyFullSizeMenuItem copyFullSizeMenuItem = new CopyFullSizeMenuItem(_lang.ValueForKey("kTimeline_FullSize"));
			copyFullSizeMenuItem.Clicked += CopyFullSizeMenuItem_Clicked;
			AddSubItem(copyFullSizeMenuItem);
		}

		/// <summary>
		/// As an async void handler, it returns to whoever raised Clicked at the first await, while
		/// the copy finishes later.
		/// </summary>
		private async void CopyVisibleMenuItem_Clicked(object sender, EventArgs e)
		{
			if (_timelineViewController == null)
			{
				// A missing controller throws before any copy starts.
				throw new NullReferenceException(nameof(_timelineViewController));
			}

			await _timelineViewController.CopyAsImageVisibleToClipboard();
		}

		private async void CopyFullSizeMenuItem_Clicked(object sender, EventArgs e)
		{
			if (_timelineViewController == null)
			{
				throw new NullReferenceException(nameof(_timelineViewController));
			}

			// The full-size copy mirrors the visible one except for the controller method it
			// awaits.
			await _timelineViewController.CopyAsImageFullSizeToClipboard();
		}
	}
}

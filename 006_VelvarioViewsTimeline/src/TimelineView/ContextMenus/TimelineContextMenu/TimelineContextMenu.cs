/*
 * Builds the menu shown on the timeline background: the copy-as-image item with its own sub-items,
 * a separator, text styles, the insert item, and zoom to screen. The copy and insert items wire
 * their own clicks. This class handles only text styles and zoom, and forwards both to the
 * TimelineViewController.
 */
using System;
using ValdeTra.Mpp;
using Velvario.Views.Timeline.src.Data;
using Velvario.Views.Timeline.TimelineView.ContextMenus.TimelineContextMenu.Items;
using Velvario.Views.Timeline.TimelineView.ContextMenus.TimelineContextMenu.Items.InsertTask;

namespace Velvario.Views.Timeline.TimelineView.ContextMenus.TimelineContextMenu
{
	public sealed class TimelineContextMenu : UI.ContextMenu.ContextMenu
	{
		private readonly TimelineViewController _timelineViewController;
		private readonly bool _isInsertEnabled;
		private readonly Lang _lang;

		public TimelineContextMenu(TimelineViewController timelineViewController, Lang lang, bool isInsertEnabled = true)
		{
			_timelineViewController = timelineViewController;
			_isInsertEnabled = isInsertEnabled;
			_lang = lang;

			Setup();
		}

		private void Setup()
		{
			Items.CopyAsImage.CopyAsImageMenuItem copyAsItem = new Items.CopyAsImage.CopyAsImageMenuItem(_timelineViewController, _lang);
			AddItem(copyAsItem);
			// The separator sets the copy action apart from the editing and view items.
			AddItem(UI.ContextMenu.ContextMenuItemSeparator.Instance);

			TextStylesMenuItem textStylesMenuItem = new TextStylesMenuItem(_lang.ValueForKey("kTextStyles"));
			textStylesMenuItem.Clicked += TextStylesMenuItem_Clicked;
			AddItem(textStylesMenuItem);

			// _isInsertEnabled is passed straight through. When it is false, the insert item keeps
			// only its existing-task entry.
			InsertTaskMenuItem insertTaskMenuItem = new InsertTaskMenuItem(_timelineViewController, _lang, _isInsertEnabled);
			AddItem(insertTaskMenuItem);

			ZoomToScreenMenuItem zoomTimelineMenuItem = new ZoomToScreenMenuItem(_lang.ValueForKey("kTimeline_Ribbon_Zoom_To_Screen"));
			zoomTimelineMenuItem.Clicked += ZoomToScreenMenuItem_Clicked;
			AddItem(zoomTimelineMenuItem);
		}

		private void TextStylesMenuItem_Clicked(object sender, EventArgs e)
		{
			// Both handlers throw NullReferenceException when no controller was given, since the
			// constructor does not check it.
			if (_timelineViewController == null)
			{
				throw new NullReferenceException(nameof(_timelineViewController));
			}

			_timelineViewController.ShowTextStylesDialog();
		}

		private void ZoomToScreenMenuItem_Clicked(object sender, EventArgs e)
		{
			if (_timelineViewController == null)
			{
				throw new NullReferenceException(nameof(_timelineViewController));
			}

			// Zoom is requested with the ToScreen value of TimelineDataExtractor.ZoomType.
			_timelineViewController.Zoom(TimelineDataExtractor.ZoomType.ToScreen);
		}
	}
}

/*
 * Builds the right-click menu for a callout. Its items are display as bar, remove from timeline, a
 * separator, then information and notes, each titled through a Lang lookup. Each click handler
 * forwards to the TimelineViewController. All of them except display-as-bar pass the task unique
 * id captured at construction.
 */
using System;
using ValdeTra.Mpp;

namespace Velvario.Views.Timeline.TimelineView.ContextMenus.TaskContextMenu
{
	public sealed class CalloutContextMenu : UI.ContextMenu.ContextMenu
	{
		private readonly int _taskUniqueId;
		private readonly TimelineViewController _timelineViewController;
		private readonly Lang _lang;

		public CalloutContextMenu(int taskUniqueId, TimelineViewController timelineViewController, Lang lang)
		{
			_taskUniqueId = taskUniqueId;
			_timelineViewController = timelineViewController;
			_lang = lang;
			// Setup runs last so that the fields it and the handlers read are already assigned.
			Setup();
		}

		private void Setup()
		{
			DisplayAsBarMenuItem displayAsBarMenuItem = new DisplayAsBarMenuItem(_lang.ValueForKey("kTimeline_Ribbon_Display_as_Bar"));
			displayAsBarMenuItem.Clicked += DisplayAsBar_Clicked;
			AddItem(displayAsBarMenuItem);

			RemoveFromTimelineMenuItem removeFromTimelineMenuItem = new RemoveFromTimelineMenuItem(_lang.ValueForKey("kTimeline_Ribbon_RemoveFrom_Timeline"));
			removeFromTimelineMenuItem.Clicked += RemoveFromTimeline_Clicked;
			AddItem(removeFromTimelineMenuItem);

			// The shared separator instance splits the timeline actions from the two task detail
			// items.
			AddItem(UI.ContextMenu.ContextMenuItemSeparator.Instance);

			InformationMenuItem informationMenuItem = new InformationMenuItem(_lang.ValueForKey("kTimeline_Information"));
			informationMenuItem.Clicked += Info_Clicked;
			AddItem(informationMenuItem);

			NotesMenuItem notesMenuItem = new NotesMenuItem(_lang.ValueForKey("kTimeline_Notes"));
			notesMenuItem.Clicked += Notes_Clicked;
			AddItem(notesMenuItem);
		}

		private void DisplayAsBar_Clicked(object sender, EventArgs e)
		{
			// Unlike the other handlers, this one passes no task id to the controller.
			_timelineViewController.DisplayAsTaskBar();
		}

		private void RemoveFromTimeline_Clicked(object sender, EventArgs e)
		{
			_timelineViewController.RemoveFromTimelineAction(_taskUniqueId);
		}

		private void Info_Clicked(object sender, EventArgs e)
		{
			_timelineViewController.ShowTaskInfoDialogForTask(_taskUniqueId);
		}

		private void Notes_Clicked(object sender, EventArgs e)
		{
			_timelineViewController.ShowTaskNotesDialogForTask(_taskUniqueId);
		}
	}
}

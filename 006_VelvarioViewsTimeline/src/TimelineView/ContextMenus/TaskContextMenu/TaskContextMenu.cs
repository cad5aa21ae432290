/*
 * Builds the right-click menu for a task bar. Its items are display as callout, remove from
 * timeline, a separator, then information and notes, each titled through a Lang lookup. Handlers
 * forward to the TimelineViewController, and all but display-as-callout pass the task unique id
 * captured at construction.
 */
using System;
using ValdeTra.Mpp;

namespace Velvario.Views.Timeline.TimelineView.ContextMenus.TaskContextMenu
{
	public sealed class TaskContextMenu : UI.ContextMenu.ContextMenu
	{
		private readonly int _taskUniqueId;
		private readonly TimelineViewController _timelineViewController;
		private readonly Lang _lang;

		public TaskContextMenu(int taskUniqueId, TimelineViewController timelineViewController, Lang lang)
		{
			_taskUniqueId = taskUniqueId;
			_timelineViewController = timelineViewController;
			_lang = lang;
			// Setup comes after the field assignments because the handlers it attaches read those
			// fields.
			Setup();
		}

		private void Setup()
		{
			DisplayAsCalloutMenuItem displayAsCalloutMenuItem = new DisplayAsCalloutMenuItem(_lang.ValueForKey("kTimeline_Ribbon_Display_as_Callout"));
			displayAsCalloutMenuItem.Clicked += DisplayAsCallout_Clicked;
			AddItem(displayAsCalloutMenuItem);

			RemoveFromTimelineMenuItem removeFromTimelineMenuItem = new RemoveFromTimelineMenuItem(_lang.ValueForKey("kTimeline_Ribbon_RemoveFrom_Timeline"));
			removeFromTimelineMenuItem.Clicked += RemoveFromTimeline_Clicked;
			AddItem(removeFromTimelineMenuItem);

			// The separator divides the layout actions from information and notes.
			AddItem(UI.ContextMenu.ContextMenuItemSeparator.Instance);

			InformationMenuItem informationMenuItem = new InformationMenuItem(_lang.ValueForKey("kTimeline_Information"));
			informationMenuItem.Clicked += Info_Clicked;
			AddItem(informationMenuItem);

			NotesMenuItem notesMenuItem = new NotesMenuItem(_lang.ValueForKey("kTimeline_Notes"));
			notesMenuItem.Clicked += Notes_Clicked;
			AddItem(notesMenuItem);
		}

		private void DisplayAsCallout_Clicked(object sender, EventArgs e)
		{
			// This handler passes no task id, unlike the three below it.
			_timelineViewController.DisplayAsCallout();
		}

		private void RemoveFromTimeline_Clicked(object sender, EventArgs e)
		{
			// Uses the id fixed at construction, so the menu acts on the task it was opened for.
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

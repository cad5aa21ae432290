/*
 * Builds the right-click menu for a milestone. Its items are remove from timeline, a separator,
 * then information and notes, each titled through a Lang lookup. Every handler forwards the task
 * unique id captured at construction to the TimelineViewController. Unlike the task and callout
 * menus, it offers no display-style switch.
 */
using System;
using ValdeTra.Mpp;

namespace Velvario.Views.Timeline.TimelineView.ContextMenus.TaskContextMenu
{
    public sealed class MilestoneContextMenu : UI.ContextMenu.ContextMenu
    {
        private readonly int _taskUniqueId;
        private readonly TimelineViewController _timelinewViewController;
        private readonly Lang _lang;

        public MilestoneContextMenu(int taskUniqueId, TimelineViewController timelineViewController, Lang lang)
        {
            _taskUniqueId = taskUniqueId;
            _timelinewViewController = timelineViewController;
            _lang = lang;
            // Setup must run after the fields are set, because the handlers it wires read them.
            Setup();
        }

        private void Setup()
        {
            RemoveFromTimelineMenuItem removeFromTimelineMenuItem = new RemoveFromTimelineMenuItem(_lang.ValueForKey("kTimeline_Ribbon_RemoveFrom_Timeline"));
            removeFromTimelineMenuItem.Clicked += RemoveFromTimeline_Clicked;
            AddItem(removeFromTimelineMenuItem);

            // The separator keeps the removal action apart from the information and notes items.
            AddItem(UI.ContextMenu.ContextMenuItemSeparator.Instance);

            InformationMenuItem informationMenuItem = new InformationMenuItem(_lang.ValueForKey("kTimeline_Information"));
            informationMenuItem.Clicked += Info_Clicked;
            AddItem(informationMenuItem);

            NotesMenuItem notesMenuItem = new NotesMenuItem(_lang.ValueForKey("kTimeline_Notes"));
            notesMenuItem.Clicked += Notes_Clicked;
            AddItem(notesMenuItem);
        }

        private void RemoveFromTimeline_Clicked(object sender, EventArgs e)
        {
            _timelinewViewController.RemoveFromTimelineAction(_taskUniqueId);
        }

        private void Info_Clicked(object sender, EventArgs e)
        {
            // Each handler reuses the same stored id, so one menu instance serves one milestone.
            _timelinewViewController.ShowTaskInfoDialogForTask(_taskUniqueId);
        }

        private void Notes_Clicked(object sender, EventArgs e)
        {
            _timelinewViewController.ShowTaskNotesDialogForTask(_taskUniqueId);
        }
    }
}

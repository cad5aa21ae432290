/*
 * Parent item for inserting onto the timeline. It always offers the existing-task sub-item. When
 * insert is enabled, it adds a separator followed by callout, task and milestone sub-items. Titles
 * come from Lang, and each sub-item click is forwarded to a matching TimelineViewController
 * method.
 */
using System;
using ValdeTra.Mpp;
using Velvario.Views.Timeline.TimelineView.ContextMenus.Resources;
using Velvario.UI.ContextMenu;

namespace Velvario.Views.Timeline.TimelineView.ContextMenus.TimelineContextMenu.Items.InsertTask
{
	public sealed class InsertTaskMenuItem : UI.ContextMenu.ContextMenuItem
	{
		private readonly TimelineViewController _timelineViewController;
		/// <summary>
		/// Defaults to true. When false, only the existing-task entry is built, so the new-item
		/// handlers are never wired.
		/// </summary>
		private readonly bool _isInsertEnabled;
		private readonly Lang _lang;

		public InsertTaskMenuItem(TimelineViewController timelineViewController, Lang lang, bool isInsertEnabled = true)
		{
			_timelineViewController = timelineViewController;
			_isInsertEnabled = isInsertEnabled;
			_lang = lang;

			// Setup reads _isInsertEnabled, so it must run after the field assignments above.
			Setup();
		}

		private void Setup()
		{
			Title = _lang.ValueForKey("kInsertTask");
			StreamImage streamImage = Helpers.GetStreamImageFromEmbeddedResource(Helpers.GetEmbeddedResourceFullPath("timeline-insert-task.png"));
			Image = streamImage;

			ExistingTaskMenuItem existingTaskMenuItem = new ExistingTaskMenuItem(_lang.ValueForKey("kTimeline_Ribbon_Existing_Task"));
			existingTaskMenuItem.Clicked += InsertExistingTask_Clicked;
			AddSubItem(existingTaskMenuItem);

			// Sub-items are fixed at construction. With insert disabled there is one sub-item;
			// with it enabled there are five entries, counting the separator.
			if (_isInsertEnabled)
			{
				AddSubItem(ContextMenuItemSeparator.Instance);

				CalloutTaskMenuItem calloutTaskMenuItem = new CalloutTaskMenuItem(_lang.ValueForKey("kTimeline_Callout"));
				calloutTaskMenuItem.Clicked += InsertCallout_Clicked;
				AddSubItem(calloutTaskMenuItem);
				TaskMenuItem taskMenuItem = new TaskMenuItem(_lang.ValueForKey("kTask"));
				taskMenuItem.Clicked += InsertTask_Clicked;
				AddSubItem(taskMenuItem);

				MilestoneMenuItem milestoneMenuItem = new MilestoneMenuItem(_lang.ValueForKey("kTimeline_Milestone"));
				milestoneMenuItem.Clicked += InsertMilestone_Clicked;
				AddSubItem(milestoneMenuItem);
			}
		}

		private void InsertExistingTask_Clicked(object sender, EventArgs e)
		{
			if (_timelineViewController == null)
			{
				// Every handler checks the controller first and throws NullReferenceException
				// naming the field, since the constructor does not check it.
				throw new NullReferenceException(nameof(_timelineViewController));
			}

			_timelineViewController.ShowAddExistingTasksDialog();
		}

		private void InsertCallout_Clicked(object sender, EventArgs e)
		{
			if (_timelineViewController == null)
			{
				throw new NullReferenceException(nameof(_timelineViewController));
			}

			// New items go through separate controller methods for callout, task and milestone.
			_timelineViewController.InsertNewTimelineCallout();
		}

		private void InsertTask_Clicked(object sender, EventArgs e)
		{
			if (_timelineViewController == null)
			{
				throw new NullReferenceException(nameof(_timelineViewController));
			}

			_timelineViewController.InsertNewTimelineTask();
		}

		private void InsertMilestone_Clicked(object sender, EventArgs e)
		{
			if (_timelineViewController == null)
			{
				throw new NullReferenceException(nameof(_timelineViewController));
			}

			_timelineViewController.InsertNewTimelineMilestone();
		}
	}
}

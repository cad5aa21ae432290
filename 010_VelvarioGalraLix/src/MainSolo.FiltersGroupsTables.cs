/*
 * Builds the list of items the lower pane of a split window should show, and switches the active
 * view's filter, group or table. SwitchToFilter, SwitchToGroup, SwitchToAutoFilter and
 * SwitchToTable change activeView.View, refill the view with SwitchFill raised during the fill,
 * and, when IsWindowSplit is set, rebuild the lower view's items through
 * CreateItemsListForLowerView. That method maps the upper selection to tasks or resources and
 * sorts them with LowerViewComparer into the lower view's AllItems order. After each switch, the
 * matching ribbon gallery button is checked. CopyView, CopyFilter, CopyGroup and CopyTable give an
 * object with a negative ID the next free ID in its collection.
 */
using EltaVo;
using Velvario.Views.Timeline;
using System.Windows.Controls;
using System;
using System.Collections.Generic;
using ValdeTra.Mpp;
using Velvario.GalraLix.Utils;

namespace Velvario.GalraLix
{
	public partial class MainSolo : DevComponents.DotNetBar.RibbonForm
	{
		/// <summary>
		/// Starts from the upper view's selection with group-created rows removed. It then picks a
		/// branch from the upper screen type and the item types of both views. Each matching branch
		/// returns a list sorted into lower-view order. When no branch matches, the result stays
		/// null.
		/// </summary>
		private ValdeTra.Support.Collections.ArrayList CreateItemsListForLowerView()
		{
			ValdeTra.Support.Collections.ArrayList lowerItems = this.upperView.GetSelectedItems();
			ValdeTra.Support.Collections.ArrayList result = null;

			// Rows with IsCreatedByAGroupStyle set are dropped here, so group heading rows never
			// reach the branches below.
			lowerItems = this.RemoveGroupSpecificItems(lowerItems);

			if (this.upperView.View.ScreenType == ScreenTypes.ResourceUsage && this.lowerView.View.ItemsType == ClassType.Resource)
			{
				// On the resource usage screen, the selection is replaced by GetSelectedResources,
				// so the list filtered above is not used here. Items that are not resources are
				// skipped, and each resource is kept only once.
				lowerItems = ((Velvario.GalraLix.Screens.Resource_Usage.SResourceUsage)this.upperView).GetSelectedResources();
				result = new ValdeTra.Support.Collections.ArrayList();
				foreach (object item in lowerItems)
				{
					if (!(item is Resource))
						continue;
					if (!result.Contains(item))
						result.Add(item);
				}
				result.Sort(new LowerViewComparer(this.lowerView.View.AllItems));
				return result;
			}
			else if (this.upperView.View.ScreenType == ScreenTypes.ResourceUsage && this.lowerView.View.ItemsType == ClassType.Task)
			{
				result = new ValdeTra.Support.Collections.ArrayList();
				foreach (object item in lowerItems)
				{
					if (item is Resource)
					{
						// Selecting the UnassignedRes entry also adds every task that is neither
						// null nor a summary and whose assignments all lack a resource or a task.
						if (item == UnassignedRes)
						{
							foreach (Task mTask in mFile.AllTasks)
							{
								if (mTask.IsNull || mTask.Summary.Bool)
									continue;
								// The flag starts true only when the task has at least one
								// assignment, and it is cleared as soon as any assignment has both
								// a resource and a task. For example, a task with two assignments
								// whose Resource is null is added, while a task with no
								// assignments is not.
								bool assigment = mTask.ResourceAssignments.Count > 0;
								if (assigment)
								{
									foreach (ResourceAssignment m_ResAss in mTask.ResourceAssignments)
									{
										if (m_ResAss.Resource != null && m_ResAss.Task != null)
										{
											assigment = false;
											break;
										}
									}
								}
								if (assigment && !result.Contains(mTask))
								{
									result.Add(mTask);
								}
							}
						}
						// This call runs for UnassignedRes as well, after the scan above.
						AddAllAssignedTasks((Resource)item, result);
					}
					// Tasks selected directly in the usage view pass through unchanged, each kept
					// once.
					if (item is Task && !result.Contains(item))
					{
						result.Add(item);
					}
				}
				result.Sort(new LowerViewComparer(this.lowerView.View.AllItems));
				return result;
			}
			else if (this.upperView.View.ScreenType == ScreenTypes.ResourceManagementTablesWorksheet && this.lowerView.View.ItemsType == ClassType.Task)
			{
				// Here upperView must be an STaskUsage, or the cast throws. Its selected tasks are
				// filtered for group rows again because they do not come from the list cleaned
				// above. This branch does not remove duplicates.
				lowerItems = ((Velvario.GalraLix.Screens.Task_Usage.STaskUsage)this.upperView).GetSelectedTasks();
				result = new ValdeTra.Support.Collections.ArrayList();
				lowerItems = RemoveGroupSpecificItems(lowerItems);
				foreach (object item in lowerItems)
				{
					if (!(item is Task))
						continue;

					result.Add(item);
				}
				result.Sort(new LowerViewComparer(this.lowerView.View.AllItems));
				return result;
			}
			else if (this.upperView.View.ScreenType == ScreenTypes.ResourceManagementTablesWorksheet && this.lowerView.View.ItemsType == ClassType.Resource)
			{
				result = new ValdeTra.Support.Collections.ArrayList();
				foreach (object item in lowerItems)
				{
					// Selected tasks expand into their assigned resources, and selected resources
					// are added directly, each kept once.
					if (item is Task)
					{
						this.AddAllAssignedResources((Task)item, result);
					}
					if (!(item is Resource))
						continue;

					if (!result.Contains(item))
						result.Add(item);
				}
				result.Sort(new LowerViewComparer(this.lowerView.View.AllItems));
				return result;
			}
			else if (this.upperView.View.ItemsType == ClassType.Task && this.lowerView.View.ItemsType == ClassType.Task)
			{
				// When both views hold the same item type, the cleaned selection is reused and
				// only reordered.
				result = lowerItems;
				result.Sort(new LowerViewComparer(this.lowerView.View.AllItems));
				return result;
			}
			else if (this.upperView.View.ItemsType == ClassType.Resource && this.lowerView.View.ItemsType == ClassType.Resource)
			{
				result = lowerItems;
				result.Sort(new LowerViewComparer(this.lowerView.View.AllItems));
				return result;
			}
			else if (this.upperView.View.ItemsType == ClassType.Task && this.lowerView.View.ItemsType == ClassType.Resource)
			{
				// Non-task items are ignored, and each selected task contributes the resources
				// assigned to it.
				result = new ValdeTra.Support.Collections.ArrayList();
				foreach (object item in lowerItems)
				{
					if (!(item is Task))
						continue;
					this.AddAllAssignedResources((Task)item, result);
				}
				result.Sort(new LowerViewComparer(this.lowerView.View.AllItems));
				return result;
			}
			else if (this.upperView.View.ItemsType == ClassType.Resource && this.lowerView.View.ItemsType == ClassType.Task)
			{
				// Non-resource items are ignored, and each selected resource contributes its
				// assigned tasks.
				result = new ValdeTra.Support.Collections.ArrayList();
				foreach (object item in lowerItems)
				{
					if (!(item is Resource))
						continue;
					this.AddAllAssignedTasks((Resource)item, result);
				}
				result.Sort(new LowerViewComparer(this.lowerView.View.AllItems));
				return result;
			}
			// Null reaches here only when no item-type pairing above matched.
			return result;
		}

		/// <summary>
		/// Always returns a new list: a null input gives an empty list, and items that are neither
		/// a Task nor a Resource are dropped.
		/// </summary>
		private ValdeTra.Support.Collections.ArrayList RemoveGroupSpecificItems(ValdeTra.Support.Collections.ArrayList list)
		{
			ValdeTra.Support.Collections.ArrayList result = new ValdeTra.Support.Collections.ArrayList();
			if (list != null)
			{
				foreach (object item in list)
				{
					if (item is Task && !((Task)item).IsCreatedByAGroupStyle)
					{
						result.Add(item);
					}
					if (item is Resource && !((Resource)item).IsCreatedByAGroupStyle)
					{
						result.Add(item);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// The resource is first passed through Util.GetResource, and the assignments of the
		/// returned object are read. Each non-null task is appended once, in assignment order.
		/// </summary>
		private void AddAllAssignedTasks(Resource res, ValdeTra.Support.Collections.ArrayList list)
		{
			res = Util.GetResource(res);
			if (res.ResourceAssignments != null && res.ResourceAssignments.Count > 0)
			{
				foreach (ResourceAssignment mResa in res.ResourceAssignments)
				{
					if (mResa.Task != null && !list.Contains(mResa.Task))
						list.Add(mResa.Task);
				}
			}
		}
		/// <summary>
		/// Resources are appended in ResourceAssignmentsSorted order, skipping null assignments,
		/// null resources and resources already in the list.
		/// </summary>
		private void AddAllAssignedResources(Task mTask, ValdeTra.Support.Collections.ArrayList list)
		{
			if (mTask.ResourceAssignments != null && mTask.ResourceAssignments.Count > 0)
			{
				foreach (ResourceAssignment mResa in mTask.ResourceAssignmentsSorted())
				{
					if (mResa != null && mResa.Resource != null && !list.Contains(mResa.Resource))
						list.Add(mResa.Resource);
				}
			}
		}

		/// <summary>
		/// Orders items by the position of their ToString text in a reference list. Two items with
		/// the same text compare as equal. An item whose text is not in the list gets index -1, so
		/// it sorts before every listed item.
		/// </summary>
		class LowerViewComparer : IComparer<object>
		{
			/// <summary>
			/// Holds the text of each reference item, in the lower view's AllItems order.
			/// </summary>
			private List<string> order;

			public LowerViewComparer(ValdeTra.Support.Collections.ArrayList order)
			{
				this.order = new List<string>();
				foreach (object item in order)
				{
					this.order.Add(item.ToString());
				}
			}

			#region IComparer<object> Members

			public int Compare(object x, object y)
			{
				// With an order of A, B, C, comparing C to A gives 2 - 0 = 2, so A sorts before C.
				return order.IndexOf(x.ToString()) - order.IndexOf(y.ToString());
			}
			#endregion
		}

		/// <summary>
		/// activeView is reset to upperView, so later filter, group or table switches no longer
		/// target the lower view that was cleared.
		/// </summary>
		private void RemoveSplit()
		{
			IsWindowSplit = false;
			lowerViewPanel.Controls.Clear();
			viewContainer.Panel2Collapsed = true;
			activeView = upperView;
		}

		/// <summary>
		/// Only shows the second panel and raises the flag; the lower view's contents are set
		/// elsewhere.
		/// </summary>
		private void SplitWindow()
		{
			viewContainer.Panel2Collapsed = false;
			IsWindowSplit = true;
		}

		/// <summary>
		/// Returns false when no file is open and true when no view has this name. A single-layout
		/// view is resolved to a table with the same name and a matching resource flag, which is
		/// cached in mView.Table. If no such table exists, a warning is shown and false is
		/// returned. Combined layouts check their top and bottom views in turn.
		/// </summary>
		private bool CheckView(string mViewName)
		{
			bool result = true;
			if (mFile == null)
			{
				return false;
			}

			ViewData mView = mFile.Views[mViewName];

			if (mView == null)
			{
				return result;
			}
			if (mView.Layout == ViewData.LayoutType.Single)
			{
				// A view with no table name has nothing to resolve and passes.
				if (mView.TableName != null && mView.TableName != string.Empty)
				{
					if (mView.Table == null)
					{
						foreach (ValdeTra.Mpp.Table mTable in mFile.Tables)
						{
							if (mTable.Name == mView.TableName && mTable.ResourceFlag == (mView.ItemsType == ClassType.Resource))
							{
								mView.Table = mTable;
								break;
							}
						}
					}
					if (mView.Table == null)
					{
						result = false;
						// The message comes from the language dictionary, with $TABLE$ replaced by
						// the missing table's name.
						TalvaDor.HMessageBox.Show(Lang.FENVEVEXDictionary["kTable_Deleted"].ToString().Replace("$TABLE$", mView.TableName), ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					}
				}
			}
			else
			{
				// Because of &&, the bottom view is not checked, and shows no second warning, when
				// the top view has already failed.
				result = result && CheckView(mView.ViewTop);
				result = result && CheckView(mView.ViewBottom);
			}

			return result;
		}


		/// <summary>
		/// A view with a negative ID gets one more than the largest ID among the file's views. For
		/// example, existing IDs 3 and 7 give 8, and an empty collection gives 1.
		/// </summary>
		private void CopyView(ViewData view)
		{
			if (view != null && view.ID < 0)
			{
				int mID = 1;
				foreach (ViewData mView in mFile.Views.Values)
				{
					if (mID <= mView.ID)
						mID = mView.ID + 1;
				}
				view.ID = mID;
			}
		}
		/// <summary>
		/// The undo entry is registered on every call, even when no filter matches. The filter must
		/// match both the name and the active view's item type. Its values dialog must return OK
		/// before the filter is applied and the view refilled.
		/// </summary>
		public void SwitchToFilter(string name, bool highlight, bool forceReset = false, bool requestedByUser = false)
		{
			mFile.undoManager.RegisterAction(ValdeTra.Mpp.UndoRedo.ActionType.ApplyFilter, new Action<string, bool>((filterName, filterHighlight) => SwitchToFilter(filterName, filterHighlight)), ClassType.None);
			foreach (Filter mFilter in mFile.Filters)
			{
				if (mFilter.Name == name && mFilter.Type == activeView.View.ItemsType)
				{
					FilterValues form = new FilterValues(mFilter, mFile);

					// forceReset sets RequestValues to the filter's IsInteractive value before the
					// dialog opens.
					if (forceReset)
					{
						mFilter.RequestValues = mFilter.IsInteractive;
					}

					if (ControlUtils.ShowDialog(form, Global.app.ScalingFactor) == System.Windows.Forms.DialogResult.OK)
					{
						activeView.View.Filter = mFilter;
						activeView.View.FilterName = mFilter.Name;
						activeView.View.Highlight = highlight;
						activeView.View.HighlightFilter = highlight;
						// In collaboration the fields are updated through the collaboration
						// manager and the view is not refilled.
						if (InCollaboration)
						{
							Screens.Collaborative_Gantt_Chart.CollaborationManager.Instance.UpdateTaskOtherFields(false);
						}
						else
						{
							SwitchFill = true;
							bool flag = activeView.View.Filter.ShowSummaryRows;
							// For the enhanced calendar view, summary rows are hidden during the
							// fill and restored from flag afterwards.
							if (activeView.View.Name == Global.lang.ValueForKey("kView_EnhancedCalendar"))
							{
								activeView.View.Filter.ShowSummaryRows = false;
							}
							((Screens.ScreenControl)upperView).Fill(mFile, upperView.View.Name);
							SwitchFill = false;

							upperView.ActionsAfterActivated();
							upperView.Invalidate(true);

							if (IsWindowSplit)
							{
								// The lower view is rebuilt because the fill changed the upper
								// view's rows.
								lowerView.SetVisibleListItemsForLowerView(CreateItemsListForLowerView());
							}

							changesWereMade = true;

							if (activeView.View.Name == Global.lang.ValueForKey("kView_EnhancedCalendar"))
							{
								activeView.View.Filter.ShowSummaryRows = flag;
							}
						}

						if (requestedByUser)
						{
							// Tracking happens only for user requests on filters with a non-empty
							// English name.
							if (!string.IsNullOrEmpty(mFilter.EnglishName))
							{
								ValdeTra.src.support.Tracking.Tracking.Track_SwitchFilter(mFilter.EnglishName, (mFilter.Type == ValdeTra.Mpp.ClassType.Resource));
							}
						}

						mFile.UserActivityHistory.AddFilterByActivity(mFilter.Name, highlight);
					}

					// Runs whether or not the dialog was confirmed.
					CopyFilter(activeView.View.Filter);

					break;
				}
			}
			if (activeView.View.Filter != null)
			{
				// With no file open, the loop runs over a new, empty gallery, so no button
				// changes. Otherwise only the button whose Tag text equals the filter name is
				// checked.
				foreach (DevComponents.DotNetBar.ButtonItem bimenu in (mppIsOpen ?
					activeView.View.ItemsType == ClassType.Task ? this.galleryContainerFilterTask : this.galleryContainerFilterResource : new DevComponents.DotNetBar.GalleryContainer()).SubItems)
				{
					if (bimenu == null) continue;
					bimenu.Checked = bimenu.Tag != null && bimenu.Tag.ToString() == activeView.View.Filter.Name;
				}
			}
		}

		private void CopyFilter(Filter filter)
		{
			if (filter != null && filter.ID < 0)
			{
				int mID = 1;
				foreach (Filter mFilter in mFile.Filters)
				{
					if (mID <= mFilter.ID)
						mID = mFilter.ID + 1;
				}
				filter.ID = mID;
			}
		}

		/// <summary>
		/// Refills the upper view and, when the split is active, the lower view. On a Gantt chart,
		/// the horizontal scroll value is read before the fill and restored after it.
		/// </summary>
		public void SwitchToAutoFilter()
		{
			this.SwitchFill = true;

			bool keepCurrentPosition = false;
			int currentPosition = 0;
			if (this.upperView is Screens.Gantt_Chart.SGanttChart)
			{
				keepCurrentPosition = true;
				currentPosition = ((Screens.Gantt_Chart.SGanttChart)this.upperView).ganttControl.hScrollBar.Value;
			}

			((Screens.ScreenControl)upperView).Fill(mFile, upperView.View.Name);

			if (IsWindowSplit)
			{
				lowerView.SetVisibleListItemsForLowerView(CreateItemsListForLowerView());
			}

			this.SwitchFill = false;

			if (keepCurrentPosition)
			{
				((Screens.Gantt_Chart.SGanttChart)this.upperView).ganttControl.ScrollHTo(currentPosition);
			}
			upperView.ActionsAfterActivated();
			upperView.Invalidate(true);
			changesWereMade = true;
		}

		public void SwitchToGroup(string name, bool requestedByUser = false)
		{
			foreach (Group mGroup in mFile.Groups)
			{
				if (mGroup.Name == name && mGroup.Type == activeView.View.ItemsType)
				{
					// The risk group needs the risk feature. If risk management is off, an alert
					// is shown with a callback that calls this method again.
					if (mGroup.EnglishName == "Group by Risk")
					{
						if (!this.CanUseRiskFeature())
							return;
						if (!mFile.RiskManagement.Enabled)
						{
							Velvario.GalraLix.src.Forms.RiskNotEnabledAlert.Show(new Action(() => this.SwitchToGroup(name, requestedByUser)));
							return;
						}
					}
					// Assignment groups apply only to the resource usage and resource worksheet
					// screens. Otherwise a warning is shown, and the loop ends with the ribbon
					// still updated below.
					if (mGroup.GroupAssignments && activeView.View.ScreenType != ScreenTypes.ResourceUsage && activeView.View.ScreenType != ScreenTypes.ResourceManagementTablesWorksheet)
					{
						TalvaDor.HMessageBox.Show(this, msgGroup, Global.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
						break;
					}

					activeView.View.Group = mGroup;
					FillTasks = true;
					// Scans the upper view's filter, which must not be null here, for a constant
					// value that has no Value. If one is found, the user is asked for filter
					// values before the fill.
					bool groupValues = false;
					foreach (object obj in upperView.View.Filter.Rows)
					{
						foreach (FilterValue value in ((Filter.Row)obj).Values)
						{
							if (value.ValueType == FilterValue.ValueTypes.Constant && value.Value == null)
							{
								groupValues = true;
								break;
							}
						}
						if (groupValues)
						{
							break;
						}
					}
					if (groupValues)
					{
						upperView.View.Filter.RequestValues = true;
						EltaVo.ControlUtils.ShowDialog(new FilterValues(upperView.View.Filter, mFile), Global.app.ScalingFactor);
					}

					// FillTasks covers only the value prompt, and SwitchFill is raised just for
					// the fill itself.
					FillTasks = false;
					SwitchFill = true;

					activeView.Fill(mFile, activeView.View.Name);

					SwitchFill = false;
					SetRibbonStateView();

					// Set after the fill so the ribbon buttons match the group that was applied.
					SetSubprojectButtonsAvailability(mGroup);
					if (IsWindowSplit)
					{
						lowerView.SetVisibleListItemsForLowerView(CreateItemsListForLowerView());
					}

					activeView.ActionsAfterActivated();
					activeView.Invalidate(true);

					// Gives the applied group an ID if its ID is negative.
					CopyGroup(activeView.View.Group);
					changesWereMade = true;

					if (requestedByUser)
					{
						if (!string.IsNullOrEmpty(mGroup.EnglishName))
						{
							ValdeTra.src.support.Tracking.Tracking.Track_SwitchGroup(mGroup.EnglishName, (mGroup.Type == ValdeTra.Mpp.ClassType.Resource));
						}
					}

					mFile.UserActivityHistory.AddGroupByActivity(mGroup.Name);

					break;
				}
			}
			foreach (DevComponents.DotNetBar.ButtonItem bimenu in (mppIsOpen ?
				activeView.View.ItemsType == ClassType.Task ? this.galleryContainerGroupTask : this.galleryContainerGroupResource : new DevComponents.DotNetBar.GalleryContainer()).SubItems)
			{
				// Buttons are left unchanged when the view has no group.
				if (activeView.View.Group != null)
				{
					bimenu.Checked = bimenu.Tag == activeView.View.Group.Name;
				}
			}
		}

		private void SetSubprojectButtonsAvailability(Group group)
		{
			// Subproject insertion is disabled under any task group other than the English-named
			// "No Task Group". Resource groups keep it enabled.
			if (group.Type == ClassType.Task && group.EnglishName != "No Task Group")
			{
				buttonItemSubprojectDrive365.Enabled = buttonItemSubprojectComputer.Enabled = false;
				buttonItemSubproject.Enabled = false;
			}
			else
			{
				buttonItemSubprojectDrive365.Enabled = buttonItemSubprojectComputer.Enabled = true;
				buttonItemSubproject.Enabled = true;
			}
		}

		private void CopyGroup(Group group)
		{
			if (group != null && group.ID < 0)
			{
				int mID = 1;
				foreach (Group mGroup in mFile.Groups)
				{
					if (mID <= mGroup.ID)
						mID = mGroup.ID + 1;
				}
				group.ID = mID;
			}
		}

		public void SwitchToTable(string name, bool requestedByUser = false)
		{
			// register the current set table before switching table 
			mFile.undoManager.RegisterAction(ValdeTra.Mpp.UndoRedo.ActionType.ApplyTable, new Action<string>((tableName) => SwitchToTable(tableName)), ClassType.None);
			// The table must match both the name and the active view's item kind. When nothing
			// matches, mTable stays null.
			ValdeTra.Mpp.Table mTable = null;
			foreach (ValdeTra.Mpp.Table tp in mFile.Tables)
			{
				if (tp.Name == name && tp.ResourceFlag == (activeView.View.ItemsType == ClassType.Resource))
				{
					mTable = tp;
					break;
				}
			}
			// Refresh work runs only when the resolved table differs from the current one.
			// TableName is set to the requested name even when mTable is null.
			if (mTable != activeView.View.Table)
			{
				activeView.View.TableName = name;
				activeView.View.SetRel(mFile);

				//Delay for setting table
				System.Windows.Forms.Application.DoEvents();

				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				// A lower view gets a newly computed item list instead of a full fill. In
				// collaboration, the fields are updated through the collaboration manager instead.
				if (activeView.IsLower)
				{
					activeView.SetVisibleListItemsForLowerView(CreateItemsListForLowerView());
				}
				else if (InCollaboration)
				{
					Screens.Collaborative_Gantt_Chart.CollaborationManager.Instance.UpdateTaskOtherFields(true);
				}
				else
				{
					activeView.Fill(mFile, activeView.View.Name);
					changesWereMade = true;
				}
				activeView.ActionsAfterActivated();
				this.Cursor = System.Windows.Forms.Cursors.Default;

				// Gives the new table an ID if its ID is negative; CopyTable does nothing when
				// mTable is null.
				CopyTable(mTable);

				if (requestedByUser && mTable != null)
				{
					if (!string.IsNullOrEmpty((mTable.EnglishName)))
					{
						ValdeTra.src.support.Tracking.Tracking.Track_SwitchTable(mTable.EnglishName, mTable.ResourceFlag);
					}
				}

				if (mTable != null)
				{
					mFile.UserActivityHistory.AddApplyTableActivity(mTable.Name);
				}
			}

			// Row unwrapping runs even when the table did not change.
			if (this.activeView is Screens.Gantt_Chart.SGanttChart)
			{
				((Screens.Gantt_Chart.SGanttChart)this.activeView).UnwrapRows();
			}
			else if (this.activeView is Screens.Task_Sheet.STaskSheet)
			{
				((Screens.Task_Sheet.STaskSheet)this.activeView).UnwrapRows();
			}

			foreach (DevComponents.DotNetBar.ButtonItem bimenu in (mppIsOpen ?
				activeView.View.ItemsType == ClassType.Task ? this.galleryContainerTableTask : this.galleryContainerTableResource : new DevComponents.DotNetBar.GalleryContainer()).SubItems)
			{
				// Buttons are left unchanged when the view has no table.
				if ((activeView.View.Table != null))
				{
					bimenu.Checked = bimenu.Tag == activeView.View.Table.Name;
				}
			}
		}

		/// <summary>
		/// Uses the same next-free-ID rule as CopyView, applied to the file's tables.
		/// </summary>
		private void CopyTable(ValdeTra.Mpp.Table table)
		{
			if (table != null && table.ID < 0)
			{
				int mID = 1;
				foreach (ValdeTra.Mpp.Table mTable in mFile.Tables)
				{
					if (mID <= mTable.ID)
						mID = mTable.ID + 1;
				}
				table.ID = mID;
			}
		}

		private void ResetOutline()
		{
			// set the outline level of each non-summary task one below its parent task
			foreach (Task mTask in mFile.AllTasks)
			{
				// Summary tasks and tasks without a parent keep their outline level. Each changed
				// task takes its parent's level at the moment the loop reaches it.
				if (!mTask.Summary.Bool && mTask.ParentTask != null)
				{
					mTask.OutlineLevel = mTask.ParentTask.OutlineLevel + 1;
				}
			}
		}

		public void ConstructViews()
		{
			// The parameterless form always passes false.
			ConstructViews(false);
		}
	}
}

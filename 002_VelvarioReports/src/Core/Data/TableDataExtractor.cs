/*
 * Turns a project file and a table element definition into a TableDataSet of column titles and
 * string rows for task, resource or goal tables. ExtractData first runs the restriction checks,
 * then dispatches on the element's item type. Task and resource paths build a temporary ViewData
 * with the element's grouping, filter and sort, fill it, and keep the items that pass a per-type
 * filter; goals come straight from the project's goal list. Each item becomes one row of field
 * texts in the order of tableDef.Fields.Fields, and an optional caller dictionary receives each
 * row mapped to its source item.
 */
using Velvario.Reports.src.Core.Data.Restrictions;

using ValdeTra.Mpp;
using ValdeTra.Support.Collections;

using System;
using System.Linq;
using System.Collections.Generic;

using Velvario.Reports.SharedModels.Models.ReportData;
using Velvario.Reports.SharedModels.Models.ReportDefinition.Fields;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;
using Velvario.Reports.SharedModels.Models.ReportDefinition.Sort;

using ProjectGoals = ValdeTra.src.support.ProjectGoals;

namespace Velvario.Reports.Core.Data
{
	public static class TableDataExtractor
	{
		/// <summary>
		/// Field ids with special handling. In goal tables, ids below GoalTaskFieldOffset are goal
		/// fields, and larger ids are a task field plus the offset, so 2014 means task field 14.
		/// </summary>
		private const int TaskNameField = 14;
		private const int TaskModuleNameField = 84;
		private const int GoalFlagField = 6;
		private const int GoalTaskFieldOffset = 2000;

		/// <summary>
		/// When rowItemMapping is given, it is filled with row-to-item pairs so the caller can find
		/// each row's source. skipGroupping ignores GroupBy. Any item type other than task,
		/// resource or goal returns null.
		/// </summary>
		public static TableDataSet ExtractData(MPPFile projectFile, TableVisualElement tableDef, Dictionary<TableDataSetRow, object> rowItemMapping = null, bool skipGroupping=false)
		{
			string errorMessage = null;

			// Both checks write errorMessage, and the second runs only if the first passes. A
			// failed check that leaves the message null or empty does not return here, so
			// extraction goes on.
			if (!DataExtractionRestrictions.PassesGeneralRestrictions(tableDef, projectFile, out errorMessage)
				|| !DataExtractionRestrictions.PassesTableRestrictions(tableDef, projectFile, out errorMessage))
			{
				//display error message in exported document
				if (!string.IsNullOrEmpty(errorMessage))
				{
					return new TableDataSet()
					{
						Error = new Error()
						{
							Message = errorMessage
						},
						Header = new string[0],
						Rows = new TableDataSetRow[0]
					};
				}

			}

			switch (tableDef.Fields.ItemType)
			{
				case (FieldTypes.Task):
					return ExtractTaskData(projectFile, tableDef, rowItemMapping, skipGroupping: skipGroupping);
				case (FieldTypes.Resource):
					return ExtractResourceData(projectFile, tableDef, rowItemMapping, skipGroupping: skipGroupping);
				case (FieldTypes.Goal):
					return ExtractGoalData(projectFile, tableDef, rowItemMapping, skipGroupping: skipGroupping);
				default:
					return null;
			}
		}

		public static TableDataSet ExtractTaskData(MPPFile projectFile, TableVisualElement tableDef, Dictionary<TableDataSetRow, object> rowTaskMapping = null, bool skipGroupping=false)
		{
			return new TableDataSet
			{
				Header = GetTaskTableHeader(projectFile, tableDef.Fields.Fields),
				Rows = GetTaskTableRows(projectFile, tableDef, rowTaskMapping, skipGroupping: skipGroupping),
			};
		}

		/// <summary>
		/// Each title uses the field's custom name when it is non-empty; otherwise it looks up the
		/// ColumnTitles key in the project language table. The array holds one title per field, in
		/// field order.
		/// </summary>
		private static string[] GetTaskTableHeader(MPPFile projectFile, int[] fields)
		{
			return (from int fieldId
					 in fields
					 select
						 ((projectFile.Task_Custom_Fields[fieldId] is CustomField customField)
							 && (!string.IsNullOrEmpty(customField?.Name))) ?
							 customField.Name :
							 projectFile.Lang.ValueForKey(ColumnTitles.TASK_COLUMNS_KEYS[fieldId])
				   ).ToArray();
		}

		/// <summary>
		/// Any exception while collecting or converting tasks empties the whole row set. Entries
		/// already added to the mapping for earlier rows stay there.
		/// </summary>
		private static TableDataSetRow[] GetTaskTableRows(MPPFile projectFile, TableVisualElement tableDefinition, Dictionary<TableDataSetRow, object> rowTaskMapping = null, bool skipGroupping=false)
		{
			//Due to strange exception error that is not caught in the emulator, we will put a
			//catch all exception here
			try
			{
				return GetTaskItems(projectFile, tableDefinition, skipGroupping: skipGroupping)
					.Select(task =>
					{
						var rowData = ConvertTaskToTableRow(projectFile, tableDefinition, task);
						if (rowTaskMapping != null)
							rowTaskMapping[rowData] = task;
						return rowData;
					}).ToArray();
			}
			catch (Exception)
			{
				return new TableDataSetRow[0];
			}
		}

		/// <summary>
		/// Builds a throwaway task sheet view, applies grouping, filter and sort, then fills and
		/// sorts it. It returns the tasks that pass the outline-level filter, in view order; the
		/// view is disposed at the end of the using block.
		/// </summary>
		private static Task[] GetTaskItems(MPPFile projectFile, TableVisualElement tableDef, bool skipGroupping= false)
		{
			using (ViewData view = new ViewData())
			{
				view.mFile = projectFile;
				view.Name = projectFile.Lang.ValueForKey("kView_Task_Sheet");
				if (!skipGroupping && !string.IsNullOrEmpty(tableDef.GroupBy))
					view.GroupName = tableDef.GroupBy;
				view.Highlight = false;
				view.ItemsType = ClassType.Task;
				view.ScreenType = ScreenTypes.Network;
				view.SetRel(projectFile);

				// A filter name that matches no task filter is ignored without error.
				if (!string.IsNullOrEmpty(tableDef.Filter))
				{
					var filter = projectFile.Filters.Cast<Filter>().FirstOrDefault(f => f.Type == ClassType.Task && f.Name == tableDef.Filter);
					if (filter != null)
					{
						view.FilterName = tableDef.Filter;
						view.Filter = filter;
					}
				}
				// User values are written into a clone of the filter, not into the instance taken
				// from projectFile.Filters, and the clone then replaces it on the view.
				if (view.Filter != null)
				{
					Filter filter = view.Filter.Clone() as Filter;

					filter.ShowSummaryRows = tableDef.ShowHierarchy;
					// Each supplied value is placed by row index and value index. An index past
					// the end of its list is skipped.
					if (filter.RequestValues)
					{
						foreach (var userValue in tableDef.FilterValues)
						{
							if (userValue.FilterRowIndex < filter.Rows.Count)
							{
								Filter.Row row = filter.Rows[userValue.FilterRowIndex] as Filter.Row;
								if (userValue.ValueIndex < row.Values.Count)
								{
									((FilterValue)(row.Values[userValue.ValueIndex])).Value = userValue.Value;
								}
							}
						}
					}
					view.Filter = filter;
				}

				// The project summary task setting is forced on while the view is filled and
				// sorted, and the saved value is put back afterwards. Tasks with UniqueID 0 are
				// later dropped unless OutlineLevel is 0.
				var aux_show_project_summary_task = projectFile.ProjectHeader.ShowProjectSummaryTask;
				projectFile.ProjectHeader.ShowProjectSummaryTask = true;

				// The order here is: set the sort, Fill, run SortFunctions, copy the sorted items
				// into AllTasks, call PrepareSubviews, then read m_allTasksViewsSortFilter.
				view.Sort.KeepOutlineStructure = tableDef.ShowHierarchy;
				ApplyTempViewSort(view, tableDef.SortBy);

				view.Fill(projectFile, projectFile.Lang.ValueForKey("kView_Task_Sheet"));
				new SortFunctions(view.ItemsType, projectFile).Sort(view);
				view.AllTasks = (ArrayList)view.AllItemsSorted.Clone();

				projectFile.ProjectHeader.ShowProjectSummaryTask = aux_show_project_summary_task;

				view.PrepareSubviews();
				return (from Task task in view.m_allTasksViewsSortFilter where FilterTaskBasedOnTableDefinition(task, tableDef) select task).ToArray();
			}
		}

		/// <summary>
		/// Keeps or drops one task according to the element's OutlineLevel and ShowHierarchy. Null
		/// tasks are always dropped.
		/// </summary>
		private static bool FilterTaskBasedOnTableDefinition(Task task, TableVisualElement tableDef)
		{
			// An OutlineLevel of -1 means no limit. Any other negative level falls through to
			// false.
			int filter = tableDef.OutlineLevel == -1 ? int.MaxValue : tableDef.OutlineLevel;
			if (task.IsNull)
				return false;
			if (task.UniqueID == 0 && filter != 0)
				return false;

			// Level 0 keeps group rows and top-level tasks, including a task with UniqueID 0.
			if (filter == 0)
			{
				if (task.IsGroup)
					return true;
				return task.OutlineLevelOriginal == 0;
			} 
			else if (filter >= 1)
			{
				// With n = 2 and ShowHierarchy off, a level-1 summary is dropped, a level-1 leaf
				// is kept, any level-2 task is kept and level-3 tasks are dropped. With
				// ShowHierarchy on, the level-1 summary is kept too.
				if (tableDef.ShowHierarchy && task.Summary.Bool && task.OutlineLevelOriginal < filter)
					return true;
				return (task.OutlineLevelOriginal < filter && !task.Summary.Bool) || task.OutlineLevelOriginal == filter;
			}
			
			return false;
			
		}

		/// <summary>
		/// With ShowHierarchy on, padding is four spaces per OutlineLevel, so level 3 gets 12
		/// spaces. Only the TaskNameField column uses it.
		/// </summary>
		public static TableDataSetRow ConvertTaskToTableRow(MPPFile projectFile, TableVisualElement tableDef, Task task)
		{
			TableDataSetRow rowData = new TableDataSetRow();
			string padding = null;
			if (tableDef.ShowHierarchy)
			{
				padding = new string(' ', 4 * task.OutlineLevel);
			}
			rowData.Values = (from int field
					 in tableDef.Fields.Fields
							  select
									ConvertTaskFieldToString(projectFile, tableDef, task, padding, field)).ToArray();

			return rowData;
		}

		/// <summary>
		/// A NullReferenceException blanks only this cell. Other exceptions go up to
		/// GetTaskTableRows and empty the whole table.
		/// </summary>
		private static string ConvertTaskFieldToString(MPPFile projectFile, TableVisualElement tableDef, Task task, string padding, int field)
		{
			try
			{
				var taskFieldText = task.GetTaskFieldText(field, projectFile.OptionsViewDate.Default, projectFile.Lang);
				// The module name cell loses a trailing .mpp in any letter case, so "Plan.MPP"
				// becomes "Plan".
				if (tableDef.ShowHierarchy && field == TaskNameField)
					return padding + taskFieldText;

				//if the field holds a project file name, do not display the extension mpp
				if (field == TaskModuleNameField && taskFieldText?.EndsWith(".mpp", StringComparison.InvariantCultureIgnoreCase) == true)
					return taskFieldText.Remove(taskFieldText.Length - 4);

				return taskFieldText;
			}
			catch (NullReferenceException)
			{
				return "";
			}
		}


		
		/// <summary>
		/// Same shape as the task path, but it uses resource custom fields, resource column titles
		/// and the resource sheet view.
		/// </summary>
		public static TableDataSet ExtractResourceData(MPPFile projectFile, TableVisualElement tableDef, Dictionary<TableDataSetRow, object> rowResourceMapping = null, bool skipGroupping=false)
		{
			return new TableDataSet
			{
				Header = GetResouceTableHeader(projectFile, tableDef.Fields.Fields),
				Rows = GetResourceTableRows(projectFile, tableDef, rowResourceMapping, skipGroupping: skipGroupping),
			};
		}

		private static string[] GetResouceTableHeader(MPPFile projectFile, int[] fields)
		{
			return (from int fieldId
							in fields
					select
							((projectFile.Resource_Custom_Fields[fieldId] is CustomField customField)
								&& (!string.IsNullOrEmpty(customField?.Name))) ?
								customField.Name
								: projectFile.Lang.ValueForKey(ColumnTitles.RESOURCE_COLUMNS_KEYS[fieldId])
				   ).ToArray();
		}

		private static TableDataSetRow[] GetResourceTableRows(MPPFile projectFile, TableVisualElement tableDefinition, Dictionary<TableDataSetRow, object> rowResourceMapping = null, bool skipGroupping=false)
		{
			//Due to strange exception error that is not caught in the emulator, we will put a
			//catch all exception here
			try
			{
				return GetResourceItems(projectFile, tableDefinition, skipGroupping: skipGroupping)
					.Select(resource =>
					{
						var rowData = ConvertResourceToTableRow(projectFile, tableDefinition, resource);
						if (rowResourceMapping != null)
							rowResourceMapping[rowData] = resource;
						return rowData;
					}).ToArray();
			}
			catch (Exception)
			{
				return new TableDataSetRow[0];
			}
		}

		/// <summary>
		/// Unlike the task path, this path does not set ShowSummaryRows or KeepOutlineStructure and
		/// runs no SortFunctions pass. The resource list is fetched and copied into AllResources
		/// before Fill, and rows are read from AllResources after PrepareSubviews.
		/// </summary>
		private static Resource[] GetResourceItems(MPPFile projectFile, TableVisualElement tableDef, bool skipGroupping=false)
		{
			using (ViewData view = new ViewData())
			{
				view.mFile = projectFile;
				view.Name = projectFile.Lang.ValueForKey("kView_Resource_Sheet");
				if (!skipGroupping && !string.IsNullOrEmpty(tableDef.GroupBy))
					view.GroupName = tableDef.GroupBy;
				view.Highlight = false;
				view.ItemsType = ClassType.Resource;
				view.ScreenType = ScreenTypes.ResourceSheet;
				view.SetRel(projectFile);

				if (!string.IsNullOrEmpty(tableDef.Filter))
				{
					var filter = projectFile.Filters.Cast<Filter>().FirstOrDefault(f => f.Type == ClassType.Resource && f.Name == tableDef.Filter);
					if (filter != null)
					{
						view.FilterName = tableDef.Filter;
						view.Filter = filter;
					}
				}
				if (view.Filter != null)
				{
					Filter filter = view.Filter.Clone() as Filter;

					if (filter.RequestValues)
					{
						foreach (var userValue in tableDef.FilterValues)
						{
							if (userValue.FilterRowIndex < filter.Rows.Count)
							{
								Filter.Row row = filter.Rows[userValue.FilterRowIndex] as Filter.Row;
								if (userValue.ValueIndex < row.Values.Count)
								{
									((FilterValue)(row.Values[userValue.ValueIndex])).Value = userValue.Value;
								}
							}
						}
					}
					view.Filter = filter;
				}

				ApplyTempViewSort(view, tableDef.SortBy);

				ArrayList resources = view.GetAllResources(false);
				view.AllResources = (ArrayList)resources.Clone();
				view.Fill(projectFile, projectFile.Lang.ValueForKey("kView_Resource_Sheet"));

				view.PrepareSubviews();
				return ((from Resource resource in view.AllResources where FilterResourceBasedOnTableDefinition(resource, tableDef) select resource)).ToArray();
			}
		}

		public static TableDataSetRow ConvertResourceToTableRow(MPPFile projectFile, TableVisualElement tableDef, Resource resource)
		{
			var rowData = new TableDataSetRow()
			{
				Values = (from int field
							  in tableDef.Fields.Fields
						  select
								ConvertResourceFieldToString(projectFile, resource, field)).ToArray(),
			};

			return rowData;
		}

		private static string ConvertResourceFieldToString(MPPFile projectFile, Resource resource, int field)
		{
			try
			{
				return resource.GetResourceFieldText(field, projectFile.OptionsViewDate.Default, projectFile.Lang);
			}
			catch (NullReferenceException)
			{
				return "";
			}
		}

		/// <summary>
		/// Only null entries are dropped; resources have no outline-level rule.
		/// </summary>
		private static bool FilterResourceBasedOnTableDefinition(Resource resource, TableVisualElement tableDef)
		{
			if (resource == null)
				return false;
			return true;
		}

		/// <summary>
		/// Goal rows ignore skipGroupping and the element's filter, grouping and sort: each goal in
		/// ProjectGoalsList gives one row, in list order.
		/// </summary>
		public static TableDataSet ExtractGoalData(MPPFile projectFile, TableVisualElement tableDef, Dictionary<TableDataSetRow, object> rowGoalMapping = null, bool skipGroupping = false)
		{
			return new TableDataSet
			{
				Header = GetGoalTableHeader(projectFile, tableDef.Fields.Fields),
				Rows = GetGoalTableRows(projectFile, tableDef, rowGoalMapping),
			};
		}

		private static string[] GetGoalTableHeader(MPPFile projectFile, int[] fields)
		{
			return (from int field
						  in fields
					select
							
							GetGoalFieldTitle(projectFile, field)
						).ToArray();
		}

		private static TableDataSetRow[] GetGoalTableRows(MPPFile projectFile, TableVisualElement tableDefinition, Dictionary<TableDataSetRow, object> rowGoalMapping = null)
		{
			return projectFile.ProjectGoalsList.ProjectGoalsList
				.Select(goal =>
				{
					var rowData = ConvertGoalToTableRow(projectFile, tableDefinition, goal);
					if (rowGoalMapping != null)
						rowGoalMapping[rowData] = goal;
					return rowData;
				}).ToArray();
		}

		/// <summary>
		/// Each cell is converted on its own, and a NullReferenceException blanks only that cell.
		/// </summary>
		public static TableDataSetRow ConvertGoalToTableRow(MPPFile projectFile, TableVisualElement tableDef, ProjectGoals.ProjectGoalModel goal)
		{
			TableDataSetRow rowData = new TableDataSetRow();
			rowData.Values = tableDef.Fields.Fields
				.Select(fieldId =>
				{
					try
					{
						return ConvertGoalFieldToString(projectFile, goal, fieldId);
					}
					catch (NullReferenceException)
					{
						return "";
					}
				}).ToArray();
			return rowData;
		}

		/// <summary>
		/// Larger ids read from the task returned by goal.GetTask with the offset removed. For
		/// example, 2084 reads task field 84, and its .mpp suffix is stripped as in task tables.
		/// </summary>
		private static string ConvertGoalFieldToString(MPPFile projectFile, ProjectGoals.ProjectGoalModel goal, int field)
		{
			//Goal fields
			if (field < GoalTaskFieldOffset)
			{
				return GetCustomTaskField(projectFile, goal, field);
			}

			int taskfield = field - GoalTaskFieldOffset;
			string goalFieldText = goal.GetTask(projectFile).GetTaskFieldText(taskfield, projectFile.OptionsViewDate.Default, projectFile.Lang);
			if (taskfield == TaskModuleNameField && goalFieldText?.EndsWith(".mpp", StringComparison.InvariantCultureIgnoreCase) == true)
			{
				goalFieldText = goalFieldText.Remove(goalFieldText.Length - 4);
			}

			return goalFieldText;
		}

		/// <summary>
		/// The flag field becomes a check mark only when its text is exactly "True". Any other
		/// text, including null, becomes a cross.
		/// </summary>
		private static string GetCustomTaskField(MPPFile projectFile, ProjectGoals.ProjectGoalModel goal, int field)
		{
			string goalFieldText = goal.GetFieldAsString(projectFile, field);
			if (field == GoalFlagField)
			{
				//the flag is shown as a visual symbol instead of just True/False
				if (goalFieldText == "True")
				{
					goalFieldText = "✔";
				}
				else
				{
					goalFieldText = "❌";
				}
			}
			return goalFieldText;
		}

		/// <summary>
		/// Goal ids use goal field names. Task ids use a non-empty custom name first, then the
		/// ColumnTitles key if one exists. If nothing is found, the title is "Field" plus the
		/// original id, for example "Field 2099", not the task id 99.
		/// </summary>
		private static string GetGoalFieldTitle(MPPFile projectFile, int field)
		{
			string result = null;

			if (field < GoalTaskFieldOffset)
			{
				result = ProjectGoals.ProjectGoalFields.GetFieldName(projectFile.Lang, field);
			}
			else
			{
				int taskfield = field - GoalTaskFieldOffset;

				if ((projectFile.Task_Custom_Fields[taskfield] is CustomField customField)
							 && (!string.IsNullOrEmpty(customField?.Name)))
				{
					result = customField.Name;
				}
				else if (ColumnTitles.TASK_COLUMNS_KEYS[taskfield] != null)
				{
					result = projectFile.Lang.ValueForKey(ColumnTitles.TASK_COLUMNS_KEYS[taskfield]);
				}
			}

			if (string.IsNullOrEmpty(result))
				result = $"Field {field}";

			return result;
		}

		/// <summary>
		/// Copies at most the first three criteria into the view's three sort slots and ignores the
		/// rest. A null or empty array leaves the sort unchanged, and slots past the array length
		/// keep their earlier values.
		/// </summary>
		public static void ApplyTempViewSort(ViewData view, SortCriterion[] sort)
		{
			if (sort == null)
				return;

			if (sort.Length > 0)
			{
				SortCriterion first = sort[0];
				view.Sort_Criteria_1 = first.FieldId;
				view.Sort_Criteria_1_Ascending = first.Direction == SortDirections.Ascending;
			}
			if (sort.Length > 1)
			{
				SortCriterion second = sort[1];
				view.Sort_Criteria_2 = second.FieldId;
				view.Sort_Criteria_2_Ascending = second.Direction == SortDirections.Ascending;
			}
			if (sort.Length > 2)
			{
				SortCriterion third = sort[2];
				view.Sort_Criteria_3 = third.FieldId;
				view.Sort_Criteria_3_Ascending = third.Direction == SortDirections.Ascending;
			}
		}

	}
}

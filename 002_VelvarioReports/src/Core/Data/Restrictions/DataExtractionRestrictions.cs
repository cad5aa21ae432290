using ValdeTra.Mpp;
using Velvario.Reports.SharedModels.Models.ReportDefinition.Fields;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;

namespace Velvario.Reports.src.Core.Data.Restrictions
{
	/// <summary>
	/// Checks run before a table or chart is filled; a failed check gives the message shown in
	/// the element's place.
	/// </summary>
	public static class DataExtractionRestrictions
	{
		private const int GoalTaskFieldOffset = 2000;

		public static bool PassesGeneralRestrictions(ReportVisualElement visualElement, MPPFile projectFile, out string errorMessage)
		{
			errorMessage = null;
			if (projectFile == null)
			{
				errorMessage = "No project is open.";
				return false;
			}

			var fields = (visualElement as TableVisualElement)?.Fields ?? (visualElement as ChartVisualElement)?.Fields;
			if (fields?.Fields == null || fields.Fields.Length == 0)
			{
				errorMessage = "No fields are selected.";
				return false;
			}

			return true;
		}

		/// <summary>
		/// Every field must be one the table's item type has. Goal fields from 2000 on are task
		/// fields of the goal's task.
		/// </summary>
		public static bool PassesTableRestrictions(TableVisualElement tableDef, MPPFile projectFile, out string errorMessage)
		{
			return PassesFieldRestrictions(tableDef.Fields, $"a {tableDef.Fields.ItemType.ToString().ToLower()} table", out errorMessage);
		}

		/// <summary>
		/// A chart lists tasks or resources: its first field names the categories, the others
		/// give the values.
		/// </summary>
		public static bool PassesChartRestrictions(ChartVisualElement chartDef, MPPFile projectFile, out string errorMessage)
		{
			errorMessage = null;
			var itemType = chartDef.Fields.ItemType;
			if (itemType != FieldTypes.Task && itemType != FieldTypes.Resource)
			{
				errorMessage = "A chart shows tasks or resources only.";
				return false;
			}

			if (chartDef.Fields.Fields.Length < 2)
			{
				errorMessage = "A chart needs a category field and at least one value field.";
				return false;
			}

			return PassesFieldRestrictions(chartDef.Fields, "a chart", out errorMessage);
		}

		private static bool PassesFieldRestrictions(FieldsList fields, string shownIn, out string errorMessage)
		{
			errorMessage = null;
			foreach (int field in fields.Fields)
			{
				if (!IsKnownField(fields.ItemType, field))
				{
					errorMessage = $"Field {field} cannot be shown in {shownIn}.";
					return false;
				}
			}

			return true;
		}

		private static bool IsKnownField(FieldTypes itemType, int field)
		{
			switch (itemType)
			{
				case FieldTypes.Task:
					return IsKnownField(ColumnTitles.TASK_COLUMNS_KEYS, field);
				case FieldTypes.Resource:
					return IsKnownField(ColumnTitles.RESOURCE_COLUMNS_KEYS, field);
				case FieldTypes.Goal:
					return field >= 0 && (field < GoalTaskFieldOffset || IsKnownField(ColumnTitles.TASK_COLUMNS_KEYS, field - GoalTaskFieldOffset));
				default:
					return true;
			}
		}

		private static bool IsKnownField(string[] columnKeys, int field) =>
			field >= 0 && field < columnKeys.Length && columnKeys[field] != null;
	}
}

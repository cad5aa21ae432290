using System.Collections.Generic;
using Velvario.Reports.SharedModels.Models.ReportDefinition.Fields;
using Velvario.Reports.SharedModels.Models.ReportDefinition.Sort;

namespace Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements
{
    public class TableVisualElement : ReportVisualElement
    {
        public override ReportVisualElementTypes Type => ReportVisualElementTypes.Table;

        public FieldsList Fields { get; set; }

        public int[] ColumnWidths { get; set; }

        /// <summary>
        /// Keeps summary rows and indents names by outline level.
        /// </summary>
        public bool ShowHierarchy { get; set; }

        /// <summary>
        /// Deepest outline level shown; -1 shows every level.
        /// </summary>
        public int OutlineLevel { get; set; }

        /// <summary>
        /// Name of a project group; empty for none.
        /// </summary>
        public string GroupBy { get; set; }

        /// <summary>
        /// Name of a project filter of the table's item type; empty for none.
        /// </summary>
        public string Filter { get; set; }

        /// <summary>
        /// Values for a filter that asks for them.
        /// </summary>
        public List<FilterPromptValue> FilterValues { get; set; } = new List<FilterPromptValue>();

        public SortCriterion[] SortBy { get; set; }

        public bool ShowHeader { get; set; } = true;

        public string HeaderBackgroundColor { get; set; }

        public List<TableVisualElementCellFormat> CellFormats { get; set; } = new List<TableVisualElementCellFormat>();
    }

    /// <summary>
    /// A value entered for one prompted value of one filter row.
    /// </summary>
    public class FilterPromptValue
    {
        public int FilterRowIndex { get; set; }

        public int ValueIndex { get; set; }

        public string Value { get; set; }
    }
}

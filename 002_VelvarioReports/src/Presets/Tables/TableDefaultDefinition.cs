/*
 * Creates a preset table element whose columns show four text fields: value, sequence, title and
 * type.
 */
using Velvario.Reports.SharedModels.Models.ReportDefinition.Fields;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;
using System;

namespace Velvario.Reports.Presets.Tables
{
    public static class TableDefaultDefinition
    {
        public static TableVisualElement Build()
        {
            // Each call returns a new instance, so a caller can change it without affecting any
            // other table.
            TableVisualElement tableVisualElement = new TableVisualElement()
            {
                Left = 0,
                Top = 0,
                Width = 768,
                Height = 0,
                Fields = new FieldsList()
                {
                    Category = FieldCategory.Column,
                    ItemType = FieldTypes.Text,
                    Fields = new[] { 
                        (int)TextFields.Value,
                        (int)TextFields.Sequence,
                        (int)TextFields.Title,
                        (int)TextFields.Type
                    }
                },
                ColumnWidths = new[] { 192, 192, 192, 192 },
                ShowHierarchy = false,
                OutlineLevel = 0
            };

            return tableVisualElement;
        }
    }
}

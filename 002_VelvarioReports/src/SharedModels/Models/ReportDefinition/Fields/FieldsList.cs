namespace Velvario.Reports.SharedModels.Models.ReportDefinition.Fields
{
    public enum FieldCategory
    {
        Column,
    }

    /// <summary>
    /// Kind of item a table or chart lists; its fields are ids of that item's fields.
    /// </summary>
    public enum FieldTypes
    {
        Task,
        Resource,
        Goal,
        Text,
    }

    public enum TextFields
    {
        Value,
        Sequence,
        Title,
        Type,
    }

    public class FieldsList
    {
        public FieldCategory Category { get; set; }

        public FieldTypes ItemType { get; set; }

        public int[] Fields { get; set; }
    }
}

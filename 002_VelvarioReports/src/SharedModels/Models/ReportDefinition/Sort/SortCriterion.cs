/*
 * One sort key: a field id plus an ascending or descending direction.
 */
namespace Velvario.Reports.SharedModels.Models.ReportDefinition.Sort
{
    public enum SortDirections
    {
        Ascending,
        Descending,
    }

    public class SortCriterion
    {
        public int FieldId { get; set; }

        public SortDirections Direction { get; set; }
    }
}

/*
 * Holds a field name and its string value as plain data.
 */
namespace Velvario.Graph.Mpp.Models
{
    public class EmailFieldModel
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
}

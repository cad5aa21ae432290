using System;

namespace Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements
{
    public enum ReportVisualElementTypes
    {
        Table,
        Chart,
        Image,
        TextBox,
    }

    public enum ReportVisualElementBorderTypes
    {
        NoBorder,
        Single,
    }

    /// <summary>
    /// A box placed on the report page; positions and sizes are in page pixels.
    /// </summary>
    public abstract class ReportVisualElement
    {
        public Guid Guid { get; set; } = Guid.NewGuid();

        public abstract ReportVisualElementTypes Type { get; }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        /// <summary>
        /// Stacking position; higher is drawn above.
        /// </summary>
        public int DisplayOrder { get; set; }

        public ReportVisualElementBorderTypes BorderStyle { get; set; } = ReportVisualElementBorderTypes.Single;

        public string BorderColor { get; set; }

        public int BorderThickness { get; set; } = 1;
    }
}

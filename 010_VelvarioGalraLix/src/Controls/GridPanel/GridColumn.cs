namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>A column of a grid panel: its width, title and how its cells are edited.</summary>
    public class GridColumn
    {
        public GridColumn(int width, string title, bool isEditable = false)
        {
            Width = width;
            Title = title;
            IsEditable = isEditable;
        }

        public int Width { get; set; }

        public string Title { get; set; }

        public bool IsEditable { get; set; }

        /// <summary>The editor the cells of this column open.</summary>
        public ColumnControlType ControlType { get; set; } = ColumnControlType.TextBox;

        /// <summary>
        /// Whether an edit of this column may start a new row in the empty rows below the items.
        /// </summary>
        public bool CanBeTheFirstModifier { get; set; }

        /// <summary>What the editor offers, such as the entries of a ComboBoxTouch column.</summary>
        public object ControlInformation { get; set; }
    }
}

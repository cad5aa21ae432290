namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>A cell being changed: its place, the text typed and the text it had.</summary>
    public class GridCell
    {
        public GridCell(int column, int row, string value, string oldValue)
        {
            Column = column;
            Row = row;
            Value = value;
            OldValue = oldValue;
        }

        public int Column { get; }

        public int Row { get; }

        public string Value { get; }

        public string OldValue { get; }
    }
}

namespace ValdeTra.support.Fill
{
    /// <summary>
    /// The direction a fill copies values in: down from the selected rows' sources, or across
    /// from the top-left (Left) or bottom-right (Right) cell of the selection.
    /// </summary>
    public enum FillType
    {
        Down,
        Left,
        Right,
    }
}

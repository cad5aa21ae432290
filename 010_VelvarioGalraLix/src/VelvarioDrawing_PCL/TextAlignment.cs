namespace VelvarioDrawing_PCL
{
    /// <summary>
    /// Where a text goes across its box; it is always centred from top to bottom.
    /// </summary>
    public enum TextAlignment
    {
        Near,
        Center,
        Far,
    }
}

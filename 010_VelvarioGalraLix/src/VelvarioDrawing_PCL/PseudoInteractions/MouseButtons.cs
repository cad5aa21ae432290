namespace VelvarioDrawing_PCL.PseudoInteractions
{
    /// <summary>
    /// Mouse buttons, with the values the Windows toolkit gives them.
    /// </summary>
    public enum MouseButtons
    {
        None = 0,
        Left = 0x100000,
        Right = 0x200000,
        Middle = 0x400000,
    }
}

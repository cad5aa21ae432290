namespace VelvarioDrawing_PCL.PseudoInteractions
{
    /// <summary>
    /// The keys the portable controls handle, with the values the Windows toolkit gives them; a
    /// modifier is added to the key's value.
    /// </summary>
    public enum Keys
    {
        None = 0,
        Tab = 9,
        Enter = 13,
        Escape = 27,
        PageUp = 33,
        PageDown = 34,
        End = 35,
        Home = 36,
        Left = 37,
        Up = 38,
        Right = 39,
        Down = 40,
        Delete = 46,
        F2 = 113,
        KeyCode = 0xFFFF,
        Shift = 0x10000,
        Control = 0x20000,
        Alt = 0x40000,
    }
}

namespace VelvarioDrawing_PCL.PseudoInteractions
{
    /// <summary>
    /// A mouse pointer shape, by name; the host shows its own pointer of that name.
    /// </summary>
    public class Cursor
    {
        public static readonly Cursor Default = new Cursor("Default");
        public static readonly Cursor Hand = new Cursor("Hand");
        public static readonly Cursor SizeWE = new Cursor("SizeWE");
        public static readonly Cursor Moving = new Cursor("Moving");

        public Cursor(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

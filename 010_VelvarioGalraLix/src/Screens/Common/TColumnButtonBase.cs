namespace Velvario.GalraLix.Screens.Common
{
    /// <summary>
    /// A small control shown at the right end of a column's header (for example the check box
    /// that lets team members edit the field). The header places it on every draw and the grid
    /// hides it while its column is scrolled out of view.
    /// </summary>
    public abstract class TColumnButtonBase
    {
        public abstract int FieldType { get; set; }

        public abstract bool ButtonVisible { get; set; }

        /// <summary>
        /// Places the button in the header box at (x, y) of width w and height h.
        /// </summary>
        public abstract void SetNewPosition(int x, int y, int w, int h);

        public abstract void Dispose();
    }
}

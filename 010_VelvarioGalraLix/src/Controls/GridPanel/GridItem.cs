using System.Drawing;

namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>One row of a grid panel: its cell texts by column index.</summary>
    public abstract class GridItem
    {
        /// <summary>The text of the cell in the given column.</summary>
        public abstract string this[int index] { get; set; }

        /// <summary>The brush the cell's text is drawn with; black unless a row says otherwise.</summary>
        public virtual Brush GetBrush(int index)
        {
            return Brushes.Black;
        }
    }
}

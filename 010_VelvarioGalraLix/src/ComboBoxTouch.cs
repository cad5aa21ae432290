/*
 * Owner-draws each entry as left-aligned, vertically centered text in a row 24 pixels high, ending
 * long text with an ellipsis.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix
{
    /// <summary>
    /// A combo box with entries tall enough to pick with a finger.
    /// </summary>
    public class ComboBoxTouch : ComboBox
    {
        public ComboBoxTouch()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            FlatStyle = FlatStyle.Flat;
            ItemHeight = 24;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when there is no item to draw; then only the background and focus
            // rectangle are drawn.
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            e.DrawFocusRectangle();
        }
    }
}

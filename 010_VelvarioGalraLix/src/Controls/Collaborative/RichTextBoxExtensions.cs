/*
 * Appends text to a RichTextBox on a chosen background color by putting the caret at the end
 * first, then resetting the selection background to white.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Velvario.GalraLix.Controls.Collaborative
{
    public static class RichTextBoxExtensions
    {
        public static void AppendText(this RichTextBox box, string text, Color backgroundColor)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionBackColor = backgroundColor;
            box.AppendText(text);
            box.SelectionBackColor = Color.White;
        }
    }
}

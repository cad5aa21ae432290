using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// The text box the tell-me search is typed in; it lies over the tell-me button at its width.
    /// </summary>
    public class TellMeTextBox : TextBox
    {
        public TellMeTextBox()
        {
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = Color.White;
            Font = new Font("Microsoft Sans Serif", 8.25F);
        }
    }
}

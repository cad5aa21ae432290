using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// The body of the backstage page where the program is registered.
    /// </summary>
    public class RegisterControl : UserControl
    {
        public RegisterControl()
        {
            this.BackColor = Color.White;
            this.Name = "RegisterControl";
        }
    }
}

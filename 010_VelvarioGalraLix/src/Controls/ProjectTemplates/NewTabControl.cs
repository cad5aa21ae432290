using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.Controls.ProjectTemplates
{
    /// <summary>
    /// The body of the backstage New page.
    /// </summary>
    public class NewTabControl : UserControl
    {
        public NewTabControl()
        {
            this.BackColor = Color.White;
            this.Name = "NewTabControl";
        }
    }
}

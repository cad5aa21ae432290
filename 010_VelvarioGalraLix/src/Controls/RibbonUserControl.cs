using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// A panel of half-size ribbon buttons, hosted in a ribbon bar through its ControlContainer.
    /// Layout is suspended at construction; the owner resumes it after adding the buttons.
    /// </summary>
    public class RibbonUserControl : UserControl
    {
        private ControlContainerItem m_controlContainer;

        public RibbonUserControl(Size size)
        {
            this.SuspendLayout();
            this.BackColor = SystemColors.ControlLightLight;
            this.Margin = new Padding(0);
            this.Size = size;

            m_controlContainer = new ControlContainerItem
            {
                CanCustomize = false,
                Control = this,
                Size = size
            };
        }

        public ControlContainerItem ControlContainer
        {
            get { return m_controlContainer; }
        }
    }
}

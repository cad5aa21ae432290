using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms.Unify
{
    /// <summary>
    /// A fixed dialog whose subclasses place their controls in panelContentContainer; the window
    /// is sized around that panel by SetupLayout and shows Title in its title bar.
    /// </summary>
    public class BaseDialog : Form
    {
        protected Panel panelContentContainer;

        public BaseDialog()
        {
            panelContentContainer = new Panel();
            panelContentContainer.Location = new Point(0, 0);
            panelContentContainer.Name = "panelContentContainer";
            Controls.Add(panelContentContainer);

            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Fits the window to the content panel; called once the subclass has filled and sized it.
        /// </summary>
        protected void SetupLayout()
        {
            ClientSize = panelContentContainer.Size;
        }
    }
}

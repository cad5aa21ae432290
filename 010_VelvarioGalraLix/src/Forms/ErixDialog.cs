using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms
{
    /// <summary>
    /// The window the Erix assistant is undocked into from the main window's side panel: a
    /// sizable tool window beside the main window.
    /// </summary>
    public class ErixDialog : Form
    {
        public ErixDialog()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(420, 640);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            MinimizeBox = false;
            Name = "ErixDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Erix";
            ResumeLayout(false);
        }
    }
}

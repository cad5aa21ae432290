/*
 * A 260 by 40 white panel with a one-line message saying a subproject has changed. Its label fills
 * the panel, so the mouse can leave either the panel or the label. Both paths lead to
 * HideIfMouseOutside, which hides the panel only when the cursor is really outside its client
 * area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.Controls.Subprojects
{
    /// <summary>
    /// A small note floating over the view that tells a subproject changed since it was loaded.
    /// It hides when the mouse leaves it.
    /// </summary>
    public class RefreshSubprojectFloatingPanel : UserControl
    {
        private Label lbMessage;

        public RefreshSubprojectFloatingPanel()
        {
            // The message is read from the language table once, here at construction, and is not
            // refreshed later.
            lbMessage = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft,
                Padding = new Padding(6, 0, 6, 0),
                Text = Global.lang.ValueForKey("kSubproject_ChangedRefresh")
            };

            this.SuspendLayout();
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.Name = "RefreshSubprojectFloatingPanel";
            this.Size = new Size(260, 40);
            this.Controls.Add(lbMessage);
            this.ResumeLayout(false);

            // Because the label covers the whole panel, moving from the panel onto the label
            // raises the panel's MouseLeave. For that reason neither leave event hides the panel
            // directly.
            lbMessage.MouseLeave += (sender, e) => HideIfMouseOutside();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            HideIfMouseOutside();
        }

        private void HideIfMouseOutside()
        {
            // The cursor is converted to client coordinates. For example, it is outside when it
            // lies left of x 0 or below y 40 on the 260 by 40 panel.
            if (!ClientRectangle.Contains(PointToClient(Cursor.Position)))
            {
                Visible = false;
            }
        }
    }
}

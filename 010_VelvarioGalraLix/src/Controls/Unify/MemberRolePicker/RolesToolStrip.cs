/*
 * Wraps a new RolesPanel as a ToolStrip item so a ToolStripDropDown can host it, and turns each
 * role choice into a Click on this item.
 */
using System;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls.Unify.MemberRolePicker
{
    internal class RolesToolStrip : ToolStripControlHost
    {
        public RolesPanel RolesPanel { get; private set; }

        public RolesToolStrip() : base(new RolesPanel())
        {
            RolesPanel = Control as RolesPanel;

            Margin = new Padding(0);
            Padding = new Padding(0);

            RolesPanel.SelectedRoleChanged += RolesPanel_SelectedRoleChanged;
        }

        private void RolesPanel_SelectedRoleChanged(object sender, EventArgs e)
        {
            // Reports a role choice as a Click on this item.
            OnClick(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Passes focus on to the hosted panel.
            RolesPanel?.Focus();
        }
    }
}

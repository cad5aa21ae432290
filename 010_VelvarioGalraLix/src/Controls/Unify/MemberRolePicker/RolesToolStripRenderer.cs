/*
 * Draws the roles drop-down without the default ToolStrip border by overriding border painting
 * with an empty method.
 */
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls.Unify.MemberRolePicker
{
    internal class RolesToolStripRenderer : ToolStripRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Do nothing
        }
    }
}

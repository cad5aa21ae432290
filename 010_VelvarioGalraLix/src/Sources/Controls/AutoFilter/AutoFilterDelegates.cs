/*
 * Declares four parameterless callbacks for the auto-filter controls. None passes a sender, so a
 * shared handler cannot tell which control raised it.
 */
namespace Velvario.GalraLix.Sources.Controls.AutoFilter
{
    public delegate void ChildLostFocusHandler();

    public delegate void ClickFilterViewButton();

    public delegate void FilterMenuItemSelected();

    public delegate void ToolStripClosedHandler();
}

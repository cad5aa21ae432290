using Velvario.GalraLix.Controls.GridPanel;

namespace Velvario.GalraLix.src.Controls.GridPanel
{
    /// <summary>
    /// The goals of the project: one row per goal, its columns in GoalColumn order.
    /// </summary>
    public class GridPanelProjectGoals : GridPanelEnhanced
    {
    }
}

/*
 * Tree node that carries a task and shows its trimmed name, or an empty string when the name is
 * null. It also records whether it belongs to a subproject, plus that subproject's visible unique
 * ID; both are fixed at construction.
 */
using System.Linq;
using System.Windows.Forms;

using ValdeTra.Mpp;

namespace Velvario.GalraLix.src.Controls.TasksPicker;

/// <summary>
/// Represents a task node derived from specific Tree View structure.
/// </summary>
public class TimelineTaskNode : TreeNode
{
    public readonly Task Task;

    private bool _isSubprojectTask;
    private int _projectSubTaskVisibleUniqueID;
    private int _tag;

    public bool IsSubprojectTask => _isSubprojectTask;

    public int ProjectSubTaskVisibleUniqueID => _projectSubTaskVisibleUniqueID;

    /// <summary>
    /// A settable integer kept apart from the inherited TreeNode.Tag.
    /// </summary>
    public int NodeTag
    {
        get => _tag;
        set => _tag = value;
    }
    
    public int NodeTaskVisibleUid => Task.VisibleUniqueID;

    public TimelineTaskNode(Task task, bool isSubTask = false, int projectSubTaskVisibleUniqueID = 0)
    {
        _isSubprojectTask = isSubTask;
        _projectSubTaskVisibleUniqueID = projectSubTaskVisibleUniqueID;

        Task = task;
        Text = task.Name?.Trim() ?? string.Empty;
    }
}

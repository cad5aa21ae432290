/*
 * Numbers grid columns from 1 for three tables: a resource cost table, a shorter planner cost
 * table and a goal table.
 */
namespace Velvario.GalraLix.src.Controls.GridPanel
{
    internal enum ColumnResourceInfoCost
    {
        EffectiveDate = 1,
        StandardRate = 2,
        OvertimeRate = 3,
        PerUseCost = 4,
    }

    /// <summary>
    /// StandardRate is 1 here but 2 in ColumnResourceInfoCost, and PerUseCost is 2 here but 4
    /// there, so a value cannot simply be cast from one of these enums to the other.
    /// </summary>
    internal enum ColumnResourceInfoCostPlanner
    {
        StandardRate = 1,
        PerUseCost = 2,
    }

    public enum GoalColumn
    {
        GoalName = 1,
        TaskName = 2,
        Criteria = 3,
        Value = 4,
        Status = 5,
    }
}

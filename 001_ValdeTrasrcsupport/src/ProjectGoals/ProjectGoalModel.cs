namespace ValdeTra.src.support.ProjectGoals
{
    /// <summary>
    /// One project goal of the goals hub.
    /// </summary>
    public class ProjectGoalModel
    {
    }
}

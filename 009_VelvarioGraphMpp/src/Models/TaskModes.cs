/*
 * Two scheduling modes; TaskModel.FromMpp maps only auto-schedule to AutomaticallyScheduled.
 */
namespace Velvario.Graph.Mpp.Models
{
    public enum TaskModes
    {
        AutomaticallyScheduled,
        ManuallyScheduled
    }
}

/*
 * Names four modes for a task picker, numbered from 0 so that the default value is Predecessors.
 */
namespace Velvario.GalraLix.src.Controls.TasksPicker
{
    public enum PickerType
    {
        Predecessors = 0,
        Successors = 1,
        ProjectGoals = 2,
        SimpleTextBox = 3,
    }
}

/*
 * Keeps the shown task: an item that is not a task, or a task whose IsNull is set, makes
 * CurrentTask null.
 */
using ValdeTra.Mpp;

namespace Velvario.GalraLix.Sources.Screens.Common.Forms
{
    /// <summary>
    /// A form view of tasks.
    /// </summary>
    public class STaskFormControl : SFormControl
    {
        public Task CurrentTask { get; private set; }

        protected override void SetCurrentItem(object item)
        {
            CurrentTask = item is Task task && !task.IsNull ? task : null;
        }
    }
}

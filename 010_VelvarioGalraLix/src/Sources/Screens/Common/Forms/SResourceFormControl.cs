using ValdeTra.Mpp;

namespace Velvario.GalraLix.Sources.Screens.Common.Forms
{
    /// <summary>
    /// A form view of resources.
    /// </summary>
    public class SResourceFormControl : SFormControl
    {
        public Resource CurrentResource { get; private set; }

        protected override void SetCurrentItem(object item)
        {
            CurrentResource = item as Resource;
        }

        /// <summary>
        /// Writes an edited value to the property of that name: of the assignment when one is
        /// given, else of the task when one is given, else of the current resource.
        /// </summary>
        protected void AddChange(string propertyName, object value, ResourceAssignment assignment, Task task)
        {
            object target = (object)assignment ?? (object)task ?? CurrentResource;
            if (target == null)
            {
                return;
            }
            target.GetType().GetProperty(propertyName).SetValue(target, value);
            Global.app.changesWereMade = true;
        }
    }
}

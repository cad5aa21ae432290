namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// A lockable button whose SubItems are the choices of a popover: a split button in the bar,
    /// or the list a CustomDropdownButtonUserControl drops down.
    /// </summary>
    public class LockableButtonItemWithPopover : LockableButtonItem
    {
        public LockableButtonItemWithPopover()
        {
            IsPopoverButton = true;
        }
    }
}

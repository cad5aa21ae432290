namespace Velvario.GalraLix.Screens.Task_Sheet
{
    /// <summary>
    /// The task sheet view: the task grid alone.
    /// </summary>
    public class STaskSheet : GridScreen
    {
        public STaskSheet()
        {
            Name = "STaskSheet";
        }

        /// <summary>
        /// Puts rows that wrap their text back on one line.
        /// </summary>
        public void UnwrapRows()
        {
            gridControl.ResetNumberOfRowsForWrappedRows();
            ScrollRangeUpdate();
        }
    }
}

/*
 * Holds the calendar's change callback and TypeOfMonth, which tells the previous, current and next
 * months apart, with 0 meaning Previous.
 */
namespace Velvario.GalraLix.Sources.Controls.DatePicker.Calendar
{
    public delegate void OnChangeHandler(object sender);

    public enum TypeOfMonth
    {
        Previous = 0,
        Current = 1,
        Next = 2,
    }
}

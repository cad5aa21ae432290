/*
 * Event delegate types, and TypeOfMonth, which HCalendar sets on its day labels relative to the
 * shown month.
 */
namespace TalvaDor
{
	public delegate void ChangedEventHandler(object sender);

	public delegate void ChangeEventHandler(object sender);

	public delegate void KeyDownHandler();

	public enum TypeOfMonth
	{
		Previous = 0,
		Current = 1,
		Next = 2,
	}
}

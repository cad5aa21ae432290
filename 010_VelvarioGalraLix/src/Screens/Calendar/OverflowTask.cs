/*
 * Holds a task's ID, name and start and finish dates as text.
 */
namespace Velvario.GalraLix.Screens.Calendar;

public class OverflowTask
{
	public string ID;

	public string Name;

	public string StartDate;

	public string FinishDate;
}

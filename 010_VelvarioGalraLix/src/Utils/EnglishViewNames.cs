/*
 * Holds English names for the two calendar views as public static strings that any code can
 * reassign.
 */
namespace Velvario.GalraLix.src.Utils;

public static class EnglishViewNames {
	public static string CalendarName = "Calendar";
	public static string EnhancedCalendarName = "Enhanced Calendar";
}

/*
 * Raised when task names cannot fit on one report page; passes LocalizedException a fixed message,
 * the kException_TaskTitleTooLong key and Exclamation type.
 */
namespace ValdeTra.src.support.Exceptions
{
    public class TaskTitleTooLongException : LocalizedException
    {
        public TaskTitleTooLongException()
            : base("Report could not be generated. Please try to shorten the lenght of your task names so that they can fit in one page!", "kException_TaskTitleTooLong", MessageType.Exclamation)
        {
        }
    }
}

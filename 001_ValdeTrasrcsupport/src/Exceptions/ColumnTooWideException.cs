/*
 * Raised for over-wide columns; the constructor passes LocalizedException a fixed English message,
 * the kException_ColumnTooWide key and MessageType.Exclamation.
 */
namespace ValdeTra.src.support.Exceptions
{
    public class ColumnTooWideException : LocalizedException
    {
        public ColumnTooWideException()
            : base("Column too wide. Try to: * reduce the width of the columns * change the page orientation to landscape", "kException_ColumnTooWide", MessageType.Exclamation)
        {
        }
    }
}

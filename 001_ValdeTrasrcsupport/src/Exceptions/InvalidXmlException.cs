using System;

namespace ValdeTra.src.support.Exceptions
{
    /// <summary>
    /// Exception raised when the program is unable to read the XML from the file.
    /// </summary>
    public class InvalidXmlException : Exception
    {
        /// <summary>
        /// This resource key is kept separate from the exception's "Invalid XML" message so the
        /// text can be localized.
        /// </summary>
        public readonly string LangKey = "kInvalidXmlFile";

        /// <summary>
        /// The parsing failure is kept as the inner exception so its details are not lost.
        /// </summary>
        public InvalidXmlException(Exception innerException)
            : base("Invalid XML", innerException)
        { }
    }
}

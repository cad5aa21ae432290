using System;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// The model's error for a project file it cannot read; the message is the language key of
    /// the text shown to the user.
    /// </summary>
    public class MPXException : Exception
    {
        public MPXException(string message) : base(message)
        {
        }
    }
}

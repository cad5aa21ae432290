using System;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// A project file that needs a password was opened without the right one; the message is
    /// the language key (kException_InvalidPass for a wrong password).
    /// </summary>
    public class MPPPasswordException : Exception
    {
        public MPPPasswordException(string message) : base(message)
        {
        }
    }
}

using System;

namespace ValdeTra.Mpp
{
    public enum MPPPredecessorExceptionType
    {
        NO_ERROR,
        ABORT,
    }

    /// <summary>
    /// Predecessors that cannot be set, such as a link that would make a task wait for itself.
    /// The text shown comes from the language file (key kMPPPredecessorsException_ and the type)
    /// when it has one.
    /// </summary>
    public class MPPPredecessorsException : Exception
    {
        public MPPPredecessorsException(MPPPredecessorExceptionType type) : base(type.ToString())
        {
            Type = type;
        }

        public MPPPredecessorExceptionType Type { get; }

        public string GetPredecessorExceptionMessage(Lang lang)
        {
            string key = "kMPPPredecessorsException_" + Type;
            return lang != null && lang.HasKey(key) ? lang.ValueForKey(key) : Message;
        }
    }
}

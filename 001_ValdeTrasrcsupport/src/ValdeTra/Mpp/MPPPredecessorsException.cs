using System;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// Predecessors that cannot be set, such as a link that would make a task wait for itself.
    /// </summary>
    public class MPPPredecessorsException : Exception
    {
        public MPPPredecessorsException(string message) : base(message)
        {
        }
    }
}

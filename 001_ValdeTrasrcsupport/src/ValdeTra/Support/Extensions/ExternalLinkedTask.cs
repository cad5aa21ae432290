using System.Collections.Generic;
using System.Linq;
using ValdeTra.Mpp;

namespace ValdeTra.Support.Extensions
{
    /// <summary>
    /// A task of this project with its links to tasks of other projects.
    /// </summary>
    public class ExternalLinkedTask
    {
        public ExternalLinkedTask(Task linkedTask)
        {
            LinkedTask = linkedTask;
        }

        public Task LinkedTask { get; }

        public List<ExternalLink> ExternalLinks { get; } = new List<ExternalLink>();

        public bool HasPredecessors()
        {
            return ExternalLinks.Any(l => l.Type == LinkType.Predecessor);
        }

        public bool HasSuccessors()
        {
            return ExternalLinks.Any(l => l.Type == LinkType.Successor);
        }
    }
}

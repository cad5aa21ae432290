using System.Linq;
using ValdeTra.Support.Collections;
using ValdeTra.Support.Extensions;

namespace ValdeTra.Mpp
{
    public partial class MPPFile
    {
        /// <summary>
        /// The tasks with links to other projects (ExternalLinkedTask) by task ID; null when the
        /// project has none. EltaVo.ExternalTasks works them out.
        /// </summary>
        public SortedList ExternalLinkedTasks { get; set; }

        public bool HasVisibleDifferences()
        {
            return ExternalLinks().Any(l => l.HasVisibleDifferences);
        }

        public void AcceptAllDifferences()
        {
            foreach (ExternalLink link in ExternalLinks().ToList())
            {
                link.AcceptDifferences();
            }
        }

        private System.Collections.Generic.IEnumerable<ExternalLink> ExternalLinks()
        {
            return (ExternalLinkedTasks?.Values.Cast<ExternalLinkedTask>() ?? Enumerable.Empty<ExternalLinkedTask>()).SelectMany(t => t.ExternalLinks);
        }
    }
}

using System.Collections.Generic;
using System.Linq;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// Names with a note each (e.g. a resource name and its units); a name added again is kept
    /// once. Written as "Name[note]" items separated by commas.
    /// </summary>
    public class ResourceNameList : List<KeyValuePair<string, string>>
    {
        public void Add(string name, string note)
        {
            if (!string.IsNullOrEmpty(name) && !this.Any(p => p.Key == name))
                Add(new KeyValuePair<string, string>(name, note));
        }

        public override string ToString()
        {
            return string.Join(",", this.Select(p => p.Value == "" ? p.Key : p.Key + "[" + p.Value + "]"));
        }
    }

    /// <summary>
    /// The rows a resource's assignments take in the team planner: as many as overlap at once.
    /// </summary>
    public class RollupAssignments
    {
        public RollupAssignments(IEnumerable<ResourceAssignment> assignments)
        {
            var list = assignments.Where(a => a.Start != null && a.Finish != null).ToList();
            Rows = list.Select(a => list.Count(b => b.Start.Date < a.Finish.Date && a.Start.Date < b.Finish.Date)).DefaultIfEmpty(1).Max();
        }

        public int Rows { get; }
    }
}

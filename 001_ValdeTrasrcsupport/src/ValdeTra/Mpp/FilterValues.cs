using System.Linq;
using ValdeTra.Support.Collections;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// The values an interactive filter asks for: every value of its rows that has a prompt.
    /// </summary>
    public class FilterValues
    {
        public FilterValues(Filter filter, MPPFile file)
        {
            Filter = filter;
            Values = new ArrayList(filter.Rows.Cast<Filter.Row>().SelectMany(r => r.Values.Cast<FilterValue>()).Where(v => !string.IsNullOrEmpty(v.Prompt)));
        }

        public Filter Filter { get; }

        public ArrayList Values { get; }
    }
}

using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using ValdeTra.Support.Collections;

namespace ValdeTra.Mpp
{
    public enum FilterTest
    {
        Equals,
        NotEquals,
        GreaterThan,
        LessThan,
        Contains,
    }

    /// <summary>
    /// The filter applied to a view: an item is shown when every row's test holds for the text
    /// of its field. A filter that requests values asks for them when applied.
    /// </summary>
    public class Filter
    {
        private static readonly Regex number = new Regex(@"^(-?\d+(?:\.\d+)?)(.*)$");

        public string Name { get; set; }

        /// <summary>
        /// A negative ID marks a filter not numbered yet.
        /// </summary>
        public int ID { get; set; } = -1;

        /// <summary>
        /// The name of a built-in filter in English, whatever the language.
        /// </summary>
        public string EnglishName { get; set; } = string.Empty;

        /// <summary>
        /// A filter with no rows passes every item.
        /// </summary>
        public bool IsNoFilter => Rows.Count == 0;

        /// <summary>
        /// A filter some of whose values are asked for when it is applied.
        /// </summary>
        public bool IsInteractive => Rows.Cast<Row>().Any(r => r.Values.Cast<FilterValue>().Any(v => v.ValueType == FilterValue.ValueTypes.Interactive));

        /// <summary>
        /// The tasks the filter passes, in their order (with the summary tasks above them when
        /// the filter shows summary rows, or every task when highlight, as highlighting marks
        /// rows instead of hiding them).
        /// </summary>
        public ArrayList FilterList(ArrayList tasks, bool highlight, string viewName)
        {
            if (highlight || IsNoFilter)
            {
                return new ArrayList(tasks);
            }
            var passed = new System.Collections.Generic.HashSet<Task>(tasks.OfType<Task>().Where(t => !t.IsGroup && Passes(f => t.GetTaskFieldText(f, t.ParentFile.OptionsViewDate.Default, t.ParentFile.Lang))));
            if (ShowSummaryRows)
            {
                foreach (Task task in passed.ToList())
                {
                    for (Task parent = task.ParentTask; parent != null; parent = parent.ParentTask)
                    {
                        passed.Add(parent);
                    }
                }
            }
            return new ArrayList(tasks.OfType<Task>().Where(passed.Contains));
        }

        public ClassType Type { get; set; }

        public bool RequestValues { get; set; }

        /// <summary>
        /// Also shows the summary tasks above the tasks that pass.
        /// </summary>
        public bool ShowSummaryRows { get; set; }

        public ArrayList Rows { get; set; } = new ArrayList();

        public object Clone()
        {
            var clone = (Filter)MemberwiseClone();
            clone.Rows = new ArrayList(Rows.Cast<Row>().Select(r => new Row
            {
                Field = r.Field,
                Test = r.Test,
                Values = new ArrayList(r.Values.Cast<FilterValue>().Select(v => new FilterValue { Value = v.Value, Prompt = v.Prompt, ValueType = v.ValueType })),
            }));
            return clone;
        }

        internal bool Passes(Func<int, string> fieldText)
        {
            return Rows.Cast<Row>().All(r => r.Passes(fieldText(r.Field)));
        }

        public class Row
        {
            public int Field { get; set; }

            public FilterTest Test { get; set; }

            public ArrayList Values { get; set; } = new ArrayList();

            internal bool Passes(string text)
            {
                string[] values = Values.Cast<FilterValue>().Select(v => v.Value ?? string.Empty).ToArray();
                text = text ?? string.Empty;
                switch (Test)
                {
                    case FilterTest.Equals: return Compare(text, values[0]) == 0;
                    case FilterTest.NotEquals: return Compare(text, values[0]) != 0;
                    case FilterTest.GreaterThan: return Compare(text, values[0]) > 0;
                    case FilterTest.LessThan: return Compare(text, values[0]) < 0;
                    default: return text.IndexOf(values[0], StringComparison.CurrentCultureIgnoreCase) >= 0;
                }
            }
        }

        /// <summary>
        /// Texts that both read as numbers (a unit after the number is ignored) or as
        /// dates compare as such; others compare as text, ignoring case.
        /// </summary>
        internal static int Compare(string a, string b)
        {
            if (Number(a) is decimal x && Number(b) is decimal y)
            {
                return x.CompareTo(y);
            }
            if (DateTime.TryParse(a, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime d1)
                && DateTime.TryParse(b, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime d2))
            {
                return d1.CompareTo(d2);
            }
            return string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
        }

        private static decimal? Number(string text)
        {
            Match m = number.Match(text.Trim());
            return m.Success && !m.Groups[2].Value.Any(char.IsDigit) ? decimal.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : (decimal?)null;
        }
    }

    /// <summary>
    /// A value of a filter row; Prompt is the question asked for it when the filter requests values.
    /// </summary>
    public class FilterValue
    {
        /// <summary>
        /// A constant value, or one asked for (Prompt) when the filter is applied.
        /// </summary>
        public enum ValueTypes
        {
            Constant,
            Interactive,
        }

        public ValueTypes ValueType { get; set; }

        public string Value { get; set; }

        public string Prompt { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTra.Support.Collections;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// A grouping of a view's rows by the text of one field (Field, a field ID; -1 for no
    /// grouping). A negative ID marks a group not numbered yet.
    /// </summary>
    public class Group
    {
        public int ID { get; set; } = -1;

        public string Name { get; set; }

        /// <summary>
        /// The name of a built-in group in English, whatever the language.
        /// </summary>
        public string EnglishName { get; set; } = string.Empty;

        public ClassType Type { get; set; }

        public int Field { get; set; } = -1;

        /// <summary>
        /// Groups the assignments under each row too (only the usage views show them).
        /// </summary>
        public bool GroupAssignments { get; set; }

        public bool IsNoGroup => Field < 0;

        /// <summary>
        /// The title of the field the rows are grouped by.
        /// </summary>
        public string FieldName(Lang lang)
        {
            List<string> titles = Type == ClassType.Resource ? new ColumnTitles(lang).RESOURCE_COLUMNS : new ColumnTitles(lang).TASK_COLUMNS;
            return Field >= 0 && Field < titles.Count ? titles[Field] : null;
        }

        /// <summary>
        /// The items with a title row before each group of items with the same field text,
        /// groups in the order of their texts; the items as they are for no grouping.
        /// </summary>
        public ArrayList GroupList(ArrayList items, MPPFile file, string viewName)
        {
            if (IsNoGroup)
            {
                return items;
            }
            int dateFormat = file.OptionsViewDate.Default;
            Func<object, string> text = item => (item is Resource r ? r.GetResourceFieldText(Field, dateFormat, file.Lang) : ((Task)item).GetTaskFieldText(Field, dateFormat, file.Lang)) ?? string.Empty;
            var result = new ArrayList();
            foreach (var group in items.Where(i => !(i is Task t && t.IsGroup) && !(i is Resource r && r.IsGroup)).GroupBy(text).OrderBy(g => g.Key, Comparer<string>.Create(Filter.Compare)))
            {
                string title = FieldName(file.Lang) + ": " + group.Key;
                result.Add(Type == ClassType.Resource ? (object)new Resource(file) { IsGroup = true, UniqueID = -1, Name = title } : new Task(file) { IsGroup = true, UniqueID = -1, Name = title });
                result.AddRange(group);
            }
            return result;
        }
    }
}

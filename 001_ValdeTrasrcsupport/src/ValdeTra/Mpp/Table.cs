using System.Linq;
using ValdeTra.Support.Collections;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// A table: the columns a sheet shows, for tasks or (ResourceFlag) for resources. A negative
    /// ID marks a table not numbered yet.
    /// </summary>
    public class Table
    {
        /// <summary>
        /// The columns of the built-in tables by English name: field ID and width.
        /// </summary>
        private static readonly (string name, bool resource, (int field, int width)[] columns)[] standard =
        {
            ("Entry", false, new[] { (23, 6), (14, 30), (29, 10), (35, 15), (36, 15), (47, 12), (49, 20) }),
            ("Entry", true, new[] { (0, 6), (1, 25), (3, 15), (4, 12) }),
            ("Usage", false, new[] { (23, 6), (14, 30), (0, 10), (29, 10), (35, 15), (36, 15) }),
            ("Usage", true, new[] { (0, 6), (1, 25), (13, 10) }),
        };

        public Table()
        {
        }

        /// <summary>
        /// A table of the given name; a built-in one (Entry, Usage) gets its standard columns,
        /// titled in the language, and its English name.
        /// </summary>
        public Table(string name, bool resourceFlag, Lang lang)
        {
            Name = name;
            ResourceFlag = resourceFlag;
            var definition = standard.FirstOrDefault(s => s.name == name && s.resource == resourceFlag);
            if (definition.columns == null)
            {
                return;
            }
            EnglishName = name;
            foreach (var (field, width) in definition.columns)
            {
                addColumn(new Column(this, field, width, 1, field == 14 || field == 1 ? 1 : 2, string.Empty, true, false));
            }
        }

        public int ID { get; set; } = -1;

        public string Name { get; set; }

        /// <summary>
        /// The name of a built-in table in English, whatever the language; empty for one the
        /// user made.
        /// </summary>
        public string EnglishName { get; set; } = string.Empty;

        public bool ResourceFlag { get; set; }

        public bool ShowInMenu { get; set; } = true;

        /// <summary>
        /// The date format ID of the table's dates; 255 for the project's default.
        /// </summary>
        public int DateFormat { get; set; } = 255;

        /// <summary>
        /// The rows grow to fit their text.
        /// </summary>
        public bool AutoAdjust { get; set; }

        /// <summary>
        /// The lines of text a row shows.
        /// </summary>
        public int RowHeight { get; set; } = 1;

        public ArrayList Columns { get; private set; } = new ArrayList();

        /// <summary>
        /// Set on a table that shows a comparison of project versions, whose cells are not edited.
        /// </summary>
        public bool Compare { get; set; }

        public bool IsCompare()
        {
            return Compare;
        }

        public void addColumn(Column column)
        {
            column.ParentTable = this;
            Columns.Add(column);
        }

        /// <summary>
        /// A copy with copies of the columns, so editing it leaves this table as it is; the copy
        /// is not numbered yet.
        /// </summary>
        public object Clone()
        {
            var clone = (Table)MemberwiseClone();
            clone.ID = -1;
            clone.EnglishName = string.Empty;
            clone.Columns = new ArrayList();
            foreach (Column column in Columns)
            {
                clone.addColumn(column.Clone());
            }
            return clone;
        }
    }

    /// <summary>
    /// A column of a table: the field it shows (FieldType, a field ID), its width in characters,
    /// its title (empty for the field's own) and the alignment of title and data (1 left,
    /// 2 centre, 3 right).
    /// </summary>
    public class Column
    {
        public Column(Table table)
        {
            ParentTable = table;
        }

        public Column(Table table, int fieldType, int width, int alignTitle, int alignData, string title, bool headerWrapping, bool contentWrapping)
        {
            ParentTable = table;
            FieldType = fieldType;
            Width = width;
            AlignTitle = alignTitle;
            AlignData = alignData;
            Title = title;
            HeaderWrapping = headerWrapping;
            ContentWrapping = contentWrapping;
        }

        public Table ParentTable { get; set; }

        public int FieldType { get; set; }

        public int Width { get; set; } = 10;

        public string Title { get; set; } = string.Empty;

        public int AlignTitle { get; set; } = 1;

        public int AlignData { get; set; } = 2;

        public bool HeaderWrapping { get; set; } = true;

        public bool ContentWrapping { get; set; }

        public Column Clone()
        {
            return (Column)MemberwiseClone();
        }
    }

    /// <summary>
    /// A field as the lists of fields show it: its ID, its title and, when the user renamed it,
    /// the custom name (then listed as "custom name (title)").
    /// </summary>
    public class ColumnTitle
    {
        public ColumnTitle(int id, string name, string customName)
        {
            ID = id;
            Name = name;
            CustomName = customName;
        }

        public int ID { get; }

        public string Name { get; }

        public string CustomName { get; }

        public bool HasCustom => !string.IsNullOrEmpty(CustomName);

        public override string ToString()
        {
            return HasCustom ? CustomName + " (" + Name + ")" : Name;
        }
    }

    /// <summary>
    /// Sorts names as people read them: text compared without case, with runs of digits compared
    /// as numbers ("Table 2" before "Table 10").
    /// </summary>
    public class NamesComparer : System.Collections.IComparer, System.Collections.Generic.IComparer<object>
    {
        public int Compare(object x, object y)
        {
            string a = x?.ToString() ?? string.Empty;
            string b = y?.ToString() ?? string.Empty;
            int i = 0, j = 0;
            while (i < a.Length && j < b.Length)
            {
                if (char.IsDigit(a[i]) && char.IsDigit(b[j]))
                {
                    int si = i, sj = j;
                    while (i < a.Length && char.IsDigit(a[i])) i++;
                    while (j < b.Length && char.IsDigit(b[j])) j++;
                    int result = decimal.Parse(a.Substring(si, i - si)).CompareTo(decimal.Parse(b.Substring(sj, j - sj)));
                    if (result != 0)
                    {
                        return result;
                    }
                    continue;
                }
                int c = string.Compare(a[i].ToString(), b[j].ToString(), System.StringComparison.CurrentCultureIgnoreCase);
                if (c != 0)
                {
                    return c;
                }
                i++;
                j++;
            }
            return (a.Length - i).CompareTo(b.Length - j);
        }
    }
}

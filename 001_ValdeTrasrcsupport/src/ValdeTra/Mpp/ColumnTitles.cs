using System.Collections.Generic;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// The language keys of the column titles, by field ID (MS Project's field numbers); null
    /// where the program has no such column. An instance holds the titles in one language.
    /// </summary>
    public class ColumnTitles
    {
        private static readonly (int field, string key, string english)[] taskColumns =
        {
            (0, "kColumn_Work", "Work"), (14, "kColumn_Name", "Task Name"), (22, "kColumn_UniqueID", "Unique ID"), (23, "kColumn_ID", "ID"),
            (29, "kColumn_Duration", "Duration"), (32, "kColumn_PercentComplete", "% Complete"), (35, "kColumn_Start", "Start"),
            (36, "kColumn_Finish", "Finish"), (47, "kColumn_Predecessors", "Predecessors"), (49, "kColumn_ResourceNames", "Resource Names"),
            (51, "kColumn_Text1", "Text1"), (84, "kColumn_Project", "Project"), (85, "kColumn_OutlineLevel", "Outline Level"), (94, "kColumn_Notes", "Notes"),
            (416, "kColumn_OutlineCode1", "Outline Code1"), (418, "kColumn_OutlineCode2", "Outline Code2"), (420, "kColumn_OutlineCode3", "Outline Code3"),
            (422, "kColumn_OutlineCode4", "Outline Code4"), (424, "kColumn_OutlineCode5", "Outline Code5"), (426, "kColumn_OutlineCode6", "Outline Code6"),
            (428, "kColumn_OutlineCode7", "Outline Code7"), (430, "kColumn_OutlineCode8", "Outline Code8"), (432, "kColumn_OutlineCode9", "Outline Code9"),
            (434, "kColumn_OutlineCode10", "Outline Code10"),
        };

        private static readonly (int field, string key, string english)[] resourceColumns =
        {
            (0, "kColumn_ID", "ID"), (1, "kColumn_Name", "Resource Name"), (3, "kColumn_Group", "Group"), (4, "kColumn_MaxUnits", "Max. Units"),
            (13, "kColumn_Work", "Work"), (36, "kColumn_Text1", "Text1"),
        };

        public static readonly string[] TASK_COLUMNS_KEYS = Keys(435, taskColumns);

        public static readonly string[] RESOURCE_COLUMNS_KEYS = Keys(37, resourceColumns);

        /// <summary>
        /// The column titles in the language (English where it has no text), by field ID.
        /// </summary>
        public ColumnTitles(Lang lang)
        {
            TASK_COLUMNS = Titles(435, taskColumns, lang);
            RESOURCE_COLUMNS = Titles(37, resourceColumns, lang);
        }

        public List<string> TASK_COLUMNS { get; }

        public List<string> RESOURCE_COLUMNS { get; }

        private static string[] Keys(int length, (int field, string key, string english)[] columns)
        {
            var result = new string[length];
            foreach (var (field, key, _) in columns)
            {
                result[field] = key;
            }
            return result;
        }

        private static List<string> Titles(int length, (int field, string key, string english)[] columns, Lang lang)
        {
            var result = new List<string>(new string[length]);
            foreach (var (field, key, english) in columns)
            {
                result[field] = lang != null && lang.HasKey(key) ? lang.ValueForKey(key) : english;
            }
            return result;
        }
    }

    /// <summary>
    /// A field the user renamed (an extended attribute's alias in MS Project XML).
    /// </summary>
    public class CustomField
    {
        /// <summary>
        /// How a custom field's values are kept: typed in freely, or picked from a lookup table.
        /// </summary>
        public enum CustomAttributes
        {
            None,
            Lookup,
        }

        public CustomAttributes CustomAttribute { get; set; }

        public string Name { get; set; }
    }
}

using System.Collections.Generic;
using System.Linq;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// The language keys of the column titles, by field ID (MS Project's field numbers); null
    /// where the program has no such column. An instance holds the titles in one language.
    /// </summary>
    public class ColumnTitles
    {
        public static readonly string[] TASK_COLUMNS_KEYS = Keys(95,
            (14, "kColumn_Name"), (22, "kColumn_UniqueID"), (23, "kColumn_ID"), (29, "kColumn_Duration"),
            (32, "kColumn_PercentComplete"), (35, "kColumn_Start"), (36, "kColumn_Finish"), (49, "kColumn_ResourceNames"),
            (51, "kColumn_Text1"), (84, "kColumn_Project"), (85, "kColumn_OutlineLevel"), (94, "kColumn_Notes"));

        public static readonly string[] RESOURCE_COLUMNS_KEYS = Keys(37,
            (0, "kColumn_ID"), (1, "kColumn_Name"), (3, "kColumn_Group"), (4, "kColumn_MaxUnits"), (36, "kColumn_Text1"));

        public ColumnTitles(Lang lang)
        {
            TASK_COLUMNS = TASK_COLUMNS_KEYS.Select(key => key == null ? null : lang.ValueForKey(key)).ToList();
            RESOURCE_COLUMNS = RESOURCE_COLUMNS_KEYS.Select(key => key == null ? null : lang.ValueForKey(key)).ToList();
        }

        /// <summary>
        /// The task column titles by field ID; null where the program has no such column.
        /// </summary>
        public List<string> TASK_COLUMNS { get; }

        public List<string> RESOURCE_COLUMNS { get; }

        private static string[] Keys(int length, params (int field, string key)[] keys)
        {
            var result = new string[length];
            foreach (var (field, key) in keys)
            {
                result[field] = key;
            }
            return result;
        }
    }

    /// <summary>
    /// A field the user renamed (an extended attribute's alias in MS Project XML).
    /// </summary>
    public class CustomField
    {
        public string Name { get; set; }
    }
}

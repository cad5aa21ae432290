using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// The custom fields of tasks and resources by MS Project field number (the low 16 bits of
    /// the field id): the property each one is kept in and its type.
    /// </summary>
    public static class MPPFields
    {
        /// <summary>
        /// The first field ID of the enterprise custom fields a project server defines.
        /// </summary>
        public const int EnterpriseFieldBase = 0x8000;

        /// <summary>
        /// Whether the field is an enterprise custom field.
        /// </summary>
        public static bool IsECF(int fieldId)
        {
            return fieldId >= EnterpriseFieldBase;
        }

        private static readonly Dictionary<int, string> taskFields = new Dictionary<int, string>
        {
            { 51, "Text1" }, { 52, "Start1" }, { 53, "Finish1" }, { 54, "Text2" }, { 55, "Start2" },
            { 56, "Finish2" }, { 57, "Text3" }, { 58, "Start3" }, { 59, "Finish3" }, { 60, "Text4" },
            { 61, "Start4" }, { 62, "Finish4" }, { 63, "Text5" }, { 64, "Start5" }, { 65, "Finish5" },
            { 66, "Text6" }, { 67, "Text7" }, { 68, "Text8" }, { 69, "Text9" }, { 70, "Text10" },
            { 72, "Flag1" }, { 73, "Flag2" }, { 74, "Flag3" }, { 75, "Flag4" }, { 76, "Flag5" },
            { 77, "Flag6" }, { 78, "Flag7" }, { 79, "Flag8" }, { 80, "Flag9" }, { 81, "Flag10" },
            { 87, "Number1" }, { 88, "Number2" }, { 89, "Number3" }, { 90, "Number4" }, { 91, "Number5" },
            { 103, "Duration1" }, { 104, "Duration2" }, { 105, "Duration3" }, { 106, "Cost1" },
            { 107, "Cost2" }, { 108, "Cost3" }, { 258, "Cost4" }, { 259, "Cost5" }, { 260, "Cost6" },
            { 261, "Cost7" }, { 262, "Cost8" }, { 263, "Cost9" }, { 264, "Cost10" }, { 265, "Date1" },
            { 266, "Date2" }, { 267, "Date3" }, { 268, "Date4" }, { 269, "Date5" }, { 270, "Date6" },
            { 271, "Date7" }, { 272, "Date8" }, { 273, "Date9" }, { 274, "Date10" }, { 275, "Duration4" },
            { 276, "Duration5" }, { 277, "Duration6" }, { 278, "Duration7" }, { 279, "Duration8" },
            { 280, "Duration9" }, { 281, "Duration10" }, { 282, "Start6" }, { 283, "Finish6" },
            { 284, "Start7" }, { 285, "Finish7" }, { 286, "Start8" }, { 287, "Finish8" }, { 288, "Start9" },
            { 289, "Finish9" }, { 290, "Start10" }, { 291, "Finish10" }, { 292, "Flag11" },
            { 293, "Flag12" }, { 294, "Flag13" }, { 295, "Flag14" }, { 296, "Flag15" }, { 297, "Flag16" },
            { 298, "Flag17" }, { 299, "Flag18" }, { 300, "Flag19" }, { 301, "Flag20" }, { 302, "Number6" },
            { 303, "Number7" }, { 304, "Number8" }, { 305, "Number9" }, { 306, "Number10" },
            { 307, "Number11" }, { 308, "Number12" }, { 309, "Number13" }, { 310, "Number14" },
            { 311, "Number15" }, { 312, "Number16" }, { 313, "Number17" }, { 314, "Number18" },
            { 315, "Number19" }, { 316, "Number20" }, { 317, "Text11" }, { 318, "Text12" },
            { 319, "Text13" }, { 320, "Text14" }, { 321, "Text15" }, { 322, "Text16" }, { 323, "Text17" },
            { 324, "Text18" }, { 325, "Text19" }, { 326, "Text20" }, { 327, "Text21" }, { 328, "Text22" },
            { 329, "Text23" }, { 330, "Text24" }, { 331, "Text25" }, { 332, "Text26" }, { 333, "Text27" },
            { 334, "Text28" }, { 335, "Text29" }, { 336, "Text30" }, { 416, "OutlineCode1" },
            { 418, "OutlineCode2" }, { 420, "OutlineCode3" }, { 422, "OutlineCode4" },
            { 424, "OutlineCode5" }, { 426, "OutlineCode6" }, { 428, "OutlineCode7" },
            { 430, "OutlineCode8" }, { 432, "OutlineCode9" }, { 434, "OutlineCode10" },
        };

        private static readonly Dictionary<int, string> resourceFields = new Dictionary<int, string>
        {
            { 3, "Group" },
        };

        private static PropertyInfo Property(int propid, ClassType type)
        {
            string name;
            Dictionary<int, string> fields = type == ClassType.Task ? taskFields : resourceFields;
            return fields.TryGetValue(propid, out name) ? (type == ClassType.Task ? typeof(Task) : typeof(Resource)).GetProperty(name) : null;
        }

        /// <summary>
        /// The type of the field's values, or null for a field that is not known.
        /// </summary>
        public static Type GetType(int propid, ClassType type)
        {
            return Property(propid, type)?.PropertyType;
        }

        public static void SetTaskPropertyValue(int propid, Task task, object value)
        {
            Property(propid, ClassType.Task)?.SetValue(task, value);
        }

        public static void SetResourcePropertyValue(int propid, Resource resource, object value)
        {
            Property(propid, ClassType.Resource)?.SetValue(resource, value);
        }

        /// <summary>
        /// The value of a task's custom field: an amount as MPPCost, other text as it is; null when
        /// the task has no value for it.
        /// </summary>
        public static object GetTaskPropertyValue(int fieldId, Task task)
        {
            if (!task.CustomValues.TryGetValue(fieldId, out string text))
            {
                return null;
            }
            return decimal.TryParse(text, NumberStyles.Currency, CultureInfo.CurrentCulture, out decimal cost) ? new MPPCost(task.ParentFile, cost) : (object)text;
        }
    }
}

using System.Collections.Generic;
using System.Text.RegularExpressions;

using ValdeTra.Mpp;

namespace VelvarioExportToExcelSharedProject
{
    public static class Utils
    {
        /// <summary>
        /// The fields offered for assignment rows, in the order GetAssignmentsColumnNames names
        /// them: the task's ID, name, start and finish, then the resource's ID, name and group.
        /// </summary>
        public static readonly List<ColumnIdAndType> AssignmentColumns = new List<ColumnIdAndType>
        {
            new ColumnIdAndType() { ColumnId = 23, Type = ClassType.Task },
            new ColumnIdAndType() { ColumnId = 14, Type = ClassType.Task },
            new ColumnIdAndType() { ColumnId = 35, Type = ClassType.Task },
            new ColumnIdAndType() { ColumnId = 36, Type = ClassType.Task },
            new ColumnIdAndType() { ColumnId = 0, Type = ClassType.Resource },
            new ColumnIdAndType() { ColumnId = 1, Type = ClassType.Resource },
            new ColumnIdAndType() { ColumnId = 3, Type = ClassType.Resource },
        };

        /// <summary>
        /// The worksheet header for a field name: each run of white space becomes one
        /// underscore, e.g. "Resource Names" gives "Resource_Names".
        /// </summary>
        public static string GetColumnNameForExcel(string columnName)
        {
            return Regex.Replace(columnName.Trim(), @"\s+", "_");
        }

        /// <summary>
        /// The name a task field shows in the file: its custom name where the user gave one.
        /// </summary>
        public static string GetTaskColumnName(MPPFile file, int fieldId)
        {
            return GetName(file.ColumnsTask[fieldId]);
        }

        public static string GetResourceColumnName(MPPFile file, int fieldId)
        {
            return GetName(file.ColumnsResource[fieldId]);
        }

        /// <summary>
        /// One name for each entry of columns, in the same order: the field's name after the
        /// name of its kind (task or resource), e.g. "Task Name" and "Resource Name".
        /// </summary>
        public static List<string> GetAssignmentsColumnNames(MPPFile file, List<ColumnIdAndType> columns)
        {
            List<string> names = new List<string>();
            foreach (ColumnIdAndType column in columns)
            {
                if (column.Type == ClassType.Task)
                {
                    names.Add(file.Lang.ValueForKey("kTask") + " " + GetTaskColumnName(file, column.ColumnId));
                }
                else
                {
                    names.Add(file.Lang.ValueForKey("kResource") + " " + GetResourceColumnName(file, column.ColumnId));
                }
            }
            return names;
        }

        private static string GetName(ColumnTitle title)
        {
            return title.HasCustom ? title.CustomName : title.Name;
        }
    }
}

using System.Collections.Generic;
using System.Linq;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// Task update: the task fields the team members may edit when the project is shared with
    /// them.
    /// </summary>
    public partial class MPPFile
    {
        /// <summary>
        /// The fields Task.SetField and Resource.SetField read from the text of a cell.
        /// </summary>
        private static readonly int[] taskTextFields = { 14, 29, 32, 35, 36, 47, 49, 85, 94 };

        private static readonly int[] resourceTextFields = { 1, 3, 4 };

        /// <summary>
        /// The IDs of the task fields marked as editable by the team members.
        /// </summary>
        public List<int> TaskUpdateEditableTaskFields { get; } = new List<int>();

        /// <summary>
        /// Whether a field of that kind of item can be set from the text of its cell.
        /// </summary>
        public static bool IsFieldEditable(ClassType type, int fieldId)
        {
            switch (type)
            {
                case ClassType.Task: return taskTextFields.Contains(fieldId);
                case ClassType.Resource: return resourceTextFields.Contains(fieldId);
                default: return false;
            }
        }
    }
}

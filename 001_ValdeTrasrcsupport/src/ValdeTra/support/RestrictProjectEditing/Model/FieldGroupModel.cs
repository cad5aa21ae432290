using System.Collections.Generic;
using ValdeTra.Mpp;

namespace ValdeTra.support.RestrictProjectEditing.Model
{
    /// <summary>
    /// A named group of task or resource fields (by field ID) that may be edited with the
    /// group's password, by the team members its access data names.
    /// </summary>
    public class FieldGroupModel
    {
        public string GroupName { get; set; }

        public ClassType Type { get; set; }

        public List<int> FieldList { get; set; } = new List<int>();

        public AccessDataModel AccessDataModel { get; set; } = new AccessDataModel();

        /// <summary>
        /// The team members may edit these fields only on the tasks assigned to them.
        /// </summary>
        public bool EditOnlyAssignedTask { get; set; }
    }
}

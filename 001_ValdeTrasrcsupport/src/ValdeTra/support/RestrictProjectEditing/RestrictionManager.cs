using System.Collections.Generic;
using ValdeTra.support.RestrictProjectEditing.Model;

namespace ValdeTra.support.RestrictProjectEditing
{
    /// <summary>
    /// The project's editing restrictions: the field groups that take a password to edit.
    /// </summary>
    public class RestrictionManager
    {
        public List<FieldGroupModel> AllowEditFieldGroups { get; set; } = new List<FieldGroupModel>();

        public bool AreAnyRestriction => AllowEditFieldGroups.Count > 0;
    }
}

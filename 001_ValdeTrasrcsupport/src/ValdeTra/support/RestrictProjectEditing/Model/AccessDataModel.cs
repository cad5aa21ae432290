using System.Collections.Generic;

namespace ValdeTra.support.RestrictProjectEditing.Model
{
    /// <summary>
    /// Who may edit a field group: anyone with the password, or the team members listed.
    /// </summary>
    public class AccessDataModel
    {
        public string Password { get; set; } = string.Empty;

        public List<string> TeamMemberEmails { get; set; } = new List<string>();
    }
}

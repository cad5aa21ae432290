namespace Velvario.TeamScheduling.API.Models
{
    /// <summary>
    /// A project of the team's work schedule. GUID is the project's Drive365 file id, or
    /// "local-file" for a project that is not stored there.
    /// </summary>
    public class TeamProject
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string GUID { get; set; }
    }
}

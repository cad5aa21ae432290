namespace Velvario.TeamScheduling.API.Models
{
    /// <summary>
    /// A task of the team's work schedule: the project it belongs to and its unique id there.
    /// </summary>
    public class TeamTask
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string TeamProjectId { get; set; }

        public int TaskUniqueId { get; set; }

        public decimal PercentComplete { get; set; }
    }
}

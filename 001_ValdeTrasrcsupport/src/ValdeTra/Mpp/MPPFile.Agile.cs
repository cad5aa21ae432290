using ValdeTra.src.mpp.Agile;

namespace ValdeTra.Mpp
{
    public partial class MPPFile
    {
        /// <summary>
        /// How the project is run: Scrum and Kanban show their ribbon tabs, Other shows neither.
        /// The other values name the kinds of new project the program starts from.
        /// </summary>
        public enum AgileMethodologies
        {
            Other,
            Scrum,
            Kanban,
            Waterfall,
            Hybrid,
            Agile7,
            simpleTask,
            UNDEFINED,
        }

        public AgileMethodologies AgileMethodology { get; set; } = AgileMethodologies.Other;

        public Sprints Sprints => sprints ?? (sprints = new Sprints(this));

        private Sprints sprints;

        public BoardColumns BoardColumns => boardColumns ?? (boardColumns = new BoardColumns(this));

        private BoardColumns boardColumns;
    }
}

using ValdeTra.src.support.ProjectGoals;

namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>Contains InfoItem objects</summary>
    public class InfoItems : GridItems
    {
        /// <summary>Initializes a new instance of the <see cref="InfoItems" /> class.</summary>
        public InfoItems()
        {
        }
    }
}

using System.ComponentModel;

namespace Velvario.HReports
{
    /// <summary>
    /// The reports built over the open project; disposed with the project they were built on.
    /// </summary>
    public class HReports : Component
    {
    }
}

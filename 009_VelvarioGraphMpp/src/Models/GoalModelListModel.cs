using ValdeTra.Mpp;
using ValdeTra.src.support.ProjectGoals;
using System.Globalization;

namespace Velvario.Graph.Mpp.Models
{
    public class GoalModelListModel
    {
        public string GoalsList { get; set; }  // Goals display list

        public int Count { get; set; }  // Goals Count

        /// <summary>
        /// Format a cost string for this culture
        /// </summary>
        public static string ToMppCostString(MPPFile file, decimal cost)
        {
            // Currency text in the current thread culture, matching the goal cost strings.
            return new MPPCost(file, cost).Cost.ToString("C", CultureInfo.CurrentCulture);
        }
    }
}

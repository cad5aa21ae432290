/*
 * Plain chart payload: category labels, named series that each hold an array of numbers, and an
 * Error, with no logic.
 */
namespace Velvario.Reports.SharedModels.Models.ReportData
{
    public class ChartData
    {
        public string[] Categories { get; set; }

        public ChartDataSeries[] Series { get; set; }

        public Error Error { get; set; }
    }

    public class ChartDataSeries
    {
        public string Name { get; set; }

        public double[] Values { get; set; }
    }
}

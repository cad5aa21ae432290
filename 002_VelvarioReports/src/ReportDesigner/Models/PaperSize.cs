/*
 * Holds a paper size: a name with a width and a height, all fixed at construction.
 */
namespace Velvario.Reports.ReportDesigner.Models
{
	public sealed class PaperSize
	{
		public readonly string Name;

		public readonly double Width;

		public readonly double Height;


		public PaperSize(string name, double width, double height)
		{
			Name = name;
			Width = width;
			Height = height;
		}
	}
}

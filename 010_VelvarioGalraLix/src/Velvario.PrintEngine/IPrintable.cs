using System.Drawing;
using System.Drawing.Printing;

namespace Velvario.PrintEngine
{
    /// <summary>
    /// Something the print engine prints page by page.
    /// </summary>
    public interface IPrintable
    {
        string Name { get; }

        bool HasDataToPrint { get; }

        int NumberOfPages { get; }

        int NumberOfRows { get; }

        int NumberOfColumns { get; }

        PageSettings PageSettings { get; }

        bool IsPageBlank(int index);

        void SetPageIsBlank(int index);

        void ResetPagesCounters();

        /// <summary>
        /// Called once before the pages, with the printable area of a page.
        /// </summary>
        void PrintStart(RectangleF UsefullPageSize);

        void PrintPage(PrintPageEventArgs e, int index, bool isActualPrinting = false);

        void PrintEnd();
    }
}

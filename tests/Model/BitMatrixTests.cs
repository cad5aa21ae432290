/*
 * Checks how BitMatrix merges whole-row, whole-column and single-cell selections into one set of
 * cells.
 */
using ValdeTra.support.CopyPasteCutDelete;
using Xunit;

namespace GalraLix.Tests.Model
{
    public class BitMatrixTests
    {
        [Fact]
        public void SelectedRowsColumnsAndCellsAreListedOnceRowByRow()
        {
            var matrix = new BitMatrix(3, 3);
            matrix.SetColumn(2, true);
            matrix.SetRow(1, true);
            matrix.Set(1, 2, true);
            matrix.Set(2, 0, true);

            // Cells come out row by row, each only once even when it is set by row, column and
            // cell together. Row 2 holds its own cell and column 2.
            Assert.Equal(new[] { (0, 2), (1, 0), (1, 1), (1, 2), (2, 0), (2, 2) }, matrix.GetSelectedCells());
            Assert.Equal(new[] { true, false, true }, matrix.GetSharedBitMatrix()[2]);
        }
    }
}

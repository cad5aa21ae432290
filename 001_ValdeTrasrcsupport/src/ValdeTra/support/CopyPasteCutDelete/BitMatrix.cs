using System.Collections.Generic;

namespace ValdeTra.support.CopyPasteCutDelete
{
    /// <summary>
    /// The selected cells of a grid as one bit per row and column (rows first), the form in which
    /// a selection is copied, filled, validated and shared with the other users of a session.
    /// </summary>
    public class BitMatrix
    {
        private readonly bool[,] bits;

        public BitMatrix(int rows, int columns)
        {
            bits = new bool[rows, columns];
        }

        public void Set(int row, int column, bool value)
        {
            bits[row, column] = value;
        }

        public void SetRow(int row, bool value)
        {
            for (int column = 0; column < bits.GetLength(1); column++)
            {
                bits[row, column] = value;
            }
        }

        public void SetColumn(int column, bool value)
        {
            for (int row = 0; row < bits.GetLength(0); row++)
            {
                bits[row, column] = value;
            }
        }

        /// <summary>
        /// The set bits, row by row and left to right within a row.
        /// </summary>
        public IEnumerable<(int row, int col)> GetSelectedCells()
        {
            for (int row = 0; row < bits.GetLength(0); row++)
            {
                for (int column = 0; column < bits.GetLength(1); column++)
                {
                    if (bits[row, column])
                    {
                        yield return (row, column);
                    }
                }
            }
        }

        /// <summary>
        /// The bits as one array per row, the form a session sends to the server.
        /// </summary>
        public bool[][] GetSharedBitMatrix()
        {
            var shared = new bool[bits.GetLength(0)][];
            for (int row = 0; row < shared.Length; row++)
            {
                shared[row] = new bool[bits.GetLength(1)];
                for (int column = 0; column < shared[row].Length; column++)
                {
                    shared[row][column] = bits[row, column];
                }
            }
            return shared;
        }
    }
}

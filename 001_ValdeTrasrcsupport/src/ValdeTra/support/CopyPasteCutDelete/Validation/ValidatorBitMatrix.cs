using System.Collections.Generic;
using System.Linq;

namespace ValdeTra.support.CopyPasteCutDelete.Validation
{
    /// <summary>
    /// Whether selected cells can be copied or filled as one block.
    /// </summary>
    public static class ValidatorBitMatrix
    {
        /// <summary>
        /// The language key of the message for a selection that is not one block.
        /// </summary>
        public const string InvalidSelectionKey = "kCopyPaste_InvalidSelection";

        /// <summary>
        /// The selected columns, left to right, when every selected row has the same columns
        /// selected (rows and columns need not be next to each other); else a SelectionException.
        /// </summary>
        public static List<int> ValidateAndReturnColumns(BitMatrix selection)
        {
            var cells = selection.GetSelectedCells().ToList();
            List<int> columns = cells.Select(c => c.col).Distinct().OrderBy(c => c).ToList();
            if (cells.GroupBy(c => c.row).Any(row => row.Count() != columns.Count))
            {
                throw new SelectionException(InvalidSelectionKey);
            }
            return columns;
        }
    }
}

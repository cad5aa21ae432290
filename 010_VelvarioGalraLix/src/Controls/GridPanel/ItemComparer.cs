/*
 * Orders grid items in ascending order of the InfoItem ID field.
 */
using System.Collections.Generic;

namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>Compares two InfoItem objects</summary>
    public class ItemComparer : IComparer<GridItem>
    {
        public int Compare(GridItem mX, GridItem mY)
        {
            var x = mX as InfoItem;
            var y = mY as InfoItem;

            if (x != null && y != null)
            {
                if (x.ID < y.ID)
                    return -1;

                if (x.ID == y.ID)
                    return 0;

                if (x.ID > y.ID)
                    return 1;
            }

            // Reached when either item is not an InfoItem; such pairs compare as equal regardless
            // of their contents or IDs.
            return 0;
        }
    }
}

/*
 * Grid rows and tab containers that show project resource data in a grid panel. GeneralItem and
 * CostItem wrap a Resource and build each column's text when the string indexer reads it.
 * CustomFieldItems instead returns strings fixed at construction. The tab classes add nothing to
 * GridItems. CustomFieldItemComparer orders two InfoItem rows, or two CustomFieldItems rows, by
 * their ID. Every indexer setter discards its value, so the rows only display data.
 */
using System;
using System.Collections.Generic;
using Velvario.GalraLix.Controls.GridPanel;
using ValdeTra.Mpp;


namespace Velvario.GalraLix.Forms
{
    public class GeneralItem : GridItem
    {
        /// <summary>
        /// May be null, in which case every column of this row reads as an empty string.
        /// </summary>
        private readonly Resource mResource;

        public GeneralItem(Resource mResource)
        {
            this.mResource = mResource;
        }

        /// <summary>
        /// Column 1 is the resource's availability start and column 2 its end. Columns 0 and 3, and
        /// any other index, are blank.
        /// </summary>
        public override string this[int index]
        {
            get
            {
                string value = string.Empty;
                if (mResource != null)
                {
                    switch (index)
                    {
                        case 0:
                            value = "";
                            break;
                        case 1:
                            // A missing start date is replaced on the resource itself by an
                            // MPPDate at DateTime.MinValue. Reading the cell therefore changes the
                            // resource, and later reads find that stored date. DateTime.MinValue
                            // acts as the "no date" marker, so a resource without a start date
                            // shows "NA".
                            if (mResource.AvailableFrom == null)
                            {
                                mResource.AvailableFrom = new MPPDate(mResource.ParentFile, DateTime.MinValue);
                            }
                            if (mResource.AvailableFrom.Date == DateTime.MinValue)
                            {
                                value = "NA";
                            }
                            else
                            {
                                value = mResource.AvailableFrom.ToString();
                            }
                            break;
                        case 2:
                            // Same handling as column 1, applied to the availability end date.
                            if (mResource.AvailableTo == null)
                            {
                                mResource.AvailableTo = new MPPDate(mResource.ParentFile, DateTime.MinValue);
                            }
                            if (mResource.AvailableTo.Date == DateTime.MinValue)
                            {
                                value = "NA";
                            }
                            else
                            {
                                value = mResource.AvailableTo.ToString();
                            }
                            break;
                        case 3:
                            value = "";
                            break;
                        default:
                            value = "";
                            break;
                    }
                }
                return value;
            }
            set
            {
                // The row is read-only; assigned values are ignored.
            }
        }
    }

    public class GeneralTab : GridItems
    {
        public GeneralTab()
        {
        }
    }

    public class CostItem : GridItem
    {
        private readonly Resource mResource;

        public CostItem(Resource mResource)
        {
            this.mResource = mResource;
        }

        /// <summary>
        /// Columns 2 and 3 show the standard and overtime rates. Columns 0, 1 and 4, and any other
        /// index, return an empty string without reading the resource.
        /// </summary>
        public override string this[int index]
        {
            get
            {
                string value = string.Empty;
                switch (index)
                {
                    case 0:
                        break;
                    case 1:
                        value = "";
                        break;
                    case 2:
                        // For a resource where IsCost() is true, break leaves the value empty, so
                        // a cost resource shows blank rate cells rather than a rate.
                        if (mResource.IsCost())
                        {
                            break;
                        }
                        value = mResource.StandardRate.ToString();
                        break;
                    case 3:
                        // Same rule as column 2, so both rate columns are blank or filled
                        // together.
                        if (mResource.IsCost())
                        {
                            break;
                        }
                        value = mResource.OvertimeRate.ToString();
                        break;
                    case 4:
                        value = "";
                        break;
                    default:
                        value = "";
                        break;
                }
                return value;
            }
            set
            {
                // The row is read-only; assigned values are ignored.
            }
        }
    }

    public class CostATab : GridItems
    {
        public CostATab()
        {
        }
    }

    public class CostBTab : GridItems
    {
        public CostBTab()
        {
        }
    }

    public class CostCTab : GridItems
    {
        public CostCTab()
        {
        }
    }

    public class CostDTab : GridItems
    {
        public CostDTab()
        {
        }
    }

    public class CostETab : GridItems
    {
        public CostETab()
        {
        }
    }

    public class CustomFieldItemComparer : IComparer<GridItem>
    {
        /// <summary>
        /// Only pairs of the same row type are ordered, and only by their numeric ID.
        /// </summary>
        public int Compare(GridItem mX, GridItem mY)
        {
            InfoItem mXI = mX as InfoItem;
            InfoItem mYI = mY as InfoItem;
            if (mXI != null && mYI != null)
            {
                // Three-way comparison of the IDs. For example, IDs 3 and 7 give -1, so the row
                // with ID 3 sorts first.
                if (mXI.ID < mYI.ID) return -1;
                else if (mXI.ID == mYI.ID) return 0;
                else if (mXI.ID > mYI.ID) return 1;
            }
            CustomFieldItems mXC = mX as CustomFieldItems;
            CustomFieldItems mYC = mY as CustomFieldItems;
            if (mXC != null && mYC != null)
            {
                // CompareTo gives the same ordering as the explicit InfoItem comparison above.
                return mXC.ID.CompareTo(mYC.ID);
            }
            // Any other pair of rows is reported as equal.
            return 0;
        }
    }

    /// <summary>
    /// Row whose contents are fixed when it is built. Its ID is used only for ordering by
    /// CustomFieldItemComparer.
    /// </summary>
    public class CustomFieldItems : GridItem
    {
        public int ID { get { return mID; } }

        private readonly int mID;
        readonly string mLeft;
        readonly string mTitle;
        readonly string mValue;

        /// <summary>
        /// Title and value become the text of columns 1 and 2. The other column shows nothing.
        /// </summary>
        public CustomFieldItems(int mID, string mLeft, string mTitle, string mValue)
        {
            this.mID = mID;
            this.mLeft = mLeft;
            this.mTitle = mTitle;
            this.mValue = mValue;
        }

        public override string this[int index]
        {
            get
            {
                // An index outside 0 to 2 keeps string.Empty. A null title or value is returned as
                // null rather than as an empty string.
                string value = string.Empty;
                switch (index)
                {
                    case 0:
                        value = "";
                        break;
                    case 1:
                        value = mTitle;
                        break;
                    case 2:
                        value = mValue;
                        break;
                }
                return value;
            }
            set
            {
                // The row is read-only; assigned values are ignored.
            }
        }
    }

    public class CustomFieldTab : GridItems
    {
        public CustomFieldTab()
        {
        }
    }
}

/*
 * Hosts a LocationsList as a tool strip item, so the picker's list can pop up inside a
 * ToolStripDropDown. Assigning Items rebuilds the rows immediately, and focus given to the host is
 * passed on to the list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Velvario.GalraLix.src.Utils.SaveThisProject;

namespace Velvario.GalraLix.src.Controls.SaveThisProject.LocationPicker
{
    public class LocationsToolStrip : ToolStripControlHost
    {
        public List<RecentFolderItem> Items
        {
            get { return LocationsList.Items; }
            set
            {
                LocationsList.Items = value;
                LocationsList.ConstructList();
            }
        }

        public LocationsList LocationsList;

        public LocationsToolStrip() : base(new LocationsList())
        {
            LocationsList = (LocationsList) Control;
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            LocationsList?.Focus();
        }
    }
}

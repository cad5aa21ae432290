using ValdeTra.Mpp;
using ValdeTra.Support.Collections;

namespace Velvario.GalraLix.Screens.Resource_Usage
{
    /// <summary>
    /// The resource usage view: each resource followed by its assignments, with the work of every
    /// row over time.
    /// </summary>
    public class SResourceUsage : TimescaleScreen
    {
        public SResourceUsage() : base(new UsageChart())
        {
            Name = "SResourceUsage";
        }

        protected override ArrayList GetGridItems()
        {
            ArrayList items = new ArrayList();
            foreach (object item in View.AllResources)
            {
                items.Add(item);
                if (item is Resource resource)
                {
                    items.AddRange(resource.ResourceAssignments);
                }
            }
            return items;
        }

        public override void RefreshScreen(bool newItems, bool preserveFocus = false)
        {
            if (newItems)
            {
                InitGrid(View.ParentFile);
            }
            base.RefreshScreen(false, preserveFocus);
        }

        /// <summary>
        /// The selected resources; a selected assignment stands for its resource.
        /// </summary>
        public ArrayList GetSelectedResources()
        {
            ArrayList resources = new ArrayList();
            foreach (object item in GetSelectedItems())
            {
                object resource = item is ResourceAssignment assignment ? assignment.Resource : item;
                if (resource is Resource && !resources.Contains(resource))
                {
                    resources.Add(resource);
                }
            }
            return resources;
        }
    }
}

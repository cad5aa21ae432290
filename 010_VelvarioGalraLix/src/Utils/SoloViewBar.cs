using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.Utils
{
    /// <summary>
    /// The view bar at the left of the window: one entry per view, the last one More Views. A
    /// click on an entry switches the upper view to it, as the view selector does.
    /// </summary>
    public class SoloViewBar : ListView
    {
        public SoloViewBar()
        {
            this.Activation = ItemActivation.OneClick;
            this.BorderStyle = BorderStyle.None;
            this.Dock = DockStyle.Left;
            this.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.HideSelection = false;
            this.MultiSelect = false;
            this.View = View.LargeIcon;
            this.Width = 90;
        }

        protected override void OnItemActivate(EventArgs e)
        {
            base.OnItemActivate(e);
            if (SelectedItems.Count == 0)
            {
                return;
            }

            string viewName = SelectedItems[0].Text;
            if (viewName == Global.app.Lang.ValueForKey("kView_MoreViews"))
            {
                Global.app.buttonItemMoreViews_Click(null, EventArgs.Empty);
            }
            else
            {
                Global.app.SwitchToView(Global.app.GetCorrectCalendarViewName(viewName), true);
            }
        }
    }
}

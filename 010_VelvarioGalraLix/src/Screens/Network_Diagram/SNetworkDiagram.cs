/*
 * Shows the network diagram in a PanelNetwork that fills the control, and forwards clicks and
 * deletions to it. A new NetworkDiagram is built from AllTasks whenever the view is filled, or
 * refreshed with new items. A click with Shift or Control held adds to the selection instead of
 * replacing it.
 */
using System.Windows.Forms;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;

namespace Velvario.GalraLix.Screens.Network_Diagram
{
    /// <summary>
    /// The network diagram view. It hosts the panel that draws the diagram and keeps the modifier
    /// keys the panel reads.
    /// </summary>
    public class SNetworkDiagram : ScreenControl
    {
        /// <summary>
        /// These are read on mouse-down to decide whether a click extends the selection; nothing in
        /// this class sets them.
        /// </summary>
        public bool KeyShift;
        public bool KeyControl;

        internal readonly PanelNetwork panelNetwork;

        public SNetworkDiagram()
        {
            Name = "SNetworkDiagram";
            panelNetwork = new PanelNetwork();
            panelNetwork.Dock = DockStyle.Fill;
            panelNetwork.AutoScroll = true;
            // Scrolling changes AutoScrollPosition, which Draw uses as its offset, so the panel is
            // repainted.
            panelNetwork.Scroll += (sender, e) => panelNetwork.Invalidate();
            panelNetwork.MouseDown += PanelNetwork_MouseDown;
            Controls.Add(panelNetwork);
        }

        public override void Fill(MPPFile mFile, string ViewName)
        {
            base.Fill(mFile, ViewName);
            CreateDiagram();
        }

        public override void RefreshScreen(bool newItems, bool preserveFocus = false)
        {
            // With new items, the diagram is rebuilt from scratch and its selection is lost.
            // Otherwise the panel is only repainted.
            if (newItems)
            {
                SetAllTasks();
                CreateDiagram();
            }
            panelNetwork.Invalidate();
        }

        private void CreateDiagram()
        {
            // The new diagram takes the panel's zoom. The size reset makes the next Draw set the
            // scroll area.
            panelNetwork.networkDiagram = new NetworkDiagram(panelNetwork, AllTasks) { Zoom = panelNetwork.Zoom };
            panelNetwork.networkDiagram.SizePixelsReset();
            panelNetwork.Invalidate();
        }

        protected override void SetOptions()
        {
            base.SetOptions();
            CanFilter = true;
            CanDeleteTask = true;
            HasZoom = true;
        }

        private void PanelNetwork_MouseDown(object sender, MouseEventArgs e)
        {
            // Focusing the panel sends keyboard input to it.
            panelNetwork.Focus();
            if (panelNetwork.networkDiagram != null)
            {
                panelNetwork.networkDiagram.SelectAt(e.Location, KeyShift || KeyControl);
                panelNetwork.Invalidate();
            }
        }

        public override ArrayList GetSelectedItems()
        {
            return panelNetwork.networkDiagram != null ? panelNetwork.networkDiagram.SelectedTasks : new ArrayList();
        }

        public override bool DeleteItem()
        {
            // Returns false with nothing changed when there is no diagram, nothing is selected, or
            // ShowCannotEditSubproject returns true.
            if (panelNetwork.networkDiagram == null || GetSelectedItems().Count == 0 || ShowCannotEditSubproject())
            {
                return false;
            }
            // The edit control is hidden before the tasks are deleted and the diagram is rebuilt.
            panelNetwork.HideEditControl();
            panelNetwork.networkDiagram.DeleteSelectedTasks();
            return true;
        }
    }
}

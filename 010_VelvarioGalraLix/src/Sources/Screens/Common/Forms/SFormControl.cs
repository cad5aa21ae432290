using System;
using System.Drawing;
using System.Windows.Forms;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using Velvario.GalraLix.Screens;

namespace Velvario.GalraLix.Sources.Screens.Common.Forms
{
    /// <summary>
    /// A form view: the fields of one item at a time in the top panel, Next moving to the
    /// following item. In the lower pane of a split window the items are those selected above.
    /// </summary>
    public class SFormControl : ScreenControl
    {
        protected Panel pnlTopPanel;
        protected Panel pnlBottomPanel;
        protected Button btnNext;

        private ArrayList items = new ArrayList();
        private int itemIndex;

        public SFormControl()
        {
            pnlTopPanel = new Panel();
            pnlBottomPanel = new Panel();
            btnNext = new Button();
            SuspendLayout();

            btnNext.Name = "btnNext";
            btnNext.Size = new Size(75, 23);
            btnNext.Text = Global.lang != null ? Global.lang.ValueForKey("kFRMFormViews_Controls_Next") : "Next";
            btnNext.Click += BtnNext_Click;

            pnlTopPanel.Name = "pnlTopPanel";
            pnlTopPanel.Dock = DockStyle.Top;
            pnlTopPanel.Height = 140;
            pnlTopPanel.Controls.Add(btnNext);
            pnlTopPanel.Resize += (sender, e) => TopPanelResized(sender, e);

            pnlBottomPanel.Name = "pnlBottomPanel";
            pnlBottomPanel.Dock = DockStyle.Fill;
            pnlBottomPanel.Resize += (sender, e) => BottomPanelResized(sender, e);

            Controls.Add(pnlBottomPanel);
            Controls.Add(pnlTopPanel);
            ResumeLayout(false);
        }

        public int TopPanelHeight
        {
            get { return pnlTopPanel.Height; }
            set { pnlTopPanel.Height = value; }
        }

        public override void Fill(MPPFile mFile, string ViewName)
        {
            base.Fill(mFile, ViewName);
            ShowItems(View.ItemsType == ClassType.Resource ? View.AllResources : AllTasks);
        }

        public override void SetVisibleListItemsForLowerView(ArrayList items)
        {
            ShowItems(items ?? new ArrayList());
        }

        public override ArrayList GetSelectedItems()
        {
            ArrayList selected = new ArrayList();
            if (itemIndex < items.Count)
            {
                selected.Add(items[itemIndex]);
            }
            return selected;
        }

        private void ShowItems(ArrayList newItems)
        {
            items = newItems;
            itemIndex = 0;
            ShowItem();
        }

        private void ShowItem()
        {
            SetCurrentItem(itemIndex < items.Count ? items[itemIndex] : null);
            PopulateControls();
            FillTopPanel();
            SetControlsState();
        }

        /// <summary>
        /// Moves to the next item, back to the first after the last.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            if (items.Count == 0)
            {
                return;
            }
            itemIndex = (itemIndex + 1) % items.Count;
            ShowItem();
        }

        /// <summary>
        /// Takes the item shown; items of another kind show as none.
        /// </summary>
        protected virtual void SetCurrentItem(object item)
        {
        }

        protected virtual void PanelsResized(object sender, EventArgs e)
        {
            pnlTopPanel.Width = ClientSize.Width;
        }

        /// <summary>
        /// Keeps Next at the bottom right of the top panel.
        /// </summary>
        protected virtual void TopPanelResized(object sender, EventArgs e)
        {
            btnNext.Location = new Point(pnlTopPanel.Width - btnNext.Width - 10, pnlTopPanel.Height - btnNext.Height - 8);
        }

        protected virtual void BottomPanelResized(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the current item's values in the top panel.
        /// </summary>
        public virtual void FillTopPanel()
        {
        }

        /// <summary>
        /// Enables or disables the controls for the current item.
        /// </summary>
        public virtual void SetControlsState()
        {
        }

        /// <summary>
        /// Fills the lists the controls choose from.
        /// </summary>
        public virtual void PopulateControls()
        {
        }
    }
}

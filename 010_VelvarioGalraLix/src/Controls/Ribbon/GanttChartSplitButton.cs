/*
 * Builds a split button with a 40-pixel image on top whose main part and whose drop-down gallery
 * switch the application's view. The main click and the Gantt Chart tile share one handler, so
 * both open the Gantt chart. Each handler looks up the localized view title at click time and
 * passes it to SwitchToView. The name given to the constructor prefixes the gallery and tile
 * names, so each instance gets its own names. SetLanguage replaces the English texts set here with
 * the localized titles.
 */
using System;
using System.Drawing;

using DevComponents.DotNetBar;

using Velvario.GalraLix.Properties;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  The Gantt Chart split button shared by the Task and View tabs. Its main part switches to
    ///  the Gantt chart; its drop-down gallery holds the Gantt, Tracking Gantt and Risk views.
    ///</summary>
    internal class GanttChartSplitButton : LockableButtonItem
    {
        private GalleryContainer m_Gallery;
        private LockableButtonItem m_GanttChartGalleryButton;
        private LockableButtonItem m_TrackingGanttGalleryButton;
        private LockableButtonItem m_RiskGalleryButton;

        public GanttChartSplitButton(string name)
        {
            CanCustomize = false;
            HotForeColor = Color.Black;
            ImagePaddingVertical = 5;
            ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            ImageFixedSize = new Size(40, 40);
            IsInSubitemsGallery = false;
            // SplitButton separates the main click area from the 14-pixel drop-down part that
            // SubItemsExpandWidth sets.
            SplitButton = true;
            ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            SubItemsExpandWidth = 14;
            Name = name;
            Text = "Gantt Chart";
            Image = Resources.GanttChartView;
            ButtonTypeProperty = RibbonButtonItemType.GanttChart;
            IsPopoverButton = true;
            // A click on the main part of the button switches straight to the Gantt chart, with no
            // need to open the gallery.
            Click += new EventHandler(this.GanttChartButton_Click);

            // With EnableGalleryPopup off, the tiles stay inside the drop-down instead of opening
            // a separate popup; the minimum and default sizes are both 255 by 85.
            m_Gallery = new GalleryContainer()
            {
                MinimumSize = new Size(255, 85),
                DefaultSize = new Size(255, 85),
                EnableGalleryPopup = false,
                Name = name + "Gallery",
                Text = "Gantt Chart"
            };
            m_Gallery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            m_Gallery.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;

            // Tile names get the same prefix as the button, so two instances never share a tile
            // name.
            m_GanttChartGalleryButton = RibbonBarGroup.CreateGalleryTile(name + "GanttChartGalleryButton", "Gantt Chart", Resources.GanttChartView, RibbonButtonItemType.GanttChartGallery, "VIEWS");
            m_TrackingGanttGalleryButton = RibbonBarGroup.CreateGalleryTile(name + "TrackingGanttGalleryButton", "Tracking Gantt", Resources.TrackingGanttView, RibbonButtonItemType.TrackingGantt, "VIEWS");
            m_RiskGalleryButton = RibbonBarGroup.CreateGalleryTile(name + "RiskGalleryButton", "Risk", Resources.RiskView, RibbonButtonItemType.RiskView, "VIEWS");

            // The Gantt Chart tile reuses the main button's handler.
            m_GanttChartGalleryButton.Click += new EventHandler(this.GanttChartButton_Click);
            m_TrackingGanttGalleryButton.Click += new EventHandler(this.TrackingGanttGalleryButton_Click);
            m_RiskGalleryButton.Click += new EventHandler(this.RiskGalleryButton_Click);

            // Add order sets tile order.
            m_Gallery.SubItems.Add(m_GanttChartGalleryButton);
            m_Gallery.SubItems.Add(m_TrackingGanttGalleryButton);
            m_Gallery.SubItems.Add(m_RiskGalleryButton);
            // The gallery is the button's only sub-item.
            SubItems.AddRange(new BaseItem[] { m_Gallery });
        }

        public LockableButtonItem GanttChartGalleryButton
        {
            get { return m_GanttChartGalleryButton; }
        }

        public LockableButtonItem TrackingGanttGalleryButton
        {
            get { return m_TrackingGanttGalleryButton; }
        }

        public LockableButtonItem RiskGalleryButton
        {
            get { return m_RiskGalleryButton; }
        }

        public void SetLanguage()
        {
            // The main button and the first tile get the same title from the same key.
            Text = Global.app.CreateButtonTitle("kView_Gantt_Chart", 28, 80, "center", 0);
            m_GanttChartGalleryButton.Text = Global.app.CreateButtonTitle("kView_Gantt_Chart", 28, 80, "center", 0);
            m_TrackingGanttGalleryButton.Text = Global.app.CreateButtonTitle("kView_Tracking_Gantt", 28, 80, "center", 0);
            m_RiskGalleryButton.Text = Global.app.CreateButtonTitle("kView_Risk", 28, 80, "center", 0);
        }

        private void GanttChartButton_Click(object sender, EventArgs e)
        {
            // The title is looked up at click time, so it follows the language that is current at
            // that moment.
            Global.app.SwitchToView(Global.lang.ValueForKey("kView_Gantt_Chart"), true);
        }

        private void TrackingGanttGalleryButton_Click(object sender, EventArgs e)
        {
            Global.app.SwitchToView(Global.lang.ValueForKey("kView_Tracking_Gantt"), true);
        }

        /// <summary>
        /// SwitchToView itself asks to enable risk management when it is off.
        /// </summary>
        private void RiskGalleryButton_Click(object sender, EventArgs e)
        {
            Global.app.SwitchToView(Global.lang.ValueForKey("kView_Risk"), true);
        }
    }
}

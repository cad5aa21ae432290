using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using Velvario.GalraLix.Utils;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Base of the ribbon bar groups: a RibbonBar whose large buttons go straight into Items and
    ///  whose small half-size buttons sit in RibbonUserControl panels.
    ///</summary>
    public class RibbonBarGroup : RibbonBar
    {
        /// <summary>
        /// Adds the panel's container item after the items added so far, so add order is display
        /// order.
        /// </summary>
        protected void AddUserControl(RibbonUserControl userControl)
        {
            this.Items.Add(userControl.ControlContainer);
        }

        /// <summary>
        /// The bar settings every group shares. The title stays hidden; the text is the group's
        /// caption until SetRibbonLanguage replaces it.
        /// </summary>
        protected void InitializeRibbonBar(string name, string text)
        {
            this.AutoOverflowEnabled = false;
            this.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ContainerControlProcessDialogKey = true;
            this.Dock = DockStyle.Left;
            this.DragDropSupport = true;
            this.LicenseKey = Util.ButtonsGroupLicenseKey;
            this.Location = new Point(3, 0);
            this.Name = name;
            this.Style = eDotNetBarStyle.Windows7;
            this.TabIndex = 0;
            this.Text = text;
            this.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TitleVisible = false;
        }

        /// <summary>
        /// A large button with a 40 x 40 image above its text, as in the Team groups.
        /// </summary>
        protected static LockableButtonItem CreateLargeButton(string name, string text, Image image, RibbonButtonItemType type)
        {
            LockableButtonItem button = new LockableButtonItem();
            InitializeLargeButton(button, name, text, image, type);
            return button;
        }

        protected static void InitializeLargeButton(LockableButtonItem button, string name, string text, Image image, RibbonButtonItemType type)
        {
            button.CanCustomize = false;
            button.HotForeColor = Color.Black;
            button.ImagePaddingVertical = 5;
            button.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            button.ImageFixedSize = new Size(40, 40);
            button.IsInSubitemsGallery = false;
            button.SplitButton = false;
            button.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            button.Name = name;
            button.Text = text;
            button.SubItemsExpandWidth = 14;
            button.Image = image;
            button.ButtonTypeProperty = type;
        }

        /// <summary>
        /// An 85 x 85 tile of a drop-down gallery.
        /// </summary>
        internal static LockableButtonItem CreateGalleryTile(string name, string text, Image image, RibbonButtonItemType type, string category)
        {
            return new LockableButtonItem
            {
                Category = category,
                FixedSize = new Size(85, 85),
                HotForeColor = Color.Black,
                Image = image,
                ImageFixedSize = new Size(40, 40),
                ImagePaddingVertical = 5,
                ImagePosition = DevComponents.DotNetBar.eImagePosition.Top,
                IsInSubitemsGallery = true,
                ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near,
                Name = name,
                Text = text,
                SubItemsExpandWidth = 14,
                ButtonTypeProperty = type
            };
        }

        /// <summary>
        /// A half-size button: the top or bottom slot of a panel of the given width.
        /// </summary>
        protected static LeftImageLockableButtonItem CreateHalfSizeButton(int width, Bitmap image, bool isTopAnchor, RibbonButtonItemType type, bool isPopover = false)
        {
            LeftImageLockableButtonItem button = new LeftImageLockableButtonItem(width, 22, image, isTopAnchor, isPopover, false);
            button.ButtonTypeProperty = type;
            return button;
        }

        /// <summary>
        /// A panel of the given size holding the controls, in slot order.
        /// </summary>
        protected static RibbonUserControl CreateUserControl(Size size, params Control[] controls)
        {
            RibbonUserControl userControl = new RibbonUserControl(size);
            userControl.Controls.AddRange(controls);
            userControl.ResumeLayout(false);
            return userControl;
        }

        /// <summary>
        /// Switches the upper view to the view named by the language key, as the view bar does.
        /// </summary>
        protected static void SwitchToView(string viewKey)
        {
            Global.app.SwitchToView(Global.lang.ValueForKey(viewKey), true);
        }
    }
}

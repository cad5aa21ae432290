using System;
using System.Drawing;

using DevComponents.DotNetBar;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// A large ribbon button that carries a padlock on its image while Global.ShowLocks is set.
    /// The image given is kept; the one shown is a copy with the padlock drawn on it.
    /// </summary>
    public class LockableButtonItem : ButtonItem
    {
        private Image _imageSource;
        private RibbonButtonItemType _buttonTypeProperty;

        /// <summary>
        /// Set on the tiles of a drop-down gallery, false on the buttons of the bar itself.
        /// </summary>
        public bool IsInSubitemsGallery { get; set; }

        /// <summary>
        /// Set on buttons whose SubItems open as a popover below them.
        /// </summary>
        public bool IsPopoverButton { get; set; }

        public RibbonButtonItemType ButtonTypeProperty
        {
            get { return _buttonTypeProperty; }
            set { _buttonTypeProperty = value; }
        }

        public bool IsLocked
        {
            get { return Global.ShowLocks; }
        }

        /// <summary>
        /// The lock state is read when the image is set.
        /// </summary>
        public new Image Image
        {
            get { return _imageSource; }
            set
            {
                _imageSource = value;
                base.Image = IsLocked ? AddPadlock(value) : value;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Global.app.NotifyIdleUserActivity();
            base.OnClick(e);
        }

        /// <summary>
        /// Draws the padlock over the top-right quarter of a copy of the image; null stays null.
        /// </summary>
        internal static Image AddPadlock(Image image)
        {
            if (image == null)
            {
                return null;
            }

            Bitmap locked = new Bitmap(image);
            int lockSize = Math.Max(1, Math.Min(locked.Width, locked.Height) / 2);
            using (Graphics g = Graphics.FromImage(locked))
            {
                g.DrawImage(Properties.Resources.padlock, new Rectangle(locked.Width - lockSize, 0, lockSize, lockSize));
            }
            return locked;
        }
    }
}

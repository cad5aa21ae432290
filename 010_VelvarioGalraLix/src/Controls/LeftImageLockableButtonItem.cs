/*
 * Flat ribbon button that paints itself in one of two layouts. One is a half-height row with a
 * small icon before its title, placed in the top or bottom half of its container. The other is a
 * full-size tile with a large icon above wrapped text. OnPaint picks the layout: a button already
 * marked full-size, or one with a hidden sibling of another type in a RibbonUserControl, becomes a
 * tile and resizes its parents. Otherwise the first paint reads the display DPI and, above 100%,
 * refits the button and its container to the ribbon panel. Hover colour is shared with an assigned
 * triangle button, and a padlock shows while Global.ShowLocks is set.
 */
using Velvario.GalraLix.Properties;
using Velvario.GalraLix.src.Controls.ButtonTooltips;
using static ValdeTra.src.util.RibbonButtonItemsManager;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;

namespace Velvario.GalraLix.src.Controls
{
    public class LeftImageLockableButtonItem : Button
    {
        private ValdeTra.src.util.RibbonButtonItemsManager.RibbonButtonItem _buttonProperties;
        private RibbonButtonItemType _buttonTypeProperty;
        /// <summary>
        /// Cached scaling level. None means SetVerticalPositionBasedOnScaling has not measured yet
        /// and will measure on the next paint.
        /// </summary>
        private ScalingHelper.DisplayScaling _displayScaling;
        public bool IsPopoverButton;
        public bool IsChecked;
        private int _initialWidth;
        private bool _topAnchor;
        private bool _isPopver;
        private string _langKeyTitle;
        private Bitmap _imageSource;
        /// <summary>
        /// Title as built by the LangKeyTitle setter. The full-size tile draws this text, and the
        /// half-size layout restores it, after SetFullSizeButtonProperties has cleared Text.
        /// </summary>
        private string _tempText = "";
        private int _imgSize = 18;
        private CustomTriangleButton _assignedTriangleButton;
        /// <summary>
        /// Same weak-reference registry as the other ribbon buttons: entries are added in the
        /// constructor, and dead ones are skipped by GetAllInstances.
        /// </summary>
        private static List<WeakReference<LeftImageLockableButtonItem>> _instances = new List<WeakReference<LeftImageLockableButtonItem>>();
        private bool _isHovered;
        /// <summary>
        /// Mostly transparent colour (alpha 75 of 255). It is used as the hover BackColor in the
        /// half-size layout and as the hover fill of the tile.
        /// </summary>
        private static Color HoverCustomColor = Color.FromArgb(75, 215, 223, 215);
        /// <summary>
        /// Set by SetFullSizeButtonProperties and cleared by SetHalfSizeButtonProperties. While it
        /// is true, OnPaint draws the tile, and hovering does not change BackColor.
        /// </summary>
        private bool _isFullSizeButton;

        /// <summary>
        /// Builds the half-size layout. The image is resized to an imgSize square, and the button
        /// is width by 43 pixels, at y 0 when top-anchored or at y 43 otherwise, so a bottom button
        /// starts where a 43-pixel top button ends.
        /// </summary>
        public LeftImageLockableButtonItem(int width, int imgSize, Bitmap imageSource,bool isToAnchor, bool isPopver = false, bool isLocked = false)
        {
            Visible = true;
            _topAnchor = isToAnchor;
            _imageSource = imageSource;
            _isPopver = isPopver;
            _initialWidth = width;
            _imgSize = imgSize;
            Size = new System.Drawing.Size(width, 43);
            Image = MainSolo.ResizeImage(imageSource, new System.Drawing.Size(imgSize, imgSize)); //need to resize image(the convering is made due to bitmap chanies);
            FlatAppearance.BorderSize = 0;
            FlatStyle = FlatStyle.Flat;
            UseVisualStyleBackColor = false;
            TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            TextAlign = ContentAlignment.MiddleLeft;
            ImageAlign = ContentAlignment.MiddleLeft;
            BackColor = System.Drawing.SystemColors.ControlLightLight;
            Location = _topAnchor ? new System.Drawing.Point(0,0) : new Point(0, 43);
 
            _instances.Add(new WeakReference<LeftImageLockableButtonItem>(this));
        }

        public static IEnumerable<LeftImageLockableButtonItem> GetAllInstances()
        {
            foreach (var weakReference in _instances)
            {
                if (weakReference.TryGetTarget(out var instance))
                {
                    yield return instance;
                }
            }
        }
        public ValdeTra.src.util.RibbonButtonItemsManager.RibbonButtonItem ButtonProperties
        {
            get
            {
                return _buttonProperties;
            }
            set
            {
                _buttonProperties = value;
            }
        }

        public RibbonButtonItemType ButtonTypeProperty
        {
            get
            {
                return _buttonTypeProperty;
            }
            set
            {
                _buttonTypeProperty = value;
                SetButtonProperties();
            }
        }

        /// <summary>
        /// Reads one global flag on every call, so all buttons show or hide their padlocks
        /// together; no per-button lock state is kept.
        /// </summary>
        public bool IsLocked
        {
            get
            {
                return Global.ShowLocks;
            }
        }

        public bool IsTopAnchor
        {
            get
            {
                return _topAnchor;
            }
            set
            {
                _topAnchor = value;
            }
        }

        public bool IsPopover
        {
            get
            {
                return _isPopver;
            }
            set
            {
                _isPopver = value;
            }
        }

        public string LangKeyTitle
        {
            get
            {
                return _langKeyTitle;
            }
            set
            {
                _langKeyTitle = value;
                // Looks the key up in the current language and passes non-empty text through
                // TellMeControlHelper.GetCorrectTitle. It then prefixes a space as a gap after the
                // image, so a null or empty lookup result gives a title of a single space.
                string _text = Global.app.Lang.ValueForKey(_langKeyTitle);
                if (!string.IsNullOrEmpty(_text))
                {
                    _text = TellMeControlHelper.GetCorrectTitle(_text);
                }
                Text = " " + _text;
                // Kept apart from Text because the full-size layout clears Text but still draws
                // this title.
                _tempText = " " + _text;
            }
        }
        public Bitmap ImageSource
        {
            get
            {
                return _imageSource;
            }
            set
            {
                _imageSource = value;
            }
        }
        public CustomTriangleButton AssignedTriangleButton
        {
            get
            {
                return _assignedTriangleButton;
            }
            set
            {
                _assignedTriangleButton = value;
            }
        }

        /// <summary>
        /// Leaves Unknown types and already-resolved buttons unchanged, so the first type that
        /// resolves keeps its item even if ButtonTypeProperty is reassigned later.
        /// </summary>
        private void SetButtonProperties()
        {
            //need to get all properties of assigned button
            if (ButtonTypeProperty == RibbonButtonItemType.Unknown)
            {
                return;
            }

            if (ButtonProperties != null)
            {
                return;
            }

            //get button properties from manager
            if (RibbonButtonItemsDictionary.ContainsKey(ButtonTypeProperty))
            {
                this.ButtonProperties = RibbonButtonItemsDictionary[ButtonTypeProperty];
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Reports user activity to the application before the Click event runs. This also
            // covers clicks raised through MouseDownRaise.
            Global.app.NotifyIdleUserActivity();
            base.OnClick(e);
        }

        public bool IsFullSizeButton
        {
            get
            {
                return _isFullSizeButton;
            }
            set
            {
                _isFullSizeButton = value;
            }
        }

        /// <summary>
        /// The base paint runs first and is then painted over. The steps run in order: the
        /// full-size tile, then the hidden-neighbour check (which can itself switch to the tile),
        /// then DPI-based placement, and finally the half-size drawing of background, icon, title
        /// and padlock.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
           
          
            var g = e.Graphics;

            if (_isFullSizeButton)
            {
                DrawButtonAsFullSize(g);
                return;
            }

            if (IsNeighbourButtonHidden(g))
            {
                return;
            }


            if (_isFullSizeButton)
            {
                if (Visible)
                {
                    Image = MainSolo.ResizeImage(_imageSource, new System.Drawing.Size(_imgSize, _imgSize));
                    Size = new System.Drawing.Size(_initialWidth, 45);
                    Location = _topAnchor ? new System.Drawing.Point(0, 0) : new Point(0, 43);
                    _isFullSizeButton = false;
                    _displayScaling = ScalingHelper.DisplayScaling.None;
                }
            }

            // Does real work only on the first paint, or after _displayScaling has been set back
            // to None.
            SetVerticalPositionBasedOnScaling(g);

            Font _font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);

            Rectangle rect = this.ClientRectangle;
            if (_isHovered || (_assignedTriangleButton != null && _assignedTriangleButton.IsHovered))
            {
                e.Graphics.Clear(Color.FromArgb(190, 198, 190));
            }

            // Fills with BackColor, which OnMouseEnter and OnMouseLeave switch between the hover
            // colour and the default.
            using (var b = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(b, rect);
            }


            int imgX = 2; // Horizontal padding for the image
            int iconSize = 20;
            // Centres a 20-pixel icon vertically; for a 43-pixel row at Y 0 this gives (0 + 43 -
            // 20) / 2 = 11.
            int imgY = (rect.Y + rect.Height - iconSize) / 2; // Vertical center

            // The full-size tile sets Image to null, so the half-size image is rebuilt here at
            // _imgSize.
            if (this.Image == null)
            {
                this.Image = MainSolo.ResizeImage(_imageSource, new System.Drawing.Size(_imgSize, _imgSize));
            }

            if (this.Image != null)
            {
                if (Enabled)
                {
                    // Four button types get 2 extra pixels of icon width, so their icon is drawn
                    // 22 by 20.
                    int imgWeight = AddToImageWidth();

                    g.DrawImage(this.Image, rect.X + imgX, imgY, iconSize + imgWeight, iconSize);
                }
                else
                {
                    // Disabled buttons draw a half-opacity copy at the plain 20-pixel width.
                    Image newImage = TellMeControlHelper.SetImageOpacity(this.Image, 0.50f);
                    g.DrawImage(newImage, rect.X + imgX, imgY, iconSize, iconSize);
                    //dim images graphics
                }
            }

            int textX = imgX + iconSize; // images width + padding
            using (StringFormat format = new StringFormat())
            {
                format.LineAlignment = StringAlignment.Center;
                format.FormatFlags = StringFormatFlags.NoWrap;
                format.Trimming = StringTrimming.EllipsisCharacter;

                // The title starts 2 + 20 + 2 = 24 pixels from the left and takes the remaining
                // width, on one line with an ellipsis if it is too long.
                int left = rect.X + textX+ imgX;

                RectangleF rectangleF = new RectangleF(left, rect.Y, rect.Width - (textX + imgX), rect.Height);

                // Re-applying LangKeyTitle rebuilds Text from the language table. This restores
                // the title after the full-size layout has emptied it.
                if (string.IsNullOrEmpty(Text))
                {
                    LangKeyTitle = _langKeyTitle;
                }
                g.DrawString(Text, _font, Enabled ? Brushes.Black : Brushes.Gray, rectangleF, format);
            }

            // The padlock is resized to 12 by 12 and drawn at x 1. Its y comes from Bounds.Top,
            // which is in parent coordinates, so a top-anchored button at Top 0 draws it at y 7.
            if (IsLocked)
            {
                var lockIcon = MainSolo.ResizeImage(Properties.Resources.padlock, new Size(12, 12));
                int lockSizeWidht = lockIcon.Width;
                int lockSizeHeight = lockIcon.Height;

                Rectangle destRect;
                Rectangle srcRec = new Rectangle(0, 0, lockSizeWidht, lockSizeHeight);

                if (IsTopAnchor)
                {
                    destRect = new Rectangle(1, this.Bounds.Top + 7, lockSizeWidht, lockSizeHeight);
                }
                else
                {
                    // For a button at Top 43 painted with a 43-pixel clip, 43 - 43 + 7 = 7,
                    // matching the top button's offset.
                    destRect = new Rectangle(1, (int)(this.Bounds.Top - g.ClipBounds.Size.Height + 7), lockSizeWidht, lockSizeHeight);
                }

                g.DrawImage(lockIcon, destRect, srcRec, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Extra icon width used by OnPaint: 2 for four listed button types and 0 for all others.
        /// </summary>
        private int AddToImageWidth()
        {
            if (ButtonTypeProperty == RibbonButtonItemType.OpenButtonMenuItem ||
                ButtonTypeProperty == RibbonButtonItemType.ConnectToGoogleCal ||
                ButtonTypeProperty == RibbonButtonItemType.AssignResources ||
                ButtonTypeProperty == RibbonButtonItemType.PhoneBook)
            {
                return 2;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Despite its name, this also changes the layout. Inside a RibbonUserControl, the first
        /// sibling of this class with a different ButtonTypeProperty that is not Visible turns this
        /// button into a tile sized from the application's ribbon height and full-size width; it
        /// then refits the parents, draws the tile and returns true so OnPaint stops. It returns
        /// false when there is no parent, when this button is hidden, when the parent is another
        /// type, or when no such sibling exists.
        /// </summary>
        public bool IsNeighbourButtonHidden(Graphics g)
        {
            if (this.Parent == null)
            {
                return false;
            }

            if (Visible == false)
            {
                return false;
            }

            RibbonUserControl ribbonUserControl = this.Parent as RibbonUserControl;
            if (ribbonUserControl != null)
            {
                foreach (var item in ribbonUserControl.Controls)
                {
                    LeftImageLockableButtonItem lockableButtonItem = item as LeftImageLockableButtonItem;

                    if (lockableButtonItem != null)
                    {
                        if (lockableButtonItem.ButtonTypeProperty != this.ButtonTypeProperty && lockableButtonItem.Visible == false)
                        {
                            int buttonHeight = Global.app.GetRibbonControlHeight();
                            int buttonWidth = Global.app.GetFullSizeButtonWidth();
                            // Runs before the resize so that Location, alignment and the full-size
                            // flag are already set when the parents are refitted.
                            SetFullSizeButtonProperties();

                            Size = new Size(buttonWidth, buttonHeight);
                            UpdateParentsLayoutOnChangeButtonSize();
                            DrawButtonAsFullSize(g);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True switches to the full-size layout without changing Size; false restores the
        /// half-size row.
        /// </summary>
        public void SetButtonLayoutDependingOnRtcModeOn(bool isTaskUpdate)
        {
            if (isTaskUpdate)
            {
                SetFullSizeButtonProperties();
                return;
            }
            else
            {
                SetHalfSizeButtonProperties();
                return;
            }
        }

        /// <summary>
        /// Changes layout state only. It clears Text (the title survives in _tempText), hides the
        /// triangle partner and leaves Size to the caller.
        /// </summary>
        public void SetFullSizeButtonProperties()
        {
            Location = new Point(0, 0);
            TextImageRelation = TextImageRelation.ImageAboveText;
            TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            Text = "";
            _isFullSizeButton = true;
            if (AssignedTriangleButton != null)
            {
                AssignedTriangleButton.Visible = false;
            }
        }

        /// <summary>
        /// Undoes the tile: restores the constructor's 43-pixel row at the initial width, the
        /// cached title, the colours and the top or bottom position. Image stays null until the
        /// next half-size paint rebuilds it.
        /// </summary>
        public void SetHalfSizeButtonProperties()
        {
            _isFullSizeButton = false;
            Size = new System.Drawing.Size(_initialWidth, 43);
            Text = _tempText;
            TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            TextAlign = ContentAlignment.MiddleLeft;
            ImageAlign = ContentAlignment.MiddleLeft;
            BackColor = System.Drawing.SystemColors.ControlLightLight;
            Location = _topAnchor ? new System.Drawing.Point(0, 0) : new Point(0, 43);
        }

        /// <summary>
        /// Changes the grandparent's width by the difference between this button's width and its
        /// parent's, then gives the parent exactly this button's size. For example, with the parent
        /// at 80, the grandparent at 300 and the button now 100, the grandparent becomes 320. A
        /// ribbon bar grandparent is also set to resize its items to fit.
        /// </summary>
        private void UpdateParentsLayoutOnChangeButtonSize()
        {
            if (this.Parent != null)
            {
                RibbonUserControl ribbonControl = this.Parent as RibbonUserControl;
                if (ribbonControl != null)
                {
                     if (ribbonControl.Parent != null)
                     {
                          ribbonControl.Parent.Width = ribbonControl.Parent.Width + this.Width - ribbonControl.Width;

                         RibbonBar ribbonBar = ribbonControl.Parent as RibbonBar;
                         if (ribbonBar != null)
                         {
                            ribbonBar.ResizeItemsToFit = true;
                         }
                    }
                    // The RibbonUserControl branch returns here, so only other parent types reach
                    // the final resize below.
                    ribbonControl.Size = new Size(this.Width, this.Height);
                    return;
                } else {
                   if (this.Parent.Parent != null)
                   {
                        this.Parent.Parent.Width = this.Parent.Parent.Width + this.Width - this.Parent.Width;

                        RibbonBar ribbonBar = this.Parent.Parent as RibbonBar;
                        if (ribbonBar != null)
                        {
                            ribbonBar.ResizeItemsToFit = true;
                        }
                   }
                }

                 this.Parent.Size = new Size(this.Width, Height);
            }
        }

        /// <summary>
        /// First applies the tile layout and refits the parents from the button's current width. It
        /// then fixes the button at 100 pixels wide and the application's task-panel height, gives
        /// the parent the same client size, and moves a bottom-anchored button to y 0 so the tile
        /// covers the whole container.
        /// </summary>
        public void SetSizeForFullSizeButton()
        {
            SetFullSizeButtonProperties();
            UpdateParentsLayoutOnChangeButtonSize();

            int _ribbonControlHeight = Global.app.RibbonPanelTaskHeight;
            //update its parent objects
            Size newSize = new System.Drawing.Size(100, _ribbonControlHeight);
            ClientSize = newSize;
            Size = newSize;

            if(Parent != null)
            {
                Parent.Size = this.ClientSize;
            }

            //if the container is Top Anchor, the buttin doesn't should be moved
            if (!this.IsTopAnchor)
            {
                this.Location = new Point(this.Location.X, 0);
            }
        }

        /// <summary>
        /// Keeps the triangle partner's Enabled state in step with this button.
        /// </summary>
        public void SetAssignedPopverButtonAvailability()
        {
            if (AssignedTriangleButton != null)
            {
                AssignedTriangleButton.Enabled = Enabled;
            } 
        }

        /// <summary>
        /// Runs during paint and re-applies the tile size on each call. It fills the clip area
        /// white, or with the hover colour, then lays out a 38-pixel icon in the upper half and the
        /// wrapped title in the lower half.
        /// </summary>
        private void DrawButtonAsFullSize(Graphics g)
        {
            SetAssignedPopverButtonAvailability();
            SetSizeForFullSizeButton();

            if (_isHovered)
            {
                using (var b = new SolidBrush(HoverCustomColor))
                {
                    g.FillRectangle(b, g.ClipBounds);
                }
            } else
            {
                using (var b = new SolidBrush(Color.White))
                {
                    g.FillRectangle(b, g.ClipBounds);
                }
            }
            
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Font _font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);

            //variable for text font size and image size
            int iconSize = 38;
            int heightText = 38;

            int totalH = (int)g.ClipBounds.Height;
            int iX = ((int)g.ClipBounds.X + ((int)g.ClipBounds.Width - iconSize) / 2);
            // Example: with a 90-pixel-high, 100-wide clip at the origin, the icon sits at x (100
            // - 38) / 2 = 31 and y (45 - 38) / 2 + 4 = 7.
            int iY = ((int)g.ClipBounds.Y + (totalH/2 - heightText) / 2) + 4;

            //draw image part
            Rectangle rectImg = new Rectangle(iX, iY, iconSize, iconSize);

            //draw text of  button

            int textHeight = totalH/2; //set the size of alocated text field to the whole necessary space
            // The title box starts 3 pixels below the midpoint and is half the clip height; for a
            // 90-pixel clip that is y 48 and 45 pixels tall.
            int textY = (int)(g.ClipBounds.Y + (totalH / 2)) + 3; //calculate the beginning of text font depending on iamge size and full height space

            Rectangle textRect = new Rectangle((int)g.ClipBounds.X, textY, (int)g.ClipBounds.Width, textHeight);


            //draw image on the top of container
            Image _imageIconFullSize = MainSolo.ResizeImage(_imageSource, new System.Drawing.Size(iconSize, iconSize));

            // With Image cleared, later base paints do not draw the small icon, and the half-size
            // path knows to rebuild it.
            this.Image = null;

            if (_imageIconFullSize != null)
            {
                if (Enabled)
                {
                    g.DrawImage(_imageIconFullSize, rectImg);
                }
                else
                {
                    Image newImage = TellMeControlHelper.SetImageOpacity(_imageIconFullSize, 0.50f);
                    g.DrawImage(newImage, rectImg);
                    //dim images graphics
                }
            }

            Color textColor = Enabled ? Color.Black : Color.Gray;

            //draw text on the bottom of container
            TextRenderer.DrawText(g, _tempText, _font, textRect, textColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);

            // Draws the padlock resource at 18 by 18, placed 58 pixels right of and 18 below the
            // clip origin.
            if (IsLocked)
            {
                var lockSource = global::Velvario.GalraLix.Properties.Resources.padlock;

                int lockX = 58;
                int lockY = 18;
                Rectangle destRec = new Rectangle(lockX + (int)g.ClipBounds.X, lockY + (int)g.ClipBounds.Y, 18, 18);
                Rectangle srcRec = new Rectangle(0, 0, 18, 18);

                g.DrawImage(lockSource, destRec, srcRec, GraphicsUnit.Pixel);
            }
        }


        /// <summary>
        /// In order: an unrecognised DPI counts as 100%, and at 100% nothing moves. Otherwise the
        /// parent takes the computed width and the ribbon panel's height (90 if there is no panel),
        /// and each half becomes half that height less 3; for 90 that is 42. Popover buttons resize
        /// their CustomDropdownButtonUserControl container instead of themselves. Other buttons
        /// resize themselves and, when bottom-anchored, move down to that half height.
        /// </summary>
        private void SetVerticalPositionBasedOnScaling(Graphics g)
        {
            if (_displayScaling != ScalingHelper.DisplayScaling.None)
            {
                return;
            }

            ScalingHelper.DisplayScaling displayScaling = ScalingHelper.GetkDisplayScaling(g);
            // An unlisted DPI comes back as None (0). Mapping it to Scaling100 also keeps the
            // early return above from measuring again on every paint.
            _displayScaling = displayScaling == 0 ? ScalingHelper.DisplayScaling.Scaling100 : displayScaling;

            if (_displayScaling == ScalingHelper.DisplayScaling.Scaling100)
            {
                return;
            }

            int heightValue = 45;

            int widthValue = GetWidthBasedOnParent();

            if (this.Parent != null)
            {
                DevComponents.DotNetBar.RibbonPanel parentPanel = Global.app.GetRibbonPanel();
                this.Parent.Size = new System.Drawing.Size(widthValue, parentPanel == null ? 90 : parentPanel.Height);
                heightValue = this.Parent.Size.Height / 2 - 3;
            }

            if (_isPopver)
            {
                if (this.Parent != null)
                {
                    CustomDropdownButtonUserControl popverContainer = this.Parent as CustomDropdownButtonUserControl;

                    if (popverContainer != null)
                    {
                        popverContainer.Size = new System.Drawing.Size(widthValue, heightValue);
                        popverContainer.Location = new Point(this.Parent.Location.X, IsTopAnchor ? this.Parent.Location.Y : heightValue);
                        //for browser user control we need to redraw browser with new sizes
                        popverContainer.UpdateControlSizes(_displayScaling);

                    } else
                    {
                        Size = new System.Drawing.Size(widthValue, heightValue);
                    }
                }
            } else
            {
                Location = new Point(this.Location.X, IsTopAnchor ? this.Location.Y : heightValue);
                Size = new System.Drawing.Size(widthValue, heightValue);
            }
        }

        /// <summary>
        /// Finds the enclosing ribbon bar (three levels up for a popover, two otherwise) and
        /// returns its per-slot width less a 10-pixel margin. A popover also pushes the full slot
        /// width to the bar's items. It falls back to the current Width when the parent chain
        /// breaks, when the ancestor is not a ribbon bar, or when the slot count is zero or less.
        /// </summary>
        private int GetWidthBasedOnParent()
        {
            int sizeOfMarging = 10;
            if (_isPopver)
            {
                if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null)
                {

                    RibbonBar ribbonBar = this.Parent.Parent.Parent as RibbonBar;

                    if (ribbonBar != null)
                    {
                        int count = GetRibbonBarSubitemsCount(ribbonBar);

                        if (count > 0)
                        {
                            int w =  ComputeWidthBasedOnParentSubitemsCountAndControlType(ribbonBar, count);

                            UpdateRibbonBarItemsSizes(ribbonBar, w);
                                                                       
                            return w - sizeOfMarging;
                        }
                    }
                }
            }
            else
            {
                if (this.Parent != null && this.Parent.Parent != null)
                {
                    RibbonBar ribbonBar = this.Parent.Parent as RibbonBar;
                    if (ribbonBar != null)
                    {
                        int count = GetRibbonBarSubitemsCount(ribbonBar);

                        if (count > 0)
                        {
                            return ComputeWidthBasedOnParentSubitemsCountAndControlType(ribbonBar, count) - sizeOfMarging;
                        }
                    }
                }
            }

            return Width;
        }

        /// <summary>
        /// Sets the width of every BaseItem in the bar whose SubItems collection is not null,
        /// keeping each item's height.
        /// </summary>
        public void UpdateRibbonBarItemsSizes(RibbonBar ribbonBar, int w)
        {
            foreach (var item in ribbonBar.Items)
            {
                BaseItem baseItem = item as DevComponents.DotNetBar.BaseItem;

                if (baseItem != null)
                {
                    if (baseItem.SubItems != null)
                    {
                        baseItem.Size = new Size(w, baseItem.Size.Height);                    
                    }
                }
            }
        }

        /// <summary>
        /// Starts from the item count. A popover item subtracts one, a LockableButtonItem or
        /// RibbonButtonItem counts as one, and any other BaseItem subtracts its sub-item count.
        /// Example: two plain buttons, one popover and a container with 2 sub-items give 4 - 1 - 2
        /// = 1.
        /// </summary>
        private int GetRibbonBarSubitemsCount(RibbonBar ribbonBar)
        {
            int subItemsCount = ribbonBar.Items.Count;

            foreach (var item in ribbonBar.Items)
            {
                if (item is LockableButtonItemWithPopover)
                {
                    subItemsCount--;
                }
                else if (item is LockableButtonItem || item is RibbonButtonItem)
                {
                    continue;
                }
                else
                {
                    BaseItem baseItem = item as DevComponents.DotNetBar.BaseItem;
                    if (baseItem != null)
                    {
                        subItemsCount -= baseItem.SubItems.Count;
                    }
                }
            }

            return subItemsCount;
        }

        /// <summary>
        /// Subtracts the width of every LockableButtonItem and RibbonButtonItem from the bar width
        /// and splits the rest among the remaining slots. Example: a 300-wide bar with one 80-pixel
        /// button and count 3 gives 220 / (3 - 1) = 110.
        /// </summary>
        private int ComputeWidthBasedOnParentSubitemsCountAndControlType(RibbonBar ribbonBar, int count)
        {
            // step 1: get rbbon with and compute wih for popover button on default way
            int parentWidth = ribbonBar.Width;

            foreach (var item in ribbonBar.Items)
            {
                LockableButtonItem lockableButtonItem = item as LockableButtonItem;
                if (lockableButtonItem != null)
                {
                    parentWidth = parentWidth - lockableButtonItem.Size.Width;
                    count--;
                } else
                {
                    RibbonButtonItem ribbonButtonItem = item as RibbonButtonItem;

                    if (ribbonButtonItem != null)
                    {
                        parentWidth = parentWidth - ribbonButtonItem.Size.Width;
                        count--;
                    }
                }
            }
           
            // Ensures the division below always has at least one slot, even when the fixed buttons
            // used up the count.
            if (count <= 0)
            {
                count = 1;
            }

            return parentWidth / count;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // The hover flag drives both layouts. Only the half-size layout also recolours this
            // button and its triangle partner, because the tile paints its own hover fill.
            _isHovered = true;

            if (!_isFullSizeButton)
            {
                BackColor = HoverCustomColor;
                if (_assignedTriangleButton != null)
                {
                    _assignedTriangleButton.BackColor = HoverCustomColor;
                }
            }
            
            Invalidate();
            base.OnMouseEnter(e);
            ButtonTooltipHelper.ButtonHover(this, e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {   
            // Mirrors OnMouseEnter: clears the flag and restores the default back colour on this
            // button and its partner in the half-size layout.
            _isHovered = false;
            if (!_isFullSizeButton)
            {
                BackColor = SystemColors.ControlLightLight;
                if (_assignedTriangleButton != null)
                {
                    _assignedTriangleButton.BackColor = SystemColors.ControlLightLight;
                }
            }
            Invalidate();
            base.OnMouseLeave(e);
            ButtonTooltipHelper.ButtonHoverEnded(this, e);
        }

        /// <summary>
        /// Raises a synthetic left click at the client centre through OnClick, so idle activity is
        /// reported before the Click handlers run.
        /// </summary>
        public void MouseDownRaise()
        {
            // Create a MouseEventArgs instance representing the simulated click
            // Here, we create a simple left-click event at the center of the button
            MouseEventArgs eventArgs = new MouseEventArgs(MouseButtons.Left, 1, this.ClientRectangle.Width / 2, this.ClientRectangle.Height / 2, 0);

            // Raise the click manually
            OnClick(eventArgs);
        }
    }
}

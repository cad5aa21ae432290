/*
 * Shows one folder entry as a 40-pixel icon with a large title label and a smaller gray path label
 * to its right, and reports mouse activity to its host through four Action fields.
 * InitializeUiElements builds the child controls and routes mouse down, enter and leave from both
 * labels, the icon and the control itself to the same handlers, so the host sees the whole area as
 * one target. SetViewDetails fills the labels from a RecentFolderItem. When there is no path to
 * show, it hides the path label and moves the title down to center it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velvario.GalraLix.src.Utils.SaveThisProject;

namespace Velvario.GalraLix.src.Controls.SaveThisProject.LocationPicker
{
    public class IconAndFolderDetails : UserControl
    {
        /// <summary>
        /// Spacing and icon size in pixels. The labels start at x = 8*2 + 40 = 56, which leaves an
        /// 8-pixel gap on each side of the icon.
        /// </summary>
        private int _defaultMargin = 8;
        private int _iconWidth = 40;

        private TalvaDor.HLabel _folderPath;
        private TalvaDor.HLabel _folderTitle;

        private System.ComponentModel.IContainer components;
        private PictureBox _icon;
        public Action MouseDownRightButton;
        public Action MouseDownLeftButton;
        public Action MouseEnteredControl;
        public Action MouseLeftControl;

        public IconAndFolderDetails()
        {
        }

        /// <summary>
        /// Call this only after the control's Size is set, because InitializeComponent makes both
        /// labels Size.Width - 56 pixels wide.
        /// </summary>
        public void InitializeUiElements()
        {
            InitializeComponent();

            _folderPath.MouseDown += ItemMouseDown;
            _folderTitle.MouseDown += ItemMouseDown;
            _icon.MouseDown += ItemMouseDown;
            MouseDown += ItemMouseDown;

            _folderPath.MouseEnter += ControlMouseEnter;
            _folderTitle.MouseEnter += ControlMouseEnter;
            _icon.MouseEnter += ControlMouseEnter;
            MouseEnter += ControlMouseEnter;

            _folderPath.MouseLeave += ControlMouseLeave;
            _folderTitle.MouseLeave += ControlMouseLeave;
            _icon.MouseLeave += ControlMouseLeave;
            MouseLeave += ControlMouseLeave;
        }

        private void ControlMouseLeave(object sender, EventArgs e)
        {
            MouseLeftControl?.Invoke();
        }

        private void ControlMouseEnter(object sender, EventArgs e)
        {
            MouseEnteredControl?.Invoke();
        }

        /// <summary>
        /// Any button other than right, including the middle one, is reported as a left press.
        /// </summary>
        private void ItemMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                MouseDownRightButton?.Invoke();
            }
            else
            {
                MouseDownLeftButton?.Invoke();
            }
        }

        /// <summary>
        /// Used when the path label is hidden. The title moves from y 10 to y 20, so the single
        /// line sits lower in the row instead of leaving the path's slot empty.
        /// </summary>
        private void SetFolderNameToCenter()
        {
            _folderPath.Visible = false;
            _folderTitle.Location = new Point(_defaultMargin * 2 + _iconWidth, 20);
        }

        private void SetFolderNameToInitialPosition()
        {
            _folderPath.Visible = true;
            _folderTitle.Location = new Point(_defaultMargin * 2 + _iconWidth, 10);
        }

        public void SetIcon(Image image)
        {
            _icon.Image = image;
        }

        public void SetFolderTitle(string title)
        {
            _folderTitle.Text = title ?? string.Empty;
        }

        /// <summary>
        /// path must not be null. Only one trailing slash is removed, so "a/b/" shows as "a/b" and
        /// "a/b//" as "a/b/".
        /// </summary>
        public void SetFolderPath(string path)
        {
            if (path.EndsWith("/"))
            {
                path = path.Substring(0, path.Length - 1);
            }

            _folderPath.Text = path;
        }

        /// <summary>
        /// There are three layouts. A cloud item gets an empty, hidden path and a centered title. A
        /// local item with a FolderPath shows the path under the title. Anything else is centered
        /// with no path. The icon is always replaced from item.GetIcon().
        /// </summary>
        public void SetViewDetails(RecentFolderItem item)
        {
            SetFolderTitle(item.FolderName);

            if (item.IsFromCloud)
            {
                // A cloud item with no folder name of its own is titled by its cloud. The first
                // letter is upper-cased, so "drive" becomes "Drive", and a one-letter name keeps
                // its single letter. A CloudName equal to "projectonline" in any letter case uses
                // the localized kFile_ProjectServer text instead.
                if (string.IsNullOrEmpty(item.FolderName))
                {
                    var cloudName = item.CloudName ?? string.Empty;

                    if (cloudName.Length >= 1)
                    {
                        cloudName = cloudName.Substring(0, 1).ToUpper() + cloudName.Substring(1, cloudName.Length - 1);
                    }

                    SetFolderTitle(string.Equals(item.CloudName, "projectonline", StringComparison.OrdinalIgnoreCase) ? Global.lang.ValueForKey("kFile_ProjectServer") : cloudName);
                }

                SetFolderPath(string.Empty);

                SetFolderNameToCenter();
            }
            else if (item.FolderPath != null)
            {
                SetFolderPath(item.FolderPath);

                SetFolderNameToInitialPosition();
            }
            else
            {
                SetFolderPath(string.Empty);

                SetFolderNameToCenter();
            }

            SetIcon(item.GetIcon());
        }

        /// <summary>
        /// The labels and the icon carry their own BackColor, white by default, so each one is set
        /// along with the control for a highlight to cover the whole area.
        /// </summary>
        public void SetBackColor(Color backColor)
        {
            _folderPath.BackColor = backColor;
            _folderTitle.BackColor = backColor;
            _icon.BackColor = backColor;
            BackColor = backColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _folderPath = new TalvaDor.HLabel();
            _folderTitle = new TalvaDor.HLabel();
            _icon = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)_icon).BeginInit();
            SuspendLayout();
            //
            //folderTitle
            //

            Controls.Add(_folderTitle);

            _folderTitle.BackColor = Color.White;
            _folderTitle.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point);
            _folderTitle.Location = new Point(_defaultMargin * 2 + _iconWidth, 10);
            _folderTitle.Name = "_folderTitle";
            _folderTitle.Size = new Size(Size.Width - _iconWidth - _defaultMargin * 2, 20);
            _folderTitle.TabIndex = 0;
            _folderTitle.Text = "Folder Name";

            //
            //folderPath
            //

            Controls.Add(_folderPath);

            _folderPath.BackColor = Color.White;
            _folderPath.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            _folderPath.ForeColor = Color.Gray;
            _folderPath.Location = new Point(_defaultMargin * 2 + _iconWidth, 30);
            _folderPath.Name = "_folderPath";
            _folderPath.Size = new Size(Size.Width - _iconWidth - _defaultMargin * 2, 16);
            _folderPath.TabIndex = 1;
            _folderPath.Text = "Folder Path";

            //
            //icon
            //

            Controls.Add(_icon);

            _icon.Location = new Point(_defaultMargin, _defaultMargin);
            _icon.Name = "_icon";
            _icon.Size = new Size(_iconWidth, _iconWidth);
            _icon.Image = SystemIcons.Error.ToBitmap();
            _icon.TabIndex = 2;
            _icon.TabStop = false;
            AutoScaleMode = AutoScaleMode.Dpi;

            BackColor = Color.White;

            ((System.ComponentModel.ISupportInitialize)_icon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}

/*
 * One row of the save-location picker: an IconAndFolderDetails area on the left and a 60-pixel
 * text label on the right, used either as a list row or as the picker's title. The mode flags set
 * that label to "..." (which opens a per-row drop-down holding a SetDefaultToolStrip), to the
 * localized default marker, or to "▼" for the title. Clicks become Action callbacks: ItemSelected
 * and OnSetDefaultLocation carry RecentFolderIndex, and ShowDropDown serves the title. Hover
 * coloring is shared by the child controls and border panels. The per-row drop-down keeps its own
 * open flag and close time for toggling.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velvario.GalraLix.src.Utils.SaveThisProject;
using TalvaDor;

namespace Velvario.GalraLix.src.Controls.SaveThisProject.LocationPicker
{
    public class LocationPickerItemView : UserControl
    {
        /// <summary>
        /// Setting this rewrites the right-hand label at once. A default row's label is gray, and
        /// clicking it opens nothing.
        /// </summary>
        public bool IsForDefaultLocation {
            get => _isForDefaultLocation;
            set {
                _isForDefaultLocation = value;
                if (_isForDefaultLocation)
                {
                    SetDetailsViewForDefault();
                }
                else
                {
                    SetDetailsViewForNotDefault();
                }
            }
        }

        /// <summary>
        /// Only true changes the view, turning the label into "▼". Setting false leaves the label
        /// text as it was.
        /// </summary>
        public bool IsForTitle {
            get => _isForTitle;

            set {
                _isForTitle = value;

                if (_isForTitle)
                {
                    SetDetailsViewForTitle();
                }
            }
        }

        /// <summary>
        /// Setting true adds a one-pixel black panel along the bottom edge, placed from the current
        /// Width and Height, so size the control first.
        /// </summary>
        public bool ShouldAddHorizontalBorder {
            get => _shouldAddHorizontalBorder;

            set {
                _shouldAddHorizontalBorder = value;

                if (_shouldAddHorizontalBorder)
                {
                    AddHorizontalBorder();
                }
            }
        }

        /// <summary>
        /// Setting true adds a one-pixel black panel down the left edge, Height - 1 pixels tall, so
        /// the control's size must already be final.
        /// </summary>
        public bool ShouldAddVerticalBorder {
            get => _shouldAddVerticalBorder;

            set {
                _shouldAddVerticalBorder = value;

                if (_shouldAddVerticalBorder)
                {
                    AddVerticalBorder();
                }
            }
        }

        private bool _isForDefaultLocation;
        private bool _isForTitle;
        private bool _shouldAddHorizontalBorder;
        private bool _shouldAddVerticalBorder;

        /// <summary>
        /// The row's position in the owning list, passed back through ItemSelected and
        /// OnSetDefaultLocation.
        /// </summary>
        public int RecentFolderIndex;
        public Action<int> ItemSelected;
        public Action<int> OnSetDefaultLocation;
        public Action ShowDropDown;

        public Action DefaultLocationDropDownWasShown;
        public Action CloseOtherDropDowns;

        /// <summary>
        /// Hold when the per-row drop-down last closed and whether it is open now;
        /// ToggleToolStripDropDown reads both.
        /// </summary>
        private DateTime _toolStripDropDown_CloseTime = DateTime.MinValue;
        private bool _toolStripDropDownIsOpened;

        private IContainer components;

        /// <summary>
        /// These are created up front so the mode setters can write to _detailsView even before
        /// InitializeUiElements runs, as happens for the title view.
        /// </summary>
        private IconAndFolderDetails _iconAndFolderDetailsView = new IconAndFolderDetails();
        private HLabel _detailsView = new HLabel();

        private SetDefaultToolStrip _toolStripContent = new SetDefaultToolStrip();
        private readonly ToolStripDropDown _toolStripDropDown = new ToolStripDropDown();

        public LocationPickerItemView()
        {
        }

        /// <summary>
        /// Call this only after Size is set: InitializeComponent gives the details area Width - 69
        /// and the label a position of Width - 68, e.g. 285 and 286 for a 354-pixel row.
        /// </summary>
        public void InitializeUiElements()
        {
            InitializeComponent();
            InitializeToolStripDropDown();

            // For an ordinary row, a click on the label opens or closes the set-default drop-down.
            // For the title it asks the owner to show its list. On a default row it does nothing.
            _detailsView.MouseClick += (sender, eventArgs) => {
                if (!IsForTitle && !IsForDefaultLocation)
                {
                    ToggleToolStripDropDown();
                }
                else
                {
                    if (IsForTitle)
                    {
                        ShowDropDown?.Invoke();
                    }
                }
            };
            // A right press anywhere on the icon or texts toggles the same drop-down, again only
            // for ordinary rows.
            _iconAndFolderDetailsView.MouseDownRightButton += () => {
                if (!IsForTitle && !IsForDefaultLocation)
                {
                    ToggleToolStripDropDown();
                }
            };
            // A left press selects the row, default rows included. On the title it opens the list
            // instead.
            _iconAndFolderDetailsView.MouseDownLeftButton += () => {
                if (IsForTitle)
                {
                    ShowDropDown?.Invoke();
                }
                else
                {
                    ItemSelected?.Invoke(RecentFolderIndex);
                }
            };
            _iconAndFolderDetailsView.MouseEnteredControl += () => {
                SetBackgroundForMouseEnter();
            };
            _iconAndFolderDetailsView.MouseLeftControl += () => {
                SetBackgroundForMouseLeave();
            };

            _detailsView.MouseEnter += (sender, e) => {
                SetBackgroundForMouseEnter();
            };
            _detailsView.MouseLeave += (sender, e) => {
                SetBackgroundForMouseLeave();
            };

            MouseEnter += (sender, e) => {
                SetBackgroundForMouseEnter();
            };
            MouseLeave += (sender, e) => {
                SetBackgroundForMouseLeave();
            };
        }

        /// <summary>
        /// Enter and leave fire for each child as the cursor crosses between them, so the cursor is
        /// tested against the whole row. Moving from the icon onto the label keeps the highlight
        /// on.
        /// </summary>
        private void SetBackgroundForMouseEnter()
        {
            if (ClientRectangle.Contains(PointToClient(Cursor.Position)))
            {
                _iconAndFolderDetailsView.SetBackColor(HUtils.ButtonHoverBackroundColor);
                _detailsView.BackColor = HUtils.ButtonHoverBackroundColor;
                BackColor = HUtils.ButtonHoverBackroundColor;
            }
        }

        private void SetBackgroundForMouseLeave()
        {
            // White is restored only once the cursor is outside this row's ClientRectangle, not
            // when it merely leaves one child for another.
            if (!ClientRectangle.Contains(PointToClient(Cursor.Position)))
            {
                _iconAndFolderDetailsView.SetBackColor(Color.White);
                _detailsView.BackColor = Color.White;
                BackColor = Color.White;
            }
        }

        private void SetDetailsViewForDefault()
        {
            _detailsView.Text = Global.lang.ValueForKey("kDefault");
            _detailsView.ForeColor = Color.Gray;
        }
        private void SetDetailsViewForNotDefault()
        {
            _detailsView.Text = "...";
            _detailsView.ForeColor = Color.Black;
        }
        private void SetDetailsViewForTitle()
        {
            _detailsView.Text = "▼";
        }

        /// <summary>
        /// The right-hand label is hidden whenever the item has no FolderPath. Such rows offer no
        /// "..." target, though a right press on them still toggles the drop-down.
        /// </summary>
        public void SetViewDetails(RecentFolderItem item)
        {
            _iconAndFolderDetailsView.SetViewDetails(item);
            
            if (item.FolderPath == null)
            {
                _detailsView.Visible = false;
            }
            else
            {
                _detailsView.Visible = true;
            }
        }

        private void AddHorizontalBorder()
        {
            var panel = new Panel();
            panel.Size = new Size(Width, 1);
            panel.BackColor = Color.Black;
            panel.Location = new Point(0, Height - 1);
            // The border panels forward enter and leave too, so the hover state holds while the
            // cursor is over a border line.
            panel.MouseEnter += (sender, e) => {
                SetBackgroundForMouseEnter();
            };
            panel.MouseLeave += (sender, e) => {
                SetBackgroundForMouseLeave();
            };
            Controls.Add(panel);
        }

        private void AddVerticalBorder()
        {
            var panel = new Panel();
            panel.Size = new Size(1, Height - 1);
            panel.BackColor = Color.Black;
            panel.Location = new Point(0, 0);
            panel.MouseEnter += (sender, e) => {
                SetBackgroundForMouseEnter();
            };
            panel.MouseLeave += (sender, e) => {
                SetBackgroundForMouseLeave();
            };
            Controls.Add(panel);
        }

        private void InitializeToolStripDropDown()
        {
            // Choosing set-default reports this row's index to the owner first and then closes the
            // drop-down.
            _toolStripContent.OnSetDefaultLocation += () => {
                OnSetDefaultLocation?.Invoke(RecentFolderIndex);
                _toolStripDropDown.Close();
            };

            _toolStripDropDown.Items.Add(_toolStripContent);
            // Every close, whatever causes it, raises Closing; the owning list forwards
            // CloseOtherDropDowns to the picker, which closes its list as well.
            _toolStripDropDown.Closing += _toolStripDropDown_Closing;
            _toolStripDropDown.Margin = new Padding(0);
            _toolStripDropDown.Padding = new Padding(0);
            _toolStripDropDown.Opened += M_ToolStripDropDown_Opened;
            _toolStripDropDown.Closed += M_ToolStripDropDown_Closed;
        }

        private void _toolStripDropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            CloseOtherDropDowns?.Invoke();
        }

        private void M_ToolStripDropDown_Opened(object sender, EventArgs e)
        {
            _toolStripDropDownIsOpened = true;
            _toolStripContent.Focus();
        }

        private void M_ToolStripDropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            _toolStripDropDown_CloseTime = DateTime.Now;
            _toolStripDropDownIsOpened = false;
        }

        /// <summary>
        /// A press on an open drop-down closes it. Otherwise the owner is told first, which lets
        /// the surrounding list keep its popover up. The drop-down then opens only if it last
        /// closed more than 100 ms ago, so a press that itself made the drop-down auto-close does
        /// not reopen it at once.
        /// </summary>
        private void ToggleToolStripDropDown()
        {
            if (_toolStripDropDownIsOpened)
            {
                _toolStripDropDown.Close();
                return;
            }

            DefaultLocationDropDownWasShown?.Invoke();

            if ((DateTime.Now - _toolStripDropDown_CloseTime).TotalMilliseconds > 100)
            {
                _toolStripDropDown.Width = 280;
                _toolStripContent.Width = 280;
                // The drop-down opens 280 pixels right of the row's left edge and 10 pixels below
                // its middle: for a 60-pixel row, at (280, 40).
                _toolStripDropDown.Show(this, 280, Height / 2 + 10);
            }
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
            components = new Container();

            _iconAndFolderDetailsView.Location = new Point(1, 0);
            _iconAndFolderDetailsView.Size = new Size(Width - 69, Height - 1);
            _iconAndFolderDetailsView.InitializeUiElements();

            _detailsView.Location = new Point(_iconAndFolderDetailsView.Size.Width + 1, 0);
            _detailsView.BackColor = Color.White;
            _detailsView.TextAlign = ContentAlignment.MiddleRight;
            _detailsView.Font = new Font("Microsoft Sans Serif", 8.25F);
            _detailsView.ForeColor = Color.Black;
            _detailsView.Size = new Size(60, Height - 1);

            BackColor = Color.White;

            Controls.Add(_iconAndFolderDetailsView);
            Controls.Add(_detailsView);

            AutoScaleMode = AutoScaleMode.Dpi;
        }

        #endregion
    }
}

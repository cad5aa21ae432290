/*
 * Builds a combo-box-like control from a text box, a narrow drop button and a list box that is
 * shown inside a ToolStripDropDown popup rather than on the control itself. A click on the drop
 * button asks the subclass to refresh its items through RefreshToolStripIfIsNewItemAdded and then
 * opens the popup under the text box. SetSizeListBoxAdv sizes the list from its items, within the
 * minimum and maximum list sizes. The button's MouseDown compares the time with the popup's last
 * close, so a press that just closed the popup does not reopen it. For resource lists outside
 * Enterprise mode, the popup also gets buttons that add or refresh team members and cancel the
 * active grid edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Velvario.GalraLix.src.Controls.ResourcePicker;
using Velvario.GalraLix.src.UPS;
using Velvario.GalraLix.Screens.Common;
using Velvario.GalraLix.Screens.Gantt_Chart;
using Velvario.GalraLix.Screens.Task_Sheet;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.Sources.Controls.ComboBox
{
    public abstract class ComboBoxWithListBox : UserControl
    {
        /// <summary>
        /// Fixed origin of the text box; its Y also enters the popup's vertical offset in
        /// ShowToolStrip.
        /// </summary>
        private static readonly Point LocationTextBox = new Point(0, 0);

        /// <summary>
        /// Popup that hosts listBox and, for resource lists, the team member buttons; AutoClose
        /// lets a click outside close it, which updates DateTimeToolStripClosed.
        /// </summary>
        public readonly ToolStripDropDown ToolStrip =
            new ToolStripDropDown() {CanOverflow = true, AutoClose = true, DropShadowEnabled = false};

        /// <summary>
        /// Invoked by the refresh team members button after it has cancelled the grid edit.
        /// </summary>
        public Action RemoveEditControl;

        /// <summary>
        /// The drop button takes the right 16 pixels; the text box gets the rest of the width.
        /// </summary>
        private const int WidthButton = 16;
        private const int TopMarginButton = 1;
        private const int RightMarginButton = 1;
        private const int BottomMarginButton = 1;
        /// <summary>
        /// Extra pixels added in SetSizeListBoxAdv when the list is clamped to its maximum width or
        /// height, leaving room for a scroll bar.
        /// </summary>
        private const int MarginForScrollBar = 25;

        /// <summary>
        /// Set on every popup close; DropButtonOnMouseDown reads it to tell whether the popup
        /// closed within the last 10 ms.
        /// </summary>
        protected DateTime DateTimeToolStripClosed;
        private Size m_MaximumSizeForListBox;
        private Size m_MinimumSizeForListBox;
        private int m_SelectionStart;
        private int m_SelectionLength;
        /// <summary>
        /// Set by the drop button's MouseDown; ShowToolStrip does nothing while it is false.
        /// </summary>
        public bool ToShowToolStrip;
        /// <summary>
        /// Must be true before InitializeToolStrip runs for the team member buttons to be added.
        /// </summary>
        protected bool m_IsResourcesList = false;
        /// <summary>
        /// Set to true by the team member buttons' click handlers and never reset in this class;
        /// subclasses can read them.
        /// </summary>
        protected bool m_AddTeamMemberClicked = false;
        protected bool m_RefreshTeamMembersClicked = false;

        private IContainer components;
        protected TalvaDor.HNoSelectableButton dropButton;
        protected ListBoxAdv listBox;
        protected DevComponents.DotNetBar.Controls.TextBoxX textBox;

        /// <summary>
        /// DropButtonFont is assigned after InitializeComponent, so it reaches the button only
        /// through OnFontChanged. Opening the popup moves focus to the list, so keys such as Enter
        /// reach ListBoxOnKeyUp.
        /// </summary>
        public ComboBoxWithListBox()
        {
            InitializeComponent();

            DropButtonFont = new Font("Microsoft Sans Serif", 6, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            ToolStrip.Opened += (sender, args) => listBox.Focus();
            listBox.KeyUp += ListBoxOnKeyUp;
        }

        /// <summary>
        /// The getter returns the last value assigned through this property, not the text box's
        /// live selection; the setter also pushes it to the text box.
        /// </summary>
        public int SelectionStart
        {
            get { return m_SelectionStart; }
            set
            {
                m_SelectionStart = value;
                textBox.SelectionStart = m_SelectionStart;
            }
        }

        public int SelectionLength
        {
            get { return m_SelectionLength; }
            set
            {
                m_SelectionLength = value;
                textBox.SelectionLength = m_SelectionLength;
            }
        }

        public Font DropButtonFont { get; set; }

        /// <summary>
        /// Setting this rebuilds the popup through InitializeToolStrip, so m_IsResourcesList should
        /// already be set.
        /// </summary>
        public Size MaximumSizeForListBox
        {
            get { return m_MaximumSizeForListBox; }
            set
            {
                m_MaximumSizeForListBox = value;
                InitializeToolStrip();
            }
        }

        /// <summary>
        /// Widths under 110 are raised to 110, e.g. 80x50 becomes 110x50; the popup is then
        /// rebuilt.
        /// </summary>
        public Size MinimumSizeForListBox
        {
            get { return m_MinimumSizeForListBox; }
            set
            {
                value.Width = value.Width < 110 ? 110 : value.Width;
                m_MinimumSizeForListBox = value;
                InitializeToolStrip();
            }
        }

        /// <summary>
        /// Forwards to the inner text box, so Text always reflects what the user typed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        [Bindable(true)]
        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        /// <summary>
        /// Enter in the list closes the popup and passes a key down to this control: Escape when
        /// the list's Tag is a ComboBoxWithCheckBox, otherwise the original Enter.
        /// </summary>
        private void ListBoxOnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                ToolStrip.Close();
                if (listBox.Tag is ComboBoxWithCheckBox)
                    OnKeyDown(new KeyEventArgs(Keys.Escape));
                else
                    OnKeyDown(e);
            }
        }

        /// <summary>
        /// Clears and refills the popup, copying the list box's size at this moment onto its host
        /// and onto the popup.
        /// </summary>
        protected void InitializeToolStrip()
        {
            ToolStrip.Items.Clear();
            listBox.MaximumSize = MaximumSizeForListBox;
            listBox.MinimumSize = MinimumSizeForListBox;
            listBox.AutoScroll = true;
            listBox.AutoSize = false;
            ToolStripControlHost toolStripControlHost = new ToolStripControlHost(listBox)
            {
                Margin = Padding.Empty,
                Padding = Padding.Empty,
                AutoSize = false,
                Size = listBox.Size
            };
            ToolStrip.Size = listBox.Size;
            ToolStrip.Items.Add(toolStripControlHost);
            // Both team member buttons dock at the bottom; the refresh host is added before the
            // add host.
            if (!Global.Enterprise && m_IsResourcesList)
            {
                AddTeamMemberButton addTeamMemberButton = new AddTeamMemberButton();
                addTeamMemberButton.AutoSize = false;
                addTeamMemberButton.Dock = DockStyle.Bottom;
                addTeamMemberButton.Font = new Font("Microsoft Sans Serif", 8.25F);
                // Closes the popup before showing the add dialog, then cancels the edit on the
                // active Gantt or task sheet grid, if there is one.
                addTeamMemberButton.Click += (s, a) =>
                {
                    Tracking.Track_Click_AddTeamMember(Tracking.AddTeamMemberSources.ProjectPlan);

                    m_AddTeamMemberClicked = true;
                    ToolStrip.Close();
                    UPSHelper.Instance.ShowAddNewTeamMember();
                    GetGridControl()?.CancelEditControl();
                };
                RefreshTeamMembersButton refreshTeamMembersButton = new RefreshTeamMembersButton();
                refreshTeamMembersButton.AutoSize = false;
                refreshTeamMembersButton.Dock = DockStyle.Bottom;
                refreshTeamMembersButton.Font = new Font("Microsoft Sans Serif", 8.25F);
                refreshTeamMembersButton.Click += (s, a) =>
                {
                    Tracking.Track_Click_RefreshTeamMembers(Tracking.RefreshTeamMembersSources.ProjectPlan);

                    m_RefreshTeamMembersClicked = true;
                    ToolStrip.Close();
                    UPSHelper.Instance.RefreshTeamMembers();
                    GetGridControl()?.CancelEditControl();
                    // Unlike the add button, this one also calls RemoveEditControl after
                    // cancelling the grid edit.
                    RemoveEditControl?.Invoke();
                };
                ToolStripControlHost host1 = new ToolStripControlHost(addTeamMemberButton)
                {
                    Margin = Padding.Empty,
                    Padding = Padding.Empty,
                    AutoSize = false,
                    Size = addTeamMemberButton.Size,
                    Dock = DockStyle.Bottom
                };
                ToolStripControlHost host2 = new ToolStripControlHost(refreshTeamMembersButton)
                {
                    Margin = Padding.Empty,
                    Padding = Padding.Empty,
                    AutoSize = false,
                    Size = refreshTeamMembersButton.Size,
                    Dock = DockStyle.Bottom
                };
                ToolStrip.Items.Add(host2);
                ToolStrip.Items.Add(host1);
            }

            ToolStrip.Closed += (sender, args) => DateTimeToolStripClosed = DateTime.Now;
        }

        /// <summary>
        /// Lays out the children on every resize; see SetNewSize.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            SetNewSize(Size);
        }

        protected override void OnFontChanged(EventArgs eventArgs)
        {
            textBox.Font = Font;
            dropButton.Font = DropButtonFont;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            textBox.Text = Text;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            textBox.ForeColor = ForeColor;
        }

        /// <summary>
        /// Example: a 150x20 control gives a 134x20 text box at (0,0) and a 15x18 button at
        /// (134,1), leaving 1 pixel free at the right and bottom.
        /// </summary>
        private void SetNewSize(Size size)
        {
            int widthForTextBox = size.Width - WidthButton;
            SetSizeForDropButton(size, widthForTextBox);
            SetSizeForTextBox(size, widthForTextBox);
        }

        private void SetSizeForTextBox(Size size, int widthForTextBox)
        {
            textBox.Location = LocationTextBox;
            textBox.Size = new Size(widthForTextBox, size.Height);
        }

        private void SetSizeForDropButton(Size size, int widthForTextBox)
        {
            dropButton.Location = new Point(widthForTextBox, TopMarginButton);
            dropButton.Size = new Size(WidthButton - RightMarginButton, size.Height - BottomMarginButton - TopMarginButton);
        }

        /// <summary>
        /// The subclass refreshes and resizes its list first; ShowToolStrip still honours
        /// ToShowToolStrip, which was set on MouseDown.
        /// </summary>
        private void dropButton_Click(object sender, EventArgs e)
        {
            RefreshToolStripIfIsNewItemAdded();
            ShowToolStrip();
        }

        /// <summary>
        /// Opens the popup under the text box, shifted 2 pixels left. The vertical offset is the
        /// button height plus 2, which equals the control height: a 20-pixel control has an
        /// 18-pixel button, so the popup starts 20 pixels below the text box top. All text is then
        /// selected.
        /// </summary>
        public void ShowToolStrip()
        {
            if (!ToShowToolStrip) return;
            Point point = PointToScreen(textBox.Location);
            point.X = point.X - 2;
            point.Offset(0, dropButton.Height - LocationTextBox.Y + TopMarginButton + BottomMarginButton);
            ToolStrip.Show(point);
            SelectionStart = 0;
            SelectionLength = textBox.TextLength;
        }

        public abstract void RefreshToolStripIfIsNewItemAdded();

        /// <summary>
        /// MouseDown fires before Click. If the popup closed less than 10 ms ago, this press is
        /// treated as the one that closed it through AutoClose, and Click will not reopen it, so
        /// the button acts as a toggle.
        /// </summary>
        private void DropButtonOnMouseDown(object sender, MouseEventArgs mouseEventArgs)
        {
            if ((DateTime.Now - DateTimeToolStripClosed).TotalMilliseconds < 10)
            {
                ToShowToolStrip = false;
            }
            else
            {
                ToShowToolStrip = true;
            }
        }

        public void SelectAll()
        {
            SelectionStart = 0;
            SelectionLength = textBox.TextLength;
        }

        /// <summary>
        /// Puts the caret at the character nearest x, measured along the text box's top line, with
        /// nothing selected.
        /// </summary>
        public void SetCaretAtMousePosition(int x)
        {
            int index = textBox.GetCharIndexFromPosition(new Point(x, 0));
            SelectionStart = index;
            SelectionLength = 0;
        }

        public int GetCharIndexFromPosition(int x)
        {
            return textBox.GetCharIndexFromPosition(new Point(x, 0));
        }

        /// <summary>
        /// Height comes from GetHeightForAllItems, and width from the widest item, but at least the
        /// control width and the minimum width. A width at or above the maximum is clamped to it,
        /// and the height gains 25 for a scroll bar; otherwise the width gains 20. A height above
        /// the maximum is clamped, and the width gains 25. Example with maximum 300x200, no item
        /// spacing, 12 items 20 high, widest item 150 and control width 120: the height is 241 and
        /// the width becomes 170, then the height becomes 200 and the width 195.
        /// </summary>
        protected void SetSizeListBoxAdv()
        {
            int height = GetHeightForAllItems();
            int width = GetMaximalWidthForItems();
            if (width < Width)
            {
                width = Width;
            }

            // The items themselves, not only the list, are widened to the minimum list width.
            if (width < MinimumSizeForListBox.Width)
            {
                SetMinimumWidthForItems();
            }

            SetMinimumSizeIfNecessary(ref height, ref width);
            if (IsNotEnoughWidth(width))
            {
                width = listBox.MaximumSize.Width;
                height += MarginForScrollBar;
            }
            else
            {
                width += 20;
            }

            if (!IsNotEnoughHeight(height))
            {
                width += MarginForScrollBar;
                height = listBox.MaximumSize.Height;
            }
            listBox.Size = new Size(width, height);
        }

        private void SetMinimumWidthForItems()
        {
            foreach (ListBoxItem listBoxItem in listBox.Items)
            {
                listBoxItem.Size = new Size(MinimumSizeForListBox.Width, listBoxItem.Size.Height);
            }
        }

        private void SetMinimumSizeIfNecessary(ref int height, ref int width)
        {
            if (height < MinimumSizeForListBox.Height)
            {
                height = MinimumSizeForListBox.Height;
            }

            if (width < MinimumSizeForListBox.Width)
            {
                width = MinimumSizeForListBox.Width;
            }
        }

        private bool IsNotEnoughHeight(int height)
        {
            return height <= listBox.MaximumSize.Height;
        }

        private bool IsNotEnoughWidth(int width)
        {
            return width >= listBox.MaximumSize.Width;
        }

        /// <summary>
        /// Uses the first item's height for every item, plus 1.2 times ItemSpacing per item, plus
        /// 1: three items 20 high with spacing 5 give (20+6)*3+1 = 79. An empty list gives 0.
        /// </summary>
        private int GetHeightForAllItems()
        {
            if (listBox.Items.Count > 0)
            {
                var item = listBox.Items.First() as ListBoxItem;
                item.RecalcSize();
                return (int) ((item.Size.Height + listBox.ItemSpacing * 1.2) * listBox.Items.Count + 1);
            }
            return 0;
        }

        /// <summary>
        /// RecalcSize is called on every item, so each width is measured afresh before the maximum
        /// is taken.
        /// </summary>
        private int GetMaximalWidthForItems()
        {
            int width = 0;
            foreach (ListBoxItem listBoxItem in listBox.Items)
            {
                listBoxItem.RecalcSize();
                if (width < listBoxItem.Size.Width)
                {
                    width = listBoxItem.Size.Width;
                }
            }
            return width;
        }

        /// <summary>
        /// Returns the grid of the active Gantt chart or task sheet view, or null for any other
        /// view, when there is no app, or when reading these throws.
        /// </summary>
        protected GridControl GetGridControl()
        {
            GridControl gridControl = null;

            try
            {
                if (Global.app?.activeView is SGanttChart sGantt)
                {
                    gridControl = sGantt.gridControl;
                }
                else if (Global.app?.activeView is STaskSheet sTaskSheet)
                {
                    gridControl = sTaskSheet.gridControl;
                }
            }
            catch
            {
            }

            return gridControl;
        }

        /// <summary>
        /// The popup is closed before the components and the base control are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (ToolStrip != null)
            { ToolStrip.Close(); }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// listBox starts hidden and is shown only through the popup built in InitializeToolStrip;
        /// the positions and sizes set here are replaced by SetNewSize on resize.
        /// </summary>
        private void InitializeComponent()
        {
            this.dropButton = new TalvaDor.HNoSelectableButton();
            this.textBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.listBox = new DevComponents.DotNetBar.ListBoxAdv();
            this.SuspendLayout();
            //
            // dropButton
            //
            this.dropButton.Location = new System.Drawing.Point(96, -2);
            this.dropButton.Name = "dropButton";
            this.dropButton.Size = new System.Drawing.Size(75, 23);
            this.dropButton.TabIndex = 2;
            this.dropButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dropButton.Image = Properties.Resources.down_arrow;
            this.dropButton.BackColor = UtilsColor.BackGround;
            this.dropButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dropButton.FlatAppearance.MouseOverBackColor = UtilsColor.BackGround;
            this.dropButton.FlatAppearance.MouseDownBackColor = UtilsColor.BackGround;
            this.dropButton.FlatAppearance.BorderColor = UtilsColor.BorderColor;
            this.dropButton.FlatAppearance.BorderSize = 1;

            this.dropButton.UseVisualStyleBackColor = true;
            this.dropButton.Click += new System.EventHandler(this.dropButton_Click);
            this.dropButton.MouseDown += new MouseEventHandler(DropButtonOnMouseDown);
            this.dropButton.Font = DropButtonFont;
            this.dropButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // textBox
            //
            this.textBox.AutoCompleteMode = AutoCompleteMode.Append;
            this.textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.textBox.DisabledBackColor = System.Drawing.Color.White;
            this.textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox.ForeColor = System.Drawing.Color.Black;
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(100, 14);
            this.textBox.TabIndex = 1;
            //
            // listBox
            //
            this.listBox.BackgroundStyle.Class = "ListBoxAdv";
            this.listBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.listBox.CheckStateMember = null;
            this.listBox.ContainerControlProcessDialogKey = true;
            this.listBox.DragDropSupport = true;
            this.listBox.ForeColor = System.Drawing.Color.Black;
            this.listBox.Location = new System.Drawing.Point(3, 27);
            this.listBox.MaximumSize = new System.Drawing.Size(100, 100);
            this.listBox.Name = "listBox";
            this.listBox.SelectionMode = DevComponents.DotNetBar.eSelectionMode.One;
            this.listBox.Size = new System.Drawing.Size(100, 100);
            this.listBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.listBox.TabIndex = 0;
            this.listBox.Text = "listBox";
            this.listBox.Visible = false;
            //
            // ComboBoxWithListBox
            //
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.listBox);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.dropButton);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ComboBoxWithListBox";
            this.ResumeLayout(false);
        }
    }
}

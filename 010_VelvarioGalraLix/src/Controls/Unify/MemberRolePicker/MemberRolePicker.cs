/*
 * Shows the current member role in a label and, on a left click, opens a drop-down that hosts a
 * RolesPanel through RolesToolStrip. The drop-down's Opened and Closed handlers keep
 * m_ToolStripDropDownIsOpened up to date, and both the toggle logic and the painted border read
 * it. Picking a role in the panel raises SelectedRoleChanged, which closes the drop-down with the
 * reason ItemClicked. Only that close reason copies the panel's role into SelectedRole and updates
 * the label. Before each opening, subscription state decides whether the panel offers Buy More,
 * and may start a subscription refresh while the panel shows a loading image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velvario.GalraLix.src.UPS;
using UPSClient_PCL.Models;
using TalvaDor;

namespace Velvario.GalraLix.src.Controls.Unify.MemberRolePicker
{
   
    public class MemberRolePicker : UserControl
    {
        /// <summary>
        /// Windows paint message number; WndProc checks for it and draws the flat border after the
        /// base painting.
        /// </summary>
        public const int WM_PAINT = 0x000F;
        private GetTeamMembersInfoResponse.Roles m_SelectedRole;

        private bool _isHovered;
        private readonly Color m_BorderColor = Color.Black;

        /// <summary>
        /// Passed to HUtils.PaintFlatControl as the button width and taken from the system
        /// scroll-bar arrow width, so it follows system metrics.
        /// </summary>
        int m_ButtonWidth = SystemInformation.HorizontalScrollBarArrowWidth;

        private readonly RolesToolStrip m_RolesToolStrip = new RolesToolStrip();
        private readonly ToolStripDropDown m_ToolStripDropDown = new ToolStripDropDown();
        /// <summary>
        /// Set by Opened and cleared by Closed. It decides whether a click closes or opens the
        /// drop-down, and it keeps the border highlighted while the drop-down is open.
        /// </summary>
        private bool m_ToolStripDropDownIsOpened;

        private IContainer components;
        private HLabel lbText;

        public GetTeamMembersInfoResponse.Roles SelectedRole
        {
            get
            {
                return m_SelectedRole;
            }
            set
            {
                m_SelectedRole = value;

                // Skips the label update while lbText does not exist yet; the constructor calls
                // UpdateText once InitializeComponent has created it.
                if (lbText == null)
                    return;

                UpdateText();
            }
        }

        /// <summary>
        /// Declared without override, so it hides the inherited Text member and returns whatever
        /// UpdateText last wrote to the label.
        /// </summary>
        public string Text
        {
            get
            {
                return lbText.Text;
            }
        }

        private void UpdateText()
        {
            // Every role other than Editor is shown as "Read Only".
            lbText.Text = m_SelectedRole == GetTeamMembersInfoResponse.Roles.Editor ? "Editor" : "Read Only";
        }

        public MemberRolePicker()
        {
            // InitializeComponent must run first because UpdateText writes to lbText.
            InitializeComponent();
            UpdateText();
            InitializeToolStripDropDown();
        }

        private void InitializeToolStripDropDown()
        {
            m_ToolStripDropDown.Items.Add(m_RolesToolStrip);
            m_ToolStripDropDown.Margin = new Padding(0);
            m_ToolStripDropDown.Padding = new Padding(0);
            m_ToolStripDropDown.Renderer = new RolesToolStripRenderer();
            m_ToolStripDropDown.Opened += M_ToolStripDropDown_Opened;
            m_ToolStripDropDown.Closed += M_ToolStripDropDown_Closed;

            m_RolesToolStrip.RolesPanel.SelectedRoleChanged += RolesPanel_SelectedRoleChanged;
        }

        private void RolesPanel_SelectedRoleChanged(object sender, EventArgs e)
        {
            // The ItemClicked reason is the signal M_ToolStripDropDown_Closed uses to accept the
            // panel's role.
            m_ToolStripDropDown.Close(ToolStripDropDownCloseReason.ItemClicked);   
        }

        private void M_ToolStripDropDown_Opened(object sender, EventArgs e)
        {
            m_ToolStripDropDownIsOpened = true;
        }

        private void M_ToolStripDropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            m_ToolStripDropDownIsOpened = false;

            // Only update the SelectedRole if the user clicked on an option from the drop down,
            // and not if he clicks the "Buy More" button.
            if (e?.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                SelectedRole = m_RolesToolStrip.RolesPanel.SelectedRole;
            }
            
            Invalidate(); // To repaint the border because the drop down is no longer open
        }

        private void ToggleToolStripDropDown()
        {
            if (m_ToolStripDropDownIsOpened)
            {
                m_ToolStripDropDown.Close();
                return;
            }

            // Buy More is offered outside a trial, or in a trial with auto-renew on; a trial
            // without auto-renew gives false.
            bool buyMoreEnabled = !UPSHelper.Instance.IsInTrial() || (UPSHelper.Instance.IsInTrial() && UPSHelper.Instance.IsAutoRenewEnabled());

            if (UPSHelper.Instance.GetQtyAvailable() > 0) // Disable Buy More button because there are licenses available.
                buyMoreEnabled = false;

            m_RolesToolStrip.RolesPanel.BuyMoreEnabled = buyMoreEnabled;

            if (buyMoreEnabled)
            {
                // Shows the loading image. The callback passed to RefreshSubscriptionInfo restores
                // the options, and the catch does the same if the call throws, so the panel does
                // not stay in its loading state.
                m_RolesToolStrip.RolesPanel.SetLoadingState(false);
                try
                {
                    Global.app.RefreshSubscriptionInfo(() => m_RolesToolStrip.RolesPanel.SetLoadingState(true));
                }
                catch (Exception)
                {
                    m_RolesToolStrip.RolesPanel.SetLoadingState(true);
                }
            }

            // Makes the panel at least as wide as the picker; for example, a picker of 200 and a
            // panel of 142 give 200.
            m_RolesToolStrip.RolesPanel.Width = Math.Max(Width, m_RolesToolStrip.RolesPanel.Width);
            // Opens at the control's bottom-left corner, directly below it.
            m_ToolStripDropDown.Show(this, new Point(0, Height));
        }
        
        protected override void WndProc(ref Message m)
        {
            // Base painting runs first so the flat frame is drawn on top of it.
            base.WndProc(ref m);

            if (m.Msg == WM_PAINT)
            {
                using (Graphics graphics = Graphics.FromHwnd(Handle))
                {
                    // The frame is highlighted while the mouse is over the control or while the
                    // drop-down is open.
                    HUtils.PaintFlatControl(graphics, m_ButtonWidth, Width, Height, Enabled, _isHovered || m_ToolStripDropDownIsOpened, BackColor);
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Invalidate forces a WM_PAINT, so WndProc redraws the frame without the hover
            // highlight.
            _isHovered = false;
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            // Invalidate forces a repaint so WndProc draws the hover highlight.
            _isHovered = true;
            Invalidate();
        }

        private void MemberRolePicker_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button toggles the drop-down; InitializeComponent wires this handler
            // to MouseDown.
            if (e.Button != MouseButtons.Left)
                return;

            ToggleToolStripDropDown();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lbText = new HLabel();
            SuspendLayout();

            lbText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lbText.AutoEllipsis = true;
            lbText.FlatStyle = FlatStyle.Flat;
            lbText.Font = new Font("Microsoft Sans Serif", 8.25F);
            lbText.Location = new Point(3, 3);
            lbText.Name = "lbText";
            lbText.Size = new Size(145, 15);
            lbText.TabIndex = 1;
            lbText.TextAlign = ContentAlignment.MiddleLeft;
            lbText.LetMouseEventsPassThrough = true;
            lbText.AutoSize = true;

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            BackColor = Color.White;
            Controls.Add(lbText);
            Name = "MemberRolePicker";
            Size = new Size(200, 21);
            MouseDown += MemberRolePicker_MouseDown;
            ResumeLayout(false);
        }
    }
}

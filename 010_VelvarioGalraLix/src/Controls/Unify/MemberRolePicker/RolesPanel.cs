/*
 * Supplies the drop-down's content: an Editor option, a Read Only option and, when BuyMoreEnabled
 * is set, a Buy More link with an info icon and a tooltip. Choosing a role assigns SelectedRole
 * through its private setter, which raises SelectedRoleChanged for the host. While Buy More is
 * enabled, the Editor option is greyed out and ignores clicks and hover, and RefreshBuyMore widens
 * the panel to fit the link. SetLoadingState swaps the options for a loading image while
 * subscription data is fetched. The Buy More link shows either a message or a purchase dialog;
 * after the dialog it asks the engine to refresh the subscription.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velvario.GalraLix.Properties;
using Velvario.GalraLix.src.Forms.BRAVAREN;
using Velvario.GalraLix.src.UPS;
using UPSClient_PCL.Models;
using TalvaDor;
using EltaVo;


namespace Velvario.GalraLix.src.Controls.Unify.MemberRolePicker
{
    internal class RolesPanel : UserControl
    {
        /// <summary>
        /// Colours for normal text, greyed text (Editor while Buy More is enabled), and hovered
        /// backgrounds and text.
        /// </summary>
        private readonly Color TextColor = Color.FromArgb(0, 0, 0);
        private readonly Color DisabledTextColor = Color.FromArgb(128, 128, 128);
        private readonly Color Normal_BackColor = Color.FromArgb(255, 255, 255);
        private readonly Color Highlight_BackColor = Color.FromArgb(51, 153, 255);
        private readonly Color Highlight_ForeColor = Color.White;

        private GetTeamMembersInfoResponse.Roles m_SelectedRole;

        private IContainer components;
        private HLabel lbEditor;
        private HHorizontalLine separator1;
        private HLabel lbReadOnly;
        private HLabel lbBuyMore;
        private HPictureBox pbInfoIcon;
        private ToolTip infoToolTip;
        private HPanelDoubleBuffer panelContainer;
        private PictureBox loadingPictureBox;

        public event EventHandler SelectedRoleChanged;
        public event EventHandler BuyMoreClicked;

        private bool m_BuyMoreEnabled = false;
        public bool BuyMoreEnabled
        {
            get
            {
                return m_BuyMoreEnabled;
            }
            set
            {
                m_BuyMoreEnabled = value;

                // Skips the layout refresh until InitializeComponent has created the icon and the
                // link.
                if (pbInfoIcon == null || lbBuyMore == null)
                    return;

                RefreshBuyMore();
            }
        }

        public GetTeamMembersInfoResponse.Roles SelectedRole
        {
            get
            {
                return m_SelectedRole;
            }
            private set
            {
                m_SelectedRole = value;
                // Raised on every assignment, even when the same role is picked again, so the host
                // closes the drop-down each time.
                SelectedRoleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public RolesPanel()
        {
            InitializeComponent();
            RefreshBuyMore();

            // Check if the usage mode is at runtime and not at design time
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                // This block uses Global.app and Global.UPSEngine, so it runs only outside design
                // time and leaves the designer's default texts in place.
                infoToolTip.SetToolTip(pbInfoIcon, Global.app.Lang.ValueForKey("kUps_NoSubscriptionAvailable"));
                TranslateStrings();
            }

        }

        private void TranslateStrings()
        {
            // Trial users see the add-licenses string and everyone else sees the buy-more string.
            lbBuyMore.Text = Global.UPSEngine.IsInTrial() ? Global.app.Lang.ValueForKey("BravarenDlg_AddLicenses") : Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_BuyMoreLicenses");
        }

        /// <summary>
        /// Passing false shows only the loading image. Passing true shows every option, including
        /// lbBuyMore and pbInfoIcon, without checking BuyMoreEnabled; MemberRolePicker calls this
        /// only when Buy More is enabled.
        /// </summary>
        public void SetLoadingState(bool loaded)
        {
            loadingPictureBox.Visible = !loaded;
            lbEditor.Visible = loaded;
            separator1.Visible = loaded;
            lbReadOnly.Visible = loaded;
            lbBuyMore.Visible = loaded;
            pbInfoIcon.Visible = loaded;
        }

        private void RefreshBuyMore()
        {
            SuspendLayout();

            pbInfoIcon.Visible = BuyMoreEnabled;
            lbBuyMore.Visible = BuyMoreEnabled;

            if (BuyMoreEnabled)
            { 
                // The width is the Editor label, the icon, a 10-pixel gap and the link, plus 2 for
                // the one-pixel grey frame on each side around panelContainer at (1,1). For
                // example, 60+18+10+160+2 = 250.
                Width = lbEditor.Width + pbInfoIcon.Width + 10 + lbBuyMore.Width + 2;
                // Greyed out because the click and hover handlers ignore Editor while Buy More is
                // enabled.
                lbEditor.ForeColor = DisabledTextColor;
            }
            else
            {
                Width = lbEditor.Width + 2;
                lbEditor.ForeColor = TextColor;
            }

            ResumeLayout();
        }

        private void lbEditor_Click(object sender, EventArgs e)
        {
            // If editor option is disabled
            if (BuyMoreEnabled)
                return;
            
            SelectedRole = GetTeamMembersInfoResponse.Roles.Editor;
        }

        private void lbReadOnly_Click(object sender, EventArgs e)
        {
            SelectedRole = GetTeamMembersInfoResponse.Roles.ReadOnly;
        }

        private void lbBuyMore_Click(object sender, EventArgs e)
        {
            // Store subscriptions get only an information message, with no dialog, no refresh and
            // no BuyMoreClicked event.
            if (UPSHelper.Instance.IsSubscriptionFromStore())
            {
                MessageBox.Show(this, "For more information about purchases, please contact us at contact@vendor.example", Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The dialog receives true only for a trial with auto-renew on.
            bool isTrial = false;
            if (Global.UPSEngine.IsInTrial() && Global.UPSEngine.IsAutoRenewEnabled())
            {
                isTrial = true;
            }

            var dialog = new BuyMoreSubscriptionsDialog(isTrial);
            // The dialog's owner is Global.app when it is set, otherwise this panel.
            if (Global.app == null)
            {
                dialog.ShowDialog(this);
            }
            else
            {
                dialog.ShowDialog(Global.app);
            }

            // Runs after the dialog closes, whatever its result, and before BuyMoreClicked is
            // raised.
            Global.UPSEngine.RefreshSubscriptionFromServer(true, true, false);
            
            BuyMoreClicked?.Invoke(this, EventArgs.Empty);
        }

        private void lbReadOnly_MouseEnter(object sender, EventArgs e)
        {
            lbReadOnly.BackColor = Highlight_BackColor;
            lbReadOnly.ForeColor = Highlight_ForeColor;
        }

        private void lbReadOnly_MouseLeave(object sender, EventArgs e)
        {
            lbReadOnly.BackColor = Normal_BackColor;
            lbReadOnly.ForeColor = TextColor;
        }

        private void lbEditor_MouseEnter(object sender, EventArgs e)
        {
            // If editor option is disabled
            if (BuyMoreEnabled)
                return;

            lbEditor.BackColor = Highlight_BackColor;
            lbEditor.ForeColor = Highlight_ForeColor;
        }

        private void lbEditor_MouseLeave(object sender, EventArgs e)
        {
            // If editor option is disabled
            if (BuyMoreEnabled)
                return;

            lbEditor.BackColor = Normal_BackColor;
            lbEditor.ForeColor = TextColor;
        }

        private void lbReadOnly_Resize(object sender, EventArgs e)
        {
            // Keeps the Editor row as wide as Read Only when Editor has its row to itself; with
            // Buy More showing, the icon and link share that row.
            if (! BuyMoreEnabled)
            {
                lbEditor.Width = lbReadOnly.Width;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Editor sits on the top row next to the info icon and the link. Read Only sits below a
        /// one-pixel separator. The loading image starts at the icon's position.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            lbEditor = new HLabel();
            separator1 = new HHorizontalLine();
            lbReadOnly = new HLabel();
            lbBuyMore = new HLabel();
            pbInfoIcon = new HPictureBox();
            infoToolTip = new ToolTip(components);
            panelContainer = new HPanelDoubleBuffer();
            loadingPictureBox = new PictureBox();
            ((ISupportInitialize)(pbInfoIcon)).BeginInit();
            panelContainer.SuspendLayout();
            ((ISupportInitialize)(loadingPictureBox)).BeginInit();
            SuspendLayout();

            // lbEditor
            lbEditor.Cursor = Cursors.Hand;
            lbEditor.FlatStyle = FlatStyle.Flat;
            lbEditor.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lbEditor.ForeColor = Color.Black;
            lbEditor.Location = new Point(0, 0);
            lbEditor.Name = "lbEditor";
            lbEditor.Padding = new Padding(10, 0, 3, 0);
            lbEditor.Size = new Size(140, 24);
            lbEditor.TabIndex = 0;
            lbEditor.Text = "Editor";
            lbEditor.TextAlign = ContentAlignment.MiddleLeft;
            lbEditor.Click += lbEditor_Click;
            lbEditor.MouseEnter += lbEditor_MouseEnter;
            lbEditor.MouseLeave += lbEditor_MouseLeave;
            lbEditor.Anchor = AnchorStyles.Left;
            lbEditor.AutoSize = true;

            // separator1
            separator1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            separator1.BackColor = Color.FromArgb(223, 223, 223);
            separator1.Location = new Point(0, 24);
            separator1.Name = "separator1";
            separator1.Size = new Size(330, 1);
            separator1.TabIndex = 1;

            // lbReadOnly
            lbReadOnly.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbReadOnly.Cursor = Cursors.Hand;
            lbReadOnly.FlatStyle = FlatStyle.Flat;
            lbReadOnly.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lbReadOnly.ForeColor = Color.Black;
            lbReadOnly.Location = new Point(0, 25);
            lbReadOnly.Name = "lbReadOnly";
            lbReadOnly.Padding = new Padding(10, 0, 3, 0);
            lbReadOnly.Size = new Size(330, 24);
            lbReadOnly.TabIndex = 2;
            lbReadOnly.Text = "Read Only";
            lbReadOnly.TextAlign = ContentAlignment.MiddleLeft;
            lbReadOnly.Click += lbReadOnly_Click;
            lbReadOnly.MouseEnter += lbReadOnly_MouseEnter;
            lbReadOnly.MouseLeave += lbReadOnly_MouseLeave;
            lbReadOnly.Resize += lbReadOnly_Resize;

            // lbBuyMore
            lbBuyMore.AutoEllipsis = true;
            lbBuyMore.Cursor = Cursors.Hand;
            lbBuyMore.FlatStyle = FlatStyle.Flat;
            lbBuyMore.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            lbBuyMore.ForeColor = Color.FromArgb(89, 143, 87);
            lbBuyMore.Location = new Point(171, 0);
            lbBuyMore.Name = "lbBuyMore";
            lbBuyMore.Size = new Size(160, 24);
            lbBuyMore.TabIndex = 3;
            lbBuyMore.Text = "Buy More Licenses";
            lbBuyMore.TextAlign = ContentAlignment.MiddleLeft;
            lbBuyMore.UseMnemonic = false;
            lbBuyMore.Click += lbBuyMore_Click;
            lbBuyMore.Anchor = AnchorStyles.Right;

            // pbInfoIcon
            pbInfoIcon.Image = Resources.information;
            pbInfoIcon.Location = new Point(143, 3);
            pbInfoIcon.Name = "pbInfoIcon";
            pbInfoIcon.Size = new Size(18, 18);
            pbInfoIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            pbInfoIcon.TabIndex = 4;
            pbInfoIcon.TabStop = false;

            // infoToolTip
            infoToolTip.BackColor = Color.Black;
            infoToolTip.ForeColor = Color.White;
            infoToolTip.IsBalloon = true;

            // panelContainer
            panelContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelContainer.BackColor = Color.White;
            panelContainer.Controls.Add(loadingPictureBox);
            panelContainer.Controls.Add(pbInfoIcon);
            panelContainer.Controls.Add(separator1);
            panelContainer.Controls.Add(lbBuyMore);
            panelContainer.Controls.Add(lbReadOnly);
            panelContainer.Controls.Add(lbEditor);
            panelContainer.Location = new Point(1, 1);
            panelContainer.Name = "panelContainer";
            panelContainer.Size = new Size(330, 49);
            panelContainer.TabIndex = 5;
            panelContainer.AutoSize = true;

            // loadingPictureBox
            loadingPictureBox.Image = Resources.loading_transparent;
            loadingPictureBox.Location = new Point(143, 3);
            loadingPictureBox.Name = "loadingPictureBox";
            loadingPictureBox.Size = new Size(43, 44);
            loadingPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            loadingPictureBox.TabIndex = 5;
            loadingPictureBox.TabStop = false;
            loadingPictureBox.Visible = false;

            // RolesPanel
            AutoSize = true;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            BackColor = Color.FromArgb(100, 100, 100);
            Controls.Add(panelContainer);
            Name = "RolesPanel";
            Size = new Size(332, 51);
            ((ISupportInitialize)(pbInfoIcon)).EndInit();
            panelContainer.ResumeLayout(false);
            ((ISupportInitialize)(loadingPictureBox)).EndInit();
            ResumeLayout(false);
        }
    }
}

/*
 * Collects a new password for a team member and an optional list of email recipients for a
 * containing panel. The constructor measures the recipients block. Initialize fills the recipients
 * box and loads the localized texts and error messages. Validate and the getters read the entered
 * values afterwards, so Initialize must run first. Toggling the send checkbox grows or shrinks the
 * panel by the measured block, and a parent can follow through GetStep.
 */
using System;
using System.Windows.Forms;
using EltaVo;
using TalvaDor;
using UPSClient_PCL.Models;
using System.Text.RegularExpressions;

namespace Velvario.GalraLix.src.Controls.Unify.TeamMemberInfoPanel
{
    public partial class ResetPasswordPanel : UserControl
    {
        private GetTeamMembersInfoResponse.TeamMemberInfo memberInfo;
        private string msgPasswordReq;
        private string msgPasswordInvalid;
        private string msgRecipientsReq;
        private string msgRecipientsInvalid;
        private string adminEmail;
        private int _initialSetPasswordHeight;

        public Action PanelResized;

        public ResetPasswordPanel()
        {
            InitializeComponent();

            // We want to resize this panel when hiding/unhiding the recipients fields
            int sideMargin = (int)Math.Ceiling(18 * Global.app.ScalingFactor);
            // The block height is the recipients label plus the text box plus a scaled margin,
            // e.g. 13 + 20 + 18 = 51 at a scaling factor of 1. The panel gains or loses this
            // amount whenever chkSend changes.
            _initialSetPasswordHeight = lblRecipients.Height + txtRecipients.Height + sideMargin;
        }

        public void Initialize(GetTeamMembersInfoResponse.TeamMemberInfo info, string email)
        {
            memberInfo = info;
            adminEmail = email;
            txtRecipients.Text = info.Email;
            // Recipients start as the member's address, with the admin address appended when the
            // two differ. Member M and admin A give "M; A", an empty member address gives just
            // "A", and M equal to A gives just "M".
            if (info.Email != email)
            {
                if (!string.IsNullOrEmpty(info.Email))
                {
                    txtRecipients.Text += "; " + email;
                }
                else
                {
                    txtRecipients.Text += email;
                }
            }
            InitializeLanguage();
        }

        public void AddEmail(string email)
        {
            // This only appends while the box still holds exactly the admin address, so a list
            // already extended or edited by hand is left alone. An email equal to the admin
            // address is skipped.
            if (txtRecipients.Text != adminEmail)
                return;

            if (email == adminEmail)
                return;

            txtRecipients.Text += "; " + email;
        }

        public bool Validate(out string errMsg)
        {
            // Checks run in order and stop at the first failure: missing password, then fewer than
            // 6 characters, then (only when sending is checked) missing or malformed recipients.
            // The 30-character upper limit is left to the text box MaxLength.
            errMsg = "";
            if (string.IsNullOrEmpty(txtPassword.Text))
            {
                errMsg = msgPasswordReq;
            }
            else if (txtPassword.Text.Length < 6)
            {
                errMsg = msgPasswordInvalid;
            }
            else if (chkSend.Checked)
            {
                if (string.IsNullOrEmpty(txtRecipients.Text))
                {
                    errMsg = msgRecipientsReq;
                }
                else if (!Regex.IsMatch(txtRecipients.Text, @"^(([a-zA-Z0-9_\-\.]+)@([a-zA-Z0-9_\-\.]+)\.([a-zA-Z]{2,5}){1,25})+(\s*[;.]\s*(([a-zA-Z0-9_\-\.]+)@([a-zA-Z0-9_\-\.]+)\.([a-zA-Z]{2,5}){1,25})+)*$"))
                {
                    errMsg = msgRecipientsInvalid;
                }
            }

            return string.IsNullOrEmpty(errMsg);
        }

        public string GetPassword()
        {
            return txtPassword.Text;
        }

        public string GetRecipients()
        {
            // With sending unchecked, this returns an empty string even if the box has text.
            if (!chkSend.Checked)
            {
                return string.Empty;
            }
            return txtRecipients.Text;
        }

        public GetTeamMembersInfoResponse.TeamMemberInfo GetMemberInfo()
        {
            GetTeamMembersInfoResponse.TeamMemberInfo info = memberInfo.Clone();
            info.Password = txtPassword.Text;
            return info;
        }

        /// <summary>
        /// Initializes the labels and texts to the proper language
        /// </summary>
        private void InitializeLanguage()
        {
            lblPassword.Text = RemoveAmp(Global.app.Lang.ValueForKey("kFRMPassword_pass"));
            lblPasswordMsg.Text = Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_PasswordInvalidMsg");
            lblRecipients.Text = Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_RecipientsReq");
            chkSend.Text = Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_SendPassword");

            msgPasswordReq = Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_PasswordReqMsg");
            msgPasswordInvalid = Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_PasswordInvalidMsg");
            msgRecipientsReq = Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_RecipientsReqMsg");
            msgRecipientsInvalid = Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_RecipientsInvalidMsg");
        }

        private void chkSend_CheckedChanged(object sender, EventArgs e)
        {
            SuspendLayout();
            Height += GetStep();
            ResumeLayout(false);
            PerformLayout();
        }
        public int GetStep()
        {
            // CheckedChanged fires after the state flips, so checking adds the block height and
            // unchecking subtracts it. A parent calls this from its Resize handler to change by
            // the same amount.
            return _initialSetPasswordHeight * (chkSend.Checked ? 1 : -1);
        }
        private string RemoveAmp(string text)
        {
            // Ampersands are stripped because Windows Forms labels treat them as mnemonic markers.
            return text.Replace("&", "");
        }
    }
}

/*
 * Wraps a ResetPasswordPanel behind a choice between sending an activation link and setting the
 * password directly, keeping its own height in step with the inner panel. Choosing the link option
 * shrinks this panel by the inner panel's height. In that mode Validate, GetPassword and
 * GetRecipients report success or empty strings without consulting the inner panel. Initialize
 * passes the member and admin email down and can start in link mode.
 */
using System;
using System.Windows.Forms;
using EltaVo;
using TalvaDor;
using UPSClient_PCL.Models;

namespace Velvario.GalraLix.src.Controls.Unify.TeamMemberInfoPanel
{
    public partial class SetPasswordPanel : UserControl
    {
        private int _initalResetPasswordHeight;
        public int ResetPanelHeight { get; }

        public Action PasswordPanelResized;

        public SetPasswordPanel()
        {
            InitializeComponent();
            _initalResetPasswordHeight = resetPasswordPanel1.Height;
            ResetPanelHeight = resetPasswordPanel1.Height;
        }

        public void Initialize(GetTeamMembersInfoResponse.TeamMemberInfo info, string email, bool collapse = false )
        {
            resetPasswordPanel1.Initialize(info, email);
            InitializeLanguage();
            if (collapse)
            {
                // Setting radioLink raises radioLink_CheckedChanged, which performs the collapse.
                radioLink.Checked = true;
            }
        }

        private void InitializeLanguage()
        {
            lblSettings.Text = Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_PasswordSettings");
            radioLink.Text = Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_ActivationLink");
            radioPassword.Text = Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_SetPassword");
        }

        private void resetPasswordPanel1_Resize(object sender, EventArgs e)
        {
            SuspendLayout();
            // A resize of the inner panel, as when its send checkbox toggles, is mirrored here by
            // adding the inner panel's own step, so both panels change by the same amount.
            Height += resetPasswordPanel1.GetStep();
            ResumeLayout(false);
            resetPasswordPanel1.PerformLayout();
            PerformLayout();
        }

        private void radioLink_CheckedChanged(object sender, EventArgs e)
        {
            SuspendLayout();
            Height += GetStep();
            ResumeLayout(false);
            resetPasswordPanel1.PerformLayout();
            PerformLayout();
        }

        private int GetStep()
        {
            // The handler runs on both check and uncheck of radioLink, so the height drops and
            // later returns by the inner panel's current height, e.g. 130 at designer size.
            return resetPasswordPanel1.Height * (radioLink.Checked ? -1 : 1);
        }

        public bool Validate(out string msg)
        {
            msg = string.Empty;
            if (!radioPassword.Checked)
            {
                return true;
            }
            return resetPasswordPanel1.Validate(out msg);
        }

        public string GetPassword()
        {
            if (!radioPassword.Checked)
            {
                return string.Empty;
            }
            return resetPasswordPanel1.GetPassword();
        }

        public string GetRecipients()
        {
            if (!radioPassword.Checked)
            {
                return string.Empty;
            }
            return resetPasswordPanel1.GetRecipients();
        }

        public void AddEmail(string email)
        {
            resetPasswordPanel1.AddEmail(email);
        }

    }
}

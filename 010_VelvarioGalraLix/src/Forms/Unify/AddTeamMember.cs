using TalvaDor;
using System.ComponentModel.DataAnnotations;
using Velvario.GalraLix.src.Controls.Unify.TeamMemberInfoPanel;
using Velvario.GalraLix.src.UPS;
using static UPSClient_PCL.Models.GetTeamMembersInfoResponse;

namespace Velvario.GalraLix.src.Forms.Unify
{
    /// <summary>
    /// Adds a member to the team, starting from the name and email given (either may be empty).
    /// The member gets an activation link, or the password typed here, mailed to the recipients
    /// typed. DialogResult is OK only once the account service took the member.
    /// </summary>
    public class AddTeamMember : TeamMemberInformation
    {
        public AddTeamMember(string name, string email)
            : base(new TeamMemberInfo { Name = name, Email = email, Role = TeamMemberInfoPanel.GetDefaultRole() }, true)
        {
            Text = Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_AddTeamMember");
        }

        protected override bool Save(TeamMemberInfo model)
        {
            string message;
            if (!new EmailAddressAttribute().IsValid(model.Email))
            {
                message = Global.app.Lang.ValueForKey("kTeamMemberInfo_InvalidEmail");
            }
            else if (string.IsNullOrWhiteSpace(model.Name))
            {
                message = Global.app.Lang.ValueForKey("kTeamMemberInfo_NameRequired");
            }
            else if (teamMemberInfoPanel.passwordPanel.Validate(out message))
            {
                // An empty password means the member gets an activation link instead.
                string password = teamMemberInfoPanel.passwordPanel.GetPassword();
                model.Password = password.Length > 0 ? password : null;
                if (UPSHelper.AddTeamMember(model, teamMemberInfoPanel.passwordPanel.GetRecipients()))
                {
                    DataChanged = true;
                    return true;
                }
                message = Global.app.Lang.ValueForKey("kTeamMemberInfo_SaveFailed");
            }

            HMessageBox.Show(message, Global.ProductName, this);
            return false;
        }
    }
}

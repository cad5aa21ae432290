/*
 * List control for team members, with each row 42 pixels high times the app's scaling factor,
 * rounded up. Double-clicking a row opens the member information dialog. As in the data source's
 * edit handler, it refetches when data changed and saves settings on OK. Double-click does nothing
 * until DataSource is set to a TeamMembersDataSource.
 */
using System.Windows.Forms;
using Velvario.GalraLix.src.Forms.Unify;
using TalvaDor.Unify.List;

namespace Velvario.GalraLix.src.Controls.Unify.TeamMembersList
{
    public class TeamMembersList : TalvaDor.Unify.List.ListControl
    {

        public TeamMembersList()
        {
            this.DataSource = null;
            // Example: a scaling factor of 1.25 gives 52.5, which Ceiling raises to 53.
            this.RowHeight = (int)System.Math.Ceiling(42 * Global.app.ScalingFactor);
        }

        protected override async void OnItemDoubleClicked(int rowIndex, MouseEventArgs args)
        {
            if (args.Button != MouseButtons.Left)
            {
                return;
            }

            // Non-left buttons, other data source types and out-of-range rows, for which GetItem
            // returns null, are all ignored.
            if (!(this.DataSource is TeamMembersDataSource dataSource))
            {
                return;
            }

            if (!(this.DataSource.GetItem(rowIndex) is TeamMemberInfoViewModel selectedItem))
            {
                return;
            }
            
            var tmInfoDlg = new TeamMemberInformation(selectedItem.TeamMemberInfo);

            tmInfoDlg.ShowDialog(this);

            if (tmInfoDlg.DataChanged)
            {
                await dataSource.FetchDataAsync();
            }

            if (tmInfoDlg.DialogResult == DialogResult.OK)
            {
                await Global.SaveGlobalSettingsAsync(tmInfoDlg.Options);
            }
        }
    }
}

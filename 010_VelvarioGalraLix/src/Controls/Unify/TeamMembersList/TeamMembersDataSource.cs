/*
 * Supplies rows to the team members list control. FetchDataAsync loads divisions and team members
 * through UPSHelper, wraps each member in a view model, orders them by email, and stores the array
 * that GetItem, ItemsCount and OnBindRow read. A non-null set of emails passed to the constructor
 * turns on check boxes; it seeds the check states on the first load, and later loads carry states
 * over by email. Clicks on a row's edit or remove icon open dialogs and can trigger a refetch.
 * State switches to Loading and back to Loaded around fetches and sorts, and raises OnStateChanged
 * on each switch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velvario.GalraLix.src.Forms.Unify;
using Velvario.GalraLix.src.UPS;
using TalvaDor;
using TalvaDor.Unify.List;
using UPSClient_PCL.Models;

namespace Velvario.GalraLix.src.Controls.Unify.TeamMembersList
{
    public class TeamMembersDataSource : AbstractDataSource<ItemRow>
    {
        public enum SortOrders
        {
            Ascending,
            Descending
        }

        /// <summary>
        /// Null means rows get no check boxes; any non-null set enables them, even an empty one.
        /// </summary>
        private HashSet<string> _initialCheckedEmails;

        public override event EventHandler OnDataChanged;
        public override event EventHandler<DataSourceStates> OnStateChanged;
        public override event EventHandler<string> OnError;

        private DataSourceStates m_State;

        /// <summary>
        /// Every assignment raises OnStateChanged, even when the value is unchanged.
        /// </summary>
        public DataSourceStates State
        {
            get
            {
                return this.m_State;
            }
            set
            {
                this.m_State = value;
                this.OnStateChanged?.Invoke(this, this.m_State);
            }
        }

        /// <summary>
        /// Starts empty, so the first FetchDataAsync counts as a first load and takes its check
        /// states from _initialCheckedEmails.
        /// </summary>
        private TeamMemberInfoViewModel[] Items = new TeamMemberInfoViewModel[]{};

        public bool Sorted;
        public bool SortedAsc;

        public override int ItemsCount
        {
            get { return Items.Length; }
        }

        public TeamMembersDataSource(HashSet<string> initialCheckedEmails)
        {
            this._initialCheckedEmails = initialCheckedEmails;
        }

        /// <summary>
        /// An index outside 0..ItemsCount-1 returns null instead of throwing.
        /// </summary>
        public override object GetItem(int index)
        {
            if (index < 0 || index >= Items.Length)
            {
                return null;
            }
            return Items[index];
        }

        /// <summary>
        /// Unlike GetItem, position is not range-checked here, so it must lie within
        /// 0..ItemsCount-1.
        /// </summary>
        public override void OnBindRow(ItemRow rowView, int position)
        {
            var item = this.Items[position];

            rowView.TeamMemberInfoViewModel = item;
            rowView.Email = item.TeamMemberInfo.Email;
            rowView.Role = item.TeamMemberInfo.GetRole();
            
            // A null IsChecked leaves the box as it is, because the row's Checked setter ignores
            // null.
            if (this._initialCheckedEmails != null)
            {
                rowView.Checked = item.IsChecked;
            }
        }
        public override AbstractHeaderRow OnCreateHeaderView()
        {
            return new HeaderRow() { DataSource = this };
        }

        public override AbstractRow OnCreateRowView()
        {
            // The row gets a check box exactly when the set is non-null, which is the same test
            // OnBindRow uses before setting Checked.
            var itemRow = new ItemRow(this._initialCheckedEmails != null);
            itemRow.OnEditBtnClicked += ItemRow_OnEditBtnClicked;
            itemRow.OnRemoveBtnClicked += ItemRow_OnRemoveBtnClicked;
            return itemRow;
        }
        
        /// <summary>
        /// A non-admin only sees a message. For an admin, the member is removed and the whole list
        /// is refetched, but only after the confirmation dialog returns Yes.
        /// </summary>
        private async void ItemRow_OnRemoveBtnClicked(object sender, GetTeamMembersInfoResponse.TeamMemberInfo info)
        {
            if (!UPSHelper.Instance.IsAdmin())
            {
                HMessageBox.Show(Global.app.Lang.ValueForKey("kDivisions_OnlyAdminMsg1"), Global.app.ApplicationName, Global.app);
                return;
            }
            
            RemoveTeamMemberConfirmation dlg = new RemoveTeamMemberConfirmation(info.Email);
            DialogResult result = dlg.ShowDialog(Global.app);

            if (result != DialogResult.Yes)
            {
                return;
            }

            UPSHelper.RemoveTeamMember(info.Email);
            await FetchDataAsync();
        }
        
        /// <summary>
        /// The list is refetched only when the dialog reports changed data, and settings are saved
        /// only when it closes with OK; both can happen, in that order.
        /// </summary>
        private async void ItemRow_OnEditBtnClicked(object sender, GetTeamMembersInfoResponse.TeamMemberInfo info)
        {

            var dlg = new TeamMemberInformation(info);

            dlg.ShowDialog(Global.app);

            if (dlg.DataChanged)
            {
                await this.FetchDataAsync();
            }

            if (dlg.DialogResult == DialogResult.OK)
            {
                await Global.SaveGlobalSettingsAsync(dlg.Options);
            }
        }

        /// <summary>
        /// With onlyEditors set, only members whose role is Manager are kept.
        /// </summary>
        public async Task FetchDataAsync(bool onlyEditors = false)
        {
            this.State = DataSourceStates.Loading;
	        try 
            {
                await UPSHelper.Instance.FetchDivisions();
                await UPSHelper.Instance.FetchTeamMembersInfo();
                // The test is whether Items is empty, so a refetch after a fetch that returned no
                // members also counts as a first load.
                var firstTime = this.Items.Length == 0;
                // Maps each email from the previous item set to its check state, so the states
                // survive a refetch.
                var dict = new Dictionary<string, bool?>();

                if (this._initialCheckedEmails != null)
                {
                    foreach (var item in this.Items)
                    {
                        dict[item.TeamMemberInfo.Email] = item.IsChecked;
                    }
                }

                var ordered = UPSHelper.Instance.TeamMembersInfo.Select(m =>
                {
                    var result = new TeamMemberInfoViewModel { TeamMemberInfo = m };

                    // Example: with a set of {a} and a first fetch of a and b, a gets true and b
                    // gets false. A later fetch that adds c keeps the states of a and b, and c
                    // gets true because it is missing from dict. Without check boxes every state
                    // is null.
                    result.IsChecked = this._initialCheckedEmails != null ? 
                        (firstTime ? 
                            this._initialCheckedEmails.Contains(m.Email) : 
                            (dict.ContainsKey(m.Email) ? 
                                dict[m.Email] : 
                                (bool?)true)
                        ) : null;
                    
                    return result;
                }).OrderBy((i) => i.TeamMemberInfo.Email);

                if (onlyEditors)
                {
                    this.Items = ordered
                        .Where(m => m.TeamMemberInfo.Role == GetTeamMembersInfoResponse.Roles.Manager)
                        .ToArray();
                }
                else
                {
                    this.Items = ordered.ToArray();
                }
                this.State = DataSourceStates.Loaded;
            }
            catch (Exception)
            {
                // On failure Items keeps its previous contents, State returns to Loaded, and
                // OnError carries the localized message.
                this.State = DataSourceStates.Loaded;
                this.OnError?.Invoke(this, Global.app.Lang.ValueForKey("kUPS_PleaseCheckInternet"));
            }
            
            // OnDataChanged is raised after both success and failure.
            OnDataChanged.Invoke(this, EventArgs.Empty);
        }

        public async void SortByEmail(bool ascending = true)
        {
            // Skipped unless Loaded, so a sort never overlaps a fetch or another sort.
            if (this.State != DataSourceStates.Loaded)
            {
                return;
            }

            this.State = DataSourceStates.Loading;
            
            TeamMemberInfoViewModel[] sortedItems = null;
            // Ordering runs on a thread-pool task. The result is applied after the await, and
            // OnDataChanged is raised then.
            await Task.Run(() =>
            {
                if (ascending)
                {
                    sortedItems = Items.OrderBy(tm => tm.TeamMemberInfo.Email).ToArray();
                }
                else
                {
                    sortedItems = Items.OrderByDescending(tm => tm.TeamMemberInfo.Email).ToArray();
                }
            });

            if (sortedItems != null)
            {
                Items = sortedItems;
                this.SortedAsc = ascending;
                this.Sorted = true;

                this.State = DataSourceStates.Loaded;

                this.OnDataChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public List<GetTeamMembersInfoResponse.TeamMemberInfo> GetCheckedTeamMembers()
        {
            // Returns null when rows have no check boxes; otherwise it lists the members whose
            // IsChecked is true, in current display order.
            return this._initialCheckedEmails != null ? 
                this.Items
                    .Where(vm => vm.IsChecked.HasValue && vm.IsChecked.Value)
                    .Select(vm => vm.TeamMemberInfo)
                    .ToList() : 
                null;
        }
    }
}

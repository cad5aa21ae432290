/*
 * Shows team members as name suggestions for a resource, with a button to reload the team and a
 * button to add a member. RefreshTeamMembers rebuilds the list from
 * UPSHelper.Instance.TeamMembers. It keeps names that start with the filter and drops members
 * whose email already belongs to another resource. SetSize then fits the height to the item count
 * within MinimumSize and MaximumSize and stacks the two buttons under the list. SizeUpdated is
 * raised after each resize so the host can reposition the control. m_FilterText keeps the last
 * filter, and both buttons reuse it.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Velvario.GalraLix.Properties;
using Velvario.GalraLix.Sources;
using Velvario.GalraLix.Sources.Controls.ComboBox;
using Velvario.GalraLix.src.UPS;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;
using System;
using System.Linq;
using System.Windows.Forms;
using static UPSClient_PCL.SubscriptionResponse;
using static ValdeTra.src.support.Tracking.Tracking;

namespace Velvario.GalraLix.src.Controls.BRAVAREN
{
    public partial class BravarenResourceNameSuggestions : UserControl
    {
        /// <summary>
        /// Raised with the item's TeamMember when a list item is clicked; the sender is the item.
        /// </summary>
        public EventHandler<TeamMember> TeamMemberClicked;
        /// <summary>
        /// Raised when the add-member flow calls back. The TeamMember is null if no email came back
        /// or no loaded member has that email.
        /// </summary>
        public EventHandler<TeamMember> TeamMemberAdded;
        public EventHandler SizeUpdated;

        private readonly Resource m_Resource;

        /// <summary>
        /// False when the team list is empty or the last filter matched nobody.
        /// </summary>
        public bool HasSuggestions => m_TeamMembersList.Items.Count > 0;

        /// <summary>
        /// The last filter applied. RefreshTeamMembers also compares it with resource names to find
        /// the resource being edited.
        /// </summary>
        string m_FilterText = string.Empty;

        /// <summary>
        /// Places the refresh button directly under the list and the add button under that; SetSize
        /// recomputes both positions later. The list is then filled with an empty filter, which
        /// every name starts with, so all eligible members show at first.
        /// </summary>
        public BravarenResourceNameSuggestions(Resource resource)
        {
            InitializeComponent();

            m_Resource = resource;

            //Items size
            m_TeamMembersList.ItemHeight = 24;
            m_TeamMembersList.BackColor = System.Drawing.Color.White;
            m_RefreshTeamMembersButton.Location = new System.Drawing.Point(0, m_TeamMembersList.Location.Y + m_TeamMembersList.Height);
            m_RefreshTeamMembersButton.Text = Global.app.Lang.ValueForKey("kBravaren_RefreshTeamMembers");
            m_AddTeamMemberButton.Location = new System.Drawing.Point(0, m_TeamMembersList.Location.Y + m_TeamMembersList.Height + m_RefreshTeamMembersButton.Height);
            m_AddTeamMemberButton.Text = Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_AddTeamMember");

            RefreshTeamMembers(m_FilterText);
            m_AddTeamMemberButton.Click += M_AddTeamMemberButton_Click;
            m_RefreshTeamMembersButton.Click += M_RefreshTeamMembersButton_Click;
        }

        /// <summary>
        /// Reapplies the current filter to whatever UPSHelper holds once its reload call returns.
        /// </summary>
        private void M_RefreshTeamMembersButton_Click(object sender, EventArgs e)
        {
            Tracking.Track_Click_RefreshTeamMembers(RefreshTeamMembersSources.GTT);
            UPSHelper.Instance.RefreshTeamMembers();
            RefreshTeamMembers(m_FilterText);
        }

        /// <summary>
        /// Opens the add dialog prefilled with the typed text and the resource's email, or null
        /// without a resource. The callback matches the returned email exactly against the loaded
        /// members, and the button is passed on as the sender.
        /// </summary>
        private void M_AddTeamMemberButton_Click(object sender, EventArgs e)
        {
            Tracking.Track_Click_AddTeamMember(AddTeamMemberSources.GTT);
            UPSHelper.Instance.ShowAddNewTeamMember(m_FilterText, m_Resource?.EmailAddress,
                (newTeamMemberEmail) =>
                {
                    TeamMember teamMember = null;
                    if (!string.IsNullOrEmpty(newTeamMemberEmail))
                    {
                        teamMember = UPSHelper.Instance.TeamMembers?.FirstOrDefault(tm => tm.Email == newTeamMemberEmail);
                    }

                    TeamMemberAdded?.Invoke(sender, teamMember);
                });
        }

        /// <summary>
        /// Scrolls one row per wheel notch, using ItemHeight + 1 px as the step. Example:
        /// ItemHeight 24 gives a step of 25, and a client height of 100 shows 4 rows. With 10
        /// items, maxScroll = (10 - 4 + 1) * 25 = 175, so the offset is clamped to the range
        /// -175..0. Nothing scrolls when every item already fits.
        /// </summary>
        internal void OnMouseWheelCallback(MouseEventArgs e)
        {
            int scrollPx = m_TeamMembersList.ItemHeight + 1;
            float listHeightFraction = m_TeamMembersList.ClientSize.Height / (float)scrollPx;
            if (listHeightFraction >= m_TeamMembersList.Items.Count)
                return;
            int maxScroll = (int)((m_TeamMembersList.Items.Count - listHeightFraction + 1) * scrollPx);
            int nextScrollPos = m_TeamMembersList.AutoScrollPosition.Y + Math.Sign(e.Delta) * scrollPx;
            if (nextScrollPos > 0)
                nextScrollPos = 0;
            else if (nextScrollPos < -maxScroll)
                nextScrollPos = -maxScroll;

            m_TeamMembersList.BeginUpdate();
            // The getter reports negative offsets but the setter takes positive ones, so both
            // coordinates are negated.
            m_TeamMembersList.AutoScrollPosition = new System.Drawing.Point(-m_TeamMembersList.AutoScrollPosition.X, -nextScrollPos);
            m_TeamMembersList.EndUpdate();
        }


        public void FilterBy(string text)
        {
            RefreshTeamMembers(text);
        }

        /// <summary>
        /// The list is kept 4 px narrower than the control, while both buttons span its full width.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            m_TeamMembersList.Width = this.Width - 4;
            m_AddTeamMemberButton.Width = this.Width;
            m_RefreshTeamMembersButton.Width = this.Width;

            SizeUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Matching is a case-insensitive prefix test done with ToLower. Groups are ordered by
        /// name, so members sharing a name stay next to each other.
        /// </summary>
        private void RefreshTeamMembers(string filter)
        {
            m_FilterText = filter;
            m_TeamMembersList.Items.Clear();
            // filter must not be null, because ToLower is called on it.
            var filterLower = filter.ToLower();
            var teamMembers = UPSHelper.Instance.TeamMembers?.Where(tm => !string.IsNullOrEmpty(tm.Name));
            // An empty result still goes through SetSize, so the control shrinks to its minimum
            // height.
            if (teamMembers == null || teamMembers.Count() == 0)
            {
                SetSize();
                return;
            }

            foreach (var teamMemberNameGroup in teamMembers
                .GroupBy(tm => tm.Name)
                .OrderBy(g => g.Key))
            {
                if (string.IsNullOrEmpty(teamMemberNameGroup.Key))
                    continue;
                
                // When two or more members share a name, each entry gets its email appended so
                // they can be told apart.
                bool groupIsUnique = teamMemberNameGroup.Count() == 1;

                foreach (var teamMember in teamMemberNameGroup)
                {
                    // Skips a member whose email belongs to a resource other than the one named by
                    // the filter text. Example: if resource "Ann" has email a@x, typing "Ann"
                    // keeps the member with a@x. If resource "Bob" had a@x, that member would be
                    // hidden.
                    if (string.IsNullOrEmpty(teamMember.Name) ||
                        Global.app.mFile.GetAllResources().Any(r =>
                        {
                            var resource = (Resource)r;
                            return resource.EmailAddress == teamMember.Email && resource.Name != m_FilterText;
                        }) ||
                        !teamMember.Name.ToLower().StartsWith(filterLower))
                    {
                        continue;
                    }

                    AddTeamMember(teamMember, groupIsUnique);
                }
            }

            //Select current resoure if its a team member
            Resource res = Global.app.mFile.getResourceByName(m_FilterText);
            // If the filter text exactly names a resource, the item whose name and email both
            // match it is selected.
            if (res != null)
            {
                foreach (ListBoxItemsWithEvents item in m_TeamMembersList.Items)
                {
                    TeamMember teamMember = (TeamMember)item.Tag;
                    if (teamMember.Name == m_FilterText && teamMember.Email == res.EmailAddress)
                    {
                        m_TeamMembersList.SelectedItem = item;
                        break;
                    }
                }
            }

            SetSize();
        }

        /// <summary>
        /// SetSize suspends and resumes layout itself while refitting on every layout pass.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            SetSize();
        }

        /// <summary>
        /// Height = items * (ItemHeight + ItemSpacing) plus 64 scaled px for the buttons, then
        /// clamped to MinimumSize and MaximumSize. Example: 3 items of 24 with spacing 0 at scale 1
        /// gives 72 + 64 = 136. The list gets the height minus the button block, and the buttons
        /// are stacked below it.
        /// </summary>
        public void SetSize()
        {
            SuspendLayout();
            m_TeamMembersList.BeginUpdate();
            int height = m_TeamMembersList.Items.Count * (m_TeamMembersList.ItemHeight + m_TeamMembersList.ItemSpacing) + (int)Math.Ceiling(64 * Global.app.ScalingFactor); //The 64 is for the buttons

            // Adds 17 px of room for a horizontal scrollbar when the content is wider than the
            // control.
            if (m_TeamMembersList.AutoScrollMinSize.Width > Width)
                height += 17;

            if (height > MaximumSize.Height)
            {
                height = MaximumSize.Height;
            }
            else if (height < MinimumSize.Height)
            {
                height = MinimumSize.Height;
            }
            m_TeamMembersList.Height = height - (int)Math.Ceiling(64 * Global.app.ScalingFactor);
            m_TeamMembersList.EndUpdate();
            Height = height;

            m_RefreshTeamMembersButton.Location = new System.Drawing.Point(0, m_TeamMembersList.Location.Y + m_TeamMembersList.Height);
            m_AddTeamMemberButton.Location = new System.Drawing.Point(0, m_TeamMembersList.Location.Y + m_TeamMembersList.Height + m_RefreshTeamMembersButton.Height);

            // Raised while Height and the button positions are already final, so a handler can
            // place the control.
            SizeUpdated?.Invoke(this, EventArgs.Empty);
            ResumeLayout();
        }

        /// <summary>
        /// A unique name is shown plain; a shared name also shows the email.
        /// </summary>
        private void AddTeamMember(TeamMember teamMember, bool isUniqueName)
        {
            var listBoxItem = CreateListBoxItem(teamMember, !isUniqueName);
            m_TeamMembersList.Items.Add(listBoxItem);
            listBoxItem.Image = Resources.team_member_icon;
        }

        /// <summary>
        /// Tag holds the TeamMember, which RefreshTeamMembers reads back when selecting the current
        /// resource.
        /// </summary>
        ListBoxItemsWithEvents CreateListBoxItem(TeamMember teamMember, bool addEmailToName)
        {
            var item = new ListBoxItemsWithEvents
            {
                Text = teamMember.Name,
                Tag = teamMember
            };

            if (addEmailToName)
            {
                item.Text += string.Format(" ({0})", teamMember.Email);
            }

            item.MouseEnter += listBoxItem_MouseEnter;
            item.MouseLeave += listBoxItem_MouseLeave;

            item.Click += (s, e) =>
            {
                TeamMemberClicked?.Invoke(s, teamMember);
            };

            return item;
        }

        /// <summary>
        /// Static, so every item shares it; it restores the white background when the pointer
        /// leaves.
        /// </summary>
        public static void listBoxItem_MouseLeave(object sender, EventArgs e)
        {
            if (sender != null)
            {
                var item = sender as ListBoxItem;
                item.BackColors = new[] { System.Drawing.Color.White };
                item.TextColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Highlights the item under the pointer with a light green background.
        /// </summary>
        public static void listBoxItem_MouseEnter(object sender, EventArgs e)
        {
            if (sender != null)
            {
                var item = sender as ListBoxItem;
                item.BackColors = new[] { System.Drawing.Color.FromArgb(255, 165, 214, 167) };
                item.TextColor = System.Drawing.Color.Black;
            }
        }

    }
}

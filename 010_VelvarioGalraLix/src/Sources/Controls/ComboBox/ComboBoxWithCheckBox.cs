/*
 * Provides a drop-down combo box whose rows are resource names with check boxes, so several
 * resources can be picked for one task. The constructor lists the project's resources plus
 * subscription team members, pre-checks those already assigned to the task, and records the unit
 * text of each assignment. Each row's CheckStateChanged event keeps m_SelectedItems in step with
 * the check boxes. When the drop-down closes, selected team members that have no project resource
 * yet are merged into the pool, and Text is rebuilt from the selection. Hovering a row can show a
 * floating work schedule panel beside the drop-down, which is hidden after a short delay once the
 * mouse leaves.
 */
using DevComponents.DotNetBar;
using Velvario.GalraLix.Controls.WorkSchedule;
using Velvario.GalraLix.Properties;
using Velvario.GalraLix.Screens.Common;
using Velvario.GalraLix.src;
using Velvario.GalraLix.src.UPS;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using Velvario.TeamScheduling;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Task = ValdeTra.Mpp.Task;

namespace Velvario.GalraLix.Sources.Controls.ComboBox
{
    internal class ComboBoxWithCheckBox : ComboBoxWithListBox
    {
        #region Fields
        /// <summary>
        /// Names of checked rows in the order they were checked. Only the CheckStateChanged handler
        /// from CreateListBoxItem adds or removes names; RefreshText and HandleImportedTeamMembers
        /// read them.
        /// </summary>
        private readonly List<string> m_SelectedItems = new List<string>();
        /// <summary>
        /// Resource name to the unit text of its assignment on the current task, filled by
        /// InitializeResourcesAndUnits. RefreshText appends the value in brackets unless it is
        /// missing or equals "100%".
        /// </summary>
        private Dictionary<string, string> m_ResourcesAndUnits = new Dictionary<string, string>();
        /// <summary>
        /// Supplies the assignments that pre-check rows and the date given to the work schedule
        /// panel; stays null with the parameterless constructor.
        /// </summary>
        private Task m_CurrentTask;
        /// <summary>
        /// When true, ToolStrip_Closed neither imports team members nor rebuilds Text, but it still
        /// sends the ProcessKey key-down.
        /// </summary>
        public bool Cancel;
        /// <summary>
        /// Row name to Resource. A null value marks a subscription team member whose email matched
        /// no project resource; HandleImportedTeamMembers turns such selected rows into new pool
        /// resources.
        /// </summary>
        private Dictionary<string, Resource> m_ResourcesDictionary;
        /// <summary>
        /// Row name to email, used by GetEmail when a row is hovered: the lower-cased subscription
        /// email for null-resource rows, or the resource's EmailAddress (empty when none) for
        /// project resources.
        /// </summary>
        private Dictionary<string, string> m_ResourcesEmailMap;
        /// <summary>
        /// Row under the mouse. Hover sets it and MouseLeave clears it, and the delayed hide is
        /// skipped while it is set, so moving from one row to the next within the delay keeps the
        /// panel open.
        /// </summary>
        private ListBoxItemsWithEvents m_HoveredItem;

        /// <summary>
        /// Empty 13-by-13 image, shared by all instances, for rows of resources that are not team
        /// members.
        /// </summary>
        private static readonly Bitmap TeamMemberIconPlaceholder = new Bitmap(13, 13);
        #endregion

        #region Constructors
        public ComboBoxWithCheckBox()
        {
        }

        /// <summary>
        /// The order matters: units are recorded before InitializeListBox because that method ends
        /// with RefreshText, which reads m_ResourcesAndUnits for the pre-checked rows.
        /// IsNewItemAdded makes the first RefreshToolStripIfIsNewItemAdded resize the list once.
        /// </summary>
        public ComboBoxWithCheckBox(Task currentTask, ArrayList allResources)
        {
            m_CurrentTask = currentTask;
            IsNewItemAdded = true;
            InitializeResourcesAndUnits(currentTask);
            InitializeListBox(currentTask, allResources);
            InitializeToolStrip();
            listBox.CheckBoxesVisible = true;
            ToolStrip.Closed += ToolStrip_Closed;
            DateTimeToolStripClosed = DateTime.Now;
            listBox.KeyPress += OnListBoxOnKeyPress;
            ToolStrip.Closing += ToolStrip_Closing;

            ParentChanged += ComboBoxWithCheckBox_ParentChanged;
        }

        /// <summary>
        /// Handle Toolstrip if Combobox parent is changed and Toolstrip is still open
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxWithCheckBox_ParentChanged(object sender, EventArgs e)
        {
            if (Parent == null)
            {
                ToolStrip?.Close();
            }
        }

        /// <summary>
        /// Handle when the ToolStrip closing
        /// If the work schedule panel is visible and the mouse is over it, we cancel closing not for the force closing,
        ///     to avoid closing the toolStrip by click on the work schedule (see DEV-27388)
        /// </summary>
        private void ToolStrip_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Only closings not requested through Close() are vetoed. The Close call in
            // ComboBoxWithCheckBox_ParentChanged therefore still closes the drop-down while the
            // mouse is over the panel.
            bool canUseTeamScheduling = !Global.Enterprise && !Global.IsProjectViewer && !Global.app.InCollaboration
                    && TeamWorkSchedule.Active;
            if (e.CloseReason != ToolStripDropDownCloseReason.CloseCalled
                && canUseTeamScheduling
                && Global.app.teamMemberWorkScheduleFloatingPanel.Visible
                && Global.app.teamMemberWorkScheduleFloatingPanel.IsMouseOver)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// True from construction until RefreshToolStripIfIsNewItemAdded first runs, so the list
        /// box is resized only once.
        /// </summary>
        private bool IsNewItemAdded { get; set; }
        /// <summary>
        /// Set by the space key or a mouse-up on a row. ToolStrip_Closed clears it only when Cancel
        /// is false, so a cancelled close keeps the pending change for the next close.
        /// </summary>
        private bool IsCheckBoxesChanged { get; set; }

        /// <summary>
        /// Space toggles the first focused row: Unchecked becomes Checked, and Checked or
        /// Indeterminate become Unchecked. The break stops after one row even if several report
        /// Focused.
        /// </summary>
        private void OnListBoxOnKeyPress(object sender, KeyPressEventArgs args)
        {
            if (args.KeyChar != ' ')
            {
                return;
            }

            var focusedItem = listBox.Items.Cast<ListBoxItemsWithEvents>().Where(item => item.Focused);
            foreach (ListBoxItemsWithEvents focusedListBoxItem in focusedItem)
            {
                focusedListBoxItem.CheckState = focusedListBoxItem.CheckState != CheckState.Unchecked ? CheckState.Unchecked : CheckState.Checked;
                IsCheckBoxesChanged = true;
                break;
            }
        }

        private void InitializeListBox(Task currentTask, ArrayList allResources)
        {
            listBox.Tag = this;

            // ToDictionary throws if two resources share a Name, and the cast throws for any
            // element that is not a Resource.
            m_ResourcesDictionary = allResources.Count > 0
                ? allResources.ToDictionary(r => ((Resource)r).Name, r => r as Resource)
                : new Dictionary<string, Resource>();

            m_ResourcesEmailMap = new Dictionary<string, string>();

            // Subscription members whose email matches no project resource (case-sensitive ==) are
            // added with a null Resource, keyed by name, or by email when the name is empty. A
            // member whose name is already a key is skipped.
            if (UPSHelper.Instance.IsLoggedIn()
                && UPSHelper.Instance.SubscriptionResponse != null
                && UPSHelper.Instance.SubscriptionResponse.TeamMembers != null)
            {
                foreach (UPSClient_PCL.SubscriptionResponse.TeamMember teamMember in UPSHelper.Instance.SubscriptionResponse.TeamMembers)
                {
                    // 1 - Find resource already exists
                    Resource existingResource = m_ResourcesDictionary.Values.FirstOrDefault(r => r != null && r.EmailAddress == teamMember.Email);

                    // 2 - If resourece not exists add it to the list
                    if (existingResource == null)
                    {
                        if (!string.IsNullOrEmpty(teamMember.Name) && m_ResourcesDictionary.ContainsKey(teamMember.Name))
                        {
                            continue;
                        }

                        string key = string.IsNullOrEmpty(teamMember.Name) ? teamMember.Email : teamMember.Name;
                        m_ResourcesDictionary.Add(key, existingResource);
                        m_ResourcesEmailMap[key] = teamMember.Email.ToLower();
                    }
                }
            }

            // Rows are added in key order using the default string comparer. Null-resource rows
            // and resources that UPSHelper reports as team members get the team icon; other rows
            // get the placeholder.
            foreach (string resourceName in m_ResourcesDictionary.Keys.OrderBy(resourceName => resourceName))
            {
                Resource resource = m_ResourcesDictionary[resourceName];
                ListBoxItemsWithEvents listBoxItem = CreateListBoxItem(resourceName);
                listBox.Items.Add(listBoxItem);

                // Show inactive team members (or not team members)
                if (resource == null
                    || UPSHelper.Instance.IsTeamMember(resource))
                {
                    listBoxItem.Image = Resources.team_member_icon;
                }
                else
                {
                    listBoxItem.Image = TeamMemberIconPlaceholder;
                }

                if (resource != null)
                {
                    // Runs only for project resources, so team member rows keep the lower-cased
                    // email stored above.
                    m_ResourcesEmailMap[resourceName] = resource.EmailAddress ?? string.Empty;
                }

                // Matching is by name. Setting Checked goes through
                // ListBoxItemsWithEvents.OnCheckStateChanged, whose event records the name in
                // m_SelectedItems, so the initial selection follows the alphabetical row order.
                if (currentTask != null && m_ResourcesDictionary[resourceName] != null
                    && IsTaskHavingResource(currentTask, m_ResourcesDictionary[resourceName]))
                {
                    listBoxItem.CheckState = CheckState.Checked;
                }
                textBox.AutoCompleteCustomSource.Add(resourceName);
            }

            // Marks the list as resources, which enables the hover work schedule and the team
            // member import on close. RefreshText then shows the pre-checked names.
            m_IsResourcesList = true;
            RefreshText();
        }

        /// <summary>
        /// Work assignments keep Units as is, material assignments divide Units by 100 (500 becomes
        /// "5"), and cost assignments use Cost. Other types and assignments without a resource are
        /// skipped, and Add throws if one resource name is assigned twice.
        /// </summary>
        private void InitializeResourcesAndUnits(Task currentTask)
        {
            if (currentTask == null)
            {
                return;
            }

            foreach (ResourceAssignment resourceAssignment in currentTask.ResourceAssignments)
            {
                Resource resource = resourceAssignment.Resource;
                if (resource == null)
                {
                    continue;
                }

                switch (resource.Type.ResourceType)
                {
                    case MPPResourceTypeEnum.Work:
                        m_ResourcesAndUnits.Add(resourceAssignment.ResourceName, resourceAssignment.Units.ToString());
                        break;
                    case MPPResourceTypeEnum.Material:
                        m_ResourcesAndUnits.Add(resourceAssignment.ResourceName, (resourceAssignment.Units / 100).ToString());
                        break;
                    case MPPResourceTypeEnum.Cost:
                        m_ResourcesAndUnits.Add(resourceAssignment.ResourceName, resourceAssignment.Cost.ToString());
                        break;
                }
            }
        }

        /// <summary>
        /// Compares by name rather than by reference, so any assignment whose ResourceName equals
        /// resource.Name counts.
        /// </summary>
        private bool IsTaskHavingResource(Task currentTask, Resource resource)
        {
            return currentTask.ResourceAssignments
                .Cast<ResourceAssignment>()
                .Any(resourceAssignment => resourceAssignment.ResourceName == resource.Name);
        }

        /// <summary>
        /// Hides the work schedule panel and clears the grid's KeyShift and KeyControl flags. If
        /// check boxes changed and Cancel is false, it imports team members (resource lists only)
        /// and rebuilds Text. Otherwise, with no click on add or refresh team members, no
        /// selection, no delimiter in Text and no row matching Text exactly, it rebuilds Text from
        /// the empty selection, which clears typed text. Either branch passes a ProcessKey key-down
        /// to OnKeyDown.
        /// </summary>
        private void ToolStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (Global.app.teamMemberWorkScheduleFloatingPanel != null)
            {
                Global.app.teamMemberWorkScheduleFloatingPanel.Hide();
            }
            GridControl gridControl = GetGridControl();
            if (gridControl != null)
            {
                gridControl.KeyShift = gridControl.KeyControl = false;
            }

            var oldProcessKey = false; 
            if (IsCheckBoxesChanged)
            {
                if (!Cancel)
                {
                    if (m_IsResourcesList)
                    {
                        HandleImportedTeamMembers();
                    }
                    RefreshText();
                    IsCheckBoxesChanged = false;
                }

                oldProcessKey = true;
            }
            else if (!m_AddTeamMemberClicked && !m_RefreshTeamMembersClicked && !Text.Contains(Resources.ComboBoxWithCheckBox_Delimiter)
                     && m_SelectedItems.Count == 0 && listBox.FindStringExact(Text) < 0)
            {
                if (!Cancel)
                {
                    RefreshText();
                }

                oldProcessKey = true;
            }

            if (oldProcessKey)
            {
                OnKeyDown(new KeyEventArgs(Keys.ProcessKey));
            }
        }

        /// <summary>
        /// Each selected name is followed by the delimiter; Find returns a default pair with a null
        /// Value when no unit is recorded. Example: selection ["Ann","Bob"] with units {Ann:"50%",
        /// Bob:"100%"} gives "Ann[50%]" + delimiter + "Bob" + delimiter.
        /// </summary>
        private void RefreshText()
        {
            Text = "";
            m_SelectedItems.ForEach(item =>
            {
                string unit = m_ResourcesAndUnits
                    .ToList()
                    .Find(pair => pair.Key == item)
                    .Value;

                if ((unit != "100%") && (unit != null))
                {
                    Text += item + "[" + unit + "]" + Resources.ComboBoxWithCheckBox_Delimiter;
                }
                else
                {
                    Text += item + Resources.ComboBoxWithCheckBox_Delimiter;
                }
            });
        }

        public override void RefreshToolStripIfIsNewItemAdded()
        {
            if (IsNewItemAdded)
            {
                RefreshToolStrip();
                IsNewItemAdded = false;
            }
        }

        /// <summary>
        /// While the drop-down is open, it is hidden around SetSizeListBoxAdv and then shown again.
        /// </summary>
        private void RefreshToolStrip()
        {
            if (ToolStrip.Visible)
            {
                ToolStrip.Visible = false;
                SetSizeListBoxAdv();
                ToolStrip.Visible = true;
            }
            else
            {
                SetSizeListBoxAdv();
            }
        }

        /// <summary>
        /// Every row gets the mouse handlers and a check handler. A state other than Checked,
        /// Indeterminate included, removes the first matching name from m_SelectedItems.
        /// </summary>
        private ListBoxItemsWithEvents CreateListBoxItem(string title)
        {
            var listBoxItem = new ListBoxItemsWithEvents
            {
                Text = title
            };

            listBoxItem.MouseEnter += ListBoxItem_MouseEnter;
            listBoxItem.MouseLeave += ListBoxItem_MouseLeave;
            listBoxItem.MouseUp += ListBoxItem_MouseUp;
            listBoxItem.MouseHover += ListBoxItem_MouseHover;

            listBoxItem.CheckStateChanged += (ListBoxItemsWithEvents item) =>
            {
                if (item.CheckState == CheckState.Checked)
                {
                    m_SelectedItems.Add(item.Text);
                }
                else
                {
                    m_SelectedItems.Remove(item.Text);
                }
            };

            return listBoxItem;
        }

        /// <summary>
        /// Occurs when the mouse enters the control.
        /// </summary>
        private void ListBoxItem_MouseEnter(object sender, EventArgs e)
        {
            UtilsComboBox.listBoxItem_MouseEnter(sender, e);
        }

        /// <summary>
        /// Occurs when the mouse leaves the control.
        /// </summary>
        private void ListBoxItem_MouseLeave(object sender, EventArgs e)
        {
            // Clearing the hovered row before the delayed hide lets HideWorkSchedule_Task hide the
            // panel unless another row's hover sets it again within the delay.
            m_HoveredItem = null;
            UtilsComboBox.listBoxItem_MouseLeave(sender, e);

            if (m_IsResourcesList)
            {
                MouseLeave_HideWorkSchedule();
            }
        }

        /// <summary>
        /// Add function to MouseLeave event to handle mouse leaving 
        /// </summary>
        private void MouseLeave_HideWorkSchedule()
        {
            if (!Global.CanUseTeamScheduling)
            {
                return;
            }

            // The continuation runs on the caller's synchronization context, so the panel is
            // touched on the UI thread. FromCurrentSynchronizationContext throws
            // InvalidOperationException if the calling thread has no context.
            System.Threading.Tasks.Task.Delay(200).ContinueWith(HideWorkSchedule_Task, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Hide the work schedule when the mouse is not on the work schedule
        /// </summary>
        private void HideWorkSchedule_Task(System.Threading.Tasks.Task t)
        {
            if (!Global.CanUseTeamScheduling)
            {
                return;
            }

            // If the mouse has moved onto the panel, hiding is deferred: the panel's
            // MouseLeaveControl gets a handler that hides it when the mouse leaves the panel.
            if (Global.app.teamMemberWorkScheduleFloatingPanel.IsMouseOver)
            {
                Global.app.teamMemberWorkScheduleFloatingPanel.MouseLeaveControl =
                    HideWorkSchedule_EventHandler;
                return;
            }

            if (m_HoveredItem != null)
            {
                return;
            }
            Global.app.teamMemberWorkScheduleFloatingPanel.Hide();
        }

        /// <summary>
        /// Static and stateless, so one handler serves every instance that assigns it to
        /// MouseLeaveControl.
        /// </summary>
        private static void HideWorkSchedule_EventHandler(object sender, EventArgs e)
        {
            if (!Global.CanUseTeamScheduling)
            {
                return;
            }

            Global.app.teamMemberWorkScheduleFloatingPanel.Hide();
        }

        /// <summary>
        /// Show Work Schedule Panel
        /// </summary>
        private void ShowWorkSchedulePanel(string email, int x, int y)
        {
            var teamMemberWorkScheduleFloatingPanel = Global.app.teamMemberWorkScheduleFloatingPanel;

            // Emails that UPSHelper does not report as team members hide the panel. Otherwise the
            // panel date is the task start, falling back to the project start when there is no
            // task or no start date.
            if (!UPSHelper.Instance.IsTeamMember(email))
            {
                teamMemberWorkScheduleFloatingPanel.Hide();
                return;
            }

            teamMemberWorkScheduleFloatingPanel.SetTeamMember(email);

            if (m_CurrentTask == null)
            {
                teamMemberWorkScheduleFloatingPanel.SetDate(Global.app.mFile.ProjectHeader.StartDate);
            }
            else
            {
                teamMemberWorkScheduleFloatingPanel.SetDate(m_CurrentTask.Start?.Date ?? Global.app.mFile.ProjectHeader.StartDate);
            }

            teamMemberWorkScheduleFloatingPanel.ShowAt(x, y);
        }

        /// <summary>
        /// Occurs when the mouse enter on list Item.
        /// </summary>
        private void ListBoxItem_MouseHover(object sender, EventArgs e)
        {
            // Places the panel 10 px right of the drop-down, flips it left on right overflow, and
            // on bottom overflow aligns its bottom with the row's bottom, then clamps to the
            // parent height and to 0. Example: parent 1000x700, panel 300x400, ToolStrip 200 wide,
            // row at (600,500) and 20 high: x=810 overflows, so x=290; y=499 overflows, so y=120.
            // If the panel does not fit beside the drop-down, nothing is shown.
            if (!m_IsResourcesList)
            {
                return;
            }

            m_HoveredItem = sender as ListBoxItemsWithEvents;

            if (m_HoveredItem == null)
            {
                return;
            }

            // Default team member work schedule
            if (Global.CanUseTeamScheduling)
            {
                TeamMemberWorkScheduleFloatingPanel workSchedulePanel = Global.app.teamMemberWorkScheduleFloatingPanel;
                ListBoxItemsWithEvents hoveredItem = m_HoveredItem;

                // Compute the right position
                Point screenPosition = hoveredItem.PointToScreen(hoveredItem.DisplayRectangle.Location);
                Point position = workSchedulePanel.Parent.PointToClient(screenPosition);

                // Get the email
                string email = GetEmail(hoveredItem);
                if (string.IsNullOrEmpty(email))
                {
                    workSchedulePanel.Hide();
                    return;
                }

                bool isWidthOk = workSchedulePanel.Width <= workSchedulePanel.Parent.Width - ToolStrip.Width - 10;
                bool isHeightOk = workSchedulePanel.Height <= workSchedulePanel.Parent.Height;
                if (isWidthOk && isHeightOk)
                {
                    // Horizontal position
                    int x = position.X + ToolStrip.Width + 10;
                    // Vertical position
                    int y = position.Y - 1;

                    // Take into account the position
                    if (x + workSchedulePanel.Width > workSchedulePanel.Parent.Width)
                    {
                        x = position.X - workSchedulePanel.Width - 10;
                    }

                    if (y + workSchedulePanel.Height > workSchedulePanel.Parent.ClientSize.Height)
                    {
                        y = position.Y - workSchedulePanel.Height + hoveredItem.DisplayRectangle.Height;

                        // In the case, the workSchedule widget will always out of the window because of its height,
                        // we need to display with the maximum height
                        int bottomOfWorkSchedule = y + workSchedulePanel.Height;
                        if (bottomOfWorkSchedule > workSchedulePanel.Parent.ClientSize.Height)
                        {
                            y -= bottomOfWorkSchedule - workSchedulePanel.Parent.ClientSize.Height;
                        }

                        if (y < 0)
                        {
                            y = 0;
                        }
                    }

                    if (x >= 0 && y >= 0)
                    {
                        ShowWorkSchedulePanel(email, x, y);
                    }
                }
            }
        }

        /// <summary>
        /// Retrieve email address of the teammember (if possible)
        /// </summary>
        private string GetEmail(ListBoxItemsWithEvents listBoxItem)
        {
            // The map is null only before InitializeListBox runs, as with the parameterless
            // constructor. An unknown row text returns null; that, or an empty email, makes the
            // hover hide the panel.
            if (m_ResourcesEmailMap == null)
            {
                return null;
            }

            string email;
            m_ResourcesEmailMap.TryGetValue(listBoxItem.Text, out email);

            return email;
        }

        /// <summary>
        /// Occurs when the mouse up on the control area.
        /// </summary>
        private void ListBoxItem_MouseUp(object sender, EventArgs e)
        {
            // A click on the row but not on its check box toggles the state here; clicks on the
            // check box itself are not toggled by this handler. The change flag is set in both
            // cases.
            var listBoxItem = sender as ListBoxItemsWithEvents;
            if (listBoxItem.CheckBoxMouseState != eMouseState.MouseOver)
            {
                listBoxItem.CheckState = listBoxItem.CheckState != CheckState.Unchecked ? CheckState.Unchecked : CheckState.Checked;
            }

            IsCheckBoxesChanged = true;
        }

        /// <summary>
        /// Only selected rows whose value is null become new pool resources. Names are trimmed
        /// before lookup, and the email is found by matching name first, then email; rows with no
        /// email found are skipped.
        /// </summary>
        private void HandleImportedTeamMembers()
        {
            if (m_ResourcesDictionary == null || m_ResourcesDictionary.Count == 0)
            {
                return;
            }

            List<PoolResource> newTeamMemberResources = new List<PoolResource>();

            UPSClient_PCL.SubscriptionResponse.TeamMember[] teamMembers = UPSHelper.Instance.TeamMembers;

            if (teamMembers == null || teamMembers.Length == 0)
            {
                return;
            }

            m_SelectedItems.ForEach(resourceName =>
            {
                resourceName = resourceName.Trim();
                Resource res = null;
                if (!m_ResourcesDictionary.TryGetValue(resourceName, out res))
                {
                    return;
                }
                
                // Add resource if not exist
                if (res == null)
                {
                    string email = 
                        teamMembers.FirstOrDefault(tm=>tm.Name == resourceName)?.Email
                    ?? teamMembers.FirstOrDefault(tm => tm.Email == resourceName)?.Email
                    ?? string.Empty;

                    if (string.IsNullOrEmpty(email))
                    {
                        return;
                    }

                    newTeamMemberResources.Add(new PoolResource(resourceName, email, true));
                }
            });

            string processMessageKey = string.Empty;
            // The list is checked before merging. A duplicate, empty or wrong-format result shows
            // the localized message for its key and merges nothing; any other result merges the
            // list into the pool.
            switch (Global.app.mFile.MergePoolCheck(newTeamMemberResources, false))
            {
                case MPPFile.MergePoolCheckResult.Duplicate:
                    processMessageKey = "kResource_Import_CheckDuplicate";
                    break;
                case MPPFile.MergePoolCheckResult.Empty:
                    processMessageKey = "kResource_Import_CheckEmpty";
                    break;
                case MPPFile.MergePoolCheckResult.WrongFormat:
                    processMessageKey = "kResource_Export_CheckFormat";
                    break;

            }
            if (!string.IsNullOrEmpty(processMessageKey))
            {
                EltaVo.ErrorHandler.ShowMessage(Global.app.Lang.ValueForKey(processMessageKey), MessageBoxIcon.Exclamation, MessageBoxButtons.OK, null);
                return;
            }
            Global.app.mFile.MergePool(newTeamMemberResources, false);
        }
        #endregion
    }

    /// <summary>
    /// Exposes check changes as an event carrying the item itself, used by ComboBoxWithCheckBox to
    /// keep its selection list in step.
    /// </summary>
    public class ListBoxItemsWithEvents : ListBoxItem
    {
        public event CheckStateChanged CheckStateChanged;

        /// <summary>
        /// The event is raised before the base implementation runs, so m_SelectedItems is already
        /// updated when the base class handles the change.
        /// </summary>
        protected override void OnCheckStateChanged(CheckState oldValue, CheckState newValue)
        {
            if (CheckStateChanged != null)
            {
                CheckStateChanged(this);
            }
            base.OnCheckStateChanged(oldValue, newValue);
        }
    }
}

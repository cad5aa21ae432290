/*
 * Shows a division's members in a grid of name and e-mail, lets the selected member be removed,
 * and collects the e-mail addresses that remain. Initialize must run first: it builds the three
 * columns, makes the e-mail column the ColumnKey and fills one row per member. GetTeamMemberEmails
 * later reads that same ColumnKey column from whatever rows are left after edits and removals.
 */
using System.Collections.Generic;

using UPSClient_PCL;

namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>
    /// The team members of a division: one row per member, name and e-mail address.
    /// </summary>
    public class GridPanelDivisionTeamMembers : GridPanelEnhanced
    {
        public void Initialize(DivisionInformation divisionInformation, bool isEditable)
        {
            Header = new Header();
            AddColumn(new GridColumn(25, ""));
            AddColumn(new GridColumn(200, Global.lang.ValueForKey("kColumn_Name"), isEditable) { ControlType = ColumnControlType.TextBox });
            AddColumn(new GridColumn(240, Global.lang.ValueForKey("kTeam_List_Email"), isEditable) { ControlType = ColumnControlType.TextBox, CanBeTheFirstModifier = true });
            // Column 2 is the e-mail column, and GetTeamMemberEmails reads it through ColumnKey,
            // so reordering the columns means changing this index too.
            ColumnKey = 2;

            InfoItems items = new InfoItems();
            if (divisionInformation != null)
            {
                foreach (DivisionInformation.DivisionMemberInfo member in divisionInformation.Members)
                {
                    items.Add(new InfoItem(member));
                }
            }
            // The row limit equals the member count, with no spare rows added below the members.
            RowMaxCount = items.Count;
            Items = items;
            SelectedCellPoint = new System.Drawing.Point(1, 0);
        }

        /// <summary>Whether a member's row is selected.</summary>
        public bool IsSelectionValid()
        {
            return Items != null && SelectedIndex >= 0 && SelectedIndex < Items.Count;
        }

        public void RemoveSelectedTeamMember()
        {
            if (!IsSelectionValid())
            {
                return;
            }
            // Any open editor is closed without setting its text before the row goes, so a pending
            // edit is dropped and never written into the shifted rows.
            RemoveEditControl();
            Items.RemoveAt(SelectedIndex);
            // The row limit shrinks with the list, so it keeps matching the member count.
            RowMaxCount = Items.Count;
            OnSelectedCellChange();
            Invalidate();
        }

        /// <summary>The e-mail addresses of the rows that have one.</summary>
        public string[] GetTeamMemberEmails()
        {
            List<string> emails = new List<string>();
            if (Items != null)
            {
                foreach (GridItem item in Items)
                {
                    string email = item[ColumnKey];
                    // Blank or whitespace-only entries are skipped and the rest are trimmed, so "
                    // x " is returned as "x".
                    if (!string.IsNullOrWhiteSpace(email))
                    {
                        emails.Add(email.Trim());
                    }
                }
            }
            return emails.ToArray();
        }
    }
}

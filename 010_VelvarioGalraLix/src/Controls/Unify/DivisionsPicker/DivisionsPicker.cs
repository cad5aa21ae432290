/*
 * A flat picker for the organization's divisions. Its own state is the list of checked divisions,
 * which SetCheckedDivisions replaces and GetCheckedDivisions copies out. The label always shows
 * that list joined by commas. Opening the drop-down refills a CheckedListBox from
 * UPSHelper.Instance.Divisions, marking the divisions whose Id is already checked. Each ItemCheck
 * then updates the list and the label right away.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using UPSClient_PCL;
using Velvario.GalraLix.src.UPS;

namespace Velvario.GalraLix.src.Controls.Unify.DivisionsPicker
{
    /// <summary>
    /// A flat, combo-like picker of the organization's divisions. It shows the names of the
    /// checked divisions; a click drops down a check list of all divisions, unless ReadOnly.
    /// </summary>
    public class DivisionsPicker : UserControl
    {
        private readonly Label lbText = new Label();
        private readonly CheckedListBox m_CheckedListBox = new CheckedListBox();
        private readonly ToolStripDropDown m_ToolStripDropDown = new ToolStripDropDown();
        /// <summary>
        /// Divisions are matched by Id, not by reference, throughout, because the list box is
        /// refilled with the objects UPSHelper returns.
        /// </summary>
        private List<DivisionInformation> m_CheckedDivisions = new List<DivisionInformation>();

        public DivisionsPicker()
        {
            lbText.AutoEllipsis = true;
            lbText.Dock = DockStyle.Fill;
            lbText.TextAlign = ContentAlignment.MiddleLeft;
            // Both the label and the control open the drop-down, because the label fills the
            // control and takes most of the clicks.
            lbText.Click += (sender, e) => ToggleDropDown();
            this.Controls.Add(lbText);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Click += (sender, e) => ToggleDropDown();

            m_CheckedListBox.BorderStyle = BorderStyle.None;
            m_CheckedListBox.CheckOnClick = true;
            m_CheckedListBox.DisplayMember = "Name";
            m_CheckedListBox.ItemCheck += CheckedListBox_ItemCheck;
            ToolStripControlHost host = new ToolStripControlHost(m_CheckedListBox)
            {
                AutoSize = false,
                Margin = Padding.Empty,
                Padding = Padding.Empty
            };
            m_ToolStripDropDown.Items.Add(host);
            m_ToolStripDropDown.Padding = Padding.Empty;
        }

        public bool ReadOnly { get; set; }

        /// <summary>
        /// The names of the checked divisions, comma separated.
        /// </summary>
        public override string Text
        {
            // Setting Text only changes the label. The next check change or SetCheckedDivisions
            // rewrites it from the checked list.
            get { return lbText.Text; }
            set { lbText.Text = value; }
        }

        public DivisionInformation[] GetCheckedDivisions()
        {
            return m_CheckedDivisions.ToArray();
        }

        public void SetCheckedDivisions(DivisionInformation[] divisions)
        {
            // The array is copied into a new list, so later changes to the caller's array do not
            // reach the picker. A null array throws from ToList.
            m_CheckedDivisions = divisions.ToList();
            UpdateText();
        }

        private void UpdateText()
        {
            // For example, divisions named A and B show as "A, B", and an empty list shows an
            // empty label.
            lbText.Text = string.Join(", ", m_CheckedDivisions.Select(d => d.Name));
        }

        private void ToggleDropDown()
        {
            // Closing is allowed even when ReadOnly, so an open list can still be dismissed.
            if (m_ToolStripDropDown.Visible)
            {
                m_ToolStripDropDown.Close();
                return;
            }
            if (ReadOnly)
            {
                return;
            }

            // The handler is detached while the list is filled, so the check states set here
            // cannot rewrite m_CheckedDivisions.
            m_CheckedListBox.ItemCheck -= CheckedListBox_ItemCheck;
            m_CheckedListBox.Items.Clear();
            foreach (DivisionInformation division in UPSHelper.Instance.Divisions)
            {
                // A checked division that UPSHelper no longer lists gets no row. It stays in
                // m_CheckedDivisions and in the label.
                m_CheckedListBox.Items.Add(division, m_CheckedDivisions.Any(d => d.Id == division.Id));
            }
            m_CheckedListBox.ItemCheck += CheckedListBox_ItemCheck;

            // The list shows between 1 and 8 rows. For example, with ItemHeight 16, 3 divisions
            // give 3 × 16 + 4 = 52, while 20 divisions are capped at 8 × 16 + 4 = 132 and scroll.
            // An empty list still gets one row, 20 pixels.
            int height = Math.Max(1, Math.Min(m_CheckedListBox.Items.Count, 8)) * m_CheckedListBox.ItemHeight + 4;
            m_CheckedListBox.Size = new Size(this.Width, height);
            // Items[0] is the host added in the constructor. It is sized with the list because its
            // AutoSize is off.
            m_ToolStripDropDown.Items[0].Size = m_CheckedListBox.Size;
            // The drop-down opens under the control's bottom edge and is as wide as the control.
            m_ToolStripDropDown.Show(this, new Point(0, this.Height));
        }

        /// <summary>
        /// ItemCheck comes before the item's state changes, so the new state is taken from the
        /// event.
        /// </summary>
        private void CheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            DivisionInformation division = (DivisionInformation)m_CheckedListBox.Items[e.Index];
            // Removing first and then adding keeps each Id at most once. A newly checked division
            // goes to the end, so re-checking A in [A, B] gives "B, A".
            m_CheckedDivisions.RemoveAll(d => d.Id == division.Id);
            if (e.NewValue == CheckState.Checked)
            {
                m_CheckedDivisions.Add(division);
            }
            UpdateText();
        }
    }
}

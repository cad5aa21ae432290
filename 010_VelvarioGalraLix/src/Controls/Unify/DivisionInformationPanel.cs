/*
 * Shows one division's name and team members, and hands the edited values back to the caller.
 * InitializeDivisionInfo loads the name into both a label and a text box and fills the member
 * grid. CanEditName picks which of the two is visible, and GetDivisionName reads from that one.
 * ReadOnly is pushed into the text box and the grid, and the Remove button follows the grid's
 * selection. ValidateInsertedData settles any open edit in the grid, either keeping its value or
 * dropping the edit control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Velvario.GalraLix.Controls.GridPanel;
using UPSClient_PCL;

namespace Velvario.GalraLix.src.Controls.Unify {
    public partial class DivisionInformationPanel : UserControl {
        private bool canEditName;
        private bool m_ReadOnly;
        private DivisionInformation m_DivisionInformation = null;

        public bool ReadOnly {
            get { return m_ReadOnly; }
            set {
                m_ReadOnly = value;
                RefreshReadOnly();
            }
        }

        public bool CanEditName {
            get { return canEditName; }
            set {
                canEditName = value;

                // The label and the text box sit at almost the same spot in the layout, so only
                // one of them is shown at a time.
                if (canEditName) { 
                    lbDivisionName.Visible = false;
                    tbDivisionName.Visible = true;

                } else {
                    tbDivisionName.Visible = false;
                    lbDivisionName.Visible = true;
                }

            }
        }

        public DivisionInformationPanel() {
            InitializeComponent();
            // Applies the default ReadOnly of false to the child controls; Remove starts disabled
            // until the grid reports a valid selection.
            RefreshReadOnly();
            this.btnRemove.Enabled = false;

            TranslateStrings();

        }

        void TranslateStrings() {
            this.lbName.Text = Global.app.Lang.ValueForKey("kDivisionInfo_Name");
            this.lbTeamMembers.Text = Global.app.Lang.ValueForKey("kDivisionInfo_TeamMembers");
            this.btnRemove.Text = Global.app.Lang.ValueForKey("kDivisionInfo_Remove");
        }

        public void InitializeDivisionInfo(DivisionInformation divisionInformation) {

            m_DivisionInformation = divisionInformation; 

            // With a null divisionInformation the ?. operator yields null, so neither control gets
            // a name.
            lbDivisionName.Text = m_DivisionInformation?.Name;
            this.tbDivisionName.Text = m_DivisionInformation?.Name;

            gridPanelDivisionTeamMembers1.Initialize(m_DivisionInformation, false);
            // Remove is enabled only when the grid holds a valid selection and the panel is not
            // read-only.
            this.gridPanelDivisionTeamMembers1.SelectedCellChange += new ChangedEventHandler(delegate (object sender) {
                if (gridPanelDivisionTeamMembers1.IsSelectionValid()) {
                    this.btnRemove.Enabled = !ReadOnly;
                } else {
                    this.btnRemove.Enabled = false;
                }
            });
        }


        void RefreshReadOnly() {
            if (this.tbDivisionName != null) {
                this.tbDivisionName.ReadOnly = ReadOnly;
            }
            if (gridPanelDivisionTeamMembers1 != null) {
                gridPanelDivisionTeamMembers1.Enabled = !ReadOnly;
            }
        }

        private void btnRemove_Click(object sender, EventArgs e) {
            gridPanelDivisionTeamMembers1.RemoveSelectedTeamMember();
            // After a removal the selection may no longer point at a member, so the button state
            // is re-derived from the grid.
            this.btnRemove.Enabled = gridPanelDivisionTeamMembers1.IsSelectionValid();
        }


        public string[] GetTeamMemberEmails() {
            return gridPanelDivisionTeamMembers1.GetTeamMemberEmails(); 
        }

        /// <summary>
        /// Reads whichever control is visible, so text typed into the text box counts only while
        /// CanEditName is true.
        /// </summary>
        public string GetDivisionName() {
            if (this.CanEditName) {
                return this.tbDivisionName.Text;
            } else {

                return this.lbDivisionName.Text;
            }
        }

        public void ValidateInsertedData() {
            // When the grid does not accept the value in its edit control, the edit control is
            // removed rather than left open.
            if (gridPanelDivisionTeamMembers1.ValidatingAndSettingValueFromEditControl(-1) == false) {
                gridPanelDivisionTeamMembers1.RemoveEditControl();
            }
        }
    }
}

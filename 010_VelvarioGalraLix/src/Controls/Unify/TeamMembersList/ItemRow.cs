/*
 * One row of the team members list, showing a member's email and role, an optional check box, and
 * edit and remove icons. The data source assigns TeamMemberInfoViewModel and the text properties
 * when it binds the row. Check box changes are written back into that view model, and left clicks
 * on the icons raise events that carry the member's info. The check box exists only when the row
 * is constructed with addCheckBoxes set to true.
 */
using System;
using System.Windows.Forms;
using Velvario.GalraLix.src.Forms.Unify;
using Velvario.GalraLix.src.UPS;
using TalvaDor;
using TalvaDor.Unify.List;
using UPSClient_PCL.Models;

namespace Velvario.GalraLix.src.Controls.Unify.TeamMembersList
{
    public class ItemRow : AbstractRow
    {
        private readonly bool _addCheckBoxes;

        #region Properties
        /// <summary>
        /// Null when the row has no check box; setting null, or setting it on a row without a check
        /// box, changes nothing.
        /// </summary>
        public bool? Checked
        {
            get { return this.checkBox?.Checked; }
            set
            {
                if (this.checkBox != null && value.HasValue)
                {
                    this.checkBox.Checked = value.Value;
                }
            }
        }

        public string Email
        {
            get { return this.lbEmail.Text; }
            set { this.lbEmail.Text = value; }
        }

        public string Role
        {
            get { return this.lbRole.Text; }
            set { this.lbRole.Text = value; }
        }

        /// <summary>
        /// Assigned by the data source on every bind; the check box and icon handlers read it, so
        /// it must be set before they can fire.
        /// </summary>
        public TeamMemberInfoViewModel TeamMemberInfoViewModel;

        #endregion

        #region Member Controls
        private HLabel lbRole;
        private HPictureBox pbEdit;
        private HPictureBox pbRemove;
        private HLabel lbEmail;
        private HCheckBox checkBox;
        #endregion

        #region Events
        public event EventHandler<GetTeamMembersInfoResponse.TeamMemberInfo> OnEditBtnClicked;
        public event EventHandler<GetTeamMembersInfoResponse.TeamMemberInfo> OnRemoveBtnClicked;
        #endregion

        #region Constructor(s)
        /// <summary>
        /// The flag is stored before InitializeComponent because layout reads it to decide whether
        /// to create the check box and where to put the email label.
        /// </summary>
        public ItemRow(bool addCheckBoxes = false)
        {
            this._addCheckBoxes = addCheckBoxes;
            InitializeComponent();
        }  
        #endregion

        #region Component Designer Methods
        /// <summary>
        /// With check boxes the email label moves right and narrows by 20 pixels: x = 19 + 20 = 39
        /// and width = 117 - 20 = 97; without them it sits at 19 with width 117.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemRow));
            this.lbEmail = new HLabel();
            this.lbRole = new HLabel();
            this.pbEdit = new HPictureBox();
            this.pbRemove = new HPictureBox();
            
            ((System.ComponentModel.ISupportInitialize)(this.pbEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRemove)).BeginInit();
            this.SuspendLayout();

            if (this._addCheckBoxes)
            {
                this.checkBox = new HCheckBox();
                this.checkBox.AutoSize = true;
                this.checkBox.Font = new System.Drawing.Font("Segoe UI", 10F);
                this.checkBox.Location = new System.Drawing.Point(9, 14);
                this.checkBox.Name = "checkBox";
                this.checkBox.Size = new System.Drawing.Size(20, 20);
                this.checkBox.CheckedChanged += this.CheckBoxOnCheckedChanged;
            }

            this.lbEmail.AutoSize = true;
            this.lbEmail.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lbEmail.Location = new System.Drawing.Point(19 + (this._addCheckBoxes ? 20 : 0), 12);
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Size = new System.Drawing.Size(117 - (this._addCheckBoxes ? 20 : 0), 19);
            this.lbEmail.TabIndex = 0;
            this.lbEmail.Text = "name@email.com";
            
            this.lbRole.AutoSize = true;
            this.lbRole.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lbRole.Location = new System.Drawing.Point(441, 12);
            this.lbRole.Name = "lbRole";
            this.lbRole.Padding = new System.Windows.Forms.Padding(13, 0, 0, 0);
            this.lbRole.Size = new System.Drawing.Size(48, 19);
            this.lbRole.TabIndex = 1;
            this.lbRole.Text = "Role";
            
            this.pbEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbEdit.Image = ((System.Drawing.Image)(resources.GetObject("pbEdit.Image")));
            this.pbEdit.Location = new System.Drawing.Point(613, 10);
            this.pbEdit.Name = "pbEdit";
            this.pbEdit.Size = new System.Drawing.Size(22, 22);
            this.pbEdit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEdit.TabIndex = 2;
            this.pbEdit.TabStop = false;
            this.pbEdit.Click += new System.EventHandler(this.pbEdit_Click);
            // 
            // pbRemove
            // 
            this.pbRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbRemove.Image = ((System.Drawing.Image)(resources.GetObject("pbRemove.Image")));
            this.pbRemove.Location = new System.Drawing.Point(650, 10);
            this.pbRemove.Name = "pbRemove";
            this.pbRemove.Size = new System.Drawing.Size(22, 22);
            this.pbRemove.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbRemove.TabIndex = 3;
            this.pbRemove.TabStop = false;
            this.pbRemove.Click += new System.EventHandler(this.pbRemove_Click);
            // 
            // ItemRow
            // 
            this.AutoSize = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pbRemove);
            this.Controls.Add(this.pbEdit);
            this.Controls.Add(this.lbRole);
            this.Controls.Add(this.lbEmail);

            if (this._addCheckBoxes)
            {
                this.Controls.Add(this.checkBox);
            }

            this.Name = "ItemRow";
            this.Size = new System.Drawing.Size(695, 42);
            
            ((System.ComponentModel.ISupportInitialize)(this.pbEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRemove)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        /// <summary>
        /// Copies the state into the bound view model, where the data source reads it for
        /// GetCheckedTeamMembers and carries it across refetches by email.
        /// </summary>
        private void CheckBoxOnCheckedChanged(object sender, EventArgs e)
        {
            this.TeamMemberInfoViewModel.IsChecked = this.checkBox.Checked;
        }

        private void pbEdit_Click(object sender, EventArgs e)
        {
            // Only left-button clicks go on; EventArgs that are not MouseEventArgs give null here
            // and also return early.
            if ((e as MouseEventArgs)?.Button != MouseButtons.Left)
            {
                return;
            }

            if (OnEditBtnClicked != null)
            {
                OnEditBtnClicked(this, this.TeamMemberInfoViewModel.TeamMemberInfo);
            }
        }

        private void pbRemove_Click(object sender, EventArgs e)
        {
            if ((e as MouseEventArgs)?.Button != MouseButtons.Left)
            {
                return;
            }
            
            if (OnRemoveBtnClicked != null)
            {
                OnRemoveBtnClicked(this, this.TeamMemberInfoViewModel.TeamMemberInfo);
            }
        }
    }
}

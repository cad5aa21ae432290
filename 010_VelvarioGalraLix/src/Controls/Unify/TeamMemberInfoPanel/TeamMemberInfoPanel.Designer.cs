using System.Windows.Forms;
using Velvario.GlobalTemplate.Standard;
using Velvario.GalraLix.Properties;
using Velvario.GalraLix.src.Forms.Unify;
using Velvario.GalraLix.src.UPS;
using static UPSClient_PCL.Models.GetTeamMembersInfoResponse;

namespace Velvario.GalraLix.src.Controls.Unify.TeamMemberInfoPanel
{
    partial class TeamMemberInfoPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbEmail = new TalvaDor.HLabel();
            this.lbName = new TalvaDor.HLabel();
            this.lbRole = new TalvaDor.HLabel();
            this.lbAdmin = new TalvaDor.HLabel();
            this.lbDivisions = new TalvaDor.HLabel();
            this.lbSchedule = new TalvaDor.HLabel();
            this.cbAdmin = new TalvaDor.HComboBox();
            this.panelAdvanced = new TalvaDor.Unify.HCollapsiblePanel();
            this.lbSchedulePlaceholder = new TalvaDor.HLabel();
            this.lbDivisionsPlaceholder = new TalvaDor.HLabel();
            this.divisionsPicker = new Velvario.GalraLix.src.Controls.Unify.DivisionsPicker.DivisionsPicker();
            this.cbSchedule = new UnifyHComboBox();
            this.gbTimeOff = new System.Windows.Forms.GroupBox();
            this.globalHolidaysPanel1 = new Velvario.GalraLix.src.Controls.Unify.GlobalSettings.GlobalHolidaysPanel();
            this.tbEmail = new TalvaDor.HTextBox();
            this.tbName = new TalvaDor.HTextBox();
            this.lbEmailPlaceholder = new TalvaDor.HLabel();
            this.lbNamePlaceholder = new TalvaDor.HLabel();
            this.lbRolePlaceholder = new TalvaDor.HLabel();
            this.lbAdminPlaceholder = new TalvaDor.HLabel();
            this.btnReset = new TalvaDor.HButton();
            this.setPasswordPanel1 = new SetPasswordPanel();
            this.rolePicker = new Velvario.GalraLix.src.Controls.Unify.MemberRolePicker.MemberRolePicker();
            this.loadingPictureBox = new System.Windows.Forms.PictureBox();
            this.panelAdvanced.SuspendLayout();
            this.gbTimeOff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // lbEmail
            // 
            this.lbEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbEmail.Location = new System.Drawing.Point(0, 16);
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Size = new System.Drawing.Size(97, 26);
            this.lbEmail.TabIndex = 4;
            this.lbEmail.Text = "Email address*:";
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbName.Location = new System.Drawing.Point(0, 42);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(42, 13);
            this.lbName.TabIndex = 5;
            this.lbName.Text = "Name*:";
            // 
            // lbRole
            // 
            this.lbRole.AutoSize = true;
            this.lbRole.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbRole.Location = new System.Drawing.Point(0, 69);
            this.lbRole.Name = "lbRole";
            this.lbRole.Size = new System.Drawing.Size(32, 13);
            this.lbRole.TabIndex = 6;
            this.lbRole.Text = "Role:";
            // 
            // lbAdmin
            // 
            this.lbAdmin.AutoSize = true;
            this.lbAdmin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbAdmin.Location = new System.Drawing.Point(0, 96);
            this.lbAdmin.Name = "lbAdmin";
            this.lbAdmin.Size = new System.Drawing.Size(39, 13);
            this.lbAdmin.TabIndex = 7;
            this.lbAdmin.Text = "Admin:";
            // 
            // lbDivisions
            // 
            this.lbDivisions.AutoSize = true;
            this.lbDivisions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbDivisions.Location = new System.Drawing.Point(23, 28);
            this.lbDivisions.Name = "lbDivisions";
            this.lbDivisions.Size = new System.Drawing.Size(74, 21);
            this.lbDivisions.TabIndex = 2;
            this.lbDivisions.Text = "Divisions";
            // 
            // lbSchedule
            // 
            this.lbSchedule.AutoSize = true;
            this.lbSchedule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbSchedule.Location = new System.Drawing.Point(23, 55);
            this.lbSchedule.Name = "lbSchedule";
            this.lbSchedule.Size = new System.Drawing.Size(74, 21);
            this.lbSchedule.TabIndex = 3;
            this.lbSchedule.Text = "Schedule";
            // 
            // cbAdmin
            // 
            this.cbAdmin.BorderColor = System.Drawing.Color.Black;
            this.cbAdmin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAdmin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAdmin.FormattingEnabled = true;
            this.cbAdmin.Location = new System.Drawing.Point(106, 93);
            this.cbAdmin.Name = "cbAdmin";
            this.cbAdmin.Size = new System.Drawing.Size(121, 21);
            this.cbAdmin.TabIndex = 4;
            this.cbAdmin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // panelAdvanced
            // 
            this.panelAdvanced.BackColor = System.Drawing.SystemColors.Control;
            this.panelAdvanced.ScalingFactor = Global.app.ScalingFactor;
            this.panelAdvanced.Collapsed = false;
            this.panelAdvanced.Controls.Add(this.lbSchedulePlaceholder);
            this.panelAdvanced.Controls.Add(this.lbDivisionsPlaceholder);
            this.panelAdvanced.Controls.Add(this.divisionsPicker);
            this.panelAdvanced.Controls.Add(this.cbSchedule);
            this.panelAdvanced.Controls.Add(this.lbDivisions);
            this.panelAdvanced.Controls.Add(this.gbTimeOff);
            this.panelAdvanced.Controls.Add(this.lbSchedule);
            this.panelAdvanced.ExpandedHeight = 300;
            this.panelAdvanced.Location = new System.Drawing.Point(0, 327);
            this.panelAdvanced.Name = "panelAdvanced";
            this.panelAdvanced.Size = new System.Drawing.Size(478, 300);
            this.panelAdvanced.TabIndex = 8;
            this.panelAdvanced.Title = "Advanced";
            this.panelAdvanced.SizeChanged += new System.EventHandler(this.panelAdvanced_SizeChanged);
            this.panelAdvanced.AutoSize = true;
            // 
            // lbSchedulePlaceholder
            // 
            this.lbSchedulePlaceholder.AutoSize = true;
            this.lbSchedulePlaceholder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbSchedulePlaceholder.Location = new System.Drawing.Point(103, 55);
            this.lbSchedulePlaceholder.Name = "lbSchedulePlaceholder";
            this.lbSchedulePlaceholder.Size = new System.Drawing.Size(49, 13);
            this.lbSchedulePlaceholder.TabIndex = 15;
            this.lbSchedulePlaceholder.Text = "Full Time";
            this.lbSchedulePlaceholder.Visible = false;
            // 
            // lbDivisionsPlaceholder
            // 
            this.lbDivisionsPlaceholder.AutoSize = true;
            this.lbDivisionsPlaceholder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbDivisionsPlaceholder.Location = new System.Drawing.Point(103, 28);
            this.lbDivisionsPlaceholder.Name = "lbDivisionsPlaceholder";
            this.lbDivisionsPlaceholder.Size = new System.Drawing.Size(0, 13);
            this.lbDivisionsPlaceholder.TabIndex = 14;
            this.lbDivisionsPlaceholder.Visible = false;
            // 
            // divisionsPicker
            // 
            this.divisionsPicker.BackColor = System.Drawing.Color.White;
            this.divisionsPicker.Location = new System.Drawing.Point(126, 25);
            this.divisionsPicker.Name = "divisionsPicker";
            this.divisionsPicker.ReadOnly = false;
            this.divisionsPicker.Size = new System.Drawing.Size(242, 21);
            this.divisionsPicker.TabIndex = 0;
            this.divisionsPicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // cbSchedule
            // 
            this.cbSchedule.BorderColor = System.Drawing.Color.Black;
            this.cbSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchedule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbSchedule.FormattingEnabled = true;
            this.cbSchedule.Location = new System.Drawing.Point(126, 52);
            this.cbSchedule.Name = "cbSchedule";
            this.cbSchedule.Size = new System.Drawing.Size(242, 21);
            this.cbSchedule.TabIndex = 1;
            this.cbSchedule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // gbTimeOff
            // 
            this.gbTimeOff.Controls.Add(this.globalHolidaysPanel1);
            this.gbTimeOff.Location = new System.Drawing.Point(26, 79);
            this.gbTimeOff.Name = "gbTimeOff";
            this.gbTimeOff.Size = new System.Drawing.Size(426, 218);
            this.gbTimeOff.TabIndex = 4;
            this.gbTimeOff.TabStop = false;
            this.gbTimeOff.Text = "Time Off";
            this.gbTimeOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // globalHolidaysPanel1
            // 
            this.globalHolidaysPanel1.Location = new System.Drawing.Point(7, 20);
            this.globalHolidaysPanel1.Name = "globalHolidaysPanel1";
            this.globalHolidaysPanel1.Size = new System.Drawing.Size(413, 196);
            this.globalHolidaysPanel1.TabIndex = 0;
            this.globalHolidaysPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // tbEmail
            // 
            this.tbEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbEmail.Location = new System.Drawing.Point(106, 14);
            this.tbEmail.MaxLength = 200;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(242, 20);
            this.tbEmail.TabIndex = 0;
            // 
            // tbName
            // 
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbName.Location = new System.Drawing.Point(106, 40);
            this.tbName.MaxLength = 200;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(242, 20);
            this.tbName.TabIndex = 1;
            // 
            // lbEmailPlaceholder
            // 
            this.lbEmailPlaceholder.AutoSize = true;
            this.lbEmailPlaceholder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbEmailPlaceholder.Location = new System.Drawing.Point(103, 16);
            this.lbEmailPlaceholder.Name = "lbEmailPlaceholder";
            this.lbEmailPlaceholder.Size = new System.Drawing.Size(82, 13);
            this.lbEmailPlaceholder.TabIndex = 10;
            this.lbEmailPlaceholder.Text = "email@test.com";
            this.lbEmailPlaceholder.Visible = false;
            // 
            // lbNamePlaceholder
            // 
            this.lbNamePlaceholder.AutoSize = true;
            this.lbNamePlaceholder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbNamePlaceholder.Location = new System.Drawing.Point(103, 42);
            this.lbNamePlaceholder.Name = "lbNamePlaceholder";
            this.lbNamePlaceholder.Size = new System.Drawing.Size(35, 13);
            this.lbNamePlaceholder.TabIndex = 11;
            this.lbNamePlaceholder.Text = "Name";
            this.lbNamePlaceholder.Visible = false;
            // 
            // lbRolePlaceholder
            // 
            this.lbRolePlaceholder.AutoSize = true;
            this.lbRolePlaceholder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbRolePlaceholder.Location = new System.Drawing.Point(103, 69);
            this.lbRolePlaceholder.Name = "lbRolePlaceholder";
            this.lbRolePlaceholder.Size = new System.Drawing.Size(57, 13);
            this.lbRolePlaceholder.TabIndex = 12;
            this.lbRolePlaceholder.Text = "Read Only";
            this.lbRolePlaceholder.Visible = false;
            // 
            // lbAdminPlaceholder
            // 
            this.lbAdminPlaceholder.AutoSize = true;
            this.lbAdminPlaceholder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbAdminPlaceholder.Location = new System.Drawing.Point(103, 96);
            this.lbAdminPlaceholder.Name = "lbAdminPlaceholder";
            this.lbAdminPlaceholder.Size = new System.Drawing.Size(21, 13);
            this.lbAdminPlaceholder.TabIndex = 13;
            this.lbAdminPlaceholder.Text = "No";
            this.lbAdminPlaceholder.Visible = false;
            // 
            // btnReset
            // 
            this.btnReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnReset.Location = new System.Drawing.Point(0, 630);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(120, 23);
            this.btnReset.TabIndex = 15;
            this.btnReset.Text = "Reset Password";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // setPasswordPanel1
            // 
            this.setPasswordPanel1.Location = new System.Drawing.Point(0, 117);
            this.setPasswordPanel1.Name = "setPasswordPanel1";
            this.setPasswordPanel1.Size = new System.Drawing.Size(490, 210);
            this.setPasswordPanel1.TabIndex = 14;
            // 
            // rolePicker
            // 
            this.rolePicker.BackColor = System.Drawing.Color.White;
            this.rolePicker.Location = new System.Drawing.Point(106, 66);
            this.rolePicker.Name = "rolePicker";
            this.rolePicker.SelectedRole = Roles.Reader;
            this.rolePicker.Size = new System.Drawing.Size(121, 21);
            this.rolePicker.TabIndex = 3;
            this.rolePicker.TabStop = false;
            // 
            // loadingPictureBox
            // 
            this.loadingPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.loadingPictureBox.Image = global::Velvario.GalraLix.Properties.Resources.loading_transparent;
            this.loadingPictureBox.Location = new System.Drawing.Point(193, 44);
            this.loadingPictureBox.Name = "loadingPictureBox";
            this.loadingPictureBox.Size = new System.Drawing.Size(66, 67);
            this.loadingPictureBox.TabIndex = 30;
            this.loadingPictureBox.TabStop = false;
            this.loadingPictureBox.Visible = false;
            // 
            // TeamMemberInfoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.loadingPictureBox);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.setPasswordPanel1);
            this.Controls.Add(this.lbRolePlaceholder);
            this.Controls.Add(this.rolePicker);
            this.Controls.Add(this.lbAdminPlaceholder);
            this.Controls.Add(this.lbNamePlaceholder);
            this.Controls.Add(this.lbEmailPlaceholder);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.panelAdvanced);
            this.Controls.Add(this.cbAdmin);
            this.Controls.Add(this.lbAdmin);
            this.Controls.Add(this.lbRole);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbEmail);
            this.Name = "TeamMemberInfoPanel";
            this.Size = new System.Drawing.Size(478, 660);
            this.panelAdvanced.ResumeLayout(false);
            this.panelAdvanced.PerformLayout();
            this.gbTimeOff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TalvaDor.HLabel lbEmail;
        private TalvaDor.HLabel lbName;
        private TalvaDor.HLabel lbRole;
        private TalvaDor.HLabel lbAdmin;
        private TalvaDor.HLabel lbDivisions;
        private TalvaDor.HLabel lbSchedule;
        private TalvaDor.Unify.HCollapsiblePanel panelAdvanced;
        public UnifyHComboBox cbSchedule;
        public TalvaDor.HTextBox tbEmail;
        public TalvaDor.HTextBox tbName;
        public Velvario.GalraLix.src.Controls.Unify.DivisionsPicker.DivisionsPicker divisionsPicker;
        public TalvaDor.HComboBox cbAdmin;
        private TalvaDor.HLabel lbSchedulePlaceholder;
        private TalvaDor.HLabel lbDivisionsPlaceholder;
        private TalvaDor.HLabel lbEmailPlaceholder;
        private TalvaDor.HLabel lbNamePlaceholder;
        private TalvaDor.HLabel lbRolePlaceholder;
        private TalvaDor.HLabel lbAdminPlaceholder;
        private Velvario.GalraLix.src.Controls.Unify.MemberRolePicker.MemberRolePicker rolePicker;
        private Velvario.GalraLix.src.Controls.Unify.GlobalSettings.GlobalHolidaysPanel globalHolidaysPanel1;
        private System.Windows.Forms.GroupBox gbTimeOff;
        private SetPasswordPanel setPasswordPanel1;
        private TalvaDor.HButton btnReset;
        private System.Windows.Forms.PictureBox loadingPictureBox;
    }
}

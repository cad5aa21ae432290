using C1.Win.C1TouchToolKit;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Primitives;
using Velvario.GalraLix.Properties;
using Velvario.GalraLix.Sources;
using Velvario.GalraLix.Sources.Controls.ComboBox;
using Velvario.GalraLix.src.Controls.ResourcePicker;
using ValdeTra.Mpp;
using static UPSClient_PCL.SubscriptionResponse;

namespace Velvario.GalraLix.src.Controls.BRAVAREN
{
    partial class BravarenResourceNameSuggestions
    {
        // Required designer variable
        private System.ComponentModel.IContainer components = null;
        private ListBoxAdv m_TeamMembersList;
        private ButtonX m_AddTeamMemberButton;
        private ButtonX m_RefreshTeamMembersButton;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // Form designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_TeamMembersList = new DevComponents.DotNetBar.ListBoxAdv();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddTeamMemberButton));
            System.ComponentModel.ComponentResourceManager resources2 = new System.ComponentModel.ComponentResourceManager(typeof(Velvario.GalraLix.MainSolo));
            this.m_AddTeamMemberButton = new DevComponents.DotNetBar.ButtonX();
            this.m_RefreshTeamMembersButton = new DevComponents.DotNetBar.ButtonX();

            this.SuspendLayout();

            //
            // BackgroundPanel
            //
            this.BackColor = System.Drawing.Color.LightGray;
            //
            // m_TeamMembersList
            //
            this.m_TeamMembersList.Location = new System.Drawing.Point(2, 0);
            this.m_TeamMembersList.Name = "m_TeamMembersList";
            this.m_TeamMembersList.Size = new System.Drawing.Size(120, 95);
            this.m_TeamMembersList.TabIndex = 0;
            this.m_TeamMembersList.AutoScroll = true;
            this.m_TeamMembersList.AutoSize = false;
           
            // 
            // m_AddTeamMemberButton
            // 
            this.m_AddTeamMemberButton.Location = new System.Drawing.Point(0, 115);
            this.m_AddTeamMemberButton.Name = "m_AddTeamMemberButton";//Green
            this.m_AddTeamMemberButton.TabIndex = 1;
            this.m_AddTeamMemberButton.AntiAlias = true;
            this.m_AddTeamMemberButton.BackColor = System.Drawing.Color.FromArgb(10, 129, 10);
            this.m_AddTeamMemberButton.EnableMarkup = false;
            this.m_AddTeamMemberButton.FocusCuesEnabled = false;
            this.m_AddTeamMemberButton.Image = ((System.Drawing.Image)(resources.GetObject("$this.Image")));
            this.m_AddTeamMemberButton.ImageFixedSize = new System.Drawing.Size(13, 13);
            this.m_AddTeamMemberButton.ImageTextSpacing = 4;
            this.m_AddTeamMemberButton.ShowSubItems = false;
            this.m_AddTeamMemberButton.Size = new System.Drawing.Size(this.Width, 32);
            this.m_AddTeamMemberButton.Text = "Add Team Member";
            this.m_AddTeamMemberButton.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.m_AddTeamMemberButton.UseMnemonic = false;
            this.m_AddTeamMemberButton.AutoSize = false;
            this.m_AddTeamMemberButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // m_RefreshTeamMembersButton
            // 
            System.Drawing.Image refreshIcon = resources2.GetObject("refresh") as System.Drawing.Image;
            this.m_RefreshTeamMembersButton.Location = new System.Drawing.Point(0, 115);
            this.m_RefreshTeamMembersButton.Name = "m_RefreshTeamMembersButton"; //White
            this.m_RefreshTeamMembersButton.TabIndex = 2;
            this.m_RefreshTeamMembersButton.AntiAlias = true;
            this.m_RefreshTeamMembersButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.m_RefreshTeamMembersButton.BackColor = System.Drawing.Color.White;
            this.m_RefreshTeamMembersButton.ForeColor = System.Drawing.Color.FromArgb(10, 129, 10);
            this.m_RefreshTeamMembersButton.EnableMarkup = false;
            this.m_RefreshTeamMembersButton.FocusCuesEnabled = false;
            this.m_RefreshTeamMembersButton.Image = refreshIcon;
            this.m_RefreshTeamMembersButton.ImageFixedSize = new System.Drawing.Size(13, 13);
            this.m_RefreshTeamMembersButton.ImageTextSpacing = 4;
            this.m_RefreshTeamMembersButton.ShowSubItems = false;
            this.m_RefreshTeamMembersButton.Size = new System.Drawing.Size(this.Width, 32);
            this.m_RefreshTeamMembersButton.Text = "Refresh Team Members";
            this.m_RefreshTeamMembersButton.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.m_RefreshTeamMembersButton.UseMnemonic = false;
            this.m_RefreshTeamMembersButton.AutoSize = false;
            this.m_RefreshTeamMembersButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // BravarenResourceNameSuggestions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.m_RefreshTeamMembersButton);
            this.Controls.Add(this.m_AddTeamMemberButton);
            this.Controls.Add(this.m_TeamMembersList);
            this.Name = "BravarenResourceNameSuggestions";
            this.ResumeLayout(false);

        }
    }
}

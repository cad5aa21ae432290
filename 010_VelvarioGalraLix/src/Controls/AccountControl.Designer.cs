namespace Velvario.GalraLix.src.Controls
{
    partial class AccountControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panelLeftSide;
        private System.Windows.Forms.Panel panelRightSide;
        private DevComponents.DotNetBar.ButtonX buttonXSignin;
        private DevComponents.DotNetBar.ButtonX buttonXSignout;
        private DevComponents.DotNetBar.ButtonX buttonXAbout;
        private DevComponents.DotNetBar.ButtonX buttonXAccountInfo;
        private DevComponents.DotNetBar.ButtonX buttonXOrganizationInfo;
        private DevComponents.DotNetBar.ButtonX buttonXPurchase;
        private AccountInfoControl accountInfoControl;
        private OrganizationInfoControl organizationInfoControl;
        private SubscriptionInfoControl subscriptionInfoControl;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelLeftSide = new System.Windows.Forms.Panel();
            this.buttonXSignin = new DevComponents.DotNetBar.ButtonX();
            this.buttonXSignout = new DevComponents.DotNetBar.ButtonX();
            this.panelRightSide = new System.Windows.Forms.Panel();
            this.buttonXAbout = new DevComponents.DotNetBar.ButtonX();
            this.buttonXAccountInfo = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOrganizationInfo = new DevComponents.DotNetBar.ButtonX();
            this.buttonXPurchase = new DevComponents.DotNetBar.ButtonX();
            this.accountInfoControl = new AccountInfoControl();
            this.organizationInfoControl = new OrganizationInfoControl();
            this.subscriptionInfoControl = new SubscriptionInfoControl();
            this.panelLeftSide.SuspendLayout();
            this.panelRightSide.SuspendLayout();
            this.SuspendLayout();
            this.components = new System.ComponentModel.Container();
            // 
            // panelLeftSide
            // 
            this.panelLeftSide.BackColor = System.Drawing.Color.White;
            this.panelLeftSide.Controls.Add(this.buttonXSignin);
            this.panelLeftSide.Controls.Add(this.buttonXSignout);
            this.panelLeftSide.Controls.Add(this.buttonXAbout);
            this.panelLeftSide.Controls.Add(this.buttonXOrganizationInfo);
            this.panelLeftSide.Controls.Add(this.buttonXPurchase);
            this.panelLeftSide.Controls.Add(this.buttonXAccountInfo);
            this.panelLeftSide.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftSide.Location = new System.Drawing.Point(0, 0);
            this.panelLeftSide.Name = "panel1";
            this.panelLeftSide.Size = new System.Drawing.Size(340, 600);
            this.panelLeftSide.TabIndex = 0;
            // 
            // buttonXSignin
            // 
            this.buttonXSignin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSignin.BackColor = System.Drawing.Color.Transparent;
            this.buttonXSignin.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonXSignin.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.buttonXSignin.Image = global::Velvario.GalraLix.Properties.Resources.accountInfoIcon;
            this.buttonXSignin.ImageTextSpacing = 10;
            this.buttonXSignin.Location = new System.Drawing.Point(0, 0);
            this.buttonXSignin.Name = "buttonXSignin";
            this.buttonXSignin.Size = new System.Drawing.Size(280, 59);
            this.buttonXSignin.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
            this.buttonXSignin.TabIndex = 1;
            this.buttonXSignin.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.buttonXSignin.Text = "Sign In";
            this.buttonXSignin.Click += new System.EventHandler(this.buttonXSignin_Click);
            // 
            // buttonXAccountInfo
            // 
            this.buttonXAccountInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXAccountInfo.BackColor = System.Drawing.Color.Transparent;
            this.buttonXAccountInfo.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonXAccountInfo.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.buttonXAccountInfo.Image = global::Velvario.GalraLix.Properties.Resources.accountInfoIcon;
            this.buttonXAccountInfo.ImageTextSpacing = 10;
            this.buttonXAccountInfo.Location = new System.Drawing.Point(0, 0);
            this.buttonXAccountInfo.Name = "buttonXAccountInfo";
            this.buttonXAccountInfo.Size = new System.Drawing.Size(280, 59);
            this.buttonXAccountInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
            this.buttonXAccountInfo.TabIndex = 2;
            this.buttonXAccountInfo.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.buttonXAccountInfo.Text = "Account Information";
            this.buttonXAccountInfo.Click += new System.EventHandler(this.buttonXAccountInfo_Click);
            // 
            // buttonXOrganizationInfo
            // 
            this.buttonXOrganizationInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXOrganizationInfo.BackColor = System.Drawing.Color.Transparent;
            this.buttonXOrganizationInfo.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonXOrganizationInfo.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.buttonXOrganizationInfo.Image = global::Velvario.GalraLix.Properties.Resources.organizationInfoIcon;
            this.buttonXOrganizationInfo.ImageTextSpacing = 10;
            this.buttonXOrganizationInfo.Location = new System.Drawing.Point(0, 60);
            this.buttonXOrganizationInfo.Name = "buttonXOrganizationInfo";
            this.buttonXOrganizationInfo.Size = new System.Drawing.Size(280, 59);
            this.buttonXOrganizationInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
            this.buttonXOrganizationInfo.TabIndex = 3;
            this.buttonXOrganizationInfo.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.buttonXOrganizationInfo.Text = "Organization Information";
            this.buttonXOrganizationInfo.Click += new System.EventHandler(this.buttonOrganizationInfo_Click);
            // 
            // buttonXPurchase
            // 
            this.buttonXPurchase.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXPurchase.BackColor = System.Drawing.Color.Transparent;
            this.buttonXPurchase.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonXPurchase.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.buttonXPurchase.Image = global::Velvario.GalraLix.Properties.Resources.buyNowIcon;
            this.buttonXPurchase.ImageTextSpacing = 10;
            this.buttonXPurchase.Location = new System.Drawing.Point(0, 120);
            this.buttonXPurchase.Name = "buttonXPurchase";
            this.buttonXPurchase.Size = new System.Drawing.Size(280, 59);
            this.buttonXPurchase.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
            this.buttonXPurchase.TabIndex = 4;
            this.buttonXPurchase.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.buttonXPurchase.Text = "Purchase";
            this.buttonXPurchase.Click += new System.EventHandler(this.buttonXPurchase_Click);
            // 
            // buttonXAbout
            // 
            this.buttonXAbout.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXAbout.BackColor = System.Drawing.Color.Transparent;
            this.buttonXAbout.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonXAbout.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.buttonXAbout.Image = global::Velvario.GalraLix.Properties.Resources.logo_small;
            this.buttonXAbout.ImageTextSpacing = 10;
            this.buttonXAbout.Location = new System.Drawing.Point(0, 180);
            this.buttonXAbout.Name = "buttonXAbout";
            this.buttonXAbout.Size = new System.Drawing.Size(280, 59);
            this.buttonXAbout.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
            this.buttonXAbout.TabIndex = 5;
            this.buttonXAbout.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.buttonXAbout.Text = " &About";
            this.buttonXAbout.Click += new System.EventHandler(this.buttonXAbout_Click);
            // 
            // buttonXSignout
            // 
            this.buttonXSignout.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSignout.BackColor = System.Drawing.Color.Transparent;
            this.buttonXSignout.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonXSignout.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.buttonXSignout.Image = global::Velvario.GalraLix.Properties.Resources.signOutIcon;
            this.buttonXSignout.ImageTextSpacing = 10;
            this.buttonXSignout.Location = new System.Drawing.Point(0, 240);
            this.buttonXSignout.Name = "buttonXSignout";
            this.buttonXSignout.Size = new System.Drawing.Size(280, 59);
            this.buttonXSignout.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
            this.buttonXSignout.TabIndex = 5;
            this.buttonXSignout.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.buttonXSignout.Text = "Sign Out";
            this.buttonXSignout.Click += new System.EventHandler(this.buttonXSignout_Click);
            // 
            // panelRightSide
            // 
            this.panelRightSide.BackColor = System.Drawing.Color.White;
            this.panelRightSide.Controls.Add(this.accountInfoControl);
            this.panelRightSide.Controls.Add(this.organizationInfoControl);
            this.panelRightSide.Controls.Add(this.subscriptionInfoControl);
            this.panelRightSide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRightSide.Location = new System.Drawing.Point(341, 0);
            this.panelRightSide.Name = "panelRightSide";
            this.panelRightSide.Size = new System.Drawing.Size(460, 750);
            this.panelRightSide.TabIndex = 1;
            // 
            // accountInfoControl
            // 
            this.accountInfoControl.Location = new System.Drawing.Point(0, 0);
            this.accountInfoControl.Visible = true;
            // 
            // organizationInfoControl
            // 
            this.organizationInfoControl.Location = new System.Drawing.Point(0, 0);
            this.organizationInfoControl.Visible = false;
            // 
            // subscriptionInfoControl
            // 
            this.subscriptionInfoControl.Location = new System.Drawing.Point(0, 0);
            this.subscriptionInfoControl.Visible = false;
            // 
            // AccountControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoSize = true;
            this.Controls.Add(this.panelRightSide);
            this.Controls.Add(this.panelLeftSide);
            this.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.Name = "RegisterControl";
            this.Size = new System.Drawing.Size(801, 750);
            this.panelLeftSide.ResumeLayout(false);
            this.panelLeftSide.PerformLayout();
            this.panelRightSide.ResumeLayout(false);
            this.panelRightSide.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

using Velvario.GalraLix.src.Controls.ProjectsExplorer;

namespace Velvario.GalraLix.src.Forms
{
    partial class ProjectsExplorer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectsExplorer));
            this.dialogBgPanel = new System.Windows.Forms.Panel();
            this.titleBarPanel = new System.Windows.Forms.Panel();
            this.labelUsername = new System.Windows.Forms.Label();
            this.linkLabelSignOut = new System.Windows.Forms.LinkLabel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnIconXClose = new System.Windows.Forms.PictureBox();
            this.projectsExplorerPanel = new ProjectsExplorerControl(this._cloudType, this._consumer, this._ext, this._saveMode, this._dashboardConfigMode, this._dashboardSubprojectMode);
            this.dialogBgPanel.SuspendLayout();
            this.titleBarPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnIconXClose)).BeginInit();
            this.SuspendLayout();
            // 
            // dialogBgPanel
            // 
            this.dialogBgPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.dialogBgPanel.Controls.Add(this.titleBarPanel);
            this.dialogBgPanel.Controls.Add(this.projectsExplorerPanel);
            this.dialogBgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dialogBgPanel.Location = new System.Drawing.Point(0, 0);
            this.dialogBgPanel.Name = "dialogBgPanel";
            this.dialogBgPanel.Size = new System.Drawing.Size(686, 504);
            this.dialogBgPanel.TabIndex = 3;
            // 
            // titleBarPanel
            // 
            this.titleBarPanel.BackColor = System.Drawing.Color.White;
            this.titleBarPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.titleBarPanel.Controls.Add(this.labelUsername);
            this.titleBarPanel.Controls.Add(this.linkLabelSignOut);
            this.titleBarPanel.Controls.Add(this.labelTitle);
            this.titleBarPanel.Controls.Add(this.btnIconXClose);
            this.titleBarPanel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.titleBarPanel.Location = new System.Drawing.Point(1, 1);
            this.titleBarPanel.Name = "titleBarPanel";
            this.titleBarPanel.Size = new System.Drawing.Size(684, 35);
            this.titleBarPanel.TabIndex = 2;
            this.titleBarPanel.MouseCaptureChanged += new System.EventHandler(this.TopElement_MouseCaptureChanged);
            this.titleBarPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TopElement_MouseDown);
            this.titleBarPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TopElement_MouseMove);
            this.titleBarPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TopElement_MouseUp);
            // 
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelUsername.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F);
            this.labelUsername.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelUsername.Location = new System.Drawing.Point(408, 0);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Padding = new System.Windows.Forms.Padding(0, 7, 20, 0);
            this.labelUsername.Size = new System.Drawing.Size(150, 24);
            this.labelUsername.TabIndex = 3;
            this.labelUsername.Text = "";
            this.labelUsername.MouseCaptureChanged += new System.EventHandler(this.TopElement_MouseCaptureChanged);
            this.labelUsername.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TopElement_MouseDown);
            this.labelUsername.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TopElement_MouseMove);
            this.labelUsername.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TopElement_MouseUp);
            // 
            // linkLabelSignOut
            // 
            this.linkLabelSignOut.ActiveLinkColor = System.Drawing.Color.ForestGreen;
            this.linkLabelSignOut.AutoSize = true;
            this.linkLabelSignOut.Dock = System.Windows.Forms.DockStyle.Right;
            this.linkLabelSignOut.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.linkLabelSignOut.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelSignOut.Location = new System.Drawing.Point(557, 0);
            this.linkLabelSignOut.Margin = new System.Windows.Forms.Padding(0);
            this.linkLabelSignOut.Name = "linkLabelSignOut";
            this.linkLabelSignOut.Padding = new System.Windows.Forms.Padding(0, 7, 20, 0);
            this.linkLabelSignOut.Size = new System.Drawing.Size(78, 24);
            this.linkLabelSignOut.TabIndex = 2;
            this.linkLabelSignOut.TabStop = true;
            this.linkLabelSignOut.Text = "Sign Out";
            this.linkLabelSignOut.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkLabelSignOut.Click += new System.EventHandler(this.LinkLabelSignOut_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.labelTitle.Location = new System.Drawing.Point(11, 7);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(74, 17);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "";
            this.labelTitle.MouseCaptureChanged += new System.EventHandler(this.TopElement_MouseCaptureChanged);
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TopElement_MouseDown);
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TopElement_MouseMove);
            this.labelTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TopElement_MouseUp);
            // 
            // btnIconXClose
            // 
            this.btnIconXClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIconXClose.BackgroundImage")));
            this.btnIconXClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnIconXClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnIconXClose.Location = new System.Drawing.Point(635, 0);
            this.btnIconXClose.Name = "btnIconXClose";
            this.btnIconXClose.Padding = new System.Windows.Forms.Padding(14);
            this.btnIconXClose.Size = new System.Drawing.Size(48, 35);
            this.btnIconXClose.TabIndex = 0;
            this.btnIconXClose.TabStop = false;
            this.btnIconXClose.Click += new System.EventHandler(this.BtnClose_Click);
            this.btnIconXClose.MouseEnter += new System.EventHandler(this.BtnClose_MouseEnter);
            this.btnIconXClose.MouseLeave += new System.EventHandler(this.BtnClose_MouseLeave);
            // 
            // projectsExplorerPanel
            // 
            this.projectsExplorerPanel.BackColor = System.Drawing.Color.White;
            this.projectsExplorerPanel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.projectsExplorerPanel.Location = new System.Drawing.Point(1, 37);
            this.projectsExplorerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.projectsExplorerPanel.Name = "projectsExplorerPanel";
            this.projectsExplorerPanel.Size = new System.Drawing.Size(684, 466);
            this.projectsExplorerPanel.TabIndex = 4;
            // 
            // ProjectsExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(686, 504);
            this.ControlBox = false;
            this.Controls.Add(this.dialogBgPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectsExplorer";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Shown += new System.EventHandler(this.ProjectsExplorer_Shown);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Projects Explorer";
            this.dialogBgPanel.ResumeLayout(false);
            this.titleBarPanel.ResumeLayout(false);
            this.titleBarPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnIconXClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ProjectsExplorerControl projectsExplorerPanel;
        private System.Windows.Forms.Panel dialogBgPanel;
        private System.Windows.Forms.Panel titleBarPanel;
        private System.Windows.Forms.PictureBox btnIconXClose;
        private System.Windows.Forms.Label labelTitle;
        internal System.Windows.Forms.LinkLabel linkLabelSignOut;
        private System.Windows.Forms.Label labelUsername;
    }
}

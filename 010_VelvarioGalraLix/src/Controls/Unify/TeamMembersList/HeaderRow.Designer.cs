namespace Velvario.GalraLix.src.Controls.Unify.TeamMembersList {
	partial class HeaderRow {
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeaderRow));
			this.m_Icon_SortUp = ((System.Drawing.Image)(resources.GetObject("ic_sort_up_5x11")));
			this.m_Icon_SortDown = ((System.Drawing.Image)(resources.GetObject("ic_sort_down_5x11")));
			this.pbSortIcon = new TalvaDor.HPictureBox();
			this.panelSeparator = new TalvaDor.HPanelDoubleBuffer();
			this.labelAction = new TalvaDor.HLabel();
			this.labelName = new TalvaDor.HLabel();
			this.labelRole = new TalvaDor.HLabel();
			((System.ComponentModel.ISupportInitialize)(this.pbSortIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// pbSortIcon
			// 
			this.pbSortIcon.Location = new System.Drawing.Point(111, 13);
			this.pbSortIcon.Name = "pbSortIcon";
			this.pbSortIcon.Size = new System.Drawing.Size(5, 11);
			this.pbSortIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbSortIcon.TabIndex = 7;
			this.pbSortIcon.TabStop = false;
			// 
			// panelSeparator
			// 
			this.panelSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(235)))), ((int)(((byte)(233)))));
			this.panelSeparator.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSeparator.Location = new System.Drawing.Point(0, 41);
			this.panelSeparator.Name = "panelSeparator";
			this.panelSeparator.Size = new System.Drawing.Size(695, 1);
			this.panelSeparator.TabIndex = 6;
			// 
			// labelAction
			// 
			this.labelAction.BackColor = System.Drawing.Color.White;
			this.labelAction.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
			this.labelAction.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(96)))), ((int)(((byte)(122)))));
			this.labelAction.Location = new System.Drawing.Point(592, 0);
			this.labelAction.Margin = new System.Windows.Forms.Padding(0);
			this.labelAction.Name = "labelAction";
			this.labelAction.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.labelAction.Size = new System.Drawing.Size(104, 41);
			this.labelAction.TabIndex = 5;
			this.labelAction.Text = "Action";
			this.labelAction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelName
			// 
			this.labelName.BackColor = System.Drawing.Color.White;
			this.labelName.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
			this.labelName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(96)))), ((int)(((byte)(122)))));
			this.labelName.Location = new System.Drawing.Point(0, 0);
			this.labelName.Margin = new System.Windows.Forms.Padding(0);
			this.labelName.Name = "labelName";
			this.labelName.Padding = new System.Windows.Forms.Padding(12, 1, 24, 0);
			this.labelName.Size = new System.Drawing.Size(441, 41);
			this.labelName.TabIndex = 4;
			this.labelName.Text = "Email Address";
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelRole
			// 
			this.labelRole.BackColor = System.Drawing.Color.White;
			this.labelRole.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
			this.labelRole.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(96)))), ((int)(((byte)(122)))));
			this.labelRole.Location = new System.Drawing.Point(441, 0);
			this.labelRole.Name = "labelRole";
			this.labelRole.Margin = new System.Windows.Forms.Padding(0);
			this.labelRole.Padding = new System.Windows.Forms.Padding(13, 1, 0, 0);
			this.labelRole.Size = new System.Drawing.Size(151, 41);
			this.labelRole.TabIndex = 8;
			this.labelRole.Text = "Role";
			this.labelRole.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// HeaderRow
			// 
			this.AutoSize = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pbSortIcon);
			this.Controls.Add(this.panelSeparator);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.labelRole);
			this.Name = "HeaderRow";
			this.ClientSize = new System.Drawing.Size(696, 42);
			((System.ComponentModel.ISupportInitialize)(this.pbSortIcon)).EndInit();
			this.ResumeLayout(false);
		}

		private TalvaDor.HPictureBox pbSortIcon;
		private TalvaDor.HPanelDoubleBuffer panelSeparator;
		public TalvaDor.HLabel labelAction;
		public TalvaDor.HLabel labelRole;
		public TalvaDor.HLabel labelName;
	}
}

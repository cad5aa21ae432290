namespace Velvario.GalraLix.src.Controls.Unify.GlobalSettings {
	partial class GlobalHolidaysPanel {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.panelBottom = new System.Windows.Forms.Panel();
			this.btnDelete = new TalvaDor.HButton();
			this.panelTop = new System.Windows.Forms.Panel();
			this.gridPanelGlobalHolidays = new Velvario.GalraLix.Controls.GridPanel.GridPanelGlobalHolidays();
			this.panelBottom.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.btnDelete);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 289);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(536, 30);
			this.panelBottom.TabIndex = 0;
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.AutoSize = true;
			this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnDelete.Location = new System.Drawing.Point(0, 1);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(99, 23);
			this.btnDelete.TabIndex = 10;
			this.btnDelete.Text = "Delete Holiday";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.gridPanelGlobalHolidays);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(536, 289);
			this.panelTop.TabIndex = 1;
			this.panelTop.AutoSize = true;
			// 
			// gridPanelGlobalHolidays
			// 
			this.gridPanelGlobalHolidays.ColumnKey = 0;
			this.gridPanelGlobalHolidays.Header = null;
			this.gridPanelGlobalHolidays.Items = null;
			this.gridPanelGlobalHolidays.Location = new System.Drawing.Point(0, 0);
			this.gridPanelGlobalHolidays.Name = "gridPanelGlobalHolidays";
			this.gridPanelGlobalHolidays.RowMaxCount = 0;
			((Velvario.GalraLix.Controls.GridPanel.GridPanel)this.gridPanelGlobalHolidays).SelectedCell = "";
			this.gridPanelGlobalHolidays.SelectedCellPoint = new System.Drawing.Point(0, 0);
			this.gridPanelGlobalHolidays.SelectedHeader = 0;
			this.gridPanelGlobalHolidays.SelectedIndex = 0;
			this.gridPanelGlobalHolidays.Size = new System.Drawing.Size(200, 100);
			this.gridPanelGlobalHolidays.TabIndex = 5;
			this.gridPanelGlobalHolidays.TabStop = true;
			this.gridPanelGlobalHolidays.VisibleRows = 0;
			// 
			// GlobalHolidaysPanel
			// 
			this.AutoSize = true;
			this.AutoSize = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.panelBottom);
			this.Name = "GlobalHolidaysPanel";
			this.Size = new System.Drawing.Size(536, 319);
			this.panelBottom.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			this.panelBottom.PerformLayout();
			this.panelTop.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Panel panelTop;
		private TalvaDor.HButton btnDelete;
		private Velvario.GalraLix.Controls.GridPanel.GridPanelGlobalHolidays gridPanelGlobalHolidays;
	}
}

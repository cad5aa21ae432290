/*
 * Lets the user pick between sharing a project and sharing a view. A click on either group box,
 * its picture or its label sets Type and closes with OK, so the caller reads Type after an OK
 * result. Escape closes with Cancel. Enter closes with OK without touching Type, which then keeps
 * its current value, Project unless a click set it. Opening is tracked on Load, and the captions
 * come from the language table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalvaDor;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Forms
{
	public class ShareTypeChooser : Form
	{
		private System.ComponentModel.IContainer components;
		private PictureBox pbShareProject;
		private GroupBox gbShareView;
		private PictureBox pbShareView;
		private GroupBox gbShareProject;
		private HLabel lbMsg;
		private HLabel lbShareView;
		private HLabel lbShareProject;
		public ShareTypes Type { get; private set; }

		public ShareTypeChooser()
		{
			Load += (s, e) => Tracking.Track_DialogOpened(this.GetType().Name);
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must run after InitializeComponent, since the labels exist only once it has created
			// them.
			SetLanguage();
		}

		public enum ShareTypes
		{
			/// <summary>
			/// Being zero, Project is the value Type holds before any click.
			/// </summary>
			Project = 0,
			View = 1
		}

		private void gbShareProject_Click(object sender, EventArgs e)
		{
			Type = ShareTypes.Project;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void gbShareView_Click(object sender, EventArgs e)
		{
			Type = ShareTypes.View;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void SetLanguage()
		{
			Text = Global.app.Lang.ValueForKey("kShare");		
			lbMsg.Text = Global.app.Lang.ValueForKey("kShareTypeChooser_Msg");
			lbShareProject.Text = Global.app.Lang.ValueForKey("BravarenDlg_Share_ShareProject");
			lbShareView.Text = Global.app.Lang.ValueForKey("BravarenDlg_ShareView_ShareView");
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Only an unmodified key is handled here; with Shift, Ctrl or Alt held, the key goes
			// to the base handling.
			if ((ModifierKeys == 0) && keyData == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				Close();
				return true;
			}

			if ((ModifierKeys == 0) && keyData == Keys.Enter)
			{
				DialogResult = DialogResult.OK;
				Close();
				return true;
			}

			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			this.pbShareProject = new PictureBox();
			this.gbShareView = new GroupBox();
			this.lbShareView = new HLabel();
			this.pbShareView = new PictureBox();
			this.lbShareProject = new HLabel();
			this.gbShareProject = new GroupBox();
			this.lbMsg = new HLabel();
			((System.ComponentModel.ISupportInitialize)(this.pbShareProject)).BeginInit();
			this.gbShareView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbShareView)).BeginInit();
			this.gbShareProject.SuspendLayout();
			this.SuspendLayout();
			// 
			// pbShareProject
			// 
			this.pbShareProject.Cursor = Cursors.Hand;
			this.pbShareProject.Image = global::Velvario.GalraLix.Properties.Resources.ShareLink;
			this.pbShareProject.Location = new Point(134, 58);
			this.pbShareProject.Margin = new Padding(6);
			this.pbShareProject.Name = "pbShareProject";
			this.pbShareProject.Size = new Size(192, 192);
			this.pbShareProject.SizeMode = PictureBoxSizeMode.Zoom;
			this.pbShareProject.TabIndex = 0;
			this.pbShareProject.TabStop = false;
			this.pbShareProject.Click += this.gbShareProject_Click;
			// 
			// gbShareView
			// 
			this.gbShareView.Controls.Add(this.lbShareView);
			this.gbShareView.Controls.Add(this.pbShareView);
			this.gbShareView.Cursor = Cursors.Hand;
			this.gbShareView.Location = new Point(518, 70);
			this.gbShareView.Margin = new Padding(6);
			this.gbShareView.Name = "gbShareView";
			this.gbShareView.Padding = new Padding(6);
			this.gbShareView.Size = new Size(466, 344);
			this.gbShareView.TabIndex = 3;
			this.gbShareView.TabStop = false;
			this.gbShareView.Click += this.gbShareView_Click;
			// 
			// lbShareView
			// 
			this.lbShareView.Cursor = Cursors.Hand;
			this.lbShareView.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.lbShareView.Location = new Point(12, 260);
			this.lbShareView.Margin = new Padding(6, 0, 6, 0);
			this.lbShareView.Name = "lbShareView";
			this.lbShareView.Size = new Size(442, 26);
			this.lbShareView.TabIndex = 2;
			this.lbShareView.Text = "Share View";
			this.lbShareView.TextAlign = ContentAlignment.MiddleCenter;
			this.lbShareView.Click += this.gbShareView_Click;
			// 
			// pbShareView
			// 
			this.pbShareView.Cursor = Cursors.Hand;
			this.pbShareView.Image = global::Velvario.GalraLix.Properties.Resources.TimelineViewCopyMenu;
			this.pbShareView.Location = new Point(134, 58);
			this.pbShareView.Margin = new Padding(6);
			this.pbShareView.Name = "pbShareView";
			this.pbShareView.Size = new Size(192, 192);
			this.pbShareView.SizeMode = PictureBoxSizeMode.Zoom;
			this.pbShareView.TabIndex = 1;
			this.pbShareView.TabStop = false;
			this.pbShareView.Click += this.gbShareView_Click;
			// 
			// lbShareProject
			// 
			this.lbShareProject.Cursor = Cursors.Hand;
			this.lbShareProject.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.lbShareProject.Location = new Point(12, 260);
			this.lbShareProject.Margin = new Padding(6, 0, 6, 0);
			this.lbShareProject.Name = "lbShareProject";
			this.lbShareProject.Size = new Size(436, 26);
			this.lbShareProject.TabIndex = 1;
			this.lbShareProject.Text = "Share Project";
			this.lbShareProject.TextAlign = ContentAlignment.MiddleCenter;
			this.lbShareProject.Click += this.gbShareProject_Click;
			// 
			// gbShareProject
			// 
			this.gbShareProject.Controls.Add(this.lbShareProject);
			this.gbShareProject.Controls.Add(this.pbShareProject);
			this.gbShareProject.Cursor = Cursors.Hand;
			this.gbShareProject.Location = new Point(24, 70);
			this.gbShareProject.Margin = new Padding(6);
			this.gbShareProject.Name = "gbShareProject";
			this.gbShareProject.Padding = new Padding(6);
			this.gbShareProject.Size = new Size(460, 344);
			this.gbShareProject.TabIndex = 2;
			this.gbShareProject.TabStop = false;
			this.gbShareProject.Click += this.gbShareProject_Click;
			// 
			// lbMsg
			// 
			this.lbMsg.AutoSize = true;
			this.lbMsg.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.lbMsg.Location = new Point(26, 26);
			this.lbMsg.Margin = new Padding(6, 0, 6, 0);
			this.lbMsg.Name = "lbMsg";
			this.lbMsg.Size = new Size(440, 26);
			this.lbMsg.TabIndex = 4;
			this.lbMsg.Text = "Please choose what would you like to share:";
			// 
			// ShareTypeChooser
			// 
			this.AutoScaleDimensions = new SizeF(192F, 192F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.White;
			this.ClientSize = new Size(1008, 450);
			this.Controls.Add(this.lbMsg);
			this.Controls.Add(this.gbShareProject);
			this.Controls.Add(this.gbShareView);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Margin = new Padding(6);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ShareTypeChooser";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Share";
			((System.ComponentModel.ISupportInitialize)(this.pbShareProject)).EndInit();
			this.gbShareView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbShareView)).EndInit();
			this.gbShareProject.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

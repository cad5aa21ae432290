using System;
using System.Drawing;
using System.Windows.Forms;
using ValdeTra.Mpp;
using ValdeTra.Support;
using ValdeTra.src.support.Tracking;
using TalvaDor;

namespace Velvario.GalraLix.Forms
{
	public class SubprojectsForm : Form
	{
		#region Global Declarations
		private GroupBox fraNavigation;
		private HButton cmdContinue;
		private HButton cmdCancel;
		private GroupBox fraSubprojects;
		private GroupBox fraInfo;
		private HLabel lblInfo;
		private ValdeTra.Support.Collections.SortedList SProjectsInfo = null;
		private Label[] SPLabels;
		private TextBox[] SPTexts;
		private Button[] SPButtons;
		private SubprojectInfo SProject;
		private string mBrowse = "Browse";
		private int mSPCounts = 0;
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructor & Destructor
		public SubprojectsForm(ValdeTra.Support.Collections.SortedList _SProjectsInfo)
		{
			this.Load += (s, e) =>
			{
				Tracking.Track_DialogOpened(this.GetType().Name);
			};
			InitializeComponent();
			SProjectsInfo = _SProjectsInfo;
			InitializeSPComponents();
			SetLanguage(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Initialize Components
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubprojectsForm));
			this.fraSubprojects = new System.Windows.Forms.GroupBox();
			this.fraNavigation = new System.Windows.Forms.GroupBox();
			this.cmdCancel = new TalvaDor.HButton();
			this.cmdContinue = new TalvaDor.HButton();
			this.fraInfo = new System.Windows.Forms.GroupBox();
			this.lblInfo = new TalvaDor.HLabel();
			this.fraNavigation.SuspendLayout();
			this.fraInfo.SuspendLayout();
			this.SuspendLayout();
			//
			// fraSubprojects
			//
			this.fraSubprojects.Location = new System.Drawing.Point(8, 64);
			this.fraSubprojects.Name = "fraSubprojects";
			this.fraSubprojects.Size = new System.Drawing.Size(696, 176);
			this.fraSubprojects.TabIndex = 0;
			this.fraSubprojects.TabStop = false;
			this.fraSubprojects.Text = "Subprojects Selection";
			//
			// fraNavigation
			//
			this.fraNavigation.Controls.Add(this.cmdCancel);
			this.fraNavigation.Controls.Add(this.cmdContinue);
			this.fraNavigation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.fraNavigation.Location = new System.Drawing.Point(8, 240);
			this.fraNavigation.Name = "fraNavigation";
			this.fraNavigation.Size = new System.Drawing.Size(696, 48);
			this.fraNavigation.TabIndex = 1;
			this.fraNavigation.TabStop = false;
			//
			// cmdCancel
			//
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.cmdCancel.Location = new System.Drawing.Point(568, 16);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(112, 24);
			this.cmdCancel.TabIndex = 1;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			//
			// cmdContinue
			//
			this.cmdContinue.Location = new System.Drawing.Point(8, 16);
			this.cmdContinue.Name = "cmdContinue";
			this.cmdContinue.Size = new System.Drawing.Size(112, 24);
			this.cmdContinue.TabIndex = 0;
			this.cmdContinue.Text = "Contin&ue";
			this.cmdContinue.Click += new System.EventHandler(this.cmdContinue_Click);
			//
			// fraInfo
			//
			this.fraInfo.Controls.Add(this.lblInfo);
			this.fraInfo.Location = new System.Drawing.Point(8, 8);
			this.fraInfo.Name = "fraInfo";
			this.fraInfo.Size = new System.Drawing.Size(696, 48);
			this.fraInfo.TabIndex = 2;
			this.fraInfo.TabStop = false;
			//
			// lblInfo
			//
			this.lblInfo.Location = new System.Drawing.Point(8, 16);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(680, 24);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "The MS Project file you want to open contains subprojects. Please locate the subprojects first, before continuing:";
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// SubprojectsForm
			//
			this.AcceptButton = this.cmdContinue;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(714, 295);
			this.Controls.Add(this.fraInfo);
			this.Controls.Add(this.fraNavigation);
			this.Controls.Add(this.fraSubprojects);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SubprojectsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.DoubleBuffered = true;
			this.Text = "Subprojects";
			this.fraNavigation.ResumeLayout(false);
			this.fraInfo.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private void InitializeSPComponents()
		{
			try
			{
				mSPCounts = SProjectsInfo.Count;
				SPLabels = new Label[mSPCounts];
				SPTexts = new TextBox[mSPCounts];
				SPButtons = new Button[mSPCounts];

				for (int count = 0; count < mSPCounts; count++)
				{
					SProject = (SubprojectInfo)SProjectsInfo.GetByIndex(count);

					SPLabels[count] = new Label();
					SPLabels[count].Tag = count;
					SPLabels[count].Text = System.IO.Path.GetFileName(SProject.SubProjectPath);
					SPLabels[count].Size = new Size(200, 25);
					SPLabels[count].Location = new Point(10, 20 + SPLabels[count].Height * count);
					SPLabels[count].Visible = true;
					SPLabels[count].TextAlign = ContentAlignment.MiddleLeft;
					SPLabels[count].TabIndex = 3 * count + 1;

					SPTexts[count] = new TextBox();
					SPTexts[count].Tag = count;
					SPTexts[count].Text = "";
					SPTexts[count].Size = new Size(350, 25);
					SPTexts[count].Location = new Point(SPLabels[count].Left + SPLabels[count].Width + 10, 20 + SPLabels[count].Height * count);
					SPTexts[count].Visible = true;
					SPTexts[count].ReadOnly = true;
					SPTexts[count].TextAlign = HorizontalAlignment.Left;
					SPTexts[count].TabIndex = 3 * count + 2;

					SPButtons[count] = new Button();
					SPButtons[count].Tag = count;
					SPButtons[count].Text = mBrowse;
					SPButtons[count].Size = new Size(100, 21);
					SPButtons[count].Location = new Point(SPTexts[count].Left + SPTexts[count].Width + 10, 20 + SPLabels[count].Height * count);
					SPButtons[count].Visible = true;
					SPButtons[count].TextAlign = ContentAlignment.MiddleCenter;
					SPButtons[count].TabIndex = 3 * count + 3;
					SPButtons[count].Click += new EventHandler(Browse_Click);

					fraSubprojects.Controls.Add(SPLabels[count]);
					fraSubprojects.Controls.Add(SPTexts[count]);
					fraSubprojects.Controls.Add(SPButtons[count]);
				}

				fraSubprojects.Top = fraInfo.Top + fraInfo.Height + 4;
				fraSubprojects.Height = 20 + SPLabels[0].Height * mSPCounts + 10;
				fraNavigation.Top = fraSubprojects.Top + fraSubprojects.Height + 4;
				this.Height = fraNavigation.Top + fraNavigation.Height + 35;
			}
			catch (Exception ex)
			{
				Solo.ErrorDialog(this.Name, "InitializeSPComponents", ex);
			}
		}
		#endregion

		#region Contol Events
		private void cmdCancel_Click(object sender, EventArgs e)
		{
			try
			{
				((MainSolo)Owner).mAction = 1;	// cancel reading MSP file
				Close();
			}
			catch (Exception ex)
			{
				Solo.ErrorDialog(this.Name, "cmdCancel_Click", ex);
			}
		}

		private void cmdContinue_Click(object sender, EventArgs e)
		{
			try
			{
				for (int count = 0; count < mSPCounts; count++)
				{
					SProject = (SubprojectInfo)SProjectsInfo.GetByIndex(count);

					if (SPTexts[count].Text == "")
					{
						HMessageBox.Show("Please select the file '" + SPLabels[count].Text + "' if you wish to continue.", Global.app.ApplicationName, null);
						SPButtons[count].Focus();
						return;
					}

					SProject.SubProjectLocalPath = SPTexts[count].Text;
				}

				((MainSolo)Owner).mAction = 0;	// continue reading MSP file
				Close();
			}
			catch (Exception ex)
			{
				Solo.ErrorDialog(this.Name, "cmdContinue_Click", ex);
			}
		}
		#endregion

		#region Shortcut Keys - Enter, Escape
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				cmdCancel_Click(this, new EventArgs());
				return true;
			}

			if (ModifierKeys == Keys.None && keyData == Keys.Return && ActiveControl != cmdCancel)
			{
				cmdContinue_Click(this, new EventArgs());
				return true;
			}

			return base.ProcessDialogKey(keyData);
		}
		#endregion

		#region Click Event Handlers
		private void Browse_Click(object sender, EventArgs e)
		{
			try
			{
				int count = (int)((Button)sender).Tag;
				OpenFileDialog fd = new OpenFileDialog();
				fd.Multiselect = false;
				fd.Filter = "All MS Project files|*.mpp;*.mpt|MS Project project files (*.mpp)|*.mpp|MS Project template files (*.mpt)|*.mpt";
				fd.ShowDialog();

				if (fd.FileName != "")
				{
					SPTexts[count].Text = fd.FileName;
				}
			}
			catch (Exception ex)
			{
				Solo.ErrorDialog(this.Name, "Browse_Click", ex);
			}
		}
		#endregion

		#region Language
		public void SetLanguage(bool ByPass)
		{
			if (ByPass || (!ByPass && Global.Language != "En"))
			{
				this.Text = Global.lang.FENVEVEXDictionary["kFRMSubprojects"].ToString();
				lblInfo.Text = Global.lang.FENVEVEXDictionary["kFRMSubprojects_Info"].ToString();
				fraSubprojects.Text = Global.lang.FENVEVEXDictionary["kFRMSubprojects_Select"].ToString();
				cmdContinue.Text = Global.lang.FENVEVEXDictionary["kFRMSubprojects_Cont"].ToString();
				cmdCancel.Text = Global.lang.FENVEVEXDictionary["kCancel"].ToString();

				mBrowse = Global.lang.FENVEVEXDictionary["kFRMSubprojects_Browse"].ToString();
			}
		}
		#endregion
	}
}

/*
 * A Windows Forms dialog that lists the current file's user activity history in a grid with date,
 * user, action and description columns. The constructor builds the controls, sets up the columns,
 * fills the rows through SetGridItems and applies localized captions. The clear button is hidden
 * outside HPPMode and disabled while any restriction exists. Clearing asks for confirmation,
 * deletes all activities, then refills the grid from the emptied history.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velvario.GalraLix.Controls.GridPanel;
using ValdeTra.src.support.Tracking;
using TalvaDor;
using UPSClient_PCL.Funks;

namespace Velvario.GalraLix.Forms
{
	public class UserActivityHistoryDialog : Form
	{
		private IContainer components;

		private GridPanelEnhanced grid;

		private HButton buttonClose;

		private HButton buttonHelp;

		private HButton buttonClearHistory;

		private HLabel protectWarningLabel;

		public UserActivityHistoryDialog()
		{
			// The Load handler reports the dialog by its runtime type name.
			Load += delegate
			{
				Tracking.Track_DialogOpened(base.GetType().Name);
			};
			InitializeComponent();
			// This must follow InitializeComponent, which sets Header and Items to null,
			// RowMaxCount to 0 and VisibleRows to 10. The settings below override those values.
			grid.Header = new Header();
			// The leading column has zero width, and the grid's ColumnKey is 0.
			grid.AddColumn(new GridColumn(0, "none", false));
			grid.AddColumn(new GridColumn(160, "Date", false));
			grid.AddColumn(new GridColumn(200, "User", false));
			grid.AddColumn(new GridColumn(100, "Action", false));
			grid.AddColumn(new GridColumn(480, "Description", false));
			grid.ShowBackGround = true;
			grid.ItemsAutoSize = true;
			grid.RowMaxCount = 10;
			grid.VisibleRows = 21;
			SetGridItems();
			Text = Global.lang.ValueForKey("kUserActivity_Title");
			buttonClearHistory.Text = Global.lang.ValueForKey("kUserActivity_ClearHistory");
			buttonClose.Text = Global.lang.ValueForKey("kFile_Close");
			buttonHelp.Text = Global.lang.ValueForKey("kHelp");
			protectWarningLabel.Text = Global.lang.ValueForKey("kProtectEditing_MakeChange");
			if (!Global.HPPMode)
			{
				buttonClearHistory.Visible = false;
			}
			buttonClearHistory.Enabled = !Global.app.mFile.RestrictionManager.AreAnyRestriction;
			// The warning appears only when restrictions exist and editing is not enabled, meaning
			// not a project viewer or running in the store.
			bool isEditingEnabled = Global.IsProjectViewer && !Global.InStore;
			protectWarningLabel.Visible = !isEditingEnabled && Global.app.mFile.RestrictionManager.AreAnyRestriction;
		}

		/// <summary>
		/// Rebuilds the whole item list on each call, with each row's date formatted through the
		/// file's date options.
		/// </summary>
		private void SetGridItems()
		{
			InfoItems infoItems = new InfoItems();
			foreach (ValdeTra.support.UserActivity.UserActivityViewModel model in Global.app.mFile.UserActivityHistory.GetViewModel().UserActivities)
			{
				infoItems.Add(new InfoItem(new string[]
				{
					Global.app.mFile.OptionsViewDate.GetDefaultDate(model.Date, Global.app.mFile),
					model.User,
					model.Action,
					model.Description
				}));
			}
			grid.Items = infoItems;
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start(ExternalFunkLinkBuilder.GetLink(258));
		}

		private void buttonClearHistory_Click(object sender, EventArgs e)
		{
			if (HMessageBox.Show(this, Global.lang.ValueForKey("kUserActivity_AreYouSureDelete"), Global.app.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Global.app.mFile.UserActivityHistory.DeleteAllActivities();
				// Reloads the rows so the grid shows the emptied history, then repaints it.
				SetGridItems();
				grid.Invalidate();
			}
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				Close();
				return true;
			}
			// Enter with no modifier keys runs the same confirm-and-clear path as the button, but
			// only when that button is visible and enabled. It returns true either way, so the key
			// is not passed on.
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Return)
			{
				DialogResult = DialogResult.OK;
				if (buttonClearHistory.Visible && buttonClearHistory.Enabled)
				{
					buttonClearHistory_Click(this, new EventArgs());
				}
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			buttonClose = new TalvaDor.HButton();
			buttonHelp = new TalvaDor.HButton();
			grid = new GridPanelEnhanced();
			buttonClearHistory = new TalvaDor.HButton();
			protectWarningLabel = new TalvaDor.HLabel();
			SuspendLayout();
			buttonClose.Font = new Font("Microsoft Sans Serif", 8.25f);
			buttonClose.Location = new Point(899, 466);
			buttonClose.Name = "buttonClose";
			buttonClose.Size = new Size(75, 23);
			buttonClose.TabIndex = 3;
			buttonClose.Text = "Close";
			buttonClose.UseVisualStyleBackColor = true;
			buttonClose.Click += buttonClose_Click;
			buttonHelp.Font = new Font("Microsoft Sans Serif", 8.25f);
			buttonHelp.Location = new Point(10, 466);
			buttonHelp.Name = "buttonHelp";
			buttonHelp.Size = new Size(75, 23);
			buttonHelp.TabIndex = 4;
			buttonHelp.Text = "Help";
			buttonHelp.UseVisualStyleBackColor = true;
			buttonHelp.Click += buttonHelp_Click;
			grid.ColumnKey = 0;
			grid.Header = null;
			grid.Items = null;
			grid.Location = new Point(12, 12);
			grid.Name = "grid";
			grid.RowMaxCount = 0;
			grid.SelectedCell = "";
			grid.SelectedCellPoint = new Point(0, 0);
			grid.SelectedHeader = 0;
			grid.SelectedIndex = 0;
			grid.Size = new Size(960, 447);
			grid.TabIndex = 0;
			grid.TabStop = true;
			grid.VisibleRows = 10;
			buttonClearHistory.Font = new Font("Microsoft Sans Serif", 8.25f);
			buttonClearHistory.Location = new Point(739, 466);
			buttonClearHistory.Name = "buttonClearHistory";
			buttonClearHistory.Size = new Size(150, 23);
			buttonClearHistory.TabIndex = 2;
			buttonClearHistory.Text = "Clear History";
			buttonClearHistory.UseVisualStyleBackColor = true;
			buttonClearHistory.Click += buttonClearHistory_Click;
			protectWarningLabel.AutoSize = true;
			protectWarningLabel.Font = new Font("Microsoft Sans Serif", 8.25f);
			protectWarningLabel.Location = new Point(91, 471);
			protectWarningLabel.Name = "protectWarningLabel";
			protectWarningLabel.Size = new Size(207, 13);
			protectWarningLabel.TabIndex = 59;
			protectWarningLabel.Text = "To make a change, unprotect the project. ";
			protectWarningLabel.Visible = false;
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoSize = true;
			base.ClientSize = new Size(984, 499);
			base.Controls.Add(protectWarningLabel);
			base.Controls.Add(buttonClearHistory);
			base.Controls.Add(buttonClose);
			base.Controls.Add(buttonHelp);
			base.Controls.Add(grid);
			base.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "UserActivityHistoryDialog";
			base.ShowIcon = false;
			Text = "User Activity History";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

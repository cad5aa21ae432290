/*
 * A form that collects a project name and a save location, then hands the actual save to callbacks
 * the caller assigns. SaveLocalFile receives a full local path. SaveCloudFile receives the chosen
 * folder, the file name and any same-named cloud item. UseNormalSaveFlow is used when anything in
 * the cloud branch throws. Save first checks licence and trial state, then validates the name,
 * appends ".mpp" and asks before overwriting. Cancel, Escape, Don't Save and both "more" routes
 * invoke CancelPressed or DontSave and close. ShouldShowBackstage tells the caller afterwards
 * whether the user asked for more options, and any callback left null is skipped.
 */
using Velvario.GalraLix.src.Controls.SaveThisProject.LocationPicker;
using Velvario.GalraLix.src.Utils.SaveThisProject;
using ValdeTra.src.support.Tracking;
using PrinoZa;
using EltaVo;
using TalvaDor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms.SaveThisProject
{
	public class SaveThisProjectDialog : Form
	{
		private bool _showDontSaveButton;
		private string _defaultProjectName;
		/// <summary>
		/// Set true only by the More options label or the picker's more-locations event; every
		/// other exit sets it false.
		/// </summary>
		public bool ShouldShowBackstage;
		public Action<string> SaveLocalFile;
		/// <summary>
		/// The third argument is null when no cloud file with the same name exists.
		/// </summary>
		public Action<RecentFolderItem, string, CloudItem> SaveCloudFile;
		public Action DontSave;
		public Action CancelPressed;
		public Action<RecentFolderItem, string> UseNormalSaveFlow;

		public SaveThisProjectDialog(string defaultProjectName, bool showDontSaveButton = false)
		{
			this.Load += (s, e) => { Tracking.Track_DialogOpened(GetType().Name); };

			InitializeComponent();
			InitializeLocationPicker();
			_showDontSaveButton = showDontSaveButton;
			_defaultProjectName = defaultProjectName;
			SetLanguage();
			// When Don't Save is hidden, Save moves into its slot at (370, 230), so Save sits
			// directly beside Cancel.
			if (!_showDontSaveButton)
			{
				buttonDontSave.Visible = false;
				buttonSave.Location = buttonDontSave.Location;
			}
			textBoxProjectName.Text = _defaultProjectName;

			// A click on the form body or on a label closes the location picker's open drop-down.
			this.MouseDown += SaveThisProjectDialog_MouseDown;
			labelLocation.MouseDown += SaveThisProjectDialog_MouseDown;
			labelTitle.MouseDown += SaveThisProjectDialog_MouseDown;
			labelProjectName.MouseDown += SaveThisProjectDialog_MouseDown;

			labelMoreOptions.MouseEnter += LabelMoreOptions_MouseEnter;
			labelMoreOptions.MouseLeave += LabelMoreOptions_MouseLeave;

			// Initial focus goes to the name box, overriding the Focus call made on the picker
			// during setup.
			this.ActiveControl = textBoxProjectName;
		}

		private void LabelMoreOptions_MouseLeave(object sender, EventArgs e)
		{
			this.labelMoreOptions.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Cursor = Cursors.Arrow;
		}

		private void LabelMoreOptions_MouseEnter(object sender, EventArgs e)
		{
			this.labelMoreOptions.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Cursor = Cursors.Hand;
		}

		private void SaveThisProjectDialog_MouseDown(object sender, MouseEventArgs e)
		{
			locationPicker.CloseToolStrip();
		}

		/// <summary>
		/// The picker is created here rather than in InitializeComponent, so it must run after that
		/// call; it sits at (20, 145), between the location label and the button row.
		/// </summary>
		private void InitializeLocationPicker()
		{
			List<RecentFolderItem> recentFolders = GetRecentFolderItems();
			locationPicker = new SaveLocationPicker(recentFolders);

			locationPicker.Location = new Point(20, 145);
			locationPicker.Size = new Size(560, 60);

			this.Controls.Add(locationPicker);
			locationPicker.InitializeUiElements();
			locationPicker.Focus();
			locationPicker.SelectDefaultLocationItem();

			// Picking more locations behaves like the More options label: it flags backstage,
			// reports a cancel and closes.
			locationPicker.MoreLocationsSelected += () =>
			{
				ShouldShowBackstage = true;
				CancelPressed?.Invoke();
				this.Close();
			};
		}

		/// <summary>
		/// Trims the list toward five entries by repeatedly removing the last deletable item in
		/// list order. With seven items where only items 6 and 7 are deletable, item 7 and then
		/// item 6 go, leaving five. If no deletable item remains, the loop stops and the list can
		/// stay longer than five.
		/// </summary>
		private List<RecentFolderItem> GetRecentFolderItems()
		{
			List<RecentFolderItem> recentFolders = RecentFolders.GetRecentFolderItems();

			while (recentFolders.Count > 5)
			{
				RecentFolderItem oldestItemAbleToBeDeleted = recentFolders.FindLast((item) => { return CanBeDeleted(item); });

				if (oldestItemAbleToBeDeleted != null)
				{
					recentFolders.Remove(oldestItemAbleToBeDeleted);
				}
				else
				{
					break;
				}
			}

			return recentFolders;
		}

		private bool CanBeDeleted(RecentFolderItem recentFolder)
		{
			// The default location is never removed. A cloud item is kept only when its cloud
			// name, lower-cased, equals "drive365"; a local non-default folder is always
			// removable.
			return !recentFolder.IsDefaultLocation && (!recentFolder.IsFromCloud || recentFolder.CloudName.ToLower() != "drive365");
		}

		private void LabelMoreOptions_Click(object sender, EventArgs e)
		{
			ShouldShowBackstage = true;
			CancelPressed?.Invoke();
			this.Close();
		}

		private void ButtonSave_Click(object sender, EventArgs e)
		{
			ShouldShowBackstage = false;
			// && binds tighter than ||, so this reads as (no last save allowed AND read-only
			// licence) OR trial not started. The Get Started dialog receives a callback that
			// retries this same click.
			if (!Global.app.AllowLastSave && Global.License.IsReadOnly() || Global.UPSEngine.IsTrialNotStarted())
			{
				Global.app.ShowGetStartedDialog(Utils.HTrack.Events.HPP_WhyUpgrade_SaveThisProject, false, () => { ButtonSave_Click(sender, e); }, true);
				return;
			}
			else if (!Global.app.AllowLastSave && Global.UPSEngine.IsLoggedIn() && Global.UPSEngine.ShouldShowTrialDialogs())
			{
				// In this case the click returns without saving or showing anything.
				return;
			}

			// Path.GetFileNameWithoutExtension also drops any folder part. For example, "
			// dir\Plan.mpp " becomes "Plan", and ".mpp" becomes "", which the empty check then
			// rejects.
			string fileName = Path.GetFileNameWithoutExtension(textBoxProjectName.Text.Trim());

			if (IsFileNameEmpty(fileName))
			{
				return;
			}

			if (IsFileNameInvalid(fileName))
			{
				return;
			}

			fileName = GetFileNameWithExtension(fileName);

			// Cloud locations take a separate branch that checks for duplicates by listing the
			// remote folder.
			if (locationPicker.SelectedItem.IsFromCloud)
			{
				SaveFileToCloud(fileName);
				return;
			}

			// The path is joined with a literal backslash, which assumes FolderPath has no
			// trailing separator.
			string path = locationPicker.SelectedItem.FolderPath + "\\" + fileName;
			FileInfo file = new FileInfo(path);

			// If the user declines the overwrite, nothing happens and the dialog stays open for
			// another name or location.
			if (file.Exists)
			{
				if (ContinueWithOverwriteCheck(fileName))
				{
					// The dialog is hidden before the callback runs, so it is not visible during
					// the save, and closed afterwards.
					this.Hide();
					SaveLocalFile?.Invoke(path);
					this.Close();
				}
			}
			else
			{
				this.Hide();
				SaveLocalFile?.Invoke(path);
				this.Close();
			}
		}

		private void SaveFileToCloud(string fileName)
		{
			try
			{
				// Lists the ".MPP" files in the selected cloud folder, using the consumer looked
				// up by the lower-cased cloud name.
				List<CloudItem> existingsItems = Global.app.GetCloudConsumer(locationPicker.SelectedItem.CloudName.ToLowerInvariant()).ListFilesInFolder(locationPicker.SelectedItem.FolderPath, new List<string> { ".MPP" });
				var duplicateCloudItem = CloudUtils.GetNameDuplicateItem(fileName, existingsItems, false, false);

				if (duplicateCloudItem != null)
				{
					if (ContinueWithOverwriteCheck(fileName))
					{
						this.Hide();
						SaveCloudFile?.Invoke(locationPicker.SelectedItem, fileName, duplicateCloudItem);
						this.Close();
					}
				}
				else
				{
					this.Hide();
					SaveCloudFile?.Invoke(locationPicker.SelectedItem, fileName, duplicateCloudItem);
					this.Close();
				}
			}
			catch (Exception ex)
			{
				Tracking.TrackError(ex, null);
				this.Hide();
				UseNormalSaveFlow?.Invoke(locationPicker.SelectedItem, fileName);
				this.Close();
			}

		}

		private bool ContinueWithOverwriteCheck(string name)
		{
			// Only an explicit Yes counts as consent; No or closing the box keeps the dialog open.
			return HMessageBox.Show(name + " " + Global.lang.ValueForKey("kFile_NameAlreadyExists"), Global.lang.ValueForKey("kFile_Confirm_SaveAs"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, null, null) == System.Windows.Forms.DialogResult.Yes;
		}

		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			ShouldShowBackstage = false;
			CancelPressed?.Invoke();
			this.Close();
		}

		private void ButtonDontSave_Click(object sender, EventArgs e)
		{
			ShouldShowBackstage = false;
			DontSave?.Invoke();
			this.Close();
		}

		private void SetLanguage()
		{
			labelTitle.Text = Global.app.Lang.ValueForKey("kSaveAs_SaveThisProject");
			labelProjectName.Text = Global.app.Lang.ValueForKey("kFRMODBC_CP_ProjectName");
			labelLocation.Text = Global.app.Lang.ValueForKey("kSaveAs_ChooseLocation");
			labelMoreOptions.Text = Global.app.Lang.ValueForKey("kSaveAs_MoreOptions");
			buttonDontSave.Text = Global.app.Lang.ValueForKey("kSaveAs_DontSave");
			buttonSave.Text = Global.app.Lang.ValueForKey("kFile_Save");
			buttonCancel.Text = Global.app.Lang.ValueForKey("kCancel");
		}

		private bool IsFileNameEmpty(string fileName)
		{
			if (string.IsNullOrWhiteSpace(fileName))
			{
				ErrorHandler.ShowMessage(Global.lang.ValueForKey("kSaveAs_ProjectNameNotEmpty"), MessageBoxIcon.Hand, MessageBoxButtons.OK, null);
				return true;
			}

			return false;
		}

		private bool IsFileNameInvalid(string fileName)
		{
			// The reported invalid character fills the {0} placeholder of the localized message.
			if (!CloudUtils.ValidateFileName(fileName, out string invalidCharacter, null))
			{
				ErrorHandler.ShowMessage(string.Format(Global.lang.ValueForKeyNewLine("kProjectsExplorer_FileNameInvalid"), invalidCharacter), MessageBoxIcon.Hand, MessageBoxButtons.OK, null);
				return true;
			}

			return false;
		}

		/// <summary>
		/// The check is case-sensitive, so "Plan.MPP" becomes "Plan.MPP.mpp". After the earlier
		/// stripping, only names like "Plan.mpp.mpp" (reduced to "Plan.mpp") skip the append.
		/// </summary>
		private string GetFileNameWithExtension(string fileName)
		{
			if (!fileName.EndsWith(".mpp"))
			{
				fileName += ".mpp";
			}

			return fileName;
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Unmodified Escape cancels, whichever control has focus, and Return saves unless Cancel
			// or Don't Save has focus.
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				ShouldShowBackstage = false;
				CancelPressed?.Invoke();
				this.Close();
				return true;
			}
			else if (Control.ModifierKeys == Keys.None && keyData == Keys.Return && this.ActiveControl != buttonCancel && this.ActiveControl != buttonDontSave)
			{
				// Return goes through the same licence checks and validation as clicking Save.
				ButtonSave_Click(this, new EventArgs());
				return true;
			}

			return base.ProcessDialogKey(keyData); 
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;
		private TalvaDor.HLabel labelTitle;
		private TalvaDor.HLabel labelProjectName;
		private TalvaDor.HLabel labelLocation;
		private TalvaDor.HButton buttonSave;
		private TalvaDor.HButton buttonCancel;
		private TalvaDor.HLabel labelMoreOptions;
		private TalvaDor.HButton buttonDontSave;
		private TalvaDor.HTextBox textBoxProjectName;
		private SaveLocationPicker locationPicker;

		/// <summary>
		/// Builds every control in code at fixed pixel positions, and DPI auto-scaling adjusts
		/// them. More options responds to MouseDown rather than Click, and the location picker is
		/// added separately by InitializeLocationPicker.
		/// </summary>
		private void InitializeComponent()
		{
			labelTitle = new HLabel();
			labelTitle.Location = new Point(0, 0);
			labelTitle.Size = new Size(600, 40);
			labelTitle.Text = "Save this project";
			labelTitle.TextAlign = ContentAlignment.MiddleCenter;
			labelTitle.Font = new Font("Segoe UI", 13f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			labelTitle.ForeColor = SystemColors.ControlText;
			this.Controls.Add(labelTitle);

			labelProjectName = new HLabel();
			labelProjectName.Location = new Point(20, 40);
			labelProjectName.Size = new Size(560, 30);
			labelProjectName.Text = "Project name";
			labelProjectName.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			labelProjectName.TextAlign = ContentAlignment.BottomLeft;
			this.Controls.Add(labelProjectName);

			labelLocation = new HLabel();
			labelLocation.Location = new Point(20, 110);
			labelLocation.Size = new Size(560, 30);
			labelLocation.Text = "Choose a location";
			labelLocation.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			labelLocation.TextAlign = ContentAlignment.BottomLeft;
			this.Controls.Add(labelLocation);

			buttonCancel = new HButton();
			buttonCancel.Location = new Point(480, 230);
			buttonCancel.Size = new Size(100, 28);
			buttonCancel.Text = "Cancel";
			buttonCancel.Click += ButtonCancel_Click;
			this.Controls.Add(buttonCancel);

			buttonSave = new HButton();
			buttonSave.Location = new Point(260, 230);
			buttonSave.Size = new Size(100, 28);
			buttonSave.Text = "Save";
			buttonSave.Click += ButtonSave_Click;
			this.Controls.Add(buttonSave);

			labelMoreOptions = new HLabel();
			labelMoreOptions.Location = new Point(20, 230);
			labelMoreOptions.Size = new Size(150, 28);
			labelMoreOptions.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			labelMoreOptions.Text = "More options..";
			labelMoreOptions.BackColor = Color.White;
			labelMoreOptions.MouseDown += LabelMoreOptions_Click;
			this.Controls.Add(labelMoreOptions);

			buttonDontSave = new HButton();
			buttonDontSave.Location = new Point(370, 230);
			buttonDontSave.Size = new Size(100, 28);
			buttonDontSave.Text = "Don't Save";
			buttonDontSave.BackColor = Color.White;
			buttonDontSave.Click += ButtonDontSave_Click;
			this.Controls.Add(buttonDontSave);

			textBoxProjectName = new HTextBox();
			textBoxProjectName.Location = new Point(20, 75);
			textBoxProjectName.Font = new Font("Segoe UI", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			textBoxProjectName.Size = new Size(560, 40);
			this.Controls.Add(textBoxProjectName);

			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(600, 270);
			this.Text = "";
			this.Name = "SaveThisProjectDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.DoubleBuffered = true;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.BackColor = Color.White;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
		}
	}
}

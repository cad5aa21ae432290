/*
 * Shows up to ten recent save-as folders as buttons and starts a Save As into the one the user
 * clicks. The constructor sets the header text, takes its folder list from Global.Settings and
 * fills the buttons. ConstructRecentFolders hides every button, then fills one per folder in
 * reverse stored order. Each button gets an icon, two-line markup text from GetRecentButtonText
 * and the folder's JSON in its Tag. buttonRecent_Click reads that Tag back after closing the
 * backstage and passing the licence and trial checks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevComponents.DotNetBar;
using Velvario.GalraLix.Utils;

using static ValdeTra.src.support.Tracking.Tracking;
using Velvario.GalraLix.src.Utils.SaveThisProject;

namespace Velvario.GalraLix.src.Controls.SaveThisProject
{
	public class RecentFoldersControl : UserControl
	{
		/// <summary>
		/// Source of the folder list that ConstructRecentFolders reads.
		/// </summary>
		Recent recentFolders;
		/// <summary>
		/// Invoked at the start of every click, before any licence or trial check can return early.
		/// </summary>
		public Action CloseBackstage;

		private IContainer components;
		private ButtonX buttonXFolder10;
		private ButtonX buttonXFolder9;
		private ButtonX buttonXFolder8;
		private ButtonX buttonXFolder7;
		private ButtonX buttonXFolder6;
		private ButtonX buttonXFolder5;
		private ButtonX buttonXFolder4;
		private ButtonX buttonXFolder3;
		private ButtonX buttonXFolder2;
		private ButtonX buttonXFolder1;
		private LabelX labelXRecentFoldersTab;

		public RecentFoldersControl()
		{
			InitializeComponent();

			SetLanguage();

			// Runs after InitializeComponent because ConstructRecentFolders writes to the
			// designer-created buttons.
			recentFolders = Global.Settings;
			ConstructRecentFolders();
		}

		public void ConstructRecentFolders()
		{
			try
			{
				// Array order sets screen order: the first folder after reversal goes to
				// buttonXFolder1, at the top.
				ButtonX[] RecentFoldersButtons = new ButtonX[] { buttonXFolder1, buttonXFolder2, buttonXFolder3, buttonXFolder4, buttonXFolder5, buttonXFolder6, buttonXFolder7, buttonXFolder8, buttonXFolder9, buttonXFolder10 };

				// hide all recent folders
				foreach (var button in RecentFoldersButtons)
				{
					// Hiding everything first keeps buttons left over from a longer earlier list
					// hidden when this is called again.
					button.Visible = false;
				}

				// Icons are read by resource name from MainSolo's resources, not from this
				// control's own.
				ComponentResourceManager resources = new ComponentResourceManager(typeof(MainSolo));
				Image computerFolderImage = (Image)resources.GetObject("buttonXOpenComputer.Image");
				int i = 0;

				/*30.99 - For upping recent folders limit. We need to reverse the order because the logic is opposite of what we are doing*/
				List<RecentFolderItem> reversedFolders = new List<RecentFolderItem>();
				foreach (var folder in recentFolders.folders)
				{
					reversedFolders.Add(folder);
				}
				// Stored folders A, B, C are shown as C, B, A, so the last stored entry lands on
				// the first button.
				reversedFolders.Reverse();


				foreach (var folder in reversedFolders)
				{
					var buttonRecent = RecentFoldersButtons[i];
					// The click handler turns this JSON back into a folder item, so the Tag must
					// stay a JSON string.
					buttonRecent.Tag = folder.GetJson();
					if (folder.IsFromCloud)
					{
						string cloudName = RecentFolderItem.GetCloudName(folder.CloudName);
						switch (cloudName)
						{
							case "GoogleDrive":
							case "OneDrive":
							case "Dropbox":
							case "Box":
							case "SharePoint":
							case "Drive365":
							case "BaseCamp":
								// The resource key is built from the cloud name; for example,
								// "Dropbox" gives "buttonXOpenDropbox.Image".
								buttonRecent.Image = (Image)resources.GetObject("buttonXOpen" + cloudName + ".Image");
								break;
							case "OneDrive(business)":
								buttonRecent.Image = (Image)resources.GetObject("buttonXOpenOneDrive.Image");
								break;
							case "ProjectOnline":
								buttonRecent.Image = (Image)resources.GetObject("buttonXOpenProjectServerOrOnline.Image");
								break;
							// Unknown cloud names leave whatever image the button already had.
							default:
								break;
						}
					}
					else
					{
						buttonRecent.Image = computerFolderImage;
					}

					buttonRecent.Text = GetRecentButtonText(folder, buttonRecent.Font);
					buttonRecent.Visible = true;
					i++;
				}
			}
			catch (Exception e)
			{
				Solo.ErrorDialog(this.Name, "ConstructRecentFolders", e);
			}
		}

		public void HideRecentFoldersButtons()
		{
			buttonXFolder1.Visible = false;
			buttonXFolder2.Visible = false;
			buttonXFolder3.Visible = false;
			buttonXFolder4.Visible = false;
			buttonXFolder5.Visible = false;
			buttonXFolder6.Visible = false;
			buttonXFolder7.Visible = false;
			buttonXFolder8.Visible = false;
			buttonXFolder9.Visible = false;
			buttonXFolder10.Visible = false;
		}

		string GetRecentButtonText(RecentFolderItem recentFolder, Font font)
		{
			string retval;
			// Only text longer than this is measured; shorter text is used as it is.
			int maxRecentFolderLength = 42; // Longer texts are measured and cut to fit the button.
			float firstLineFontSize = (float)20.00;

			/*30.99 - changes the top text so that it is different for benefit of users. */
			string firstLineText = recentFolder.FolderName ?? string.Empty;
			if (recentFolder.IsFromCloud)
			{
				if (string.Equals(recentFolder.CloudName, "projectonline", StringComparison.OrdinalIgnoreCase))
				{
					firstLineText = Global.lang.ValueForKey("kFile_ProjectServer");
				}
				else
				{
					firstLineText = RecentFolderItem.GetCloudName(recentFolder.CloudName);
				}
				
			}

			if (firstLineText.Length > maxRecentFolderLength)
			{
				using (var g = Graphics.FromImage(new Bitmap(1, 1)))
				{
					// The text is fitted into a box 635 wide (700 − 65) and 20 high; if fewer
					// characters fit than the text has, it is cut there and "..." is added.
					g.MeasureString(firstLineText, font, new SizeF(buttonXFolder1.Width - 65, firstLineFontSize), new StringFormat(), out var charactersFitted, out var linesFitted);
					if (charactersFitted != firstLineText.Length)
					{
						firstLineText = firstLineText.Substring(0, charactersFitted);
						firstLineText += "...";
					}
				}
			}

			// The second line shows the folder name for cloud entries and the full path for local
			// ones.
			if (recentFolder.IsFromCloud)
			{
				var secondLineText = recentFolder.FolderName ?? string.Empty;
				retval = $"<div height=\"44\"><div height=\"20\">{firstLineText}</div><div height=\"16\"><font size=\"-3\">{secondLineText}</font></div></div>";
			}
			else
			{
				retval = $"<div height=\"44\"><div height=\"20\">{firstLineText}</div><div height=\"16\"><font size=\"-3\">{recentFolder.FolderPath}</font></div></div>";
			}

			return retval;
		}

		void buttonRecent_Click(object sender, EventArgs e)
		{
			Track_ClickFromBackstage(BackstageButtons.SaveVersion_Recent);
			CloseBackstage?.Invoke();

			// The dialog gets a callback that repeats this whole click, so the checks run again
			// after it closes.
			if (Global.License.IsReadOnly() || Global.UPSEngine.IsTrialNotStarted())
			{
				Global.app.ShowGetStartedDialog(Velvario.GalraLix.src.Utils.HTrack.Events.HPP_WhyUpgrade_Recents, false, () =>
				{
					buttonRecent_Click(sender, e);
				}, true);
				return;
			}

			if (Global.ShowLocks)
			{
				Global.app.ShowPurchaseDialog();
				return;
			}

			// A logged-in user for whom trial dialogs are due gets no save from this click.
			if (GalraLix.Global.UPSEngine.IsLoggedIn() && GalraLix.Global.UPSEngine.ShouldShowTrialDialogs())
			{
				return;
			}

			// A Tag that yields no folder item makes the click do nothing further.
			var recentFolder = RecentFolderItem.GetFolderItemFromJson((string)((ButtonX)sender).Tag);
			if (recentFolder != null)
			{
				if (recentFolder.IsFromCloud)
				{
					Global.app.SaveAs(recentFolder.CloudName, null, recentFolder.FolderPath);
				}
				else
				{
					// Local folders are saved through the "device" target with their stored path.
					Global.app.SaveAs("device", null, recentFolder.FolderPath);
				}
			}
		}

		private void SetLanguage()
		{
			this.labelXRecentFoldersTab.Text = Global.lang.ValueForKey("kSaveAs_RecentFolders");
		}

		protected override void Dispose(bool disposing)
		{
			// Only managed disposal releases the component container; the base class handles the
			// child controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.buttonXFolder1 = new DevComponents.DotNetBar.ButtonX();
			this.buttonXFolder2 = new DevComponents.DotNetBar.ButtonX();
			this.buttonXFolder3 = new DevComponents.DotNetBar.ButtonX();
			this.buttonXFolder4 = new DevComponents.DotNetBar.ButtonX();
			this.buttonXFolder5 = new DevComponents.DotNetBar.ButtonX();
			this.buttonXFolder6 = new DevComponents.DotNetBar.ButtonX();
			this.buttonXFolder7 = new DevComponents.DotNetBar.ButtonX();
			this.buttonXFolder8 = new DevComponents.DotNetBar.ButtonX();
			this.buttonXFolder9 = new DevComponents.DotNetBar.ButtonX();
			this.buttonXFolder10 = new DevComponents.DotNetBar.ButtonX();
			this.labelXRecentFoldersTab = new DevComponents.DotNetBar.LabelX();
			// 
			// buttonXFolder1
			// 
			this.buttonXFolder1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXFolder1.BackColor = System.Drawing.Color.Transparent;
			this.buttonXFolder1.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.buttonXFolder1.EnableMnemonicWithAltKeyOnly = true;
			this.buttonXFolder1.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.buttonXFolder1.ImageTextSpacing = 10;
			this.buttonXFolder1.Location = new System.Drawing.Point(420, 90);
			this.buttonXFolder1.Name = "buttonXFolder1";
			this.buttonXFolder1.Size = new System.Drawing.Size(700, 45);
			this.buttonXFolder1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXFolder1.TabIndex = 21;
			this.buttonXFolder1.Text = "Folder 1";
			this.buttonXFolder1.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.buttonXFolder1.Visible = false;
			this.buttonXFolder1.Click += new System.EventHandler(this.buttonRecent_Click);
			// 
			// buttonXFolder2
			// 
			this.buttonXFolder2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXFolder2.BackColor = System.Drawing.Color.Transparent;
			this.buttonXFolder2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.buttonXFolder2.EnableMnemonicWithAltKeyOnly = true;
			this.buttonXFolder2.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.buttonXFolder2.ImageTextSpacing = 10;
			this.buttonXFolder2.Location = new System.Drawing.Point(420, 135);
			this.buttonXFolder2.Name = "buttonXFolder2";
			this.buttonXFolder2.Size = new System.Drawing.Size(700, 45);
			this.buttonXFolder2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXFolder2.TabIndex = 22;
			this.buttonXFolder2.Text = "Folder 2";
			this.buttonXFolder2.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.buttonXFolder2.Visible = false;
			this.buttonXFolder2.Click += new System.EventHandler(this.buttonRecent_Click);
			// 
			// buttonXFolder3
			// 
			this.buttonXFolder3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXFolder3.BackColor = System.Drawing.Color.Transparent;
			this.buttonXFolder3.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.buttonXFolder3.EnableMnemonicWithAltKeyOnly = true;
			this.buttonXFolder3.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.buttonXFolder3.ImageTextSpacing = 10;
			this.buttonXFolder3.Location = new System.Drawing.Point(420, 180);
			this.buttonXFolder3.Name = "buttonXFolder3";
			this.buttonXFolder3.Size = new System.Drawing.Size(700, 45);
			this.buttonXFolder3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXFolder3.TabIndex = 23;
			this.buttonXFolder3.Text = "Folder 3";
			this.buttonXFolder3.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.buttonXFolder3.Visible = false;
			this.buttonXFolder3.Click += new System.EventHandler(this.buttonRecent_Click);
			// 
			// buttonXFolder4
			// 
			this.buttonXFolder4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXFolder4.BackColor = System.Drawing.Color.Transparent;
			this.buttonXFolder4.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.buttonXFolder4.EnableMnemonicWithAltKeyOnly = true;
			this.buttonXFolder4.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.buttonXFolder4.ImageTextSpacing = 10;
			this.buttonXFolder4.Location = new System.Drawing.Point(420, 225);
			this.buttonXFolder4.Name = "buttonXFolder4";
			this.buttonXFolder4.Size = new System.Drawing.Size(700, 45);
			this.buttonXFolder4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXFolder4.TabIndex = 24;
			this.buttonXFolder4.Text = "Folder 4";
			this.buttonXFolder4.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.buttonXFolder4.Visible = false;
			this.buttonXFolder4.Click += new System.EventHandler(this.buttonRecent_Click);
			// 
			// buttonXFolder5
			// 
			this.buttonXFolder5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXFolder5.BackColor = System.Drawing.Color.Transparent;
			this.buttonXFolder5.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.buttonXFolder5.EnableMnemonicWithAltKeyOnly = true;
			this.buttonXFolder5.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.buttonXFolder5.ImageTextSpacing = 10;
			this.buttonXFolder5.Location = new System.Drawing.Point(420, 270);
			this.buttonXFolder5.Name = "buttonXFolder5";
			this.buttonXFolder5.Size = new System.Drawing.Size(700, 45);
			this.buttonXFolder5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXFolder5.TabIndex = 25;
			this.buttonXFolder5.Text = "Folder 5";
			this.buttonXFolder5.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.buttonXFolder5.Visible = false;
			this.buttonXFolder5.Click += new System.EventHandler(this.buttonRecent_Click);
			// 
			// buttonXFolder6
			// 
			this.buttonXFolder6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXFolder6.BackColor = System.Drawing.Color.Transparent;
			this.buttonXFolder6.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.buttonXFolder6.EnableMnemonicWithAltKeyOnly = true;
			this.buttonXFolder6.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.buttonXFolder6.ImageTextSpacing = 10;
			this.buttonXFolder6.Location = new System.Drawing.Point(420, 315);
			this.buttonXFolder6.Name = "buttonXFolder6";
			this.buttonXFolder6.Size = new System.Drawing.Size(700, 45);
			this.buttonXFolder6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXFolder6.TabIndex = 26;
			this.buttonXFolder6.Text = "Folder 6";
			this.buttonXFolder6.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.buttonXFolder6.Visible = false;
			this.buttonXFolder6.Click += new System.EventHandler(this.buttonRecent_Click);
			// 
			// buttonXFolder7
			// 
			this.buttonXFolder7.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXFolder7.BackColor = System.Drawing.Color.Transparent;
			this.buttonXFolder7.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.buttonXFolder7.EnableMnemonicWithAltKeyOnly = true;
			this.buttonXFolder7.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.buttonXFolder7.ImageTextSpacing = 10;
			this.buttonXFolder7.Location = new System.Drawing.Point(420, 360);
			this.buttonXFolder7.Name = "buttonXFolder7";
			this.buttonXFolder7.Size = new System.Drawing.Size(700, 45);
			this.buttonXFolder7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXFolder7.TabIndex = 27;
			this.buttonXFolder7.Text = "Folder 7";
			this.buttonXFolder7.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.buttonXFolder7.Visible = false;
			this.buttonXFolder7.Click += new System.EventHandler(this.buttonRecent_Click);
			// 
			// buttonXFolder8
			// 
			this.buttonXFolder8.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXFolder8.BackColor = System.Drawing.Color.Transparent;
			this.buttonXFolder8.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.buttonXFolder8.EnableMnemonicWithAltKeyOnly = true;
			this.buttonXFolder8.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.buttonXFolder8.ImageTextSpacing = 10;
			this.buttonXFolder8.Location = new System.Drawing.Point(420, 405);
			this.buttonXFolder8.Name = "buttonXFolder8";
			this.buttonXFolder8.Size = new System.Drawing.Size(700, 30);
			this.buttonXFolder8.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXFolder8.TabIndex = 28;
			this.buttonXFolder8.Text = "Folder 8";
			this.buttonXFolder8.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.buttonXFolder8.Visible = false;
			this.buttonXFolder8.Click += new System.EventHandler(this.buttonRecent_Click);
			// 
			// buttonXFolder9
			// 
			this.buttonXFolder9.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXFolder9.BackColor = System.Drawing.Color.Transparent;
			this.buttonXFolder9.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.buttonXFolder9.EnableMnemonicWithAltKeyOnly = true;
			this.buttonXFolder9.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.buttonXFolder9.ImageTextSpacing = 10;
			this.buttonXFolder9.Location = new System.Drawing.Point(420, 450);
			this.buttonXFolder9.Name = "buttonXFolder9";
			this.buttonXFolder9.Size = new System.Drawing.Size(700, 45);
			this.buttonXFolder9.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXFolder9.TabIndex = 29;
			this.buttonXFolder9.Text = "Folder 9";
			this.buttonXFolder9.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.buttonXFolder9.Visible = false;
			this.buttonXFolder9.Click += new System.EventHandler(this.buttonRecent_Click);
			// 
			// buttonXFolder10
			// 
			this.buttonXFolder10.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXFolder10.BackColor = System.Drawing.Color.Transparent;
			this.buttonXFolder10.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.buttonXFolder10.EnableMnemonicWithAltKeyOnly = true;
			this.buttonXFolder10.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.buttonXFolder10.ImageTextSpacing = 10;
			this.buttonXFolder10.Location = new System.Drawing.Point(420, 495);
			this.buttonXFolder10.Name = "buttonXFolder10";
			this.buttonXFolder10.Size = new System.Drawing.Size(700, 45);
			this.buttonXFolder10.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXFolder10.TabIndex = 30;
			this.buttonXFolder10.Text = "Folder 10";
			this.buttonXFolder10.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.buttonXFolder10.Visible = false;
			this.buttonXFolder10.Click += new System.EventHandler(this.buttonRecent_Click);
			// 
			// labelXRecentFoldersTab
			// 
			this.labelXRecentFoldersTab.BackColor = System.Drawing.Color.White;
			this.labelXRecentFoldersTab.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelXRecentFoldersTab.Font = new System.Drawing.Font("Segoe UI", 16F);
			this.labelXRecentFoldersTab.ForeColor = System.Drawing.Color.Gray;
			this.labelXRecentFoldersTab.Location = new System.Drawing.Point(420, 35);
			this.labelXRecentFoldersTab.Name = "labelXRecentFoldersTab";
			this.labelXRecentFoldersTab.SingleLineColor = System.Drawing.Color.White;
			this.labelXRecentFoldersTab.Size = new System.Drawing.Size(303, 54);
			this.labelXRecentFoldersTab.TabIndex = 20;
			this.labelXRecentFoldersTab.Text = "Recent Folders";
			this.labelXRecentFoldersTab.TextLineAlignment = System.Drawing.StringAlignment.Near;
			// 
			// RecentFoldersControl
			// 
			this.components = new System.ComponentModel.Container();
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.buttonXFolder1);
			this.Controls.Add(this.buttonXFolder2);
			this.Controls.Add(this.buttonXFolder3);
			this.Controls.Add(this.buttonXFolder4);
			this.Controls.Add(this.buttonXFolder5);
			this.Controls.Add(this.buttonXFolder6);
			this.Controls.Add(this.buttonXFolder7);
			this.Controls.Add(this.buttonXFolder8);
			this.Controls.Add(this.buttonXFolder9);
			this.Controls.Add(this.buttonXFolder10);
			this.Controls.Add(this.labelXRecentFoldersTab);
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Location = new System.Drawing.Point(0, 0);
			this.Size = new System.Drawing.Size(948, 525);
		}
	}
}

/*
 * Provides a license-key dialog. On Register it validates the typed key with LicenseLogic and, if
 * valid, saves it and refreshes the global license state and UI. It then reports the outcome in a
 * message box and, after a successful save while signed in to UPS, offers to sign out. Each Load
 * is tracked by type name, and SetLanguage localizes the captions.
 */
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.src.Forms;
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support.Tracking;
using ValdeTra.Support.License;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using EltaVo;
using UPSClient_PCL.Funks;

namespace Velvario.GalraLix
{
	public class Register : Form
	{
		private TalvaDor.HTextBox txtLicense;
		private TalvaDor.HButton cmdRegister;
		private TalvaDor.HButton cmdCancel;
		private TalvaDor.HButton cmdHelp;
		private System.Windows.Forms.Label lblRegister;
		private System.Windows.Forms.Label lblVersion;
		private System.ComponentModel.Container components = null;

		public Register()
		{
			// Hooked before InitializeComponent, so tracking fires on every Load of this instance.
			Load += (s, e) =>
						 Tracking.Track_DialogOpened(GetType().Name);
			InitializeComponent();
			lblVersion.Text = Global.ProductName + " [" + Global.ProductVersion + "]";
			SetLanguage(false);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Register));
			this.txtLicense = new TalvaDor.HTextBox();
			this.cmdRegister = new TalvaDor.HButton();
			this.cmdCancel = new TalvaDor.HButton();
			this.cmdHelp = new TalvaDor.HButton();
			this.lblRegister = new TalvaDor.HLabel();
			this.lblVersion = new TalvaDor.HLabel();
			this.SuspendLayout();
			// 
			// txtLicense
			// 
			this.txtLicense.Location = new System.Drawing.Point(8, 132);
			this.txtLicense.Name = "txtLicense";
			this.txtLicense.Size = new System.Drawing.Size(400, 20);
			this.txtLicense.TabIndex = 0;
			// 
			// cmdRegister
			// 
			this.cmdRegister.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdRegister.Location = new System.Drawing.Point(221, 189);
			this.cmdRegister.Name = "cmdRegister";
			this.cmdRegister.Size = new System.Drawing.Size(100, 23);
			this.cmdRegister.TabIndex = 1;
			this.cmdRegister.Text = "&Register";
			this.cmdRegister.Click += new System.EventHandler(this.cmdRegister_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(331, 189);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "&Cancel";
			// 
			// cmdHelp
			// 
			this.cmdHelp.Location = new System.Drawing.Point(10, 189);
			this.cmdHelp.Name = "cmdHelp";
			this.cmdHelp.Size = new System.Drawing.Size(75, 23);
			this.cmdHelp.Text = "Help";
			this.cmdHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// lblRegister
			// 
			this.lblRegister.Location = new System.Drawing.Point(8, 13);
			this.lblRegister.Name = "lblRegister";
			this.lblRegister.Size = new System.Drawing.Size(396, 118);
			this.lblRegister.TabIndex = 3;
			this.lblRegister.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblVersion.Location = new System.Drawing.Point(25, 11);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(48, 13);
			this.lblVersion.TabIndex = 4;
			this.lblVersion.Text = "version";
			// 
			// Register
			// 
			this.AcceptButton = this.cmdRegister;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(416, 222);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblRegister);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdHelp);
			this.Controls.Add(this.cmdRegister);
			this.Controls.Add(this.txtLicense);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Register";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Register";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// cmdRegister has DialogResult OK, so a modal Register closes after this handler whether
		/// or not the key worked. Callers such as Expired check Global.HasValidLicense afterwards.
		/// </summary>
		private void cmdRegister_Click(object sender, EventArgs e)
		{
			lblVersion.Text =
			Global.ProductName + " [" + Global.ProductVersion + "]";
			// The key is validated in lower case but saved and shown in upper case. For example,
			// "ab-12" is checked as "ab-12" and stored as "AB-12".
			string key = txtLicense.Text.ToLowerInvariant();
			LicenseLogic lic = new LicenseLogic(key, Global.license.currentProduct,
			0);

			string msg = "";
			bool showSignOutDialog = false;

			if (lic.IsValid())
			{
				// If saving fails, the license state and UI are left unchanged and only the
				// write-rights message is shown.
				if (!LicenseSettings.SaveKey(key.ToUpperInvariant()))
				{
					msg = "It appears that you do not have write rights " +
					"to the license.key file to register our product. Please contact your " +
					"system administrator or contact support at contact@vendor.example";
				} else {
					// SetLicense runs before UpdateLicenseUI so the UI reflects the new key. The
					// wait then pauses at most 1000 ms on rootSemaphore, when one exists, and
					// ignores whether it was signalled.
					Global.SetLicense();
					Global.app.UpdateLicenseUI();
					if (Global.rootSemaphore != null)
					{
						Global.rootSemaphore.WaitOne(1000);
					}

					// This flag marks success: it selects the Information icon instead of Hand and
					// enables the sign-out prompt below.
					showSignOutDialog = true;

					msg = Global.lang.ValueForKey("kRegister_Text4");
				}
			} else {
				// For an invalid key, a key for another product gets that product's message.
				// Anything else gets a diagnostic text with error type, OS version, server flag
				// and the key.
				if (lic.IsOther())
				{
					msg = Global.License.OtherProductMessage(true) + " (license: " + key.ToUpperInvariant() + ")";
				} else {
					msg = Global.lang.ValueForKey("kRegister_Text1") +
								Environment.NewLine + Environment.NewLine +
								Global.ProductName + " for PC/Server [" + Global.ProductVersion + "]" + Environment.NewLine +
								"Error type: " + lic.GetLicenseText(true) + Environment.NewLine +
								"OS Version: " + About.GetOSVersion() + Environment.NewLine +
								"Windows Server : " + LicenseSettings.IsWindowsServer() + Environment.NewLine +
								"License key : [" + key.ToUpperInvariant() + "]";

				}
			}

			if (msg != "")
			{
				ErrorHandler.ShowMessage(msg, showSignOutDialog ? MessageBoxIcon.Information : MessageBoxIcon.Hand);
			}

			if (showSignOutDialog)
			{
				// The prompt appears only while still signed in to UPS; its Sign Out button calls
				// SignOut(true).
				if (src.UPS.UPSHelper.Instance.IsLoggedIn())
				{
					new CustomMessageBoxWithTwoButtons(
							"Do you want to Sign Out?",
							"You need to Sign Out in order to use your license key.",
							"Sign Out",
							"Cancel",
							() => UPSHelper.Instance.SignOut(true)).ShowDialog();
				}
			}
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			// Opens whatever ExternalFunkLinkBuilder returns for 162 through the shell's default
			// handler.
			Process.Start(ExternalFunkLinkBuilder.GetLink(162));
		}

		/// <summary>
		/// Return sets OK and calls cmdRegister_Click directly instead of going through
		/// AcceptButton. Escape cancels and closes. Both apply only without modifier keys.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.Close();
				return true;
			}
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Return)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.cmdRegister_Click(this, new System.EventArgs());
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		public void SetLanguage(bool ByPass)
		{
			// This reduces to ByPass or a non-"En" language. Otherwise the designer's English
			// captions stay, while lblRegister is always set, using the HPP text when
			// Global.HPPMode is on.
			if (ByPass || (!ByPass && Global.Language != "En"))
			{
				this.Text = Global.lang.FENVEVEXDictionary["kFRMRegister"].ToString();
				cmdRegister.Text = Global.lang.FENVEVEXDictionary["kFRMRegister_Register"].ToString();
				cmdCancel.Text = Global.lang.FENVEVEXDictionary["kCancel"].ToString();
				cmdHelp.Text = Global.lang.FENVEVEXDictionary["kHelp"].ToString();
			}
			lblRegister.Text = Global.HPPMode ? Global.lang.FENVEVEXDictionary["kLicense_RegisterDialogHPP"].ToString() :
				Global.lang.FENVEVEXDictionary["kLicense_RegisterDialog"].ToString();
		}
	}
}

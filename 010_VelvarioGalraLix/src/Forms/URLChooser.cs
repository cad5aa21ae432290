/*
 * A dialog where the user types a URL to open a project. On confirm, empty text is rejected and
 * percent-escapes are decoded. Text that holds "?mppFile=<service>://" is passed to the matching
 * cloud open call on Global.app. Other text must end in .mpp or .xml and is handed to
 * SetURLForOpening. Escape cancels, and Enter confirms unless Cancel or Help has focus. The
 * share-link helpers are static and need no dialog instance.
 */
using ValdeTra.src.support.Tracking;
using PrinoZa;
using TalvaDor;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using UPSClient_PCL.Funks;


namespace Velvario.GalraLix.Forms
{
	public class URLChooser : Form
	{
		private IContainer components = null;

		private HLabel label1;

		private HTextBox textBoxURL;

		private HButton buttonOK;

		private HButton buttonCancel;

		private HButton buttonHelp;

		public URLChooser()
		{
			// Registered before InitializeComponent, so it runs together with the designer-wired
			// URLChooser_Load whenever the form loads.
			Load += (s, e) =>
			{
				Tracking.Track_DialogOpened(this.GetType().Name);

			};
			InitializeComponent();
		}

		private void URLChooser_Load(object sender, EventArgs e)
		{
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			string text = textBoxURL.Text;
			if (text == "")
			{
				HMessageBox.Show("Invalid URL", Global.app.ApplicationName);
				return;
			}
			// Decoding first means an escaped share marker such as "%3FmppFile%3D" is still
			// detected, and the extension check sees the decoded text.
			text = Uri.UnescapeDataString(text);
			// Share links are tested before the extension check, so they need no .mpp or .xml
			// ending.
			if (IsSharePP365Link(text))
			{
				OpenSharePP365Link(text, true);
				Close();
				return;
			}
			// The comparison is case-sensitive, so "plan.MPP" is rejected.
			if (!text.EndsWith(".mpp") && !text.EndsWith(".xml"))
			{
				HMessageBox.Show("Invalid file type. Please use .mpp or .xml files.", Global.app.ApplicationName);
				return;
			}
			// When this returns false the dialog stays open, so the user can edit the URL.
			if (Global.app.SetURLForOpening(text))
			{
				Close();
			}
		}

		public static void OpenSharePP365Link(string url, bool fromUrlOrRecent = false)
		{
			url = url.Remove(0, url.IndexOf("?mppFile=", StringComparison.Ordinal) + 9);
			// Takes the text before the first "://", which is "Box" in that example. A name with
			// no matching case opens nothing.
			string cloudServiceName = url.Substring(0, url.IndexOf("://", StringComparison.Ordinal));
			switch (cloudServiceName)
			{
				case "GoogleDrive":

					string id = Global.app.GoogleDriveConsumerInstance.GetUniqueIdFromUrlParam(url);
					Global.app.OpenFromGoogleDrive(null, null, id);
					break;
				case "OneDrive":

					((OneDriveConsumer)Global.app.OneDriveConsumerInstance).IsOneDriveBusiness = false;
					string id2 = Global.app.OneDriveConsumerInstance.GetUniqueIdFromUrlParam(url);
					Global.app.OpenFromOneDrive(null, null, id2);
					break;
				case "OneDrive(business)":

					((OneDriveConsumer)Global.app.OneDriveConsumerInstance).IsOneDriveBusiness = true;
					string id3 = Global.app.OneDriveConsumerInstance.GetUniqueIdFromUrlParam(url);
					Global.app.OpenFromOneDrive(null, null, id3);
					break;
				case "Dropbox":
					// Only the Dropbox id is URL-decoded again after extraction.
					string id4 = HttpUtility.UrlDecode(Global.app.DropboxConsumerInstance.GetUniqueIdFromUrlParam(url));
					Global.app.OpenFromDropbox(null, null, id4);
					break;
				case "Box":
					string id5 = Global.app.BoxConsumerInstance.GetUniqueIdFromUrlParam(url);
					Global.app.OpenFromBox(null, null, id5);
					break;
				case "Drive365":
					string id6 = Global.app.Drive365ConsumerInstance.GetUniqueIdFromUrlParam(url);
					Global.app.OpenFromDrive365(null, null, id6, fromUrlOrRecent);
					break;
				case "SharePoint":

					SharepointConsumer consumerSp = (SharepointConsumer)Global.app.SharePointConsumerInstance;
					string id7 = consumerSp.GetCloudItemFromParam(url).Id;
					// The consumer's authorize URI is stored in settings before opening.
					Global.app.AppSettings.CollaborateSharepointURL = consumerSp.config.authorizeUri;
					Global.app.OpenFromSharepoint(null, null, id7);
					break;
				case "ProjectOnline":

					ProjectConsumer consumerPo = (ProjectConsumer)Global.app.ProjectConsumerInstance;
					string id8 = consumerPo.GetCloudItemFromParam(url).Id;
					Global.app.AppSettings.CollaborateURL = consumerPo.config.authorizeUri;
					Global.app.OpenFromProjectOnline(null, null, id8);
					break;
			}
		}

		public static bool IsSharePP365Link(string url)
		{
			// These service names match the switch cases in OpenSharePP365Link.
			return url.Contains("?mppFile=GoogleDrive://") || url.Contains("?mppFile=OneDrive://") || url.Contains("?mppFile=OneDrive(business)://") || url.Contains("?mppFile=Dropbox://") || url.Contains("?mppFile=Box://") || url.Contains("?mppFile=SharePoint://") || url.Contains("?mppFile=ProjectOnline://") || url.Contains("?mppFile=Drive365://");
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			Process.Start(ExternalFunkLinkBuilder.GetLink(212));
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				base.DialogResult = DialogResult.Cancel;
				Close();
				return true;
			}
			// Enter is left to the focused Cancel or Help button; otherwise it runs the OK
			// handler.
			if (ModifierKeys == Keys.None && keyData == Keys.Return && ActiveControl != buttonCancel && ActiveControl != buttonHelp)
			{
				buttonOK_Click(this, new EventArgs());
				// If the OK handler closed the form, the result is no longer None and becomes OK.
				// After a rejected URL it stays None.
				if (base.DialogResult != DialogResult.None)
				{
					base.DialogResult = DialogResult.OK;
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
			label1 = new TalvaDor.HLabel();
			textBoxURL = new TalvaDor.HTextBox();
			buttonOK = new TalvaDor.HButton();
			buttonCancel = new TalvaDor.HButton();
			buttonHelp = new TalvaDor.HButton();
			SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new Point(10, 18);
			label1.Name = "label1";
			label1.Size = new Size(148, 13);
			label1.TabIndex = 0;
			label1.Text = "Place your URL address here:";
			textBoxURL.Location = new Point(10, 36);
			textBoxURL.Name = "textBoxURL";
			textBoxURL.Size = new Size(380, 20);
			textBoxURL.TabIndex = 1;
			buttonOK.Location = new Point(230, 73);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new Size(75, 23);
			buttonOK.TabIndex = 2;
			buttonOK.Text = "Open";
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += new System.EventHandler(buttonOK_Click);
			buttonCancel.Location = new Point(315, 73);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(75, 23);
			buttonCancel.TabIndex = 3;
			buttonCancel.Text = "Cancel";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
			buttonHelp.Location = new Point(10, 73);
			buttonHelp.Name = "buttonHelp";
			buttonHelp.Size = new Size(75, 23);
			buttonHelp.Text = "Help";
			buttonHelp.UseVisualStyleBackColor = true;
			buttonHelp.Click += new System.EventHandler(buttonHelp_Click);
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.ClientSize = new Size(400, 106);
			base.Controls.Add(buttonCancel);
			base.Controls.Add(buttonOK);
			base.Controls.Add(buttonHelp);
			base.Controls.Add(textBoxURL);
			base.Controls.Add(label1);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.ShowIcon = false;
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Name = "URLChooser";
			Text = "Open URL";
			base.Load += new System.EventHandler(URLChooser_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

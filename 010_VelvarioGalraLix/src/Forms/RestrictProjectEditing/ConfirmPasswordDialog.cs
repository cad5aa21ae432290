/*
 * A modal form that asks the user to retype a password and compares it with the one given to the
 * constructor. The constructor builds the controls, applies window settings, wires the button
 * handlers, loads localized text and sets the caution label's tooltip. OK stores an exact,
 * case-sensitive comparison in PasswordsMatch and ends the dialog with DialogResult.OK whether or
 * not the texts match. Callers must therefore read PasswordsMatch after an OK result rather than
 * treat OK as success. Cancel or Escape ends it with DialogResult.Cancel and leaves PasswordsMatch
 * false.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using Velvario.GalraLix;
using Velvario.GalraLix.Utils;
using UPSClient_PCL.Funks;
using TalvaDor;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Forms.RestrictProjectEditing
{
	public class ConfirmPasswordDialog : Form
	{		
		/// <summary>
		/// Stays false until OK is pressed; an empty entry matches only an empty stored password.
		/// </summary>
		public bool PasswordsMatch;
		private readonly string password;
		private IContainer components;
		private TalvaDor.HLabel passwordLabel;
		private TalvaDor.HTextBox passwordTextBox;
		private TalvaDor.HButton cancelButton;
		private TalvaDor.HButton okButton;
		private TalvaDor.HButton helpButton;
		private TalvaDor.HLabel cautionLabel;

		public ConfirmPasswordDialog(string password)
		{
			this.Load += (s, e) => { Tracking.Track_DialogOpened(GetType().Name); };

			this.InitializeComponent();
			this.SetFormComponentsFeatures();
			this.SetEvents();
			this.SetLanguage();
			this.SetTooltipsForLabels();

			// Must not be null, because OkButton_Click calls Equals on it.
			this.password = password;
		}

		private void SetFormComponentsFeatures()
		{
			this.StartPosition = FormStartPosition.CenterParent;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			// With CancelButton and DialogResult.Cancel both set, the Cancel button ends the
			// dialog without needing its own click handler.
			this.CancelButton = (IButtonControl)cancelButton;

			passwordTextBox.Focus();
			passwordTextBox.PasswordChar = '*';
			cancelButton.DialogResult = DialogResult.Cancel;
		}

		private void SetLanguage()
		{
			this.Text = Global.lang.FENVEVEXDictionary["kProtectEditing_ConfirmPassword"].ToString();
			okButton.Text = Global.lang.FENVEVEXDictionary["kOK"].ToString();
			cancelButton.Text = Global.lang.FENVEVEXDictionary["kCancel"].ToString();
			helpButton.Text = Global.lang.FENVEVEXDictionary["kHelp"].ToString();
			passwordLabel.Text = Global.lang.FENVEVEXDictionary["kProtectEditing_ReenterPassword"].ToString();
			cautionLabel.Text = Global.lang.ValueForKeyNewLine("kProtectEditing_CautionMessage");
		}

		private void SetTooltipsForLabels()
		{
			Util.SetToolTipForLabel(cautionLabel);
		}

		private void SetEvents()
		{
			okButton.Click += OkButton_Click;
			helpButton.Click += HelpButton_Click;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// string.Equals(string) compares ordinally, so "Abc" and "abc" do not match.
			PasswordsMatch = this.password.Equals(passwordTextBox.Text);
			this.DialogResult = DialogResult.OK;
		}

		private void HelpButton_Click(object sender, EventArgs e)
		{
			Process.Start(ExternalFunkLinkBuilder.GetLink(375));
		}

		/// <summary>
		/// Unmodified Escape clicks Cancel from any control. Return clicks OK unless Cancel or Help
		/// has focus, so those buttons keep their own Enter behaviour. Keys pressed with modifiers
		/// get the default handling.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				cancelButton.PerformClick();
				return true;
			}
			else if (Control.ModifierKeys == Keys.None && keyData == Keys.Return && ActiveControl != cancelButton && ActiveControl != helpButton)
			{
				okButton.PerformClick();
				return true;
			}

			return base.ProcessDialogKey(keyData); 
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmPasswordDialog));
			this.passwordLabel = new TalvaDor.HLabel();
			this.passwordTextBox = new TalvaDor.HTextBox();
			this.cancelButton = new TalvaDor.HButton();
			this.okButton = new TalvaDor.HButton();
			this.helpButton = new TalvaDor.HButton();
			this.cautionLabel = new TalvaDor.HLabel();
			this.SuspendLayout();
			// 
			// passwordLabel
			// 
			this.passwordLabel.AutoEllipsis = true;
			this.passwordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.passwordLabel.Location = new System.Drawing.Point(15, 16);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(352, 13);
			this.passwordLabel.TabIndex = 21;
			this.passwordLabel.Text = "Reenter password to proceed.";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.passwordTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.passwordTextBox.Location = new System.Drawing.Point(17, 34);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.Size = new System.Drawing.Size(353, 20);
			this.passwordTextBox.TabIndex = 0;
			// 
			// cancelButton
			// 
			this.cancelButton.AutoEllipsis = true;
			this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cancelButton.Location = new System.Drawing.Point(295, 151);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 18;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.AutoEllipsis = true;
			this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.okButton.Location = new System.Drawing.Point(214, 151);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 17;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// helpButton
			// 
			this.helpButton.AutoEllipsis = true;
			this.helpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.helpButton.Location = new System.Drawing.Point(21, 151);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(75, 23);
			this.helpButton.TabIndex = 16;
			this.helpButton.Text = "Help";
			this.helpButton.UseVisualStyleBackColor = true;
			// 
			// cautionLabel
			// 
			this.cautionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cautionLabel.Location = new System.Drawing.Point(18, 71);
			this.cautionLabel.Name = "cautionLabel";
			this.cautionLabel.Size = new System.Drawing.Size(349, 74);
			this.cautionLabel.TabIndex = 22;
			this.cautionLabel.Text = resources.GetString("cautionLabel.Text");
			// 
			// ConfirmPasswordDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(384, 186);
			this.Controls.Add(this.cautionLabel);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.helpButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "ConfirmPasswordDialog";
			this.ShowIcon = false;
			this.Text = "Confirm Password";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

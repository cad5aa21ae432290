/*
 * Shows a modal-style notice that the trial has ended and offers Buy, Sign In, Enter Key, About
 * and Exit. Closing is blocked unless the Tag property is set to "close" first. Each path that
 * unlocks the app sets the tag and then calls Close. SetLanguage replaces the designer's English
 * captions with strings from Global.lang.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.src.Forms;
using Velvario.GalraLix.src.UPS;
using ValdeTra.Mpp;

namespace Velvario.GalraLix
{
	public class Expired : RibbonForm
	{
		private IContainer components;

		private TalvaDor.HLabel labelTrial;

		private TalvaDor.HLabel labelChoose;

		private ButtonX buttonXBuy;
		private ButtonX buttonXSignIn;
		private TalvaDor.HLabel labelBuy;
		private TalvaDor.HLabel labelSignIn;
		private ButtonX buttonXExit;
		private ButtonX buttonXAbout;
		private TalvaDor.HLabel labelEnterKey;
		private ButtonX buttonXEnterKey;

		public Expired()
		{
			this.InitializeComponent();
			// SetLanguage must run after InitializeComponent, because it writes into the controls
			// created there.
			this.SetLanguage();
			// Any close request, including the title-bar button, is cancelled here. Each success
			// handler sets Tag to "close" just before calling Close.
			this.FormClosing += (sender, args) =>
			  {
				  // this lets the form close only when the user is actually allowed into the application
				  if (Tag == null || (string) Tag != "close")
				  {
					  args.Cancel = true;
				  }
			  };
		}

		private void buttonXBuy_Click(object sender, EventArgs e)
		{
			Global.Purchase(true, false);
		}

		private void buttonXKey_Click(object sender, EventArgs e)
		{
			UPSHelper.Instance.SignIn();
			// After sign-in the form closes only if MainSolo.ExpiredForm is null by the time
			// SignIn returns. Otherwise it stays open.
			if (MainSolo.ExpiredForm == null)
			{
                Tag = "close";
				this.Close();
			}
		}

		private void buttonXAbout_Click(object sender, EventArgs e)
		{
			// About receives the negation of Global.InStore. This form is disposed only after any
			// follow-up Register dialog is finished.
			About about = new About(!Global.InStore);
			about.ShowDialog();
			if (about.ShowRegisterDialogAfterClose)
			{
				Register registerPC = new Register();
				registerPC.Owner = this.Owner;
				registerPC.ShowDialog();
				registerPC.Dispose();
				// Same exit rule as sign-in: registering through About closes this form only when
				// MainSolo.ExpiredForm is null.
				if (MainSolo.ExpiredForm == null)
				{
                    Tag = "close";
					Close();
				}
			}
			about.Dispose();
		}

		private void buttonXExit_Click(object sender, EventArgs e)
		{		
			// Exit does not close this form itself; it asks Global.app to close.
			Global.app.Close();
		}

	    private void SetLanguage()
	    {
		    Lang l = Global.lang;
		    buttonXBuy.Text = l.ValueForKey("kTrial_Buy");
		    buttonXExit.Text = l.ValueForKey("kFile_Exit");
		    buttonXSignIn.Text = l.ValueForKey("kUPS_SignIn");
		    buttonXEnterKey.Text = l.ValueForKey("kEnterKey");
		    labelBuy.Text = l.ValueForKey("kTrial_BuyDescription");
		    labelTrial.Text = l.ValueForKey("kTrial_Expired");
		    labelChoose.Text = l.ValueForKey("kTrial_Choose");
		    labelSignIn.Text = l.ValueForKey("kTrial_SignInDescription");
		    labelEnterKey.Text = l.ValueForKey("kTrial_KeyDescription");
		    
	    }

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Escape acts as Exit and Return acts as Buy, but only when no modifier keys are held.
			// Other keys fall through to the base handling.
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				this.buttonXExit_Click(this, new EventArgs());
				return true;
			}
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Return)
			{
				// Any close this DialogResult triggers is still cancelled by the FormClosing
				// guard, because Tag is not "close" on this path.
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.buttonXBuy_Click(this, new EventArgs());
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		private void buttonXEnterKey_Click(object sender, EventArgs e)
		{
			Register register = new Register();
			register.ShowDialog();
			register.Dispose();
			// A cancelled or failed registration leaves Global.HasValidLicense false, so this form
			// stays open.
			if (Global.HasValidLicense)
			{
				Tag = "close";
				Close();
			}		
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
			this.labelTrial = new TalvaDor.HLabel();
			this.labelChoose = new TalvaDor.HLabel();
			this.buttonXBuy = new DevComponents.DotNetBar.ButtonX();
			this.buttonXSignIn = new DevComponents.DotNetBar.ButtonX();
			this.labelBuy = new TalvaDor.HLabel();
			this.labelSignIn = new TalvaDor.HLabel();
			this.buttonXAbout = new DevComponents.DotNetBar.ButtonX();
			this.buttonXExit = new DevComponents.DotNetBar.ButtonX();
			this.labelEnterKey = new TalvaDor.HLabel();
			this.buttonXEnterKey = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			// 
			// labelTrial
			// 
			this.labelTrial.AutoSize = true;
			this.labelTrial.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTrial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(162)))), ((int)(((byte)(115)))));
			this.labelTrial.Location = new System.Drawing.Point(18, 26);
			this.labelTrial.Name = "labelTrial";
			this.labelTrial.Size = new System.Drawing.Size(318, 45);
			this.labelTrial.TabIndex = 0;
			this.labelTrial.Text = "Your trial has expired";
			// 
			// labelChoose
			// 
			this.labelChoose.AutoSize = true;
			this.labelChoose.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelChoose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(162)))), ((int)(((byte)(115)))));
			this.labelChoose.Location = new System.Drawing.Point(18, 84);
			this.labelChoose.Name = "labelChoose";
			this.labelChoose.Size = new System.Drawing.Size(314, 21);
			this.labelChoose.TabIndex = 1;
			this.labelChoose.Text = "Choose an option below to reactivate or exit";
			// 
			// buttonXBuy
			// 
			this.buttonXBuy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXBuy.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonXBuy.Location = new System.Drawing.Point(17, 118);
			this.buttonXBuy.Name = "buttonXBuy";
			this.buttonXBuy.Size = new System.Drawing.Size(75, 23);
			this.buttonXBuy.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.buttonXBuy.TabIndex = 2;
			this.buttonXBuy.Text = "&Buy";
			this.buttonXBuy.Click += new System.EventHandler(this.buttonXBuy_Click);
			this.buttonXBuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			// 
			// buttonXSignIn
			// 
			this.buttonXSignIn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXSignIn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonXSignIn.Location = new System.Drawing.Point(17, 150);
			this.buttonXSignIn.Name = "buttonXSignIn";
			this.buttonXSignIn.Size = new System.Drawing.Size(75, 23);
			this.buttonXSignIn.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.buttonXSignIn.TabIndex = 3;
			this.buttonXSignIn.Text = "&Sign In";
			this.buttonXSignIn.Click += new System.EventHandler(this.buttonXKey_Click);
			this.buttonXSignIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			// 
			// labelBuy
			// 
			this.labelBuy.AutoSize = true;
			this.labelBuy.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBuy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(162)))), ((int)(((byte)(115)))));
			this.labelBuy.Location = new System.Drawing.Point(110, 118);
			this.labelBuy.Name = "labelBuy";
			this.labelBuy.Size = new System.Drawing.Size(166, 21);
			this.labelBuy.TabIndex = 4;
			this.labelBuy.Text = "I want to renew or buy";
			// 
			// labelSignIn
			// 
			this.labelSignIn.AutoSize = true;
			this.labelSignIn.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSignIn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(162)))), ((int)(((byte)(115)))));
			this.labelSignIn.Location = new System.Drawing.Point(110, 150);
			this.labelSignIn.Name = "labelSignIn";
			this.labelSignIn.Size = new System.Drawing.Size(152, 21);
			this.labelSignIn.TabIndex = 5;
			this.labelSignIn.Text = "I have a subscription";
			// 
			// buttonXAbout
			// 
			this.buttonXAbout.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXAbout.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonXAbout.Location = new System.Drawing.Point(17, 214);
			this.buttonXAbout.Name = "buttonXAbout";
			this.buttonXAbout.Size = new System.Drawing.Size(75, 23);
			this.buttonXAbout.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.buttonXAbout.TabIndex = 6;
			this.buttonXAbout.Text = "&About";
			this.buttonXAbout.Click += new System.EventHandler(this.buttonXAbout_Click);
			this.buttonXAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			// 
			// buttonXExit
			// 
			this.buttonXExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXExit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonXExit.Location = new System.Drawing.Point(17, 246);
			this.buttonXExit.Name = "buttonXExit";
			this.buttonXExit.Size = new System.Drawing.Size(75, 23);
			this.buttonXExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.buttonXExit.TabIndex = 6;
			this.buttonXExit.Text = "E&xit";
			this.buttonXExit.Click += new System.EventHandler(this.buttonXExit_Click);
			this.buttonXExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			// 
			// labelEnterKey
			// 
			this.labelEnterKey.AutoSize = true;
			this.labelEnterKey.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelEnterKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(162)))), ((int)(((byte)(115)))));
			this.labelEnterKey.Location = new System.Drawing.Point(110, 182);
			this.labelEnterKey.Name = "labelEnterKey";
			this.labelEnterKey.Size = new System.Drawing.Size(149, 21);
			this.labelEnterKey.TabIndex = 8;
			this.labelEnterKey.Text = "I have a product key";
			// 
			// buttonXEnterKey
			// 
			this.buttonXEnterKey.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXEnterKey.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonXEnterKey.Location = new System.Drawing.Point(17, 182);
			this.buttonXEnterKey.Name = "buttonXEnterKey";
			this.buttonXEnterKey.Size = new System.Drawing.Size(75, 23);
			this.buttonXEnterKey.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.buttonXEnterKey.TabIndex = 7;
			this.buttonXEnterKey.Text = "&Enter Key";
			this.buttonXEnterKey.Click += new System.EventHandler(this.buttonXEnterKey_Click);
			this.buttonXEnterKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			// 
			// Expired
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(584, 380);
			this.Controls.Add(this.labelEnterKey);
			this.Controls.Add(this.buttonXEnterKey);
			this.Controls.Add(this.buttonXAbout);
			this.Controls.Add(this.buttonXExit);
			this.Controls.Add(this.labelSignIn);
			this.Controls.Add(this.labelBuy);
			this.Controls.Add(this.buttonXSignIn);
			this.Controls.Add(this.buttonXBuy);
			this.Controls.Add(this.labelChoose);
			this.Controls.Add(this.labelTrial);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Expired";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

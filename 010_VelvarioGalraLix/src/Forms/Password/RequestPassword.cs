/*
 * Collects a password without checking it; the caller shows the dialog modally and reads Password
 * when OK was pressed.
 */
using System;
using System.Windows.Forms;
using TalvaDor;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Forms.Password
{
    /// <summary>
    /// Asks for a password; after OK the caller reads it from Password.
    /// </summary>
    public class RequestPassword : Form
    {
        private HLabel labelPassword;
        private HTextBox textBoxPassword;
        private HButton buttonOK;
        private HButton buttonCancel;

        public RequestPassword()
        {
            // Tracks the dialog only once it is shown.
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            InitializeComponent();
            Text = Global.lang.ValueForKey("kPassword");
            labelPassword.Text = Global.lang.ValueForKey("kPassword_Request");
            buttonOK.Text = Global.lang.ValueForKey("kOK");
            buttonCancel.Text = Global.lang.ValueForKey("kCancel");
        }

        /// <summary>
        /// Returns the typed text whichever button closed the dialog, so the caller must check
        /// DialogResult first.
        /// </summary>
        public string Password => textBoxPassword.Text;

        private void InitializeComponent()
        {
            labelPassword = new HLabel();
            textBoxPassword = new HTextBox();
            buttonOK = new HButton();
            buttonCancel = new HButton();
            SuspendLayout();
            // 
            // labelPassword
            // 
            labelPassword.AutoSize = true;
            labelPassword.Location = new System.Drawing.Point(12, 15);
            labelPassword.Name = "labelPassword";
            labelPassword.Text = "Password:";
            // 
            // textBoxPassword
            // 
            textBoxPassword.Location = new System.Drawing.Point(12, 38);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.Size = new System.Drawing.Size(280, 20);
            textBoxPassword.TabIndex = 0;
            textBoxPassword.UseSystemPasswordChar = true;
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(136, 72);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(217, 72);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            // 
            // RequestPassword
            // 
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(304, 107);
            Controls.Add(labelPassword);
            Controls.Add(textBoxPassword);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RequestPassword";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Password";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

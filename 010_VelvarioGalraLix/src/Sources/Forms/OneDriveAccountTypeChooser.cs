/*
 * Shows a dialog in which the user picks one of two account types. Clicking anywhere in a group,
 * or on its picture or label, stores the choice in the public Type field and closes with OK.
 * Escape closes with Cancel and leaves Type unchanged.
 */
namespace Velvario.GalraLix.Sources.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using ValdeTra.src.support;
    using ValdeTra.src.support.Tracking;
    using TalvaDor;
    using System.Windows.Forms;

    public class OneDriveAccountTypeChooser : Form
    {
        public enum OneDriveType
        {
            OneDrive,
            OneDriveBusiness,
        }

        /// <summary>
        /// Holds the user's pick after an OK result; until a click sets it, it keeps the enum
        /// default, OneDrive.
        /// </summary>
        public OneDriveType Type;

        private IContainer components;
        private PictureBox pictureBox1;
        private GroupBox groupBox2;
        private PictureBox pictureBox2;
        private GroupBox groupBox1;
        private HLabel labelWhatSignIn;
        private HLabel labelOneDriveBusinessDescription;
        private HLabel labelOneDriveDescription;

        public OneDriveAccountTypeChooser()
        {
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);

            InitializeComponent();
            SetLanguage(true);
        }

        /// <summary>
        /// The first group, its picture and its label all share this handler, so a click on any of
        /// them selects the same type.
        /// </summary>
        private void groupBox1_Click(object sender, EventArgs e)
        {
            Type = OneDriveType.OneDrive;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void groupBox2_Click(object sender, EventArgs e)
        {
            Type = OneDriveType.OneDriveBusiness;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Replaces the title and both labels from the language dictionary whatever ByPass holds,
        /// passing "OneDrive" as the format argument for the first two strings.
        /// </summary>
        public void SetLanguage(bool ByPass)
        {
            Text = string.Format(Global.lang.FENVEVEXDictionary["kFile_OneDriveSharepointChooseLocationType"].ToString(), "OneDrive");
            labelWhatSignIn.Text = string.Format(Global.lang.FENVEVEXDictionary["kFile_SharepointOneDriveLocation"].ToString(), "OneDrive");
            labelOneDriveDescription.Text = Global.lang.FENVEVEXDictionary["kOneDrive_MicrosoftAccount"].ToString();
            labelOneDriveBusinessDescription.Text = Global.lang.FENVEVEXDictionary["kOneDrive_WorkSchoolAccount"].ToString();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only a bare Escape cancels; other keys get default dialog handling.
            if (System.Windows.Forms.Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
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
            this.pictureBox1 = new PictureBox();
            this.groupBox2 = new GroupBox();
            this.labelOneDriveBusinessDescription = new HLabel();
            this.pictureBox2 = new PictureBox();
            this.groupBox1 = new GroupBox();
            this.labelOneDriveDescription = new HLabel();
            this.labelWhatSignIn = new HLabel();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Image = Properties.Resources.onedrive;
            this.pictureBox1.Location = new Point(4, 29);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(220, 53);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.groupBox1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelOneDriveBusinessDescription);
            this.groupBox2.Controls.Add(this.pictureBox2);
            this.groupBox2.Cursor = Cursors.Hand;
            this.groupBox2.Location = new Point(259, 35);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(230, 172);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Click += new EventHandler(this.groupBox2_Click);
            // 
            // labelOneDriveBusinessDescription
            // 
            this.labelOneDriveBusinessDescription.AutoSize = true;
            this.labelOneDriveBusinessDescription.Cursor = Cursors.Hand;
            this.labelOneDriveBusinessDescription.Location = new Point(11, 110);
            this.labelOneDriveBusinessDescription.MaximumSize = new Size(210, 26);
            this.labelOneDriveBusinessDescription.Name = "labelOneDriveBusinessDescription";
            this.labelOneDriveBusinessDescription.Size = new Size(199, 13);
            this.labelOneDriveBusinessDescription.TabIndex = 2;
            this.labelOneDriveBusinessDescription.Text = "Sign in with your work or school account";
            this.labelOneDriveBusinessDescription.TextAlign = ContentAlignment.MiddleCenter;
            this.labelOneDriveBusinessDescription.Click += new EventHandler(this.groupBox2_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = Cursors.Hand;
            this.pictureBox2.Image = Properties.Resources.onedriveBusiness;
            this.pictureBox2.Location = new Point(4, 29);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(220, 53);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.groupBox2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelOneDriveDescription);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Cursor = Cursors.Hand;
            this.groupBox1.Location = new Point(12, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(230, 172);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Click += new EventHandler(this.groupBox1_Click);
            // 
            // labelOneDriveDescription
            // 
            this.labelOneDriveDescription.AutoSize = true;
            this.labelOneDriveDescription.Cursor = Cursors.Hand;
            this.labelOneDriveDescription.Location = new Point(20, 110);
            this.labelOneDriveDescription.MaximumSize = new Size(190, 26);
            this.labelOneDriveDescription.Name = "labelOneDriveDescription";
            this.labelOneDriveDescription.Size = new Size(174, 13);
            this.labelOneDriveDescription.TabIndex = 1;
            this.labelOneDriveDescription.Text = "Sign in with your Microsoft account";
            this.labelOneDriveDescription.TextAlign = ContentAlignment.MiddleCenter;
            this.labelOneDriveDescription.Click += new EventHandler(this.groupBox1_Click);
            // 
            // labelWhatSignIn
            // 
            this.labelWhatSignIn.AutoSize = true;
            this.labelWhatSignIn.Location = new Point(13, 13);
            this.labelWhatSignIn.Name = "labelWhatSignIn";
            this.labelWhatSignIn.Size = new Size(160, 13);
            this.labelWhatSignIn.TabIndex = 4;
            this.labelWhatSignIn.Text = "What do you want to sign in to?";
            // 
            // OneDriveAccountTypeChooser
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.ClientSize = new Size(504, 225);
            this.Controls.Add(this.labelWhatSignIn);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "OneDriveAccountTypeChooser";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "OneDrive - Choose your account type";
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Shows a fixed confirmation box with the logo, a localized message and an OK button that closes
 * it. SetLanguage runs after the designer setup and replaces the English defaults with texts
 * looked up by key in Global.lang.
 */
using TalvaDor;
using System;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms.Unify
{
    public class UpgradeToBusinessTrialConfirmationDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private HButton okButton;
        private PictureBox pictureBox1;
        private HLabel infoTextLabel;

        public UpgradeToBusinessTrialConfirmationDialog()
        {
            InitializeComponent();
            SetLanguage();
            // Centers only after the controls and client size are set, so the final size is used.
            CenterToScreen();
        }

        private void SetLanguage()
        {
            this.Text = Global.lang.FENVEVEXDictionary["kStartBusinessTrialConfirmation_Title"].ToString();
            this.infoTextLabel.Text = Global.lang.FENVEVEXDictionary["kStartBusinessTrialConfirmation_Info"].ToString();
            this.okButton.Text = Global.lang.FENVEVEXDictionary["kOK"].ToString();
        }

        /// <summary>
        /// Closes without setting a DialogResult.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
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
            okButton = new HButton();
            pictureBox1 = new PictureBox();
            infoTextLabel = new HLabel();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // okButton
            // 
            okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            okButton.Location = new System.Drawing.Point(382, 66);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 2;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.logo;
            pictureBox1.Location = new System.Drawing.Point(13, 7);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(40, 40);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 6;
            pictureBox1.TabStop = false;
            // 
            // infoTextLabel
            // 
            infoTextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            infoTextLabel.Location = new System.Drawing.Point(73, 9);
            infoTextLabel.Name = "infoTextLabel";
            infoTextLabel.Size = new System.Drawing.Size(375, 47);
            infoTextLabel.TabIndex = 5;
            infoTextLabel.Text = "Your subscription was upgraded to Business Trial.";
            // 
            // UpgradeToBusinessTrialConfirmationDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(469, 101);
            Controls.Add(pictureBox1);
            Controls.Add(infoTextLabel);
            Controls.Add(okButton);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UpgradeToBusinessTrialConfirmationDialog";
            ShowIcon = false;
            Text = "Business Trial Upgrade";
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}

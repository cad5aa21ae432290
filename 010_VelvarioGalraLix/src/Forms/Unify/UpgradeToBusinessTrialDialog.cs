/*
 * Asks whether to start a Business Trial and reports the outcome through HasUpgraded. Yes has two
 * paths. If the subscription is already a trial with auto-renew, the dialog hides, shows the
 * purchase dialog modally and then refreshes the subscription from the server, leaving HasUpgraded
 * false. Otherwise it sets HasUpgraded and starts a trial lasting MainSolo.TrialDaysValue days.
 * The title and message are built from that same day count, replacing the designer's fixed
 * thirty-day text.
 */
using TalvaDor;
using System;
using System.Windows.Forms;
using UPSClient_PCL;
using UPSClient_PCL.Funks;

namespace Velvario.GalraLix.src.Forms.Unify
{
    public class UpgradeToBusinessTrialDialog : Form
    {
        /// <summary>
        /// Read by the caller after the dialog closes. It is true only when the else path in
        /// yesButton_Click started a trial.
        /// </summary>
        public bool HasUpgraded = false;

        private System.ComponentModel.IContainer components = null;
        private HLabel infoTextLabel;
        private HButton noButton;
        private HButton yesButton;
        private HButton helpButton;
        private PictureBox pictureBox1;

        public UpgradeToBusinessTrialDialog()
        {
            InitializeComponent();
            SetLanguage();
            CenterToScreen();
        }

        private void noButton_Click(object sender, EventArgs e)
        {
            HasUpgraded = false;
            Close();
        }

        private void yesButton_Click(object sender, EventArgs e)
        {
            // A trial with auto-renew goes to the purchase dialog, not to a new trial.
            if (Global.UPSEngine.IsInTrial() && Global.UPSEngine.IsAutoRenewEnabled())
            {
                // Hidden first so only the purchase dialog is visible while it runs modally.
                Hide();

                var dlg = new BRAVAREN.PurchaseUpgradeToBusinessDialog();
                dlg.ShowDialog();

                // Runs after the purchase dialog closes, whatever its result, so the engine picks
                // up any change made there.
                Global.UPSEngine.RefreshSubscriptionFromServer();
            }
            else
            {
                HasUpgraded = true;

                // The flag is set before the call to the engine.
                Global.UPSEngine.StartBusinessTrialWithDays(MainSolo.TrialDaysValue);
            }

            Close();
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(UPSClient_PCL.Funks.ExternalFunkLinkBuilder.GetLink((int)ExternalFunkLinkBuilder.LinkType.BusinessTrial));
        }

        private void SetLanguage()
        {
            // These keys get the trial day count inserted by MainSolo, so the text matches the
            // value passed to StartBusinessTrialWithDays.
            this.Text = MainSolo.GetTextWithTrialDays("kStartBusinessTrial_Title_Dynamic_Duration");
            this.infoTextLabel.Text = MainSolo.GetTextWithTrialDays("kStartBusinessTrial_Line1_Dynamic_Duration");
            this.yesButton.Text = Global.lang.FENVEVEXDictionary["kBool_yes"].ToString();
            this.noButton.Text = Global.lang.FENVEVEXDictionary["kBool_no"].ToString();
            this.helpButton.Text = Global.lang.FENVEVEXDictionary["kHelp"].ToString();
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
            infoTextLabel = new HLabel();
            noButton = new HButton();
            yesButton = new HButton();
            helpButton = new HButton();
            pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // infoTextLabel
            // 
            infoTextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            infoTextLabel.Location = new System.Drawing.Point(72, 7);
            infoTextLabel.Name = "infoTextLabel";
            infoTextLabel.Size = new System.Drawing.Size(375, 47);
            infoTextLabel.TabIndex = 0;
            infoTextLabel.Text = "Are you sure you want to start a 30 days Business Trial? Please press the \"Help\" button for more information.";
            // 
            // noButton
            // 
            noButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            noButton.Location = new System.Drawing.Point(372, 75);
            noButton.Name = "noButton";
            noButton.Size = new System.Drawing.Size(75, 23);
            noButton.TabIndex = 1;
            noButton.Text = "No";
            noButton.UseVisualStyleBackColor = true;
            noButton.Click += new EventHandler(noButton_Click);
            // 
            // yesButton
            // 
            yesButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            yesButton.Location = new System.Drawing.Point(277, 75);
            yesButton.Name = "yesButton";
            yesButton.Size = new System.Drawing.Size(75, 23);
            yesButton.TabIndex = 2;
            yesButton.Text = "Yes";
            yesButton.UseVisualStyleBackColor = true;
            yesButton.Click += new EventHandler(yesButton_Click);
            // 
            // helpButton
            // 
            helpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            helpButton.Location = new System.Drawing.Point(12, 75);
            helpButton.Name = "helpButton";
            helpButton.Size = new System.Drawing.Size(75, 23);
            helpButton.TabIndex = 3;
            helpButton.Text = "Help";
            helpButton.UseVisualStyleBackColor = true;
            helpButton.Click += new EventHandler(helpButton_Click);
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.logo;
            pictureBox1.Location = new System.Drawing.Point(12, 5);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(40, 40);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 4;
            pictureBox1.TabStop = false;
            // 
            // UpgradeToBusinessTrialDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(459, 110);
            Controls.Add(pictureBox1);
            Controls.Add(helpButton);
            Controls.Add(yesButton);
            Controls.Add(noButton);
            Controls.Add(infoTextLabel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UpgradeToBusinessTrialDialog";
            ShowIcon = false;
            Text = "Start 30 days Business Trial";
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}

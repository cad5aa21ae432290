using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalvaDor;

namespace Velvario.GalraLix.src.Controls.Ads.BottomRightLayouts
{
    // NOTE: For the designer, the user control needs to be a public class
    public partial class UpgradeToBusiness : UserControl, IAdLayout
    {
        private IContainer components = null;

        public event EventHandler Clicked;

        public UpgradeToBusiness()
        {
            InitializeComponent();
        }

        void OnClicked(object sender, EventArgs e)
        {
            Clicked?.Invoke(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelWrapper = new TalvaDor.HPanelDoubleBuffer();
            this.panelCallToAction = new TalvaDor.HPanelDoubleBuffer();
            this.lbCallToAction3 = new TalvaDor.HLabel();
            this.lbCallToAction2 = new TalvaDor.HLabel();
            this.lbCallToAction1 = new TalvaDor.HLabel();
            this.lbFeaturesLine7 = new TalvaDor.HLabel();
            this.lbFeaturesLine6 = new TalvaDor.HLabel();
            this.lbFeaturesLine5 = new TalvaDor.HLabel();
            this.lbFeaturesLine4 = new TalvaDor.HLabel();
            this.lbFeaturesLine3 = new TalvaDor.HLabel();
            this.lbFeaturesLine2 = new TalvaDor.HLabel();
            this.lbFeaturesLine1 = new TalvaDor.HLabel();
            this.panelWrapper.SuspendLayout();
            this.panelCallToAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWrapper
            // 
            this.panelWrapper.BackColor = Color.FromArgb(49, 117, 41);
            this.panelWrapper.Controls.Add(this.panelCallToAction);
            this.panelWrapper.Controls.Add(this.lbFeaturesLine7);
            this.panelWrapper.Controls.Add(this.lbFeaturesLine6);
            this.panelWrapper.Controls.Add(this.lbFeaturesLine5);
            this.panelWrapper.Controls.Add(this.lbFeaturesLine4);
            this.panelWrapper.Controls.Add(this.lbFeaturesLine3);
            this.panelWrapper.Controls.Add(this.lbFeaturesLine2);
            this.panelWrapper.Controls.Add(this.lbFeaturesLine1);
            this.panelWrapper.Location = new Point(4, 4);
            this.panelWrapper.Name = "panelWrapper";
            this.panelWrapper.Size = new Size(332, 332);
            this.panelWrapper.TabIndex = 0;
            this.panelWrapper.Click += new EventHandler(this.OnClicked);
            // 
            // panelCallToAction
            // 
            this.panelCallToAction.BackColor = Color.White;
            this.panelCallToAction.Controls.Add(this.lbCallToAction3);
            this.panelCallToAction.Controls.Add(this.lbCallToAction2);
            this.panelCallToAction.Controls.Add(this.lbCallToAction1);
            this.panelCallToAction.Location = new Point(41, 238);
            this.panelCallToAction.Name = "panelCallToAction";
            this.panelCallToAction.Size = new Size(260, 69);
            this.panelCallToAction.TabIndex = 7;
            this.panelCallToAction.Click += new EventHandler(this.OnClicked);
            // 
            // lbCallToAction3
            // 
            this.lbCallToAction3.FlatStyle = FlatStyle.System;
            this.lbCallToAction3.Font = new Font("Segoe UI", 13F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbCallToAction3.ForeColor = Color.FromArgb(49, 117, 41);
            this.lbCallToAction3.Location = new Point(196, 36);
            this.lbCallToAction3.Name = "lbCallToAction3";
            this.lbCallToAction3.Size = new Size(58, 25);
            this.lbCallToAction3.TabIndex = 10;
            this.lbCallToAction3.Text = "Now!";
            this.lbCallToAction3.TextAlign = ContentAlignment.MiddleLeft;
            this.lbCallToAction3.UseMnemonic = false;
            this.lbCallToAction3.Click += new EventHandler(this.OnClicked);
            // 
            // lbCallToAction2
            // 
            this.lbCallToAction2.AutoSize = true;
            this.lbCallToAction2.FlatStyle = FlatStyle.System;
            this.lbCallToAction2.Font = new Font("Segoe UI", 13F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbCallToAction2.ForeColor = Color.DarkBlue;
            this.lbCallToAction2.Location = new Point(19, 36);
            this.lbCallToAction2.Name = "lbCallToAction2";
            this.lbCallToAction2.Size = new Size(196, 25);
            this.lbCallToAction2.TabIndex = 9;
            this.lbCallToAction2.Text = "Business Subscription";
            this.lbCallToAction2.UseMnemonic = false;
            this.lbCallToAction2.Click += new EventHandler(this.OnClicked);
            // 
            // lbCallToAction1
            // 
            this.lbCallToAction1.Font = new Font("Segoe UI", 13F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbCallToAction1.ForeColor = Color.FromArgb(49, 117, 41);
            this.lbCallToAction1.Location = new Point(3, 7);
            this.lbCallToAction1.Name = "lbCallToAction1";
            this.lbCallToAction1.Size = new Size(254, 25);
            this.lbCallToAction1.TabIndex = 8;
            this.lbCallToAction1.Text = "Upgrade to";
            this.lbCallToAction1.TextAlign = ContentAlignment.MiddleCenter;
            this.lbCallToAction1.UseMnemonic = false;
            this.lbCallToAction1.Click += new EventHandler(this.OnClicked);
            // 
            // lbFeaturesLine7
            // 
            this.lbFeaturesLine7.Font = new Font("Segoe UI", 12F);
            this.lbFeaturesLine7.ForeColor = Color.White;
            this.lbFeaturesLine7.Location = new Point(41, 203);
            this.lbFeaturesLine7.Name = "lbFeaturesLine7";
            this.lbFeaturesLine7.Size = new Size(260, 21);
            this.lbFeaturesLine7.TabIndex = 6;
            this.lbFeaturesLine7.Text = "and much more...";
            this.lbFeaturesLine7.TextAlign = ContentAlignment.MiddleCenter;
            this.lbFeaturesLine7.UseMnemonic = false;
            this.lbFeaturesLine7.Click += new EventHandler(this.OnClicked);
            // 
            // lbFeaturesLine6
            // 
            this.lbFeaturesLine6.AutoSize = true;
            this.lbFeaturesLine6.Font = new Font("Segoe UI", 13F, FontStyle.Bold);
            this.lbFeaturesLine6.ForeColor = Color.White;
            this.lbFeaturesLine6.Location = new Point(36, 163);
            this.lbFeaturesLine6.Name = "lbFeaturesLine6";
            this.lbFeaturesLine6.Size = new Size(229, 25);
            this.lbFeaturesLine6.TabIndex = 5;
            this.lbFeaturesLine6.Text = "• Real Time Collaboration";
            this.lbFeaturesLine6.UseMnemonic = false;
            this.lbFeaturesLine6.Click += new EventHandler(this.OnClicked);
            // 
            // lbFeaturesLine5
            // 
            this.lbFeaturesLine5.AutoSize = true;
            this.lbFeaturesLine5.Font = new Font("Segoe UI", 13F, FontStyle.Bold);
            this.lbFeaturesLine5.ForeColor = Color.White;
            this.lbFeaturesLine5.Location = new Point(36, 138);
            this.lbFeaturesLine5.Name = "lbFeaturesLine5";
            this.lbFeaturesLine5.Size = new Size(143, 25);
            this.lbFeaturesLine5.TabIndex = 4;
            this.lbFeaturesLine5.Text = "• Custom Views";
            this.lbFeaturesLine5.UseMnemonic = false;
            this.lbFeaturesLine5.Click += new EventHandler(this.OnClicked);
            // 
            // lbFeaturesLine4
            // 
            this.lbFeaturesLine4.AutoSize = true;
            this.lbFeaturesLine4.Font = new Font("Segoe UI", 13F, FontStyle.Bold);
            this.lbFeaturesLine4.ForeColor = Color.White;
            this.lbFeaturesLine4.Location = new Point(36, 113);
            this.lbFeaturesLine4.Name = "lbFeaturesLine4";
            this.lbFeaturesLine4.Size = new Size(148, 25);
            this.lbFeaturesLine4.TabIndex = 3;
            this.lbFeaturesLine4.Text = "• Visual Reports";
            this.lbFeaturesLine4.UseMnemonic = false;
            this.lbFeaturesLine4.Click += new EventHandler(this.OnClicked);
            // 
            // lbFeaturesLine3
            // 
            this.lbFeaturesLine3.AutoSize = true;
            this.lbFeaturesLine3.Font = new Font("Segoe UI", 13F, FontStyle.Bold);
            this.lbFeaturesLine3.ForeColor = Color.White;
            this.lbFeaturesLine3.Location = new Point(36, 88);
            this.lbFeaturesLine3.Name = "lbFeaturesLine3";
            this.lbFeaturesLine3.Size = new Size(178, 25);
            this.lbFeaturesLine3.TabIndex = 2;
            this.lbFeaturesLine3.Text = "• Risk Management";
            this.lbFeaturesLine3.UseMnemonic = false;
            this.lbFeaturesLine3.Click += new EventHandler(this.OnClicked);
            // 
            // lbFeaturesLine2
            // 
            this.lbFeaturesLine2.AutoSize = true;
            this.lbFeaturesLine2.Font = new Font("Segoe UI", 13F, FontStyle.Bold);
            this.lbFeaturesLine2.ForeColor = Color.White;
            this.lbFeaturesLine2.Location = new Point(36, 60);
            this.lbFeaturesLine2.Name = "lbFeaturesLine2";
            this.lbFeaturesLine2.Size = new Size(157, 25);
            this.lbFeaturesLine2.TabIndex = 1;
            this.lbFeaturesLine2.Text = "• Master Projects";
            this.lbFeaturesLine2.UseMnemonic = false;
            this.lbFeaturesLine2.Click += new EventHandler(this.OnClicked);
            // 
            // lbFeaturesLine1
            // 
            this.lbFeaturesLine1.AutoSize = true;
            this.lbFeaturesLine1.Font = new Font("Segoe UI", 12F);
            this.lbFeaturesLine1.ForeColor = Color.White;
            this.lbFeaturesLine1.Location = new Point(37, 27);
            this.lbFeaturesLine1.Name = "lbFeaturesLine1";
            this.lbFeaturesLine1.Size = new Size(209, 21);
            this.lbFeaturesLine1.TabIndex = 0;
            this.lbFeaturesLine1.Text = "Unlock ALL Product Features";
            this.lbFeaturesLine1.UseMnemonic = false;
            this.lbFeaturesLine1.Click += new EventHandler(this.OnClicked);
            // 
            // UpgradeToBusiness
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(20, 15, 124);
            this.Controls.Add(this.panelWrapper);
            this.Cursor = Cursors.Hand;
            this.Name = "UpgradeToBusiness";
            this.Size = new Size(340, 340);
            this.Click += new EventHandler(this.OnClicked);
            this.panelWrapper.ResumeLayout(false);
            this.panelWrapper.PerformLayout();
            this.panelCallToAction.ResumeLayout(false);
            this.panelCallToAction.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private HPanelDoubleBuffer panelWrapper;
        private HLabel lbFeaturesLine7;
        private HLabel lbFeaturesLine6;
        private HLabel lbFeaturesLine5;
        private HLabel lbFeaturesLine4;
        private HLabel lbFeaturesLine3;
        private HLabel lbFeaturesLine2;
        private HLabel lbFeaturesLine1;
        private HPanelDoubleBuffer panelCallToAction;
        private HLabel lbCallToAction2;
        private HLabel lbCallToAction1;
        private HLabel lbCallToAction3;
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velvario.GalraLix.Controls;
using TalvaDor;

namespace Velvario.GalraLix.src.Controls.Ads.BottomRightLayouts
{
    // NOTE: For the designer, the user control needs to be a public class
    public partial class DefaultLayout : UserControl, IAdLayout
    {
        private IContainer components = null;

        public event EventHandler Clicked;

        public DefaultLayout()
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
            this.internalPanel = new TalvaDor.HPanelDoubleBuffer();
            this.featuresLabelLine1 = new DevComponents.DotNetBar.LabelX();
            this.featuresLabelLine2 = new DevComponents.DotNetBar.LabelX();
            this.featuresLabelLine3 = new DevComponents.DotNetBar.LabelX();
            this.featuresLabelLine4 = new DevComponents.DotNetBar.LabelX();
            this.featuresLabelLine5 = new DevComponents.DotNetBar.LabelX();
            this.callToActionPanel = new TalvaDor.HPanelDoubleBuffer();
            this.callToActionLabelLine1 = new DevComponents.DotNetBar.LabelX();
            this.callToActionLabelLine1Highlight = new DevComponents.DotNetBar.LabelX();
            this.callToActionLabelLine2 = new DevComponents.DotNetBar.LabelX();
            this.internalPanel.SuspendLayout();
            this.callToActionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // internalPanel
            // 
            this.internalPanel.BackColor = Color.FromArgb(49, 117, 41);
            this.internalPanel.Controls.Add(this.featuresLabelLine1);
            this.internalPanel.Controls.Add(this.featuresLabelLine2);
            this.internalPanel.Controls.Add(this.featuresLabelLine3);
            this.internalPanel.Controls.Add(this.featuresLabelLine4);
            this.internalPanel.Controls.Add(this.featuresLabelLine5);
            this.internalPanel.Controls.Add(this.callToActionPanel);
            this.internalPanel.Cursor = Cursors.Hand;
            this.internalPanel.Location = new Point(4, 4);
            this.internalPanel.Name = "internalPanel";
            this.internalPanel.Size = new Size(332, 332);
            this.internalPanel.TabIndex = 1;
            this.internalPanel.Click += new EventHandler(this.OnClicked);
            // 
            // featuresLabelLine1
            // 
            this.featuresLabelLine1.BackColor = Color.FromArgb(49, 117, 41);
            // 
            // 
            // 
            this.featuresLabelLine1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.featuresLabelLine1.Font = new Font("Segoe UI", 22F, FontStyle.Bold);
            this.featuresLabelLine1.ForeColor = Color.White;
            this.featuresLabelLine1.Location = new Point(1, 35);
            this.featuresLabelLine1.Name = "featuresLabelLine1";
            this.featuresLabelLine1.Size = new Size(330, 30);
            this.featuresLabelLine1.TabIndex = 0;
            this.featuresLabelLine1.Text = "CREATE";
            this.featuresLabelLine1.TextAlignment = StringAlignment.Center;
            this.featuresLabelLine1.Click += new EventHandler(this.OnClicked);
            // 
            // featuresLabelLine2
            // 
            this.featuresLabelLine2.BackColor = Color.FromArgb(49, 117, 41);
            // 
            // 
            // 
            this.featuresLabelLine2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.featuresLabelLine2.Font = new Font("Segoe UI", 22F, FontStyle.Bold);
            this.featuresLabelLine2.ForeColor = Color.White;
            this.featuresLabelLine2.Location = new Point(1, 80);
            this.featuresLabelLine2.Name = "featuresLabelLine2";
            this.featuresLabelLine2.Size = new Size(330, 30);
            this.featuresLabelLine2.TabIndex = 1;
            this.featuresLabelLine2.Text = "EDIT";
            this.featuresLabelLine2.TextAlignment = StringAlignment.Center;
            this.featuresLabelLine2.Click += new EventHandler(this.OnClicked);
            // 
            // featuresLabelLine3
            // 
            this.featuresLabelLine3.BackColor = Color.FromArgb(49, 117, 41);
            // 
            // 
            // 
            this.featuresLabelLine3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.featuresLabelLine3.Font = new Font("Segoe UI", 22F, FontStyle.Bold);
            this.featuresLabelLine3.ForeColor = Color.White;
            this.featuresLabelLine3.Location = new Point(1, 125);
            this.featuresLabelLine3.Name = "featuresLabelLine3";
            this.featuresLabelLine3.Size = new Size(330, 30);
            this.featuresLabelLine3.TabIndex = 2;
            this.featuresLabelLine3.Text = "SAVE";
            this.featuresLabelLine3.TextAlignment = StringAlignment.Center;
            this.featuresLabelLine3.Click += new EventHandler(this.OnClicked);
            // 
            // featuresLabelLine4
            // 
            this.featuresLabelLine4.BackColor = Color.FromArgb(49, 117, 41);
            // 
            // 
            // 
            this.featuresLabelLine4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.featuresLabelLine4.Font = new Font("Segoe UI", 22F, FontStyle.Bold);
            this.featuresLabelLine4.ForeColor = Color.White;
            this.featuresLabelLine4.Location = new Point(1, 170);
            this.featuresLabelLine4.Name = "featuresLabelLine4";
            this.featuresLabelLine4.Size = new Size(330, 30);
            this.featuresLabelLine4.TabIndex = 3;
            this.featuresLabelLine4.Text = "PROJECTS";
            this.featuresLabelLine4.TextAlignment = StringAlignment.Center;
            this.featuresLabelLine4.Click += new EventHandler(this.OnClicked);
            // 
            // featuresLabelLine5
            // 
            this.featuresLabelLine5.BackColor = Color.FromArgb(49, 117, 41);
            // 
            // 
            // 
            this.featuresLabelLine5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.featuresLabelLine5.Font = new Font("Segoe UI", 13F);
            this.featuresLabelLine5.ForeColor = Color.White;
            this.featuresLabelLine5.Location = new Point(1, 205);
            this.featuresLabelLine5.Name = "featuresLabelLine5";
            this.featuresLabelLine5.Size = new Size(330, 30);
            this.featuresLabelLine5.TabIndex = 4;
            this.featuresLabelLine5.Text = "and more...";
            this.featuresLabelLine5.TextAlignment = StringAlignment.Center;
            this.featuresLabelLine5.Click += new EventHandler(this.OnClicked);
            // 
            // callToActionPanel
            // 
            this.callToActionPanel.BackColor = Color.White;
            this.callToActionPanel.Controls.Add(this.callToActionLabelLine1);
            this.callToActionPanel.Controls.Add(this.callToActionLabelLine1Highlight);
            this.callToActionPanel.Controls.Add(this.callToActionLabelLine2);
            this.callToActionPanel.Cursor = Cursors.Hand;
            this.callToActionPanel.Location = new Point(36, 244);
            this.callToActionPanel.Name = "callToActionPanel";
            this.callToActionPanel.Size = new Size(260, 60);
            this.callToActionPanel.TabIndex = 5;
            this.callToActionPanel.Click += new EventHandler(this.OnClicked);
            // 
            // callToActionLabelLine1
            // 
            // 
            // 
            // 
            this.callToActionLabelLine1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.callToActionLabelLine1.Font = new Font("Segoe UI", 13F, FontStyle.Bold);
            this.callToActionLabelLine1.ForeColor = Color.FromArgb(49, 117, 41);
            this.callToActionLabelLine1.Location = new Point(0, 2);
            this.callToActionLabelLine1.Name = "callToActionLabelLine1";
            this.callToActionLabelLine1.Size = new Size(260, 25);
            this.callToActionLabelLine1.TabIndex = 0;
            this.callToActionLabelLine1.TextAlignment = StringAlignment.Center;
            this.callToActionLabelLine1.Click += new EventHandler(this.OnClicked);
            // 
            // callToActionLabelLine1Highlight
            // 
            this.callToActionLabelLine1Highlight.BackColor = Color.White;
            // 
            // 
            // 
            this.callToActionLabelLine1Highlight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.callToActionLabelLine1Highlight.Font = new Font("Segoe UI", 13F, FontStyle.Bold);
            this.callToActionLabelLine1Highlight.ForeColor = Color.FromArgb(0, 0, 139);
            this.callToActionLabelLine1Highlight.Location = new Point(107, 2);
            this.callToActionLabelLine1Highlight.Name = "callToActionLabelLine1Highlight";
            this.callToActionLabelLine1Highlight.Size = new Size(153, 25);
            this.callToActionLabelLine1Highlight.TabIndex = 1;
            this.callToActionLabelLine1Highlight.Visible = false;
            this.callToActionLabelLine1Highlight.Click += new EventHandler(this.OnClicked);
            // 
            // callToActionLabelLine2
            // 
            this.callToActionLabelLine2.BackColor = Color.White;
            // 
            // 
            // 
            this.callToActionLabelLine2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.callToActionLabelLine2.Font = new Font("Segoe UI", 13F, FontStyle.Bold);
            this.callToActionLabelLine2.ForeColor = Color.FromArgb(49, 117, 41);
            this.callToActionLabelLine2.Location = new Point(0, 26);
            this.callToActionLabelLine2.Name = "callToActionLabelLine2";
            this.callToActionLabelLine2.Size = new Size(260, 25);
            this.callToActionLabelLine2.TabIndex = 2;
            this.callToActionLabelLine2.TextAlignment = StringAlignment.Center;
            this.callToActionLabelLine2.Click += new EventHandler(this.OnClicked);
            // 
            // DefaultLayout
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = Color.FromArgb(0, 0, 139);
            this.Controls.Add(this.internalPanel);
            this.Name = "DefaultLayout";
            this.Size = new Size(340, 340);
            this.Click += new EventHandler(this.OnClicked);
            this.internalPanel.ResumeLayout(false);
            this.callToActionPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private HPanelDoubleBuffer internalPanel;
        internal HPanelDoubleBuffer callToActionPanel;
        internal DevComponents.DotNetBar.LabelX featuresLabelLine1;
        internal DevComponents.DotNetBar.LabelX featuresLabelLine2;
        internal DevComponents.DotNetBar.LabelX featuresLabelLine3;
        internal DevComponents.DotNetBar.LabelX featuresLabelLine4;
        internal DevComponents.DotNetBar.LabelX featuresLabelLine5;
        internal DevComponents.DotNetBar.LabelX callToActionLabelLine1;
        internal DevComponents.DotNetBar.LabelX callToActionLabelLine1Highlight;
        internal DevComponents.DotNetBar.LabelX callToActionLabelLine2;
    }
}

/*
 * Shows the current resource's name in a read-only, labelled text box inside the base control's
 * top panel. The constructor builds the controls, localizes the label, and then disables the
 * top-panel controls. FillTopPanel loads the name with the TextChanged handler detached, so
 * loading is not recorded as a change. Any later text change is passed to AddChange under the key
 * "Name". Client-size changes rerun the base panel handlers and then lay out the label and box as
 * percentages of the panel width.
 */
using Velvario.GalraLix.Sources.Screens.Common.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.Sources.Screens.Resource_Name_Form {
    /// <summary>
    /// A control (to be added, optionally, in the Resource Form) allowing to edit/view the resource name.
    /// </summary>
    public class SResourceNameForm : SResourceFormControl {
        private Label lblResourceName;
        private TextBox txtResourceName;
        /// <summary>
        /// Holds the one delegate that InitializeComponent creates and subscribes, so FillTopPanel
        /// can detach and reattach that same handler.
        /// </summary>
        private EventHandler txtResourceName_TextChangedEvent;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Resource form control constructor.
        /// </summary>
        public SResourceNameForm() {
            InitializeComponent();
            // Runs after InitializeComponent because it writes to lblResourceName, which must
            // already exist.
            SetLanguage();
            SetControlsState();
        }

        #region Events
        private void SResourceNameForm_ClientSizeChanged(object sender, EventArgs e) {
            PanelsResized(sender, e);
            TopPanelResized(sender, e);
            BottomPanelResized(sender, e);
        }

        private void txtResourceName_TextChanged(object sender, EventArgs e) {
            AddChange("Name", txtResourceName.Text, null, null);
        }
        #endregion Events

        private void SetLanguage() {
            // With no language loaded, the label keeps its designer text "Name:".
            if (Global.lang == null) return;
            lblResourceName.Text = Global.lang.ValueForKey("kFRMFormViews_Controls_ResourceName");
        }

        /// <summary>
        /// Called when the top panel is resized.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The sender arguments.</param>
        protected override void TopPanelResized(object sender, EventArgs e) {
            base.TopPanelResized(sender, e);
            // Example: with a 500-pixel panel, the margin is 10 and the label sits at x=10 with
            // width 25. The text box then starts at x=45 and is 250 wide.
            int margin = (pnlTopPanel.Width * 2) / 100;
            int xLocation = margin;
            int Y = 10;
            lblResourceName.Location = new Point(xLocation, Y);
            // The parent is pnlTopPanel, which InitializeComponent assigns, so both widths are
            // fractions of the same panel.
            lblResourceName.Width = (lblResourceName.Parent.Width * 5) / 100;
            xLocation += margin + lblResourceName.Width;

            txtResourceName.Location = new Point(xLocation, Y);
            txtResourceName.Width = (txtResourceName.Parent.Width) / 2;
        }

        /// <summary>
        /// Fills the top panel controls.
        /// </summary>
        public override void FillTopPanel() {
            base.FillTopPanel();
            txtResourceName.TextChanged -= txtResourceName_TextChangedEvent;
            txtResourceName.Text = "";
            // With no resource, the method returns before reattaching the handler, so text changes
            // stay unreported until a later fill with a resource.
            if (CurrentResource == null) return;
            txtResourceName.Text = CurrentResource.Name;
            txtResourceName.TextChanged += txtResourceName_TextChangedEvent;
        }

        /// <summary>
        /// Sets and refreshes the form controls state according to the current resource.
        /// </summary>
        public override void SetControlsState() {
            foreach (Control ctrl in pnlTopPanel.Controls) {
                // Controls are matched by Name, so only a control named like btnNext stays
                // enabled.
                if (ctrl.Name != btnNext.Name) ctrl.Enabled = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.txtResourceName_TextChangedEvent = new System.EventHandler(this.txtResourceName_TextChanged);
            this.lblResourceName = new System.Windows.Forms.Label();
            this.txtResourceName = new System.Windows.Forms.TextBox();
            this.pnlTopPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTopPanel
            // 
            this.pnlTopPanel.Controls.Add(this.lblResourceName);
            this.pnlTopPanel.Controls.Add(this.txtResourceName);
            this.pnlTopPanel.Controls.SetChildIndex(this.txtResourceName, 0);
            this.pnlTopPanel.Controls.SetChildIndex(this.lblResourceName, 0);
            // 
            // lblResourceName. 
            // 
            this.lblResourceName.AutoSize = true;
            this.lblResourceName.Location = new System.Drawing.Point(0, 0);
            this.lblResourceName.Name = "lblResourceName";
            this.lblResourceName.Size = new System.Drawing.Size(38, 13);
            this.lblResourceName.TabIndex = 2;
            this.lblResourceName.Text = "Name:";
            // 
            // txtResourceName. 
            // 
            this.txtResourceName.BackColor = System.Drawing.Color.White;
            this.txtResourceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtResourceName.Location = new System.Drawing.Point(0, 0);
            this.txtResourceName.Name = "txtResourceName";
            this.txtResourceName.ReadOnly = true;
            this.txtResourceName.Size = new System.Drawing.Size(100, 20);
            this.txtResourceName.TabIndex = 3;
            this.txtResourceName.TextChanged += this.txtResourceName_TextChangedEvent;
            // 
            // SResourceNameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "SResourceNameForm";
            this.ClientSizeChanged += new System.EventHandler(this.SResourceNameForm_ClientSizeChanged);
            this.pnlTopPanel.ResumeLayout(false);
            this.pnlTopPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
    }
}

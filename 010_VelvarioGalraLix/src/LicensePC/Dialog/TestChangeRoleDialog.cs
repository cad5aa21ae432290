/*
 * Small test dialog that switches the application between license modes. Each of the four buttons
 * runs the same steps in the same order: it closes the dialog, calls Global.License.ToUPS(true),
 * then passes a mode to Global.app.ChangeMode. The first three buttons pass a fixed mode: Viewer,
 * Editor or Manager. The fourth passes the current license mode again and then removes the
 * Drive365 buttons.
 */
using ValdeTra.Support.License;

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.LicensePC.Dialog
{
    public class TestChangeRoleDialog : Form
    {
        public TestChangeRoleDialog()
        {
            InitializeComponent();
        }

        private void buttonViewer_Click(object sender, EventArgs e)
        {
            Close();
            Global.License.ToUPS(true);
            Global.app.ChangeMode(LicenseModel.ModeEnum.Viewer);
        }

        private void buttonEditor_Click(object sender, EventArgs e)
        {
            Close();
            Global.License.ToUPS(true);
            Global.app.ChangeMode(LicenseModel.ModeEnum.Editor);
        }

        private void buttonManager_Click(object sender, EventArgs e)
        {
            Close();
            Global.License.ToUPS(true);
            Global.app.ChangeMode(LicenseModel.ModeEnum.Manager);
        }

        /// <summary>
        /// The mode is read from Global.License only after ToUPS(true) has run, so ChangeMode
        /// receives whatever mode that call leaves in place. The Drive365 buttons are removed only
        /// after the mode change.
        /// </summary>
        private void buttonRemoveDrive365_Click(object sender, EventArgs e)
        {
            Close();
            Global.License.ToUPS(true);
            Global.app.ChangeMode(Global.License.Mode);
            Global.app.RemoveDrive365Buttons();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and the check in Dispose
        /// skips it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonViewer = new TalvaDor.HButton();
            this.buttonEditor = new TalvaDor.HButton();
            this.buttonManager = new TalvaDor.HButton();
            this.buttonRemoveDrive365 = new TalvaDor.HButton();
            this.SuspendLayout();
            //
            // buttonViewer
            //
            this.buttonViewer.Location = new System.Drawing.Point(13, 13);
            this.buttonViewer.Name = "buttonViewer";
            this.buttonViewer.Size = new System.Drawing.Size(75, 23);
            this.buttonViewer.TabIndex = 0;
            this.buttonViewer.Text = "Viewer";
            this.buttonViewer.UseVisualStyleBackColor = true;
            this.buttonViewer.Click += new System.EventHandler(this.buttonViewer_Click);
            //
            // buttonEditor
            //
            this.buttonEditor.Location = new System.Drawing.Point(94, 13);
            this.buttonEditor.Name = "buttonEditor";
            this.buttonEditor.Size = new System.Drawing.Size(75, 23);
            this.buttonEditor.TabIndex = 1;
            this.buttonEditor.Text = "Editor";
            this.buttonEditor.UseVisualStyleBackColor = true;
            this.buttonEditor.Click += new System.EventHandler(this.buttonEditor_Click);
            //
            // buttonManager
            //
            this.buttonManager.Location = new System.Drawing.Point(175, 13);
            this.buttonManager.Name = "buttonManager";
            this.buttonManager.Size = new System.Drawing.Size(75, 23);
            this.buttonManager.TabIndex = 2;
            this.buttonManager.Text = "Manager";
            this.buttonManager.UseVisualStyleBackColor = true;
            this.buttonManager.Click += new System.EventHandler(this.buttonManager_Click);
            //
            // buttonRemoveDrive365
            //
            this.buttonRemoveDrive365.Location = new System.Drawing.Point(13, 44);
            this.buttonRemoveDrive365.Name = "buttonRemoveDrive365";
            this.buttonRemoveDrive365.Size = new System.Drawing.Size(237, 23);
            this.buttonRemoveDrive365.TabIndex = 4;
            this.buttonRemoveDrive365.Text = "Remove Drive365";
            this.buttonRemoveDrive365.UseVisualStyleBackColor = true;
            this.buttonRemoveDrive365.Click += new System.EventHandler(this.buttonRemoveDrive365_Click);
            //
            // TestChangeRoleDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(275, 79);
            this.Controls.Add(this.buttonRemoveDrive365);
            this.Controls.Add(this.buttonManager);
            this.Controls.Add(this.buttonEditor);
            this.Controls.Add(this.buttonViewer);
            this.Name = "TestChangeRoleDialog";
            this.Text = "TestChangeRoleDialog";
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        /// <summary>
        /// All four buttons are created in InitializeComponent, and their Click events are wired
        /// there to the handlers above.
        /// </summary>
        private TalvaDor.HButton buttonViewer;
        private TalvaDor.HButton buttonEditor;
        private TalvaDor.HButton buttonManager;
        private TalvaDor.HButton buttonRemoveDrive365;

        #endregion Windows Form Designer generated code
    }
}

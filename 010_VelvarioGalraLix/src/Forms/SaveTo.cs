/*
 * Shows a fixed-size dialog of six clickable image tiles, each tagged with a location key. A click
 * stores that key in SelectedLocation and sets DialogResult to OK, while Cancel, Escape or Enter
 * close it without a choice. In publish mode a label above the tiles shows a success message.
 */
using System;
using System.Windows.Forms;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.Forms
{
    public class SaveTo : Form
    {
        private bool publishMode = false;
        private System.Windows.Forms.PictureBox dropboxIcon;
        private System.Windows.Forms.PictureBox googleDriveIcon;
        private System.Windows.Forms.PictureBox boxIcon;
        private System.Windows.Forms.PictureBox oneDriveIcon;
        private System.Windows.Forms.PictureBox sharePointIcon;
        private System.Windows.Forms.PictureBox deviceIcon;

        private System.Windows.Forms.Label labelSavePublish;
        private System.Windows.Forms.Button buttonCancel;
        private System.ComponentModel.IContainer components = null;

        public SaveTo() : this(false)
        {
        }

        /// <summary>
        /// Stays empty when the dialog closes without a tile click.
        /// </summary>
        public string SelectedLocation = "";

        public SaveTo(bool publishMode)
        {
            Load += (s, e) =>  Tracking.Track_DialogOpened(this.GetType().Name);
            // Must be set before InitializeComponent, which reads it to decide whether the label
            // gets its text and layout.
            this.publishMode = publishMode;
            InitializeComponent();
            buttonCancel.Select();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelSavePublish = new System.Windows.Forms.Label();
            buttonCancel = new System.Windows.Forms.Button();
            SuspendLayout();

            if (publishMode)
            {
                labelSavePublish.Location = new System.Drawing.Point(10, 10);
                labelSavePublish.Name = "labelSavePublish";
                labelSavePublish.Size = new System.Drawing.Size(480, 20);
                labelSavePublish.Text = Global.lang.ValueForKey("kFile_PublishSuccessful");
                labelSavePublish.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            }

            // 
            // dropboxIcon
            // 
            dropboxIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(dropboxIcon)).BeginInit();
            System.Drawing.Image img = Properties.Resources.dropbox;
            dropboxIcon.Size = new System.Drawing.Size(230, 100);
            dropboxIcon.Image = img;
            dropboxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            dropboxIcon.Location = new System.Drawing.Point(15, 50);
            dropboxIcon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dropboxIcon.Name = "dropboxIcon";
            dropboxIcon.MouseClick += (o, e) =>
             {
                 SelectedLocation = "dropbox";
                 DialogResult = DialogResult.OK;
             };
            dropboxIcon.MouseEnter += (o, e) =>
            {
                this.Cursor = Cursors.Hand;
            };
            dropboxIcon.MouseLeave += (o, e) =>
            {
                this.Cursor = Cursors.Default;
            };
            ((System.ComponentModel.ISupportInitialize)(dropboxIcon)).EndInit();
            // 
            // googleDriveIcon
            // 
            googleDriveIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(googleDriveIcon)).BeginInit();
            img = Properties.Resources.googledrive;
            googleDriveIcon.Size = new System.Drawing.Size(230, 100);
            googleDriveIcon.Image = img;
            googleDriveIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            googleDriveIcon.Location = new System.Drawing.Point(255, 50);
            googleDriveIcon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            googleDriveIcon.Name = "googleDriveIcon";
            googleDriveIcon.MouseClick += (o, e) =>
             {
                 SelectedLocation = "googledrive";
                 DialogResult = DialogResult.OK;
             };
            googleDriveIcon.MouseEnter += (o, e) =>
            {
                this.Cursor = Cursors.Hand;
            };
            googleDriveIcon.MouseLeave += (o, e) =>
            {
                this.Cursor = Cursors.Default;
            };
            ((System.ComponentModel.ISupportInitialize)(googleDriveIcon)).EndInit();
            // 
            // boxIcon
            // 
            boxIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(boxIcon)).BeginInit();
            img = Properties.Resources.box;
            boxIcon.Size = new System.Drawing.Size(230, 100);
            boxIcon.Image = img;
            boxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            boxIcon.Location = new System.Drawing.Point(15, 150);
            boxIcon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            boxIcon.Name = "boxIcon";
            boxIcon.MouseClick += (o, e) =>
            {
                SelectedLocation = "box";
                DialogResult = DialogResult.OK;
            };
            boxIcon.MouseEnter += (o, e) =>
            {
                this.Cursor = Cursors.Hand;
            };
            boxIcon.MouseLeave += (o, e) =>
            {
                this.Cursor = Cursors.Default;
            };
            ((System.ComponentModel.ISupportInitialize)(boxIcon)).EndInit();
            // 
            // oneDriveIcon
            // 
            oneDriveIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(oneDriveIcon)).BeginInit();
            img = Properties.Resources.onedrive;
            oneDriveIcon.Size = new System.Drawing.Size(230, 100);
            oneDriveIcon.Image = img;
            oneDriveIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            oneDriveIcon.Location = new System.Drawing.Point(255, 150);
            oneDriveIcon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            oneDriveIcon.Name = "oneDriveIcon";
            oneDriveIcon.MouseClick += (o, e) =>
            {
                SelectedLocation = "onedrive";
                DialogResult = DialogResult.OK;
            };
            oneDriveIcon.MouseEnter += (o, e) =>
            {
                this.Cursor = Cursors.Hand;
            };
            oneDriveIcon.MouseLeave += (o, e) =>
            {
                this.Cursor = Cursors.Default;
            };
            ((System.ComponentModel.ISupportInitialize)(oneDriveIcon)).EndInit();
            // 
            // sharePointIcon
            // 
            sharePointIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(sharePointIcon)).BeginInit();
            img = Properties.Resources.sharepoint;
            sharePointIcon.Size = new System.Drawing.Size(230, 100);
            sharePointIcon.Image = img;
            sharePointIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            sharePointIcon.Location = new System.Drawing.Point(15, 250);
            sharePointIcon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            sharePointIcon.Name = "sharePointIcon";
            sharePointIcon.MouseClick += (o, e) =>
            {
                SelectedLocation = "sharepoint";
                DialogResult = DialogResult.OK;
            };
            sharePointIcon.MouseEnter += (o, e) =>
            {
                this.Cursor = Cursors.Hand;
            };
            sharePointIcon.MouseLeave += (o, e) =>
            {
                this.Cursor = Cursors.Default;
            };
            ((System.ComponentModel.ISupportInitialize)(sharePointIcon)).EndInit();
            // 
            // deviceIcon
            // 
            deviceIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(deviceIcon)).BeginInit();
            img = Properties.Resources.device;
            deviceIcon.Size = new System.Drawing.Size(230, 100);
            deviceIcon.Image = img;
            deviceIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            deviceIcon.Location = new System.Drawing.Point(255, 250);
            deviceIcon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            deviceIcon.Name = "deviceIcon";
            deviceIcon.MouseClick += (o, e) =>
            {
                SelectedLocation = "device";
                DialogResult = DialogResult.OK;
            };
            deviceIcon.MouseEnter += (o, e) =>
            {
                this.Cursor = Cursors.Hand;
            };
            deviceIcon.MouseLeave += (o, e) =>
            {
                this.Cursor = Cursors.Default;
            };
            ((System.ComponentModel.ISupportInitialize)(deviceIcon)).EndInit();
            // 
            // buttonCancel
            // 
            buttonCancel.Location = new System.Drawing.Point(320, 360);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(150, 30);
            buttonCancel.Text = Global.lang.FENVEVEXDictionary["kCancel"].ToString();
            buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);

            Controls.Add(labelSavePublish);

            // 
            // SaveTo
            // 
            Controls.Add(dropboxIcon);
            Controls.Add(googleDriveIcon);
            Controls.Add(boxIcon);
            Controls.Add(oneDriveIcon);
            Controls.Add(sharePointIcon);
            Controls.Add(deviceIcon);
            Controls.Add(buttonCancel);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(500, 400);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SaveTo";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            DoubleBuffered = true;
            Text = ValdeTra.Mpp.MPPUtility.RemoveAmp(Global.lang.ValueForKey("kFile_SaveAs"));
            ResumeLayout(false);
            PerformLayout();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((Control.ModifierKeys == 0) && (keyData == Keys.Escape))
            {
                // Escape and Enter without modifier keys both cancel, and returning true marks the
                // key as handled.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return true;
            }

            if ((Control.ModifierKeys == 0) && (keyData == Keys.Enter))
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }
    }
}

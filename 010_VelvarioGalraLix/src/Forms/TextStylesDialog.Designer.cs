namespace Velvario.GalraLix.Forms
{
    partial class TextStylesDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextStylesDialog));
            this.button_OK = new TalvaDor.HButton();
            this.button_Cancel = new TalvaDor.HButton();
            this.button_Help = new TalvaDor.HButton();
            this.listFonts = new TalvaDor.HListBox();
            this.txtFonts = new TalvaDor.HTextBox();
            this.lblColor = new TalvaDor.HLabel();
            this.groupBox_Sample = new System.Windows.Forms.GroupBox();
            this.imgSample = new System.Windows.Forms.PictureBox();
            this.lblBkColor = new TalvaDor.HLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.colorPickerBackground = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorPickerText = new DevComponents.DotNetBar.ColorPickerButton();
            this.lblFont = new TalvaDor.HLabel();
            this.listSizes = new TalvaDor.HListBox();
            this.txtSizes = new TalvaDor.HTextBox();
            this.label1 = new TalvaDor.HLabel();
            this.txtStyles = new TalvaDor.HTextBox();
            this.listStyles = new TalvaDor.HListBox();
            this.label2 = new TalvaDor.HLabel();
            this.chkUnderline = new TalvaDor.HCheckBox();
            this.chkStrike = new TalvaDor.HCheckBox();
            this.cmbStyles = new TalvaDor.HComboBox();
            this.label3 = new TalvaDor.HLabel();
            this.groupBox_Sample.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSample)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(446, 14);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 11;
            this.button_OK.Text = "Ok";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(446, 47);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 12;
            this.button_Cancel.Text = "Cancel";
            // 
            // button_Help
            // 
            this.button_Help.Location = new System.Drawing.Point(446, 79);
            this.button_Help.Name = "button_Help";
            this.button_Help.Size = new System.Drawing.Size(75, 23);
            this.button_Help.Text = "Help";
            this.button_Help.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // listFonts
            // 
            this.listFonts.FormattingEnabled = true;
            this.listFonts.Location = new System.Drawing.Point(12, 97);
            this.listFonts.Name = "listFonts";
            this.listFonts.Size = new System.Drawing.Size(219, 108);
            this.listFonts.TabIndex = 4;
            this.listFonts.SelectedIndexChanged += new System.EventHandler(this.listFonts_SelectedIndexChanged);
            // 
            // txtFonts
            // 
            this.txtFonts.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.txtFonts.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtFonts.Location = new System.Drawing.Point(12, 69);
            this.txtFonts.Name = "txtFonts";
            this.txtFonts.Size = new System.Drawing.Size(219, 21);
            this.txtFonts.TabIndex = 1;
            this.txtFonts.TextChanged += new System.EventHandler(this.txtFonts_TextChanged);
            // 
            // lblColor
            // 
            this.lblColor.Location = new System.Drawing.Point(42, 23);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(47, 23);
            this.lblColor.TabIndex = 12;
            this.lblColor.Text = "&Text:";
            this.lblColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_Sample
            // 
            this.groupBox_Sample.Controls.Add(this.imgSample);
            this.groupBox_Sample.Location = new System.Drawing.Point(246, 249);
            this.groupBox_Sample.Name = "groupBox_Sample";
            this.groupBox_Sample.Size = new System.Drawing.Size(273, 86);
            this.groupBox_Sample.TabIndex = 13;
            this.groupBox_Sample.TabStop = false;
            this.groupBox_Sample.Text = "Sample";
            // 
            // imgSample
            // 
            this.imgSample.BackColor = System.Drawing.Color.White;
            this.imgSample.Location = new System.Drawing.Point(6, 17);
            this.imgSample.Name = "imgSample";
            this.imgSample.Size = new System.Drawing.Size(261, 62);
            this.imgSample.TabIndex = 0;
            this.imgSample.TabStop = false;
            // 
            // lblBkColor
            // 
            this.lblBkColor.Location = new System.Drawing.Point(7, 55);
            this.lblBkColor.Name = "lblBkColor";
            this.lblBkColor.Size = new System.Drawing.Size(82, 23);
            this.lblBkColor.TabIndex = 15;
            this.lblBkColor.Text = "Background:";
            this.lblBkColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.colorPickerBackground);
            this.groupBox1.Controls.Add(this.colorPickerText);
            this.groupBox1.Controls.Add(this.lblBkColor);
            this.groupBox1.Controls.Add(this.lblColor);
            this.groupBox1.Location = new System.Drawing.Point(12, 249);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(228, 86);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Colors";
            // 
            // colorPickerBackground
            // 
            this.colorPickerBackground.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerBackground.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerBackground.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.colorPickerBackground.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerBackground.Image")));
            this.colorPickerBackground.Location = new System.Drawing.Point(95, 57);
            this.colorPickerBackground.Name = "colorPickerBackground";
            this.colorPickerBackground.SelectedColorImageRectangle = new System.Drawing.Rectangle(1, 1, 84, 15);
            this.colorPickerBackground.Size = new System.Drawing.Size(102, 21);
            this.colorPickerBackground.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerBackground.TabIndex = 1;
            this.colorPickerBackground.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.colorPickerBackground.SelectedColorChanged += new System.EventHandler(this.colorPickerBackground_SelectedColorChanged);
            // 
            // colorPickerText
            // 
            this.colorPickerText.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerText.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerText.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.colorPickerText.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerText.Image")));
            this.colorPickerText.Location = new System.Drawing.Point(95, 26);
            this.colorPickerText.Name = "colorPickerText";
            this.colorPickerText.SelectedColorImageRectangle = new System.Drawing.Rectangle(1, 1, 84, 15);
            this.colorPickerText.Size = new System.Drawing.Size(102, 21);
            this.colorPickerText.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerText.TabIndex = 0;
            this.colorPickerText.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.colorPickerText.SelectedColorChanged += new System.EventHandler(this.colorPickerText_SelectedColorChanged);
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.BackColor = System.Drawing.Color.Transparent;
            this.lblFont.Location = new System.Drawing.Point(12, 50);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(33, 13);
            this.lblFont.TabIndex = 17;
            this.lblFont.Text = "Font:";
            // 
            // listSizes
            // 
            this.listSizes.FormattingEnabled = true;
            this.listSizes.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "28",
            "36",
            "48",
            "72"});
            this.listSizes.Location = new System.Drawing.Point(336, 99);
            this.listSizes.Name = "listSizes";
            this.listSizes.Size = new System.Drawing.Size(91, 108);
            this.listSizes.TabIndex = 6;
            this.listSizes.SelectedIndexChanged += new System.EventHandler(this.listSizes_SelectedIndexChanged);
            // 
            // txtSizes
            // 
            this.txtSizes.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.txtSizes.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtSizes.Location = new System.Drawing.Point(336, 69);
            this.txtSizes.Name = "txtSizes";
            this.txtSizes.Size = new System.Drawing.Size(91, 21);
            this.txtSizes.TabIndex = 3;
            this.txtSizes.TextChanged += new System.EventHandler(this.txtSizes_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(236, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Font Style:";
            // 
            // txtStyles
            // 
            this.txtStyles.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.txtStyles.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtStyles.Location = new System.Drawing.Point(239, 69);
            this.txtStyles.Name = "txtStyles";
            this.txtStyles.Size = new System.Drawing.Size(91, 21);
            this.txtStyles.TabIndex = 2;
            // 
            // listStyles
            // 
            this.listStyles.FormattingEnabled = true;
            this.listStyles.Location = new System.Drawing.Point(239, 99);
            this.listStyles.Name = "listStyles";
            this.listStyles.Size = new System.Drawing.Size(91, 108);
            this.listStyles.TabIndex = 5;
            this.listStyles.SelectedIndexChanged += new System.EventHandler(this.listStyles_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(336, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Size:";
            // 
            // chkUnderline
            // 
            this.chkUnderline.AutoSize = true;
            this.chkUnderline.Location = new System.Drawing.Point(15, 223);
            this.chkUnderline.Name = "chkUnderline";
            this.chkUnderline.Size = new System.Drawing.Size(71, 17);
            this.chkUnderline.TabIndex = 7;
            this.chkUnderline.Text = "Underline";
            this.chkUnderline.UseVisualStyleBackColor = true;
            this.chkUnderline.CheckedChanged += new System.EventHandler(this.chkUnderline_CheckedChanged);
            // 
            // chkStrike
            // 
            this.chkStrike.AutoSize = true;
            this.chkStrike.Location = new System.Drawing.Point(239, 223);
            this.chkStrike.Name = "chkStrike";
            this.chkStrike.Size = new System.Drawing.Size(91, 17);
            this.chkStrike.TabIndex = 8;
            this.chkStrike.Text = "Strikethrough";
            this.chkStrike.UseVisualStyleBackColor = true;
            this.chkStrike.CheckedChanged += new System.EventHandler(this.chkStrike_CheckedChanged);
            // 
            // cmbStyles
            // 
            this.cmbStyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStyles.FormattingEnabled = true;
            this.cmbStyles.Location = new System.Drawing.Point(204, 10);
            this.cmbStyles.Name = "cmbStyles";
            this.cmbStyles.Size = new System.Drawing.Size(220, 21);
            this.cmbStyles.TabIndex = 0;
            this.cmbStyles.SelectedIndexChanged += new System.EventHandler(this.cmbStyles_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Items to change:";
            // 
            // TextStylesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(531, 346);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbStyles);
            this.Controls.Add(this.chkStrike);
            this.Controls.Add(this.chkUnderline);
            this.Controls.Add(this.txtStyles);
            this.Controls.Add(this.listStyles);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.groupBox_Sample);
            this.Controls.Add(this.txtSizes);
            this.Controls.Add(this.txtFonts);
            this.Controls.Add(this.listSizes);
            this.Controls.Add(this.listFonts);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Help);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Name = "TextStylesDialog";
            this.Text = "Text Styles";
            this.groupBox_Sample.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgSample)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TalvaDor.HButton button_OK;
        private TalvaDor.HButton button_Cancel;
        private TalvaDor.HButton button_Help;
        private TalvaDor.HListBox listFonts;
        private TalvaDor.HTextBox txtFonts;
        private TalvaDor.HLabel lblColor;
        private System.Windows.Forms.GroupBox groupBox_Sample;
        private System.Windows.Forms.PictureBox imgSample;
        private TalvaDor.HLabel lblBkColor;
        private System.Windows.Forms.GroupBox groupBox1;
        private TalvaDor.HLabel lblFont;
        private TalvaDor.HListBox listSizes;
        private TalvaDor.HTextBox txtSizes;
        private TalvaDor.HLabel label1;
        private TalvaDor.HTextBox txtStyles;
        private TalvaDor.HListBox listStyles;
        private TalvaDor.HLabel label2;
        private TalvaDor.HCheckBox chkUnderline;
        private TalvaDor.HCheckBox chkStrike;
        private TalvaDor.HComboBox cmbStyles;
        private TalvaDor.HLabel label3;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerBackground;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerText;
    }
}

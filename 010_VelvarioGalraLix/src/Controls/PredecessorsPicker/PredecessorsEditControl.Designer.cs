using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Velvario.GalraLix.Properties;
using Velvario.GalraLix.Sources.Controls;

namespace Velvario.GalraLix.src.Controls.PredecessorsPicker
{
    partial class PredecessorsEditControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.dropButton = new TalvaDor.HNoSelectableButton();
            this.textBox = new TextBoxX();
            this.SuspendLayout();
            // 
            // dropButton
            // 
            this.dropButton.Location = new System.Drawing.Point(96, -2);
            this.dropButton.Name = "dropButton";
            this.dropButton.Size = new System.Drawing.Size(75, 23);
            this.dropButton.TabIndex = 2;
            this.dropButton.ImageAlign = ContentAlignment.MiddleCenter;
            this.dropButton.Image = Resources.down_arrow;
            this.dropButton.BackColor = UtilsColor.BackGround;
            this.dropButton.FlatStyle = FlatStyle.Flat;
            this.dropButton.FlatAppearance.MouseOverBackColor = UtilsColor.BackGround;
            this.dropButton.FlatAppearance.MouseDownBackColor = UtilsColor.BackGround;
            this.dropButton.FlatAppearance.BorderColor = UtilsColor.BorderColor;
            this.dropButton.FlatAppearance.BorderSize = 1;
            this.dropButton.UseVisualStyleBackColor = true;
            this.dropButton.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBox
            // 
            this.textBox.AutoCompleteMode = AutoCompleteMode.Append;
            this.textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.textBox.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.textBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox.DisabledBackColor = System.Drawing.Color.White;
            this.textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox.ForeColor = System.Drawing.Color.Black;
            this.textBox.Location = new System.Drawing.Point(0,0);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(100, 14);
            this.textBox.TabIndex = 1;
            // 
            // ComboBoxWithListBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.dropButton);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ComboBoxWithListBox";
            this.ResumeLayout(false);

        }
        #endregion
    }
}

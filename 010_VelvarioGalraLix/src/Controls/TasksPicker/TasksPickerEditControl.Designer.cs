namespace Velvario.GalraLix.src.Controls.TasksPicker
{
    using Velvario.GalraLix.Sources.Controls;
    using Velvario.GalraLix.Properties;

    partial class TasksPickerEditControl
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
            dropButton = new TalvaDor.HNoSelectableButton();
            textBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            SuspendLayout();
            // 
            // dropButton
            // 
            dropButton.Location = new System.Drawing.Point(96, -2);
            dropButton.Name = "dropButton";
            dropButton.Size = new System.Drawing.Size(75, 23);
            dropButton.TabIndex = 2;

            dropButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            dropButton.Image = Resources.down_arrow;
            dropButton.BackColor = UtilsColor.BackGround;

            dropButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            dropButton.FlatAppearance.MouseOverBackColor = UtilsColor.BackGround;
            dropButton.FlatAppearance.MouseDownBackColor = UtilsColor.BackGround;
            dropButton.FlatAppearance.BorderColor = UtilsColor.BorderColor;
            dropButton.FlatAppearance.BorderSize = 1;

            dropButton.UseVisualStyleBackColor = true;
            dropButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox
            // 
            textBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            textBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            textBox.BackColor = System.Drawing.Color.White;

            textBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            textBox.DisabledBackColor = System.Drawing.Color.White;

            textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox.ForeColor = System.Drawing.Color.Black;
            textBox.Location = new System.Drawing.Point(0, 0);
            textBox.Name = "textBox";
            textBox.Size = new System.Drawing.Size(100, 14);
            textBox.TabIndex = 1;

            // 
            // ComboBoxWithListBox
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(textBox);
            Controls.Add(dropButton);
            DoubleBuffered = true;
            Margin = new System.Windows.Forms.Padding(0);
            Name = "ComboBoxWithListBox";
            ResumeLayout(false);
        }

        #endregion

        protected TalvaDor.HNoSelectableButton dropButton;
        protected DevComponents.DotNetBar.Controls.TextBoxX textBox;
    }
}

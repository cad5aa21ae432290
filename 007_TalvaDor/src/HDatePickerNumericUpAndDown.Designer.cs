namespace TalvaDor
{
	partial class HDatePickerNumericUpAndDown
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

		private void InitializeComponent()
		{
			this.decrementButton = new HButton();
			this.numberTextBox = new HTextBox();
			this.incrementButton = new HButton();
			this.SuspendLayout();
			// 
			// decrementButton
			// 
			this.decrementButton.BackColor = System.Drawing.Color.White;
			this.decrementButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.decrementButton.FlatAppearance.BorderSize = 0;
			this.decrementButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.decrementButton.ForeColor = HUtils.ForeColorHeaderButton;
			this.decrementButton.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.decrementButton.Location = new System.Drawing.Point(0, 39);
			this.decrementButton.Margin = new System.Windows.Forms.Padding(0);
			this.decrementButton.MinimumSize = new System.Drawing.Size(31, 18);
			this.decrementButton.Name = "decrementButton";
			this.decrementButton.Size = new System.Drawing.Size(31, 18);
			this.decrementButton.TabIndex = 6;
			this.decrementButton.Text = "▼";
			this.decrementButton.UseVisualStyleBackColor = false;
			// 
			// numberTextBox
			// 
			this.numberTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numberTextBox.Location = new System.Drawing.Point(0, 18);
			this.numberTextBox.MaxLength = 2;
			this.numberTextBox.Name = "numberTextBox";
			this.numberTextBox.Size = new System.Drawing.Size(32, 27);
			this.numberTextBox.TabIndex = 5;
			this.numberTextBox.Text = "88";
			this.numberTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// incrementButton
			// 
			this.incrementButton.BackColor = System.Drawing.Color.White;
			this.incrementButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.incrementButton.FlatAppearance.BorderSize = 0;
			this.incrementButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.incrementButton.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.incrementButton.ForeColor = HUtils.ForeColorHeaderButton;
			this.incrementButton.Location = new System.Drawing.Point(0, 0);
			this.incrementButton.Margin = new System.Windows.Forms.Padding(0);
			this.incrementButton.MinimumSize = new System.Drawing.Size(31, 18);
			this.incrementButton.Name = "incrementButton";
			this.incrementButton.Size = new System.Drawing.Size(31, 18);
			this.incrementButton.TabIndex = 4;
			this.incrementButton.Text = "▲";
			this.incrementButton.UseVisualStyleBackColor = false;
			// 
			// HDatePickerNumericUpAndDown
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.Controls.Add(this.decrementButton);
			this.Controls.Add(this.numberTextBox);
			this.Controls.Add(this.incrementButton);
			this.Name = "NumericUpAndDown";
			this.Size = new System.Drawing.Size(35, 60);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public HButton decrementButton;
		private HTextBox numberTextBox;
		public HButton incrementButton;
	}
}

/*
 * Builds a box titled with the product name, with a bold headline and a message label shown only
 * when the message is not empty. Each button's handler closes the box and then runs the caller's
 * action, skipping it when that action is null. The two buttons also carry DialogResult OK and
 * Cancel, so a caller using ShowDialog can tell which one was pressed.
 */
using TalvaDor;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms
{
    /// <summary>
    /// A message box with a headline, an optional text under it and two buttons named by the
    /// caller. A button closes the box and then runs its action; closing the box otherwise runs
    /// neither.
    /// </summary>
    public class CustomMessageBoxWithTwoButtons : Form
    {
        private System.ComponentModel.IContainer components = null;
        private HLabel titleLabel;
        private HLabel messageLabel;
        private HButton firstButton;
        private HButton secondButton;
        private readonly Action m_FirstAction;
        private readonly Action m_SecondAction;

        public CustomMessageBoxWithTwoButtons(string title, string message, string firstButtonText, string secondButtonText, Action firstAction, Action secondAction = null)
        {
            m_FirstAction = firstAction;
            // Optional; when it is null, the second button only closes the box.
            m_SecondAction = secondAction;
            InitializeComponent();

            Text = Global.ProductName;
            titleLabel.Text = title;
            messageLabel.Text = message;
            messageLabel.Visible = !string.IsNullOrEmpty(message);
            firstButton.Text = firstButtonText;
            secondButton.Text = secondButtonText;
        }

        private void firstButton_Click(object sender, EventArgs e)
        {
            // Close is called before the action, so the action runs after the box has been asked
            // to close.
            Close();
            m_FirstAction?.Invoke();
        }

        private void secondButton_Click(object sender, EventArgs e)
        {
            Close();
            m_SecondAction?.Invoke();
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
            titleLabel = new HLabel();
            messageLabel = new HLabel();
            firstButton = new HButton();
            secondButton = new HButton();
            SuspendLayout();
            // 
            // titleLabel
            // 
            titleLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            titleLabel.Location = new Point(12, 12);
            titleLabel.Name = "titleLabel";
            titleLabel.Size = new Size(400, 40);
            titleLabel.TabIndex = 0;
            // 
            // messageLabel
            // 
            messageLabel.Font = new Font("Microsoft Sans Serif", 8.25F);
            messageLabel.Location = new Point(12, 55);
            messageLabel.Name = "messageLabel";
            messageLabel.Size = new Size(400, 40);
            messageLabel.TabIndex = 1;
            // 
            // firstButton
            // 
            firstButton.DialogResult = DialogResult.OK;
            firstButton.Font = new Font("Microsoft Sans Serif", 8.25F);
            firstButton.Location = new Point(176, 106);
            firstButton.Name = "firstButton";
            firstButton.Size = new Size(115, 23);
            firstButton.TabIndex = 2;
            firstButton.UseVisualStyleBackColor = true;
            firstButton.Click += new EventHandler(firstButton_Click);
            // 
            // secondButton
            // 
            secondButton.DialogResult = DialogResult.Cancel;
            secondButton.Font = new Font("Microsoft Sans Serif", 8.25F);
            secondButton.Location = new Point(297, 106);
            secondButton.Name = "secondButton";
            secondButton.Size = new Size(115, 23);
            secondButton.TabIndex = 3;
            secondButton.UseVisualStyleBackColor = true;
            secondButton.Click += new EventHandler(secondButton_Click);
            // 
            // CustomMessageBoxWithTwoButtons
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(424, 141);
            Controls.Add(titleLabel);
            Controls.Add(messageLabel);
            Controls.Add(firstButton);
            Controls.Add(secondButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CustomMessageBoxWithTwoButtons";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}

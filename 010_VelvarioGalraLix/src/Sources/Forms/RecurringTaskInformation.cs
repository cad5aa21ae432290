/*
 * Builds the controls, then replaces their English designer text with strings from the task file's
 * language table, and for an existing task fills the name box and the read-only value labels from
 * the task. The task passed in is kept for the dialog's life: SetLanguage reads its file's
 * language, and the OK handler writes the name back into it and flags the application as changed.
 * Enter triggers OK, and Escape closes with Cancel, leaving the task untouched.
 */
using TalvaDor;
using System;
using System.Linq;
using System.Windows.Forms;
using ValdeTra.Mpp;

namespace Velvario.GalraLix.Sources.Forms
{
    /// <summary>
    /// A recurring task: its name, how it repeats, its occurrences and the dates they span. For an
    /// existing task the boxes start from the task; OK renames it when a new name was typed.
    /// </summary>
    public class RecurringTaskInformation : Form
    {
        private System.ComponentModel.IContainer components = null;
        private HLabel nameLabel;
        private HTextBox nameTextBox;
        private HLabel recurrenceLabel;
        private HLabel recurrenceValueLabel;
        private HLabel occurrencesLabel;
        private HLabel occurrencesValueLabel;
        private HLabel startLabel;
        private HLabel startValueLabel;
        private HLabel finishLabel;
        private HLabel finishValueLabel;
        private HButton okButton;
        private HButton cancelButton;
        private readonly Task m_Task;

        public RecurringTaskInformation(Task task, bool existingTask)
        {
            // Stored before SetLanguage runs, because SetLanguage reads the language through it.
            m_Task = task;
            InitializeComponent();
            // Must follow InitializeComponent, which creates the labels this writes to.
            SetLanguage();

            if (existingTask)
            {
                nameTextBox.Text = task.Name;
                // A missing recurrence, start or finish shows as an empty label.
                recurrenceValueLabel.Text = task.RecurringTask?.Name ?? string.Empty;
                // The occurrences are the recurring summary's subtasks.
                occurrencesValueLabel.Text = task.ParentFile.AllTasks.Cast<Task>().Count(t => t.ParentTask == task).ToString();
                startValueLabel.Text = task.Start?.ToString() ?? string.Empty;
                finishValueLabel.Text = task.Finish?.ToString() ?? string.Empty;
            }
        }

        private void SetLanguage()
        {
            Lang lang = m_Task.ParentFile.Lang;
            Text = lang.ValueForKey("kRecurringTaskInfo_Title");
            nameLabel.Text = lang.ValueForKey("kFRMTaskInfo_Name");
            recurrenceLabel.Text = lang.ValueForKey("kRecurringTaskInfo_Recurrence");
            occurrencesLabel.Text = lang.ValueForKey("kRecurringTaskInfo_Occurrences");
            startLabel.Text = lang.ValueForKey("kRecurringTaskInfo_Start");
            finishLabel.Text = lang.ValueForKey("kRecurringTaskInfo_Finish");
            okButton.Text = lang.ValueForKey("kOK");
            cancelButton.Text = lang.ValueForKey("kCancel");
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // An empty box never clears the name, and retyping the same name neither writes the
            // field nor flags a change.
            if (nameTextBox.Text.Length > 0 && nameTextBox.Text != m_Task.Name)
            {
                // Field 14 is the task name.
                m_Task.SetField(14, nameTextBox.Text);
                Global.app.changesWereMade = true;
            }
            // Set before Close so that the caller of ShowDialog sees OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private HLabel NewLabel(string name, string text, int x, int y, int width, int tabIndex)
        {
            // Every label shares one font and a 20-pixel height; value labels sit at x 115, in
            // line with the name box.
            return new HLabel
            {
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F),
                Location = new System.Drawing.Point(x, y),
                Name = name,
                Size = new System.Drawing.Size(width, 20),
                TabIndex = tabIndex,
                Text = text,
            };
        }

        /// <summary>
        /// Tab order runs name label 0, name box 1, then the label pairs 2 to 9, OK 10 and Cancel
        /// 11.
        /// </summary>
        private void InitializeComponent()
        {
            nameLabel = NewLabel("nameLabel", "Name:", 12, 15, 100, 0);
            nameTextBox = new HTextBox();
            recurrenceLabel = NewLabel("recurrenceLabel", "Recurrence:", 12, 45, 100, 2);
            recurrenceValueLabel = NewLabel("recurrenceValueLabel", string.Empty, 115, 45, 260, 3);
            occurrencesLabel = NewLabel("occurrencesLabel", "Occurrences:", 12, 70, 100, 4);
            occurrencesValueLabel = NewLabel("occurrencesValueLabel", string.Empty, 115, 70, 260, 5);
            startLabel = NewLabel("startLabel", "Start:", 12, 95, 100, 6);
            startValueLabel = NewLabel("startValueLabel", string.Empty, 115, 95, 260, 7);
            finishLabel = NewLabel("finishLabel", "Finish:", 12, 120, 100, 8);
            finishValueLabel = NewLabel("finishValueLabel", string.Empty, 115, 120, 260, 9);
            okButton = new HButton();
            cancelButton = new HButton();
            SuspendLayout();
            // 
            // nameTextBox
            // 
            nameTextBox.Location = new System.Drawing.Point(115, 12);
            nameTextBox.Name = "nameTextBox";
            nameTextBox.Size = new System.Drawing.Size(260, 20);
            nameTextBox.TabIndex = 1;
            // 
            // okButton
            // 
            okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            okButton.Location = new System.Drawing.Point(219, 155);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 10;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            cancelButton.Location = new System.Drawing.Point(300, 155);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 11;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // RecurringTaskInformation
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(387, 190);
            Controls.Add(nameLabel);
            Controls.Add(nameTextBox);
            Controls.Add(recurrenceLabel);
            Controls.Add(recurrenceValueLabel);
            Controls.Add(occurrencesLabel);
            Controls.Add(occurrencesValueLabel);
            Controls.Add(startLabel);
            Controls.Add(startValueLabel);
            Controls.Add(finishLabel);
            Controls.Add(finishValueLabel);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RecurringTaskInformation";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Recurring Task Information";
            ResumeLayout(false);
        }
    }
}

/*
 * Copies a Task's name, duration, percent complete, start, finish and notes into controls,
 * remembering the dates as shown. On OK it compares each control with the task and writes only the
 * differing values through SetField, using numbered field codes. A write that throws stops the
 * rest and shows its message. Only a full pass marks the project as changed and may refresh the
 * active view.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using TalvaDor;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.Forms
{
    /// <summary>
    /// Edits a task's general fields (name, duration, % complete, start, finish) and its notes.
    /// OK writes the fields that were changed, in that order through the task's SetField, so a
    /// value the task refuses keeps the dialog open with the error shown.
    /// </summary>
    public class TaskInfo : Form
    {
        private readonly Task m_Task;
        private readonly bool m_RefreshView;
        /// <summary>
        /// These are the dates as first displayed after clamping, so an untouched picker is never
        /// written back, even when ClampDate replaced the task's own date.
        /// </summary>
        private readonly DateTime m_ShownStart;
        private readonly DateTime m_ShownFinish;

        private HTabControl tabControl;
        private TabPage tabPageGeneral;
        private TabPage tabPageNotes;
        private HLabel labelName;
        private HTextBox textBoxName;
        private HLabel labelDuration;
        private HTextBox textBoxDuration;
        private HLabel labelPercentComplete;
        private NumericUpDown upDownPercentComplete;
        private HLabel labelStart;
        private DateTimePicker datePickerStart;
        private HLabel labelFinish;
        private DateTimePicker datePickerFinish;
        private HRichTextBox richTextBoxNotes;
        private HButton buttonOK;
        private HButton buttonCancel;

        /// <summary>
        /// Opens on the given tab; the notes tab for Notes, the general tab for any other. With
        /// refreshView the active view is redrawn after OK.
        /// </summary>
        public TaskInfo(Task task, TaskInfoEnum tab = TaskInfoEnum.General, bool refreshView = true)
        {
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            m_Task = task;
            m_RefreshView = refreshView;

            InitializeComponent();
            SetLanguage();

            textBoxName.Text = task.Name;
            textBoxDuration.Text = task.Duration.ToString();
            // NumericUpDown throws when given a value outside its range, here the default 0 to
            // 100, so a stored 120 shows as 100 and -5 as 0.
            upDownPercentComplete.Value = Math.Max(0, Math.Min(100, task.PercentComplete.Percent));
            datePickerStart.Value = m_ShownStart = ClampDate(task.Start.Date);
            datePickerFinish.Value = m_ShownFinish = ClampDate(task.Finish.Date);
            // Notes are kept as RTF; plain text from a file is shown as it is.
            try
            {
                richTextBoxNotes.Rtf = task.Notes ?? string.Empty;
            }
            catch (ArgumentException)
            {
                richTextBoxNotes.Text = task.Notes;
            }
            // Reset after loading so that loading the notes doesn't count as an edit; notes are
            // written on OK only when the user changed them.
            richTextBoxNotes.Modified = false;

            tabControl.SelectedTab = tab == TaskInfoEnum.Notes ? tabPageNotes : tabPageGeneral;
        }

        private static DateTime ClampDate(DateTime date)
        {
            // A date earlier than the picker accepts would make the picker throw, so it is shown
            // as today instead.
            return date < DateTimePicker.MinimumDateTime ? DateTime.Today : date;
        }

        private void SetLanguage()
        {
            Text = Global.lang.ValueForKey("kFRMTaskInfo");
            tabPageGeneral.Text = Global.lang.ValueForKey("kFRMTaskInfo_General");
            tabPageNotes.Text = Global.lang.ValueForKey("kFRMTaskInfo_Notes");
            labelName.Text = Global.lang.ValueForKey("kFRMTaskInfo_Name");
            labelDuration.Text = Global.lang.ValueForKey("kFRMTaskInfo_Duration");
            labelPercentComplete.Text = Global.lang.ValueForKey("kFRMTaskInfo_PercentComplete");
            labelStart.Text = Global.lang.ValueForKey("kFRMTaskInfo_Gen_Start");
            labelFinish.Text = Global.lang.ValueForKey("kFRMTaskInfo_Gen_Finish");
            buttonOK.Text = Global.lang.ValueForKey("kOK");
            buttonCancel.Text = Global.lang.ValueForKey("kCancel");
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Each check reads the task as the writes above it left it.
                if (textBoxName.Text != m_Task.Name)
                {
                    m_Task.SetField(14, textBoxName.Text);
                }
                // Duration is compared as text, so text left as shown matches the task's own
                // string form and is not written back.
                if (textBoxDuration.Text != m_Task.Duration.ToString())
                {
                    m_Task.SetField(29, textBoxDuration.Text);
                }
                if (upDownPercentComplete.Value != m_Task.PercentComplete.Percent)
                {
                    // The decimal is written as text in the current culture.
                    m_Task.SetField(32, upDownPercentComplete.Value.ToString(CultureInfo.CurrentCulture));
                }
                // Start goes first, as a new start keeps the duration and moves the finish. The
                // dates are written when changed in the dialog, not when the edits above moved them.
                if (datePickerStart.Value != m_ShownStart)
                {
                    m_Task.SetField(35, datePickerStart.Value.ToString(CultureInfo.CurrentCulture));
                }
                if (datePickerFinish.Value != m_ShownFinish)
                {
                    m_Task.SetField(36, datePickerFinish.Value.ToString(CultureInfo.CurrentCulture));
                }
                if (richTextBoxNotes.Modified)
                {
                    m_Task.SetField(94, richTextBoxNotes.Rtf);
                }
            }
            catch (Exception exception)
            {
                // Writes made before the one that threw are not undone here, and the dialog stays
                // open so the value can be corrected.
                HMessageBox.Show(this, exception.Message, Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // This is reached only when every write succeeded.
            Global.app.changesWereMade = true;
            if (m_RefreshView && Global.app.activeView != null)
            {
                Global.app.activeView.RefreshScreen(false);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Both pickers use the current culture's short date and time pattern, and the notes box
        /// fills its tab.
        /// </summary>
        private void InitializeComponent()
        {
            tabControl = new HTabControl();
            tabPageGeneral = new TabPage();
            tabPageNotes = new TabPage();
            labelName = new HLabel();
            textBoxName = new HTextBox();
            labelDuration = new HLabel();
            textBoxDuration = new HTextBox();
            labelPercentComplete = new HLabel();
            upDownPercentComplete = new NumericUpDown();
            labelStart = new HLabel();
            datePickerStart = new DateTimePicker();
            labelFinish = new HLabel();
            datePickerFinish = new DateTimePicker();
            richTextBoxNotes = new HRichTextBox();
            buttonOK = new HButton();
            buttonCancel = new HButton();
            tabControl.SuspendLayout();
            tabPageGeneral.SuspendLayout();
            tabPageNotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)upDownPercentComplete).BeginInit();
            SuspendLayout();
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabPageGeneral);
            tabControl.Controls.Add(tabPageNotes);
            tabControl.Location = new System.Drawing.Point(12, 12);
            tabControl.Name = "tabControl";
            tabControl.Size = new System.Drawing.Size(460, 230);
            tabControl.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            tabPageGeneral.Controls.Add(labelName);
            tabPageGeneral.Controls.Add(textBoxName);
            tabPageGeneral.Controls.Add(labelDuration);
            tabPageGeneral.Controls.Add(textBoxDuration);
            tabPageGeneral.Controls.Add(labelPercentComplete);
            tabPageGeneral.Controls.Add(upDownPercentComplete);
            tabPageGeneral.Controls.Add(labelStart);
            tabPageGeneral.Controls.Add(datePickerStart);
            tabPageGeneral.Controls.Add(labelFinish);
            tabPageGeneral.Controls.Add(datePickerFinish);
            tabPageGeneral.Name = "tabPageGeneral";
            tabPageGeneral.Text = "General";
            tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // labelName
            // 
            labelName.AutoSize = true;
            labelName.Location = new System.Drawing.Point(10, 18);
            labelName.Name = "labelName";
            labelName.Text = "Name:";
            // 
            // textBoxName
            // 
            textBoxName.Location = new System.Drawing.Point(110, 15);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new System.Drawing.Size(330, 20);
            textBoxName.TabIndex = 0;
            // 
            // labelDuration
            // 
            labelDuration.AutoSize = true;
            labelDuration.Location = new System.Drawing.Point(10, 53);
            labelDuration.Name = "labelDuration";
            labelDuration.Text = "Duration:";
            // 
            // textBoxDuration
            // 
            textBoxDuration.Location = new System.Drawing.Point(110, 50);
            textBoxDuration.Name = "textBoxDuration";
            textBoxDuration.Size = new System.Drawing.Size(120, 20);
            textBoxDuration.TabIndex = 1;
            // 
            // labelPercentComplete
            // 
            labelPercentComplete.AutoSize = true;
            labelPercentComplete.Location = new System.Drawing.Point(250, 53);
            labelPercentComplete.Name = "labelPercentComplete";
            labelPercentComplete.Text = "% Complete:";
            // 
            // upDownPercentComplete
            // 
            upDownPercentComplete.Location = new System.Drawing.Point(350, 50);
            upDownPercentComplete.Name = "upDownPercentComplete";
            upDownPercentComplete.Size = new System.Drawing.Size(90, 20);
            upDownPercentComplete.TabIndex = 2;
            // 
            // labelStart
            // 
            labelStart.AutoSize = true;
            labelStart.Location = new System.Drawing.Point(10, 88);
            labelStart.Name = "labelStart";
            labelStart.Text = "Start:";
            // 
            // datePickerStart
            // 
            datePickerStart.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            datePickerStart.Format = DateTimePickerFormat.Custom;
            datePickerStart.Location = new System.Drawing.Point(110, 85);
            datePickerStart.Name = "datePickerStart";
            datePickerStart.Size = new System.Drawing.Size(150, 20);
            datePickerStart.TabIndex = 3;
            // 
            // labelFinish
            // 
            labelFinish.AutoSize = true;
            labelFinish.Location = new System.Drawing.Point(10, 123);
            labelFinish.Name = "labelFinish";
            labelFinish.Text = "Finish:";
            // 
            // datePickerFinish
            // 
            datePickerFinish.CustomFormat = datePickerStart.CustomFormat;
            datePickerFinish.Format = DateTimePickerFormat.Custom;
            datePickerFinish.Location = new System.Drawing.Point(110, 120);
            datePickerFinish.Name = "datePickerFinish";
            datePickerFinish.Size = new System.Drawing.Size(150, 20);
            datePickerFinish.TabIndex = 4;
            // 
            // tabPageNotes
            // 
            tabPageNotes.Controls.Add(richTextBoxNotes);
            tabPageNotes.Name = "tabPageNotes";
            tabPageNotes.Text = "Notes";
            tabPageNotes.UseVisualStyleBackColor = true;
            // 
            // richTextBoxNotes
            // 
            richTextBoxNotes.Dock = DockStyle.Fill;
            richTextBoxNotes.Name = "richTextBoxNotes";
            richTextBoxNotes.TabIndex = 0;
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(316, 252);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(397, 252);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            // 
            // TaskInfo
            // 
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(484, 287);
            Controls.Add(tabControl);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TaskInfo";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Task Information";
            tabControl.ResumeLayout(false);
            tabPageGeneral.ResumeLayout(false);
            tabPageGeneral.PerformLayout();
            tabPageNotes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)upDownPercentComplete).EndInit();
            ResumeLayout(false);
        }
    }
}

/*
 * Shows notes in a rich text box and hands back the edited text as RTF. The caller passes the
 * notes in, shows the dialog and reads NotesRtf when it returns OK.
 */
using System;
using System.Windows.Forms;
using TalvaDor;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Forms
{
    /// <summary>
    /// Edits a task's notes; after OK the caller reads them from NotesRtf.
    /// </summary>
    public class Notes : Form
    {
        private HRichTextBox richTextBoxNotes;
        private HButton buttonOK;
        private HButton buttonCancel;

        public Notes(string notes)
        {
            // Load fires on first show, so the dialog is tracked only when it is displayed, not
            // when it is built.
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            InitializeComponent();
            SetLanguage();
            // Notes are kept as RTF; plain text from a file is shown as it is.
            try
            {
                richTextBoxNotes.Rtf = notes ?? string.Empty;
            }
            catch (ArgumentException)
            {
                // The Rtf setter throws ArgumentException on text that is not RTF.
                richTextBoxNotes.Text = notes;
            }
        }

        /// <summary>
        /// Always RTF, so plain text loaded through Text comes back converted.
        /// </summary>
        public string NotesRtf => richTextBoxNotes.Rtf;

        private void SetLanguage()
        {
            Text = Global.lang.ValueForKey("kFRMTaskInfo_Notes");
            buttonOK.Text = Global.lang.ValueForKey("kOK");
            buttonCancel.Text = Global.lang.ValueForKey("kCancel");
        }

        private void InitializeComponent()
        {
            richTextBoxNotes = new HRichTextBox();
            buttonOK = new HButton();
            buttonCancel = new HButton();
            SuspendLayout();
            // 
            // richTextBoxNotes
            // 
            richTextBoxNotes.Location = new System.Drawing.Point(12, 12);
            richTextBoxNotes.Name = "richTextBoxNotes";
            richTextBoxNotes.Size = new System.Drawing.Size(420, 220);
            richTextBoxNotes.TabIndex = 0;
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(276, 242);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(357, 242);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            // 
            // Notes
            // 
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(444, 277);
            Controls.Add(richTextBoxNotes);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Notes";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Notes";
            ResumeLayout(false);
        }
    }
}

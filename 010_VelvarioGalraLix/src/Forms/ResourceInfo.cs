/*
 * Copies a resource's values into the edit boxes when built, lets the user change them, and on OK
 * writes back only what differs from the resource. Name, group and the field read by
 * GetResourceFieldText go through SetField with numeric field codes. Initials are assigned
 * directly, and notes only when the rich text box was edited. After a successful write it marks
 * the application changed and refreshes the active view; any exception instead shows its message
 * and keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using TalvaDor;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.Forms
{
    /// <summary>
    /// Edits a resource's general fields (name, group, max. units, initials) and its notes. OK
    /// writes the fields that were changed through the resource's SetField, so a value the
    /// resource refuses keeps the dialog open with the error shown.
    /// </summary>
    public class ResourceInfo : Form
    {
        /// <summary>
        /// The resource being edited; changes are written straight into it, not into a copy.
        /// </summary>
        private readonly Resource m_Resource;

        private HTabControl tabControl;
        private TabPage tabPageGeneral;
        private TabPage tabPageNotes;
        private HLabel labelName;
        private HTextBox textBoxName;
        private HLabel labelInitials;
        private HTextBox textBoxInitials;
        private HLabel labelGroup;
        private HTextBox textBoxGroup;
        private HLabel labelMaxUnits;
        private HTextBox textBoxMaxUnits;
        private HRichTextBox richTextBoxNotes;
        private HButton buttonOK;
        private HButton buttonCancel;

        /// <summary>
        /// Opens on the notes tab for Notes, the general tab for any other.
        /// </summary>
        public ResourceInfo(Resource resource, ResourceInfoEnum tab = ResourceInfoEnum.General)
        {
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            m_Resource = resource;

            InitializeComponent();
            SetLanguage();

            textBoxName.Text = resource.Name;
            textBoxInitials.Text = resource.Initials;
            textBoxGroup.Text = resource.Group;
            // buttonOK_Click repeats this exact call to tell whether the text was edited, so both
            // calls must stay alike.
            textBoxMaxUnits.Text = resource.GetResourceFieldText(4, 0, Global.lang);
            // Notes are kept as RTF; plain text from a file is shown as it is.
            try
            {
                richTextBoxNotes.Rtf = resource.Notes ?? string.Empty;
            }
            catch (ArgumentException)
            {
                richTextBoxNotes.Text = resource.Notes;
            }
            // Reset after loading so that only the user's edits make buttonOK_Click rewrite the
            // notes.
            richTextBoxNotes.Modified = false;

            tabControl.SelectedTab = tab == ResourceInfoEnum.Notes ? tabPageNotes : tabPageGeneral;
        }

        private void SetLanguage()
        {
            Text = Global.lang.ValueForKey("kFRMResourceInfo");
            tabPageGeneral.Text = Global.lang.ValueForKey("kFRMTaskInfo_General");
            tabPageNotes.Text = Global.lang.ValueForKey("kFRMTaskInfo_Notes");
            labelName.Text = Global.lang.ValueForKey("kFRMTaskInfo_Name");
            labelInitials.Text = Global.lang.ValueForKey("kFRMResourceInfo_Initials");
            labelGroup.Text = Global.lang.ValueForKey("kFRMResourceInfo_Group");
            labelMaxUnits.Text = Global.lang.ValueForKey("kFRMResourceInfo_MaxUnits");
            buttonOK.Text = Global.lang.ValueForKey("kOK");
            buttonCancel.Text = Global.lang.ValueForKey("kCancel");
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (textBoxName.Text != m_Resource.Name)
                {
                    m_Resource.SetField(1, textBoxName.Text);
                }
                // A null group shows as an empty text box, so null and empty compare as equal
                // here.
                if (textBoxGroup.Text != (m_Resource.Group ?? string.Empty))
                {
                    m_Resource.SetField(3, textBoxGroup.Text);
                }
                if (textBoxMaxUnits.Text != m_Resource.GetResourceFieldText(4, 0, Global.lang))
                {
                    m_Resource.SetField(4, textBoxMaxUnits.Text);
                }
                // Initials are assigned every time, changed or not, and without SetField.
                m_Resource.Initials = textBoxInitials.Text;
                if (richTextBoxNotes.Modified)
                {
                    m_Resource.Notes = richTextBoxNotes.Rtf;
                }
            }
            catch (Exception exception)
            {
                // Writes made before the one that threw are not undone; the dialog stays open so
                // the user can correct the value.
                HMessageBox.Show(this, exception.Message, Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reached only when every write succeeded.
            Global.app.changesWereMade = true;
            Global.app.activeView?.RefreshScreen(false);
            // OK has no DialogResult, so the dialog closes only here.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            tabControl = new HTabControl();
            tabPageGeneral = new TabPage();
            tabPageNotes = new TabPage();
            labelName = new HLabel();
            textBoxName = new HTextBox();
            labelInitials = new HLabel();
            textBoxInitials = new HTextBox();
            labelGroup = new HLabel();
            textBoxGroup = new HTextBox();
            labelMaxUnits = new HLabel();
            textBoxMaxUnits = new HTextBox();
            richTextBoxNotes = new HRichTextBox();
            buttonOK = new HButton();
            buttonCancel = new HButton();
            tabControl.SuspendLayout();
            tabPageGeneral.SuspendLayout();
            tabPageNotes.SuspendLayout();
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
            tabPageGeneral.Controls.Add(labelInitials);
            tabPageGeneral.Controls.Add(textBoxInitials);
            tabPageGeneral.Controls.Add(labelGroup);
            tabPageGeneral.Controls.Add(textBoxGroup);
            tabPageGeneral.Controls.Add(labelMaxUnits);
            tabPageGeneral.Controls.Add(textBoxMaxUnits);
            tabPageGeneral.Name = "tabPageGeneral";
            tabPageGeneral.Text = "General";
            tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // labelName
            // 
            labelName.AutoSize = true;
            labelName.Location = new System.Drawing.Point(10, 18);
            labelName.Name = "labelName";
            // 
            // textBoxName
            // 
            textBoxName.Location = new System.Drawing.Point(110, 15);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new System.Drawing.Size(330, 20);
            textBoxName.TabIndex = 0;
            // 
            // labelInitials
            // 
            labelInitials.AutoSize = true;
            labelInitials.Location = new System.Drawing.Point(10, 53);
            labelInitials.Name = "labelInitials";
            // 
            // textBoxInitials
            // 
            textBoxInitials.Location = new System.Drawing.Point(110, 50);
            textBoxInitials.Name = "textBoxInitials";
            textBoxInitials.Size = new System.Drawing.Size(120, 20);
            textBoxInitials.TabIndex = 1;
            // 
            // labelGroup
            // 
            labelGroup.AutoSize = true;
            labelGroup.Location = new System.Drawing.Point(10, 88);
            labelGroup.Name = "labelGroup";
            // 
            // textBoxGroup
            // 
            textBoxGroup.Location = new System.Drawing.Point(110, 85);
            textBoxGroup.Name = "textBoxGroup";
            textBoxGroup.Size = new System.Drawing.Size(330, 20);
            textBoxGroup.TabIndex = 2;
            // 
            // labelMaxUnits
            // 
            labelMaxUnits.AutoSize = true;
            labelMaxUnits.Location = new System.Drawing.Point(10, 123);
            labelMaxUnits.Name = "labelMaxUnits";
            // 
            // textBoxMaxUnits
            // 
            textBoxMaxUnits.Location = new System.Drawing.Point(110, 120);
            textBoxMaxUnits.Name = "textBoxMaxUnits";
            textBoxMaxUnits.Size = new System.Drawing.Size(120, 20);
            textBoxMaxUnits.TabIndex = 3;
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
            // ResourceInfo
            // 
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(484, 287);
            Controls.Add(tabControl);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ResourceInfo";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Resource Information";
            tabControl.ResumeLayout(false);
            tabPageGeneral.ResumeLayout(false);
            tabPageGeneral.PerformLayout();
            tabPageNotes.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

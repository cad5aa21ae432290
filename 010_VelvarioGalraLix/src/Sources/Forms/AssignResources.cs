using TalvaDor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdeTra.Mpp;

namespace Velvario.GalraLix.Sources.Forms
{
    /// <summary>
    /// Picks the project's resources that work on the tasks given. A resource starts ticked when
    /// it is assigned to every one of them; OK assigns exactly the ticked resources to each task.
    /// </summary>
    public class AssignResources : Form
    {
        private System.ComponentModel.IContainer components = null;
        private HLabel infoTextLabel;
        private CheckedListBox resourcesListBox;
        private HButton okButton;
        private HButton cancelButton;
        private readonly MPPFile m_File;
        private readonly List<Task> m_Tasks;
        private readonly List<Resource> m_Resources;

        public AssignResources(MPPFile file, IEnumerable tasks)
        {
            m_File = file;
            m_Tasks = tasks.Cast<Task>().ToList();
            m_Resources = file.GetAllResources().Cast<Resource>().Where(r => !r.IsNull && !string.IsNullOrEmpty(r.Name)).ToList();
            InitializeComponent();
            SetLanguage();

            foreach (Resource resource in m_Resources)
            {
                bool assignedToAll = m_Tasks.Count > 0 && m_Tasks.All(task => task.ResourceAssignments.Cast<ResourceAssignment>().Any(a => a.Resource == resource));
                resourcesListBox.Items.Add(resource.Name, assignedToAll);
            }
        }

        private void SetLanguage()
        {
            Text = m_File.Lang.ValueForKey("kAssignResources_Title");
            infoTextLabel.Text = m_File.Lang.ValueForKey("kAssignResources_Info");
            okButton.Text = m_File.Lang.ValueForKey("kOK");
            cancelButton.Text = m_File.Lang.ValueForKey("kCancel");
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string names = string.Join(",", resourcesListBox.CheckedIndices.Cast<int>().Select(i => m_Resources[i].Name));
            foreach (Task task in m_Tasks)
            {
                // Field 49 is Resource Names: the task's assignments become the resources named.
                task.SetField(49, names);
            }
            Global.app.changesWereMade = true;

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

        private void InitializeComponent()
        {
            infoTextLabel = new HLabel();
            resourcesListBox = new CheckedListBox();
            okButton = new HButton();
            cancelButton = new HButton();
            SuspendLayout();
            // 
            // infoTextLabel
            // 
            infoTextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            infoTextLabel.Location = new System.Drawing.Point(12, 12);
            infoTextLabel.Name = "infoTextLabel";
            infoTextLabel.Size = new System.Drawing.Size(360, 20);
            infoTextLabel.TabIndex = 0;
            infoTextLabel.Text = "Resources:";
            // 
            // resourcesListBox
            // 
            resourcesListBox.CheckOnClick = true;
            resourcesListBox.FormattingEnabled = true;
            resourcesListBox.Location = new System.Drawing.Point(12, 35);
            resourcesListBox.Name = "resourcesListBox";
            resourcesListBox.Size = new System.Drawing.Size(360, 214);
            resourcesListBox.TabIndex = 1;
            // 
            // okButton
            // 
            okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            okButton.Location = new System.Drawing.Point(216, 261);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 2;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            cancelButton.Location = new System.Drawing.Point(297, 261);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // AssignResources
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(384, 296);
            Controls.Add(infoTextLabel);
            Controls.Add(resourcesListBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AssignResources";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Assign Resources";
            ResumeLayout(false);
        }
    }
}

/*
 * Shows a dialog for keeping a list of field groups, each a named set of task or resource columns
 * that a password unlocks when the project is protected, read from and written back to the
 * MPPFile's RestrictionManager. The constructor builds the controls, fills the list from
 * AllowEditFieldGroups and wires the buttons. New, Modify and Delete change only the list rows,
 * each row carrying its FieldGroupModel in Tag. OK copies the models in row order back to
 * AllowEditFieldGroups. Protect Project closes with OK but sets ShowProtectEditing instead of
 * saving the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velvario.GalraLix.Controls.GridPanel;
using Velvario.GalraLix.src.Utils;
using Velvario.GalraLix.Utils;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;
using ValdeTra.support.RestrictProjectEditing.Model;
using TalvaDor;
using UPSClient_PCL.Funks;

namespace Velvario.GalraLix.src.Forms.RestrictProjectEditing.AllowEditFields
{
    /// <summary>
    /// Allow Users to Edit Fields Dialog.
    /// </summary>
    public class AllowEditFieldsDialog : Form
    {
        /// <summary>
        /// Project whose RestrictionManager supplies the initial groups and receives the edited
        /// list, and whose column titles name the fields.
        /// </summary>
        private readonly MPPFile _mFile;
        /// <summary>
        /// Set to true only by the Protect Project button; since OK also ends with DialogResult.OK,
        /// this flag is what tells the two endings apart.
        /// </summary>
        public bool ShowProtectEditing = false;

        private IContainer components;
        private HButton cancelButton;
        private HButton okButton;
        private HButton helpButton;
        private HButton protectProjectButton;
        private HorizontalLine horizontalLine1;
        private HLabel permissionsLabel;
        private HButton permissionsButton;
        private HButton newButton;
        private HButton modifyButton;
        private HButton deleteButton;
        private HLabel fieldsUnlockedLabel;
        private ListView fieldGroupsListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;

        public AllowEditFieldsDialog(MPPFile mppFile)
        {
            Load += (s, e) =>
            {
                Tracking.Track_DialogOpened(GetType().Name);
                HTrack.TrackEvent(HTrack.Events.HPP_ProtectEditing_AllowEditingDialog);
            };

            // The order matters: controls must exist before anything touches them, and _mFile must
            // be set before InitListView reads its groups.
            InitializeComponent();

            _mFile = mppFile;

            SetFormComponentsFeatures();
            
            InitListView();

            SetEvents();

            SetLanguage();
            SetTooltipsForLabels();
            // Runs last because it measures control positions that are already laid out.
            SetUISpecifics();
        }

        private void SetUISpecifics()
        {
            if (Global.Enterprise)
            {
                permissionsButton.Hide();
                permissionsLabel.Hide();

                // Shrinks the form by the space the hidden controls took: with the designer
                // layout, permissionsButton.Bottom 263 minus permissionsLabel.Top 213 gives 50
                // pixels, before any DPI scaling.
                Size = new Size(Size.Width, Size.Height - (permissionsButton.Bottom - permissionsLabel.Top));
            }
        }

        private void SetFormComponentsFeatures()
        {
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;

            CancelButton = cancelButton;
            cancelButton.DialogResult = DialogResult.Cancel;
        }

        private void SetEvents()
        {
            protectProjectButton.Click += ProtectProjectButton_Click;
            permissionsButton.Click += PermissionsButton_Click;
            newButton.Click += NewButton_Click;
            okButton.Click += OkButton_Click;
            deleteButton.Click += DeleteButton_Click;
            modifyButton.Click += ModifyButton_Click;
            helpButton.Click += HelpButton_Click;
        }

        private void SetLanguage()
        {
            Text = Global.lang.FENVEVEXDictionary["kProtectEditing_AllowUsers"].ToString();
            okButton.Text = Global.lang.FENVEVEXDictionary["kOK"].ToString();
            cancelButton.Text = Global.lang.FENVEVEXDictionary["kCancel"].ToString();
            helpButton.Text = Global.lang.FENVEVEXDictionary["kHelp"].ToString();
            fieldsUnlockedLabel.Text = Global.lang.FENVEVEXDictionary["kProtectEditing_FieldsUnlocked"].ToString();
            permissionsLabel.Text = Global.lang.FENVEVEXDictionary["kProtectEditing_WhoMayEdit"].ToString();
            permissionsButton.Text = Global.lang.FENVEVEXDictionary["kProtectEditing_Permissions"].ToString();
            newButton.Text = Global.lang.FENVEVEXDictionary["kFRMTableMore_New"].ToString();
            modifyButton.Text = Global.lang.FENVEVEXDictionary["kProtectEditing_Modify"].ToString();
            deleteButton.Text = Global.lang.FENVEVEXDictionary["kGlobalSettings_Delete"].ToString();
            protectProjectButton.Text = Global.lang.FENVEVEXDictionary["kProtectEditing_ProtectProject"].ToString();
        }

        private void SetTooltipsForLabels()
        {
            GalraLix.Utils.Util.SetToolTipForLabel(fieldsUnlockedLabel);
            GalraLix.Utils.Util.SetToolTipForLabel(permissionsLabel);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape with no modifier acts as Cancel.
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                cancelButton.PerformClick();
                return true;
            }

            // Enter with no modifier acts as OK, except while Cancel or Help has focus, so Enter
            // still presses those buttons as usual.
            if (ModifierKeys == Keys.None && keyData == Keys.Enter && ActiveControl != cancelButton && ActiveControl != helpButton)
            {
                okButton.PerformClick();
                return true;
            }

                return base.ProcessDialogKey(keyData);
        }

        #region Events

        private void HelpButton_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(ExternalFunkLinkBuilder.GetLink(ExternalFunkLinkBuilder.ExternalFunk.Help.ProtectingProjectAllowFieldEditing));
        }

        private void ModifyButton_Click(object sender, EventArgs e)
        {
            if (fieldGroupsListView.SelectedItems.Count <= 0)
            {
                return;
            }

            // The existing model goes into NewFieldDialog for editing; the result comes back as
            // NewModel.
            var fieldDialog = new NewFieldDialog(_mFile, (FieldGroupModel)fieldGroupsListView.SelectedItems[0].Tag);
            if (fieldDialog.ShowDialog() == DialogResult.OK)
            {
                // The old row is replaced at the same index, so the list order, which OK saves,
                // stays unchanged.
                var oldIndex = fieldGroupsListView.SelectedItems[0].Index;
                fieldGroupsListView.Items.Remove(fieldGroupsListView.SelectedItems[0]);
                fieldGroupsListView.Items.Insert(oldIndex, CreateListViewItem(fieldDialog.NewModel));
            }
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            // The Delete button is enabled only while a row is selected (see
            // ListView1_SelectedIndexChanged).
            var selectedItem = fieldGroupsListView.SelectedItems[0];
            
            // The group name replaces $NAME$ in the localized confirmation text.
            var result = HMessageBox.Show(this, Global.lang.FENVEVEXDictionary["kFRMOrganizer_Delete_Msg"].ToString().Replace("$NAME$", ((FieldGroupModel)selectedItem.Tag).GroupName), Global.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                if (fieldGroupsListView.SelectedItems.Count > 0 && selectedItem != null)
                {
                    fieldGroupsListView.Items.Remove(selectedItem);
                }
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes the caller's ShowDialog return OK.
            DialogResult = DialogResult.OK;
            var list = new List<FieldGroupModel>();
            foreach (ListViewItem item in fieldGroupsListView.Items)
            {
                list.Add((FieldGroupModel)item.Tag);
            }

            // The saved list holds the models in the order their rows appear.
            _mFile.RestrictionManager.AllowEditFieldGroups = list;
            Close();
        }

        private void NewButton_Click(object sender, EventArgs e)
        {
            {
                var fieldDialog = new NewFieldDialog(_mFile, null);
                if (fieldDialog.ShowDialog() == DialogResult.OK)
                {
                    fieldGroupsListView.Items.Add(CreateListViewItem(fieldDialog.NewModel));
                }
            }
        }

        private void PermissionsButton_Click(object sender, EventArgs e)
        {
            if (fieldGroupsListView.SelectedItems.Count <= 0)
            {
                return;
            }

            var model = (FieldGroupModel)(fieldGroupsListView.SelectedItems[0]).Tag;
            // The dialog receives the group's current emails and flag; the third argument is true
            // only for task groups.
            var permissionsForm = new PermissionsDialog(model.AccessDataModel.TeamMemberEmails, model.EditOnlyAssignedTask, model.Type == ClassType.Task, model.GroupName);
            if (permissionsForm.ShowDialog() == DialogResult.OK)
            {
                // The model in the row's Tag is changed in place; the row is not rebuilt because
                // its columns show only the name and fields.
                model.EditOnlyAssignedTask = permissionsForm.EditOnlyAssignedTask;
                model.AccessDataModel.TeamMemberEmails = permissionsForm.SelectedTeamMembers;
            }
        }

        private void ProtectProjectButton_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it; the list is not copied into
            // RestrictionManager on this path.
            DialogResult = DialogResult.OK;
            ShowProtectEditing = true;
        }

        #endregion

        #region ListView

        private void InitListView()
        {
            fieldGroupsListView.FullRowSelect = true;
            // Owner drawing is on only for the custom headers; items fall back to default drawing
            // in ListView1_DrawItem.
            fieldGroupsListView.OwnerDraw = true;
            fieldGroupsListView.DrawColumnHeader += ListView1_DrawColumnHeader;
            fieldGroupsListView.ColumnWidthChanged += ListView1_ColumnWidthChanged;
            fieldGroupsListView.DrawItem += ListView1_DrawItem;
            fieldGroupsListView.SelectedIndexChanged += ListView1_SelectedIndexChanged;
            fieldGroupsListView.AllowColumnReorder = false;

            fieldGroupsListView.Columns[0].Text = MPPUtility.RemoveAmp(Global.lang.FENVEVEXDictionary["kFRMInsertColumn_Title"].ToString());
            // Each column takes half the list width, e.g. 320 gives 160;
            // ListView1_ColumnWidthChanged keeps it that way.
            fieldGroupsListView.Columns[0].Width = fieldGroupsListView.Width / 2;
            fieldGroupsListView.Columns[1].Text = Global.lang.FENVEVEXDictionary["kFRM_ChartDefinition_Fields"].ToString();
            fieldGroupsListView.Columns[1].Width = fieldGroupsListView.Width / 2;
            fieldGroupsListView.BorderStyle = BorderStyle.FixedSingle;

            // Row height scales with the display, e.g. ScalingFactor 1.3 gives Ceiling(26.0) = 26
            // pixels.
            SetHeight((int)Math.Ceiling(20 * Global.app.ScalingFactor));

            PopulateListView(_mFile.RestrictionManager.AllowEditFieldGroups);
        }

        private void SetHeight(int height)
        {
            var imgList = new ImageList();
            // A 1-pixel-wide image list of the wanted height forces the details view's rows to
            // that height without showing an icon.
            imgList.ImageSize = new Size(1, height);
            fieldGroupsListView.SmallImageList = imgList;
        }

        private void PopulateListView(List<FieldGroupModel> groupList)
        {
            foreach (var model in groupList)
            {
                fieldGroupsListView.Items.Add(CreateListViewItem(model));
            }
        }

        private ListViewItem CreateListViewItem(FieldGroupModel model)
        {
            var list = new ArrayList();
            foreach (var field in model.FieldList)
            {
                // Each field ID is mapped to its column title, using resource titles for resource
                // groups and task titles otherwise; First throws if an ID has no matching column.
                list.Add(model.Type == ClassType.Resource
                    ? _mFile.ColumnsResourceTitle.First(col => col.ID == field).Name
                    : _mFile.ColumnsTaskTitle.First(col => col.ID == field).Name);
            }

            // Titles are joined with a bare comma, e.g. two fields become "Start,Finish" in the
            // second column.
            return new ListViewItem { Tag = model, Text = model.GroupName, SubItems = { string.Join(",", list.ToArray()) } };
        }

        private void ListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Permissions, Delete and Modify need a selected row, so they are enabled only while
            // one exists.
            permissionsButton.Enabled = fieldGroupsListView.SelectedItems.Count > 0;
            deleteButton.Enabled = fieldGroupsListView.SelectedItems.Count > 0;
            modifyButton.Enabled = fieldGroupsListView.SelectedItems.Count > 0;
        }

        private void ListView1_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void ListView1_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Re-pins any resized column to half the list width; setting it raises this event
            // again, but the check then fails, so it does not loop.
            if (fieldGroupsListView.Columns[e.ColumnIndex].Width != fieldGroupsListView.Width / 2)
            {
                fieldGroupsListView.Columns[e.ColumnIndex].Width = fieldGroupsListView.Width / 2;
            }
        }

        private void ListView1_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            using (StringFormat sf = new StringFormat())
            {
                // Store the column text alignment, letting it default
                // to Left if it has not been set to Center or Right.
                switch (e.Header.TextAlign)
                {
                    case HorizontalAlignment.Right:
                        // Header alignments map to string alignments: Right to Far, Center to
                        // Center.
                        sf.Alignment = StringAlignment.Far;
                        break;
                    case HorizontalAlignment.Center:
                        sf.Alignment = StringAlignment.Center;
                        break;
                }

                // Draw the standard header background.
                e.DrawBackground();

                // Fill the header cell with white.
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);

                // Draw the header text.
                using (Font headerFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular))
                {
                    // The header text is drawn with a fixed font in black over the white fill.
                    e.Graphics.DrawString(e.Header.Text, headerFont, Brushes.Black,
                        e.Bounds, sf);
                }
            }
        }

        #endregion

        #region Dispose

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

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout at 96 DPI, scaled by AutoScaleMode.Dpi; Permissions, Modify and Delete
        /// start disabled until a row is selected.
        /// </summary>
        private void InitializeComponent()
        {
            cancelButton = new HButton();
            okButton = new HButton();
            helpButton = new HButton();
            protectProjectButton = new HButton();
            permissionsLabel = new HLabel();
            permissionsButton = new HButton();
            newButton = new HButton();
            modifyButton = new HButton();
            deleteButton = new HButton();
            fieldsUnlockedLabel = new HLabel();
            fieldGroupsListView = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            horizontalLine1 = new HorizontalLine();
            SuspendLayout();
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.AutoEllipsis = true;
            cancelButton.Font = new Font("Microsoft Sans Serif", 8.25F);
            cancelButton.Location = new Point(353, 300);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 13;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.AutoEllipsis = true;
            okButton.Font = new Font("Microsoft Sans Serif", 8.25F);
            okButton.Location = new Point(272, 300);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 12;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            // 
            // helpButton
            // 
            helpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            helpButton.AutoEllipsis = true;
            helpButton.Font = new Font("Microsoft Sans Serif", 8.25F);
            helpButton.Location = new Point(12, 300);
            helpButton.Name = "helpButton";
            helpButton.Size = new Size(75, 23);
            helpButton.TabIndex = 11;
            helpButton.Text = "Help";
            helpButton.UseVisualStyleBackColor = true;
            // 
            // protectProjectButton
            // 
            protectProjectButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            protectProjectButton.AutoEllipsis = true;
            protectProjectButton.Font = new Font("Microsoft Sans Serif", 8.25F);
            protectProjectButton.Location = new Point(94, 300);
            protectProjectButton.Name = "protectProjectButton";
            protectProjectButton.Size = new Size(107, 23);
            protectProjectButton.TabIndex = 14;
            protectProjectButton.Text = "Protect Project";
            protectProjectButton.UseVisualStyleBackColor = true;
            // 
            // permissionsLabel
            // 
            permissionsLabel.AutoEllipsis = true;
            permissionsLabel.Font = new Font("Microsoft Sans Serif", 8.25F);
            permissionsLabel.Location = new Point(15, 213);
            permissionsLabel.Name = "permissionsLabel";
            permissionsLabel.Size = new Size(413, 13);
            permissionsLabel.TabIndex = 17;
            permissionsLabel.Text = "Specify who may unprotect the project without password. ";
            // 
            // permissionsButton
            // 
            permissionsButton.AutoEllipsis = true;
            permissionsButton.Enabled = false;
            permissionsButton.Font = new Font("Microsoft Sans Serif", 8.25F);
            permissionsButton.Location = new Point(16, 240);
            permissionsButton.Name = "permissionsButton";
            permissionsButton.Size = new Size(100, 23);
            permissionsButton.TabIndex = 16;
            permissionsButton.Text = "Permissions";
            permissionsButton.UseVisualStyleBackColor = true;
            // 
            // newButton
            // 
            newButton.AutoEllipsis = true;
            newButton.Font = new Font("Microsoft Sans Serif", 8.25F);
            newButton.Location = new Point(353, 35);
            newButton.Name = "newButton";
            newButton.Size = new Size(75, 23);
            newButton.TabIndex = 18;
            newButton.Text = "New...";
            newButton.UseVisualStyleBackColor = true;
            // 
            // modifyButton
            // 
            modifyButton.AutoEllipsis = true;
            modifyButton.Enabled = false;
            modifyButton.Font = new Font("Microsoft Sans Serif", 8.25F);
            modifyButton.Location = new Point(353, 64);
            modifyButton.Name = "modifyButton";
            modifyButton.Size = new Size(75, 23);
            modifyButton.TabIndex = 19;
            modifyButton.Text = "Modify...";
            modifyButton.UseVisualStyleBackColor = true;
            // 
            // deleteButton
            // 
            deleteButton.AutoEllipsis = true;
            deleteButton.Enabled = false;
            deleteButton.Font = new Font("Microsoft Sans Serif", 8.25F);
            deleteButton.Location = new Point(353, 93);
            deleteButton.Name = "deleteButton";
            deleteButton.Size = new Size(75, 23);
            deleteButton.TabIndex = 20;
            deleteButton.Text = "Delete";
            deleteButton.UseVisualStyleBackColor = true;
            // 
            // fieldsUnlockedLabel
            // 
            fieldsUnlockedLabel.AutoEllipsis = true;
            fieldsUnlockedLabel.Font = new Font("Microsoft Sans Serif", 8.25F);
            fieldsUnlockedLabel.Location = new Point(15, 9);
            fieldsUnlockedLabel.Name = "fieldsUnlockedLabel";
            fieldsUnlockedLabel.Size = new Size(413, 15);
            fieldsUnlockedLabel.TabIndex = 21;
            fieldsUnlockedLabel.Text = "Fields unlocked by a passwrod when project is protected:";
            // 
            // fieldGroupsListView
            // 
            fieldGroupsListView.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2 });
            fieldGroupsListView.FullRowSelect = true;
            fieldGroupsListView.GridLines = true;
            fieldGroupsListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            fieldGroupsListView.HideSelection = false;
            fieldGroupsListView.Location = new Point(16, 35);
            fieldGroupsListView.MultiSelect = false;
            fieldGroupsListView.Name = "fieldGroupsListView";
            fieldGroupsListView.ShowItemToolTips = true;
            fieldGroupsListView.Size = new Size(320, 162);
            fieldGroupsListView.TabIndex = 1;
            fieldGroupsListView.UseCompatibleStateImageBehavior = false;
            fieldGroupsListView.View = View.Details;
            fieldGroupsListView.Font = new Font("Microsoft Sans Serif", 8.25F);
            // 
            // horizontalLine1
            // 
            horizontalLine1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            horizontalLine1.Location = new Point(12, 280);
            horizontalLine1.Name = "horizontalLine1";
            horizontalLine1.Size = new Size(416, 2);
            horizontalLine1.TabIndex = 15;
            // 
            // AllowEditFieldsDialog
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            ClientSize = new Size(440, 335);
            Controls.Add(fieldGroupsListView);
            Controls.Add(fieldsUnlockedLabel);
            Controls.Add(deleteButton);
            Controls.Add(modifyButton);
            Controls.Add(newButton);
            Controls.Add(permissionsLabel);
            Controls.Add(permissionsButton);
            Controls.Add(horizontalLine1);
            Controls.Add(protectProjectButton);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(helpButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "AllowEditFieldsDialog";
            ShowIcon = false;
            Text = "Allow Users to Edit Fields";
            ResumeLayout(false);
        }

        #endregion
    }
}

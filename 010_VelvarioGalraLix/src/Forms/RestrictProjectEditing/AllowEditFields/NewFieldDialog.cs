/*
 * Creates or edits a field group: a title, a class type (tasks or resources), a set of column IDs,
 * a password, and the permission settings from a second dialog. The constructor copies values out
 * of the given model into working fields. Init then fills the controls in a fixed order. The two
 * list boxes and _selectedFields are kept in step as columns move between them. On OK the inputs
 * are checked and the password is confirmed where needed, then UpdateNewModel writes everything
 * back into NewModel and the form closes with DialogResult.OK.
 */
using Velvario.GalraLix.Controls.GridPanel;
using Velvario.GalraLix.Utils;
using ValdeTra;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;
using ValdeTra.support.RestrictProjectEditing.Model;
using TalvaDor;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms.RestrictProjectEditing.AllowEditFields
{
    public class NewFieldDialog : Form
    {
        /// <summary>
        /// The caller reads this after OK. If a model was passed in, it is the same object and is
        /// changed in place, but only by UpdateNewModel.
        /// </summary>
        public FieldGroupModel NewModel;
        /// <summary>
        /// Holds the IDs of the columns currently in selectedFieldsListBox. PopulateFields replaces
        /// it with a copy of the model's FieldList, so moving columns does not touch the model
        /// before OK.
        /// </summary>
        private List<int> _selectedFields = new List<int>();
        private ClassType m_ClassType;
        /// <summary>
        /// At first this is the model's own list, not a copy. PermissionsDialog replaces it with a
        /// new list only when that dialog returns OK.
        /// </summary>
        private List<string> _selectedTeamMembers = new List<string>();

        private readonly MPPFile _mFile;
        private bool _editOnlyAssignedTask;
        /// <summary>
        /// True when an existing model was supplied. It picks the window title and lets OK skip
        /// password confirmation when the password is unchanged.
        /// </summary>
        private bool _isForModify;

        private System.ComponentModel.IContainer components;
        private HLabel permissionsLabel;
        private HButton permissionsButton;
        private HorizontalLine horizontalLine1;
        private HButton cancelButton;
        private HButton okButton;
        private HButton helpButton;
        private HLabel titleLabel;
        private HTextBox titleTextBox;
        private HLabel typeLabel;
        private HComboBox typeComboBox;
        private HLabel listOfFieldsLabel;
        private HLabel fieldsLabel;
        private HButton moveLeftButton;
        private HButton moveRightButton;
        private HLabel passwordLabel;
        private HTextBox passwordTextBox;
        private HListBox selectedFieldsListBox;
        private HListBox allFieldsListBox;

        public NewFieldDialog(MPPFile mppFile, FieldGroupModel model = null)
        {
            // Reports the dialog as opened when the form loads, not when it is constructed.
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);

            InitializeComponent();

            _mFile = mppFile;
            NewModel = model ?? new FieldGroupModel();
            _selectedTeamMembers = NewModel.AccessDataModel.TeamMemberEmails;
            _editOnlyAssignedTask = NewModel.EditOnlyAssignedTask;
            // Must be set before Init, because SetLanguage reads it to choose the window title.
            _isForModify = model != null;


            Init();
        }

        /// <summary>
        /// Order matters here. InitClassTypes sets the combo index before SetEvents attaches its
        /// handler, so the initial selection does not clear _selectedFields. PopulateFields must
        /// run before InitListBoxes, which splits the columns by _selectedFields. SetLanguage needs
        /// m_ClassType for fieldsLabel.
        /// </summary>
        private void Init()
        {
            SetFormComponentsFeatures();
            InitClassTypes(NewModel.Type);
            PopulateFields();
            InitListBoxes();
            SetEvents();
            SetLanguage();
            SetTooltipsForLabels();
            SetUISpecifics();
        }

        private void SetUISpecifics()
        {
            if (Global.Enterprise)
            {
                permissionsButton.Hide();
                permissionsLabel.Hide();
                // Shrinks the form by the vertical span of the hidden controls. With the designer
                // values that is button bottom 311+23=334 minus label top 285, so 49 pixels.
                Size = new System.Drawing.Size(Size.Width, Size.Height - (permissionsButton.Bottom - permissionsLabel.Top));
            }
        }

        private void SetFormComponentsFeatures()
        {
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            titleTextBox.Focus();

            passwordTextBox.PasswordChar = '*';
            // Escape is also handled explicitly in ProcessDialogKey.
            CancelButton = cancelButton;
            cancelButton.DialogResult = DialogResult.Cancel;
        }

        private void SetLanguage()
        {
            Text = _isForModify ? Global.lang.FENVEVEXDictionary["kProtectEditing_ModifyFields"].ToString() : Global.lang.FENVEVEXDictionary["kProtectEditing_NewFields"].ToString();
            okButton.Text = Global.lang.FENVEVEXDictionary["kOK"].ToString();
            cancelButton.Text = Global.lang.FENVEVEXDictionary["kCancel"].ToString();
            helpButton.Text = Global.lang.FENVEVEXDictionary["kHelp"].ToString();
            titleLabel.Text = Global.lang.FENVEVEXDictionary["kFRMProperties_Title"].ToString();
            typeLabel.Text = Global.lang.FENVEVEXDictionary["kBars_Type"].ToString();
            listOfFieldsLabel.Text = Global.lang.FENVEVEXDictionary["kProtectEditing_ListOfFields"].ToString();
            fieldsLabel.Text = m_ClassType == ClassType.Resource ? Global.lang.FENVEVEXDictionary["kProtectEditing_AllResource"].ToString() : Global.lang.FENVEVEXDictionary["kProtectEditing_AllTask"].ToString();
            passwordLabel.Text = Global.lang.FENVEVEXDictionary["kProtectEditing_FieldsPassword"].ToString();
            permissionsLabel.Text = Global.lang.FENVEVEXDictionary["kProtectEditing_WhoMayEdit"].ToString();
            permissionsButton.Text = Global.lang.FENVEVEXDictionary["kProtectEditing_Permissions"].ToString();
        }
        private void SetTooltipsForLabels()
        {
            Util.SetToolTipForLabel(titleLabel);
            Util.SetToolTipForLabel(typeLabel);
            Util.SetToolTipForLabel(listOfFieldsLabel);
            Util.SetToolTipForLabel(fieldsLabel);
            Util.SetToolTipForLabel(passwordLabel);
            Util.SetToolTipForLabel(permissionsLabel);
        }

        private void PopulateFields()
        {
            // ToList makes a copy, so list edits stay local until UpdateNewModel.
            _selectedFields = NewModel.FieldList?.ToList();
            titleTextBox.Text = NewModel.GroupName;
            passwordTextBox.Text = NewModel.AccessDataModel.Password;
        }

        private void SetEvents()
        {
            typeComboBox.SelectedIndexChanged += TypeComboBox_SelectedIndexChanged;
            moveRightButton.Click += MoveRightButton_Click;
            moveLeftButton.Click += MoveLeftButton_Click;
            permissionsButton.Click += PermissionsButton_Click;
            okButton.Click += OkButton_Click;
            helpButton.Click += HelpButton_Click;
        }

        private void InitListBoxes()
        {
            allFieldsListBox.Items.Clear();
            // Columns not yet selected go to allFieldsListBox. Each selected ID is looked up in
            // the same column set. First throws if an ID has no matching column, so every ID in
            // _selectedFields must belong to the current class type. Both list boxes are Sorted,
            // so the display order does not follow _selectedFields.
            var columns = m_ClassType == ClassType.Resource ? _mFile.ColumnsResourceTitle : _mFile.ColumnsTaskTitle;
            foreach (ColumnTitle column in columns)
            {
                if (!_selectedFields.Contains(column.ID))
                    allFieldsListBox.Items.Add(column);
            }
            selectedFieldsListBox.Items.Clear();
            foreach (var fieldId in _selectedFields)
                selectedFieldsListBox.Items.Add(columns.First(col => col.ID == fieldId));
        }

        private void InitClassTypes(ClassType classType)
        {
            m_ClassType = classType;

            typeComboBox.Items.Clear();
            typeComboBox.Items.Add(_mFile.Lang.ValueForKey("kFRM_ReportDefinition_ClassTypeTasks"));
            typeComboBox.Items.Add(_mFile.Lang.ValueForKey("kFRM_ReportDefinition_ClassTypeResources"));
            // Index 0 is tasks and index 1 is resources. Any class type other than Resource shows
            // as tasks.
            typeComboBox.SelectedIndex = m_ClassType == ClassType.Resource ? 1 : 0;
        }

        /// <summary>
        /// Only unmodified keys are handled here. Enter clicks OK unless focus is on Cancel or
        /// Help, so those buttons still respond to Enter through the base handling. Shift+Enter,
        /// for example, falls through to the base method.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                cancelButton.PerformClick();
                return true;
            }

            if (ModifierKeys == Keys.None && keyData == Keys.Enter && ActiveControl != cancelButton && ActiveControl != helpButton)
            {
                okButton.PerformClick();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        #region Events

        private void HelpButton_Click(object sender, System.EventArgs e)
        {
            // Opens the link from ExternalFunkLinkBuilder with the system's default handler.
            Process.Start(UPSClient_PCL.Funks.ExternalFunkLinkBuilder.GetLink(375));
        }

        /// <summary>
        /// The selection is cleared only when the class type really changes. For example, going
        /// from Resource to index 0 clears it and sets Task, while choosing the current type again
        /// keeps it. This keeps the rule that selected IDs belong to the shown column set.
        /// </summary>
        private void TypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (typeComboBox.SelectedIndex == 0)
            {
                if (m_ClassType == ClassType.Resource)
                    _selectedFields.Clear();
                m_ClassType = ClassType.Task;
            }
            else if (typeComboBox.SelectedIndex == 1)
            {
                if (m_ClassType == ClassType.Task)
                    _selectedFields.Clear();
                m_ClassType = ClassType.Resource;
            }
            fieldsLabel.Text = m_ClassType == ClassType.Resource ? Global.lang.FENVEVEXDictionary["kProtectEditing_AllResource"].ToString() : Global.lang.FENVEVEXDictionary["kProtectEditing_AllTask"].ToString();
            InitListBoxes();
        }

        /// <summary>
        /// The "&lt;" button moves the highlighted column from allFieldsListBox on the right to
        /// selectedFieldsListBox on the left, and records its ID.
        /// </summary>
        private void MoveLeftButton_Click(object sender, System.EventArgs e)
        {
            if (allFieldsListBox.SelectedItem == null) return;

            ColumnTitle col = (ColumnTitle)allFieldsListBox.SelectedItem;
            selectedFieldsListBox.Items.Add(col);
            allFieldsListBox.Items.Remove(col);
            _selectedFields.Add(col.ID);
        }

        /// <summary>
        /// The "&gt;" button does the reverse: it returns the highlighted selected column to the
        /// available list and drops its ID.
        /// </summary>
        private void MoveRightButton_Click(object sender, System.EventArgs e)
        {
            if (selectedFieldsListBox.SelectedItem == null) return;

            ColumnTitle col = (ColumnTitle)selectedFieldsListBox.SelectedItem;
            allFieldsListBox.Items.Add(col);
            selectedFieldsListBox.Items.Remove(col);
            _selectedFields.Remove(col.ID);
        }

        private void PermissionsButton_Click(object sender, System.EventArgs e)
        {
            // Passes the current permission state, whether the group is for tasks, and the current
            // title text.
            var dialog = new PermissionsDialog(_selectedTeamMembers, _editOnlyAssignedTask, m_ClassType == ClassType.Task, titleTextBox.Text);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                _selectedTeamMembers = dialog.SelectedTeamMembers.ToList();
                _editOnlyAssignedTask = dialog.EditOnlyAssignedTask;
            }
        }

        /// <summary>
        /// Checks run in order: title, at least one field, then password. The first failure shows a
        /// message and returns with the dialog still open.
        /// </summary>
        private void OkButton_Click(object sender, System.EventArgs e)
        {
            if (titleTextBox.Text.Length < 1)
            {
                HMessageBox.Show(this, Global.lang.FENVEVEXDictionary["kProtectEditing_RequiredGroupTitle"].ToString(), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (selectedFieldsListBox.Items.Count == 0)
            {
                HMessageBox.Show(this, Global.lang.FENVEVEXDictionary["kProtectEditing_RequiredField"].ToString(), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (passwordTextBox.Text.Length < 1)
            {
                HMessageBox.Show(this, Global.lang.FENVEVEXDictionary["kProtectEditing_RequiredPassword"].ToString(), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (_isForModify)
            {
                // When modifying with the password unchanged, confirmation is skipped and the
                // model is saved at once.
                if (passwordTextBox.Text == NewModel.AccessDataModel.Password)
                {
                    UpdateNewModel();
                    DialogResult = DialogResult.OK;
                    return;
                }
            }

            ConfirmPasswordDialog confirmPasswordDialog = new ConfirmPasswordDialog(passwordTextBox.Text);

            // Cancelling the confirmation leaves this dialog open without saving.
            if (confirmPasswordDialog.ShowDialog() != DialogResult.OK) return;

            if (!confirmPasswordDialog.PasswordsMatch)
            {
                HMessageBox.Show(this, Global.lang.FENVEVEXDictionary["kProtectEditing_ConfirmationPasswordIncorrect"].ToString(), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            UpdateNewModel();
            // Setting DialogResult closes the modal form. NewModel has already been updated at
            // this point.
            DialogResult = DialogResult.OK;
        }

        #endregion
        /// <summary>
        /// FieldList receives a fresh copy of _selectedFields. AccessDataModel is replaced by a new
        /// object, so the password and team member emails change together. TeamMemberEmails refers
        /// to the _selectedTeamMembers list itself.
        /// </summary>
        private void UpdateNewModel()
        {
            NewModel.GroupName = titleTextBox.Text;
            NewModel.Type = m_ClassType;
            NewModel.FieldList = _selectedFields.ToList();
            NewModel.AccessDataModel = new AccessDataModel
            {
                Password = passwordTextBox.Text,
                TeamMemberEmails = _selectedTeamMembers
            };
            NewModel.EditOnlyAssignedTask = _editOnlyAssignedTask;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base Form dispose always runs, whether or not components exists.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions the controls at a 96 DPI design size with DPI scaling. The selected
        /// list sits on the left, the available list on the right, and the move buttons between
        /// them. Text set here is replaced by SetLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            permissionsLabel = new HLabel();
            permissionsButton = new HButton();
            horizontalLine1 = new HorizontalLine();
            cancelButton = new HButton();
            okButton = new HButton();
            helpButton = new HButton();
            titleLabel = new HLabel();
            titleTextBox = new HTextBox();
            typeLabel = new HLabel();
            typeComboBox = new HComboBox();
            listOfFieldsLabel = new HLabel();
            fieldsLabel = new HLabel();
            moveLeftButton = new HButton();
            moveRightButton = new HButton();
            passwordLabel = new HLabel();
            passwordTextBox = new HTextBox();
            selectedFieldsListBox = new HListBox();
            allFieldsListBox = new HListBox();
            SuspendLayout();
            // 
            // permissionsLabel
            // 
            permissionsLabel.AutoEllipsis = true;
            permissionsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            permissionsLabel.Location = new System.Drawing.Point(14, 285);
            permissionsLabel.Name = "permissionsLabel";
            permissionsLabel.Size = new System.Drawing.Size(410, 13);
            permissionsLabel.TabIndex = 24;
            permissionsLabel.Text = "Specify who may unprotect the project without password. ";
            // 
            // permissionsButton
            // 
            permissionsButton.AutoEllipsis = true;
            permissionsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            permissionsButton.Location = new System.Drawing.Point(17, 311);
            permissionsButton.Name = "permissionsButton";
            permissionsButton.Size = new System.Drawing.Size(100, 23);
            permissionsButton.TabIndex = 23;
            permissionsButton.Text = "Permissions";
            permissionsButton.UseVisualStyleBackColor = true;
            // 
            // horizontalLine1
            // 
            horizontalLine1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            horizontalLine1.Location = new System.Drawing.Point(20, 351);
            horizontalLine1.Name = "horizontalLine1";
            horizontalLine1.Size = new System.Drawing.Size(404, 2);
            horizontalLine1.TabIndex = 22;
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.AutoEllipsis = true;
            cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            cancelButton.Location = new System.Drawing.Point(349, 368);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 20;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.AutoEllipsis = true;
            okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            okButton.Location = new System.Drawing.Point(268, 368);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 19;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            // 
            // helpButton
            // 
            helpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            helpButton.AutoEllipsis = true;
            helpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            helpButton.Location = new System.Drawing.Point(17, 368);
            helpButton.Name = "helpButton";
            helpButton.Size = new System.Drawing.Size(75, 23);
            helpButton.TabIndex = 18;
            helpButton.Text = "Help";
            helpButton.UseVisualStyleBackColor = true;
            // 
            // titleLabel
            // 
            titleLabel.AutoSize = true;
            titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            titleLabel.Location = new System.Drawing.Point(14, 13);
            titleLabel.Name = "titleLabel";
            titleLabel.Size = new System.Drawing.Size(30, 13);
            titleLabel.TabIndex = 25;
            titleLabel.Text = "Title:";
            // 
            // titleTextBox
            // 
            titleTextBox.BorderStyle = BorderStyle.FixedSingle;
            titleTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            titleTextBox.Location = new System.Drawing.Point(17, 30);
            titleTextBox.Name = "titleTextBox";
            titleTextBox.Size = new System.Drawing.Size(407, 20);
            titleTextBox.TabIndex = 0;
            // 
            // typeLabel
            // 
            typeLabel.AutoSize = true;
            typeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            typeLabel.Location = new System.Drawing.Point(14, 56);
            typeLabel.Name = "typeLabel";
            typeLabel.Size = new System.Drawing.Size(34, 13);
            typeLabel.TabIndex = 27;
            typeLabel.Text = "Type:";
            // 
            // typeComboBox
            // 
            typeComboBox.Location = new System.Drawing.Point(17, 73);
            typeComboBox.Name = "typeComboBox";
            typeComboBox.Size = new System.Drawing.Size(407, 21);
            typeComboBox.TabIndex = 28;
            typeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // listOfFieldsLabel
            // 
            listOfFieldsLabel.AutoSize = true;
            listOfFieldsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            listOfFieldsLabel.Location = new System.Drawing.Point(17, 101);
            listOfFieldsLabel.Name = "listOfFieldsLabel";
            listOfFieldsLabel.Size = new System.Drawing.Size(62, 13);
            listOfFieldsLabel.TabIndex = 29;
            listOfFieldsLabel.Text = "List of fields";
            // 
            // fieldsLabel
            // 
            fieldsLabel.AutoSize = true;
            fieldsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            fieldsLabel.Location = new System.Drawing.Point(251, 101);
            fieldsLabel.Name = "fieldsLabel";
            fieldsLabel.Size = new System.Drawing.Size(75, 13);
            fieldsLabel.TabIndex = 30;
            fieldsLabel.Text = "All Task Fields";
            // 
            // moveLeftButton
            // 
            moveLeftButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            moveLeftButton.Location = new System.Drawing.Point(204, 133);
            moveLeftButton.Name = "moveLeftButton";
            moveLeftButton.Size = new System.Drawing.Size(35, 25);
            moveLeftButton.TabIndex = 33;
            moveLeftButton.Text = "<";
            moveLeftButton.UseVisualStyleBackColor = true;
            // 
            // moveRightButton
            // 
            moveRightButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            moveRightButton.Location = new System.Drawing.Point(205, 174);
            moveRightButton.Name = "moveRightButton";
            moveRightButton.Size = new System.Drawing.Size(34, 23);
            moveRightButton.TabIndex = 34;
            moveRightButton.Text = ">";
            moveRightButton.UseVisualStyleBackColor = true;
            // 
            // passwordLabel
            // 
            passwordLabel.AutoSize = true;
            passwordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            passwordLabel.Location = new System.Drawing.Point(14, 231);
            passwordLabel.Name = "passwordLabel";
            passwordLabel.Size = new System.Drawing.Size(86, 13);
            passwordLabel.TabIndex = 35;
            passwordLabel.Text = "Fields Password:";
            // 
            // passwordTextBox
            // 
            passwordTextBox.BorderStyle = BorderStyle.FixedSingle;
            passwordTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            passwordTextBox.Location = new System.Drawing.Point(17, 247);
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.Size = new System.Drawing.Size(320, 20);
            passwordTextBox.TabIndex = 36;
            // 
            // selectedFieldsListBox
            // 
            selectedFieldsListBox.BorderStyle = BorderStyle.FixedSingle;
            selectedFieldsListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            selectedFieldsListBox.FormattingEnabled = true;
            selectedFieldsListBox.Location = new System.Drawing.Point(17, 118);
            selectedFieldsListBox.Name = "selectedFieldsListBox";
            selectedFieldsListBox.Size = new System.Drawing.Size(172, 93);
            selectedFieldsListBox.Sorted = true;
            selectedFieldsListBox.TabIndex = 37;
            // 
            // allFieldsListBox
            // 
            allFieldsListBox.BorderStyle = BorderStyle.FixedSingle;
            allFieldsListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            allFieldsListBox.FormattingEnabled = true;
            allFieldsListBox.Location = new System.Drawing.Point(252, 118);
            allFieldsListBox.Name = "allFieldsListBox";
            allFieldsListBox.Size = new System.Drawing.Size(172, 93);
            allFieldsListBox.Sorted = true;
            allFieldsListBox.TabIndex = 38;
            // 
            // NewFieldDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            ClientSize = new System.Drawing.Size(440, 403);
            Controls.Add(allFieldsListBox);
            Controls.Add(selectedFieldsListBox);
            Controls.Add(passwordTextBox);
            Controls.Add(passwordLabel);
            Controls.Add(moveRightButton);
            Controls.Add(moveLeftButton);
            Controls.Add(fieldsLabel);
            Controls.Add(listOfFieldsLabel);
            Controls.Add(typeComboBox);
            Controls.Add(typeLabel);
            Controls.Add(titleTextBox);
            Controls.Add(titleLabel);
            Controls.Add(permissionsLabel);
            Controls.Add(permissionsButton);
            Controls.Add(horizontalLine1);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(helpButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NewFieldDialog";
            ShowIcon = false;
            Text = "New Field";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

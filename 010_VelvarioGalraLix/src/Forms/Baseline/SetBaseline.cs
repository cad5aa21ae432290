/*
 * Dialog for saving a baseline or an interim plan of a project file. The constructor stores the
 * file, builds the controls, fills the three combo boxes and then replaces their texts with
 * localized ones. Two radio-button handlers keep the combo boxes and roll-up options enabled or
 * disabled to match the chosen mode and scope. OK turns the control states into a SetBaselineModel
 * and hands it to BaselineUtils. If the chosen baseline already has a save date, it asks for
 * confirmation through OverwriteBaseline; otherwise it applies the model at once and closes.
 */
using Velvario.GalraLix.src.Utils;
using ValdeTra.Mpp;
using ValdeTra.src.schedule.MultipleBaselines;
using ValdeTra.src.support.Tracking;
using TalvaDor;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using UPSClient_PCL.Funks;

namespace Velvario.GalraLix.src.Forms.Baseline
{
    public partial class SetBaseline : Form
    {
        public SetBaseline(MPPFile mppFile)
        {
            // Must be assigned before PopulateComboBoxes, which reads the file's baseline save
            // dates.
            m_File = mppFile;
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);

            // Must run before PopulateComboBoxes and SetLanguage, since both use controls created
            // here; SetLanguage then overwrites the designer texts.
            InitializeComponent();
            PopulateComboBoxes();
            SetLanguage();
        }

        #region Private

        private void PopulateComboBoxes()
        {
            // Items are added in enum order, so an item's index equals its enum value's position.
            // CreateSetBaselineModelFromOptions casts SelectedIndex straight back to the enum,
            // which matches only while the enum values run 0, 1, 2 and so on.
            foreach (BaselineFieldsCategory currCategory in Enum.GetValues(typeof(BaselineFieldsCategory)))
            {
                DateTime lastSaveDate = m_File.BaselineLastSaveDate[(int)currCategory];
                // DateTime.MinValue marks a category never saved; such a category is listed by its
                // enum value alone, without a date.
                if (lastSaveDate != DateTime.MinValue)
                {
                    cbbSelectBaseline.Items.Add(BaselineUtils.GetBaselineNameAndDate(currCategory, lastSaveDate, Global.app.Lang));
                }
                else
                {
                    cbbSelectBaseline.Items.Add(currCategory);
                }
            }

            foreach (var intoCategory in Enum.GetValues(typeof(InterimIntoFieldsCategory)))
            {
                cbbSelectIntoInterim.Items.Add(BaselineUtils.GetCorrectInterimName(intoCategory.ToString()));
            }

            foreach (var copyCategory in Enum.GetValues(typeof(InterimCopyFieldsCategory)))
            {
                cbbSelectCopyInterim.Items.Add(BaselineUtils.GetCorrectInterimName(copyCategory.ToString()));
            }

            cbbSelectBaseline.SelectedIndex = 0;
            // Index 11 requires each interim enum to have at least twelve values, or setting
            // SelectedIndex throws ArgumentOutOfRangeException.
            cbbSelectCopyInterim.SelectedIndex = 11;
            cbbSelectIntoInterim.SelectedIndex = 11;
        }

        /// <summary>
        /// rbSelectedTasks shares pnlFor with this button, so checking it unchecks this one and
        /// also runs this handler. Roll-up is enabled only for Selected tasks in baseline mode; for
        /// example, Selected tasks with Set interim plan leaves it disabled.
        /// </summary>
        private void rbEntireProject_CheckedChanged(object sender, EventArgs e)
        {
            if (rbEntireProject.Checked)
            {
                SetRollUpVisibility(false);
            }
            else
            {
                if (rbSetInterimPlan.Checked)
                {
                    SetRollUpVisibility(false);
                }
                else
                {
                    SetRollUpVisibility(true);
                }
            }
        }

        /// <summary>
        /// Changes Enabled, not Visible, so the roll-up controls stay on screen but greyed out.
        /// </summary>
        private void SetRollUpVisibility(bool show)
        {
            lbRollUpBaselines.Enabled = show;
            cbAllSummaryTasks.Enabled = show;
            cbSelectedSummaryTasks.Enabled = show;
        }

        /// <summary>
        /// rbSetInterimPlan shares pnlSet and has no handler of its own, so switching modes in
        /// either direction arrives here.
        /// </summary>
        private void rbSetBaseline_CheckedChanged(object sender, EventArgs e)
        {
            if(rbSetBaseline.Checked)
            {
                cbbSelectBaseline.Enabled = true;
                cbbSelectCopyInterim.Enabled = false;
                cbbSelectIntoInterim.Enabled = false;
                lbCopy.Enabled = false;
                lbInto.Enabled = false;
            }
            else
            {
                SetRollUpVisibility(false);
                cbbSelectBaseline.Enabled = false;
                cbbSelectCopyInterim.Enabled = true;
                cbbSelectIntoInterim.Enabled = true;
                lbCopy.Enabled = true;
                lbInto.Enabled = true;
            }
        }

        private void SetLanguage()
        {
            Text = Global.app.Lang.ValueForKey("kProject_BaselineSet");

            lbRollUpBaselines.Text = Global.app.Lang.ValueForKey("kSetBaseline_RollUpBaselines");
            lbCopy.Text = Global.app.Lang.ValueForKey("kSetBaseline_Copy");
            lbInto.Text = Global.app.Lang.ValueForKey("kSetBaseline_Into");
            lbFor.Text = Global.app.Lang.ValueForKey("kSetBaseline_For");
            rbEntireProject.Text = Global.app.Lang.ValueForKey("kSetBaseline_EntireProject");
            rbSelectedTasks.Text = Global.app.Lang.ValueForKey("kSetBaseline_SelectedTasks");
            rbSetBaseline.Text = Global.app.Lang.ValueForKey("kSetBaseline_SetBaseline");
            rbSetInterimPlan.Text = Global.app.Lang.ValueForKey("kSetBaseline_SetInterimPlan");
            cbAllSummaryTasks.Text = Global.app.Lang.ValueForKey("kSetBaseline_ToAllSummaryTasks");
            cbSelectedSummaryTasks.Text = Global.app.Lang.ValueForKey("kSetBaseline_IntoSelectedSummaryTasks");

            btnHelp.Text = Global.app.Lang.ValueForKey("kHelp");
            btnOk.Text = Global.app.Lang.ValueForKey("kOK");
            btnCancel.Text = Global.app.Lang.ValueForKey("kCancel");
        }

        #endregion

        #region Controls events

        /// <summary>
        /// OK path; ProcessDialogKey also calls this directly when Enter is pressed.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            var model = CreateSetBaselineModelFromOptions();
            BaselineUtils.HandleUserActivityForSetBaselineModel(model, m_File);

            // Uses the baseline combo's category even in interim mode, but the check below only
            // acts on it when SetBaseline is true.
            DateTime lastSavedDateForCurrCategory = m_File.BaselineLastSaveDate[(int)model.BaselineFieldCategory];
            if (model.SetBaseline && lastSavedDateForCurrCategory != DateTime.MinValue)
            {
                using (var view = new OverwriteBaseline(m_File, model, lastSavedDateForCurrCategory))
                {
                    // Only a Yes answer sets this form's result; any other answer leaves this
                    // dialog open for further changes.
                    if (view.ShowDialog(this) == DialogResult.Yes)
                    {
                        DialogResult = DialogResult.Yes;
                    }
                }
            }
            else
            {
                // No earlier save to overwrite, so the model is applied, tracked and the dialog
                // closed without asking.
                BaselineHandler.SetParentProjectBaselineBasedOnModel(model, m_File);
                MultipleBaselinesUtils.TrackSetEvents(model);
                RefreshDialog();
            }
        }

        private void RefreshDialog()
        {
            // Sets OK before the screen refresh, then marks the app as changed and closes.
            DialogResult = DialogResult.OK;
            Global.app.Cursor = Cursors.WaitCursor;
            Global.app.upperView.RefreshScreen(true, false);
            Global.app.changesWereMade = true;
            Global.app.Cursor = Cursors.Default;
            this.Close();
        }

        private SetBaselineModel CreateSetBaselineModelFromOptions()
        {
            var selectedTasks = Global.app.upperView.GetSelectedItems();
            // Non-Task selections are dropped. A null selection yields a null id list rather than
            // an empty one.
            var selectedTasksIds = selectedTasks?.Where(i => i is Task).Cast<Task>().Select(task => task.ID).ToList();

            return new SetBaselineModel
            {
                SetBaseline = rbSetBaseline.Checked,
                SetInterimPlan = rbSetInterimPlan.Checked,
                CopyFieldCategory = (InterimCopyFieldsCategory)cbbSelectCopyInterim.SelectedIndex,
                IntoFieldCategory = (InterimIntoFieldsCategory)cbbSelectIntoInterim.SelectedIndex,
                BaselineFieldCategory = (BaselineFieldsCategory)cbbSelectBaseline.SelectedIndex,
                ForEntireProject = rbEntireProject.Checked,
                ForSelectedTasks = rbSelectedTasks.Checked,
                RollUpToAllSummaryTasks = cbAllSummaryTasks.Checked,
                RollUpIntoSelectedSummaryTasks = cbSelectedSummaryTasks.Checked,
                SelectedTasksIds = selectedTasksIds
            };
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start(m_HelpArticleUrl);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape with no modifier keys cancels and closes; returning true stops the base class
            // from handling the key again.
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();

                return true;
            }
            // Enter with no modifier keys runs the OK logic unless Cancel or Help has focus, where
            // the key goes to the base class so those buttons respond. DialogResult is cleared
            // first, so the form closes only if btnOk_Click sets a result.
            if (ModifierKeys == Keys.None && keyData == Keys.Enter && ActiveControl != btnCancel && ActiveControl != btnHelp)
            {
                DialogResult = DialogResult.None;
                btnOk_Click(this, new EventArgs());

                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        #endregion
        #region Constants

        /// <summary>
        /// Built once per instance during field initialization, before the constructor body runs.
        /// </summary>
        private readonly string m_HelpArticleUrl = ExternalFunkLinkBuilder.GetLink(ExternalFunkLinkBuilder.ExternalLink.RollupandRollbaseline);

        #endregion

        #region Variebles

        /// <summary>
        /// Project file whose baseline save dates fill the combo box and which the chosen model is
        /// applied to.
        /// </summary>
        private MPPFile m_File;

        #endregion
    }
}

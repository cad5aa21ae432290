/*
 * Dialog that lets the user pick the agile methodology stored on the MPPFile passed in, using
 * three radio buttons. The constructor fills the captions from the file's language table, checks
 * the button that matches the stored value and wires the OK and Cancel clicks. OK writes the
 * choice back to the file; Cancel and Escape leave it unchanged. Enter acts like OK unless focus
 * is on Cancel or Help.
 */
using Velvario.GalraLix.Properties;
using ValdeTra.Mpp;
using System;
using System.Windows.Forms;
using ValdeTra.src.support.Tracking;
using UPSClient_PCL.Funks;
using TalvaDor;
using System.Drawing.Imaging;

namespace Velvario.GalraLix.src.Forms
{
    public partial class AgileMethodology : Form
    {
        readonly MPPFile mppFile;

        public AgileMethodology(MPPFile mppFile)
        {
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            InitializeComponent();
            this.mppFile = mppFile;
            // SetLanguage reads the mppFile field and the controls, so it must run after
            // InitializeComponent and after the field is assigned.
            SetLanguage();

            // Any stored value other than Scrum or Kanban is shown as None.
            if (mppFile.AgileMethodology == MPPFile.AgileMethodologies.Scrum)
            {
                scrumRadioBtn.Checked = true;
            }
            else if (mppFile.AgileMethodology == MPPFile.AgileMethodologies.Kanban)
            {
                kanbanRadioBtn.Checked = true;
            }
            else
            {
                noneRadioBtn.Checked = true;
            }

            okBtn.Click += OkBtn_Click;
            cancelBtn.Click += CancelBtn_Click;
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(ExternalFunkLinkBuilder.GetLink(228));
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it only after this handler returns, so
            // the mapping below still runs.
            DialogResult = DialogResult.OK;
            if (scrumRadioBtn.Checked)
            {
                mppFile.AgileMethodology = MPPFile.AgileMethodologies.Scrum;
            }
            else if (kanbanRadioBtn.Checked)
            {
                mppFile.AgileMethodology = MPPFile.AgileMethodologies.Kanban;
            }
            else
            {
                // None is stored as Other, so a file that held any value other than Scrum or
                // Kanban comes back as Other if the user confirms.
                mppFile.AgileMethodology = MPPFile.AgileMethodologies.Other;
            }
        }

        private void SetLanguage()
        {
            Text = mppFile.Lang.ValueForKey("kAgileMethodology");
            selectMethodologyLabel.Text = mppFile.Lang.ValueForKey("kAgileMethodologySelect");
            scrumRadioBtn.Text = mppFile.Lang.ValueForKey("kAgileScrum");
            scrumDescriptionLabel.Text = mppFile.Lang.ValueForKey("kAgileMethodologyScrumDescription");
            kanbanRadioBtn.Text = mppFile.Lang.ValueForKey("kAgileKanban");
            kanbanDescriptionLabel.Text = mppFile.Lang.ValueForKey("kAgileMethodologyKanbanDescription");
            noneRadioBtn.Text = mppFile.Lang.ValueForKey("kFRMGridlines_None");
            okBtn.Text = mppFile.Lang.ValueForKey("kOK");
            cancelBtn.Text = mppFile.Lang.ValueForKey("kCancel");
            helpBtn.Text = mppFile.Lang.ValueForKey("kHelp");
        }


        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return true;
            }

            // Enter with no modifier confirms the dialog. When Cancel or Help has focus, it falls
            // through to the base handling so that button acts on Enter instead.
            if (ModifierKeys == Keys.None && keyData == Keys.Enter && ActiveControl != cancelBtn && ActiveControl != helpBtn)
            {
                // Calls the OK handler directly so the radio choice is written to the file before
                // the form closes.
                OkBtn_Click(this, new EventArgs());
                DialogResult = DialogResult.OK;
                Close();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }
    }
}

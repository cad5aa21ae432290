/*
 * Asks whether to also open the resource pool that a file shares resources from, and reports the
 * choice through DialogResult: Yes or No when confirmed, Cancel when dismissed. Enter and Escape
 * are handled in ProcessDialogKey so they end the dialog the same way the buttons do, and the
 * designer texts are replaced by translated ones.
 */
using ValdeTra.src.support.Tracking;
using System;
using System.Windows.Forms;

namespace Velvario.GalraLix.Forms
{
    public partial class OpenResourcePool : Form
    {
        public OpenResourcePool()
        {
            Load += (s, e) => {
                Tracking.Track_DialogOpened(this.GetType().Name);
            };

            InitializeComponent();
            SetLanguage();
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // The button assigns its own OK result before Click fires, so this overwrites it and
            // callers see Yes or No rather than OK.
            DialogResult = (this.radioButtonYes.Checked) ? DialogResult.Yes : DialogResult.No;
        }


        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                Close();
                return true;
            }
            // Enter while Cancel has focus falls through to the base handling, so it presses
            // Cancel instead of confirming.
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Enter && this.ActiveControl != this.buttonCancel)
            {
                this.buttonOK_Click(this, new EventArgs());
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }


        private void SetLanguage()
        {
            // Without a loaded language the designer's English texts stay in place.
            if (Global.app.Lang != null)
            {
                this.Text = Global.lang.FENVEVEXDictionary["kFRMOpenResourcePool"].ToString();
                this.labelToDo.Text = Global.lang.FENVEVEXDictionary["kFRMOpenResourcePool_ToDo"].ToString();
                this.labelCan.Text = Global.lang.FENVEVEXDictionary["kFRMOpenResourcePool_Can"].ToString();
                this.radioButtonYes.Text = Global.lang.FENVEVEXDictionary["kFRMOpenResourcePool_OpenFile"].ToString();
                this.radioButtonNo.Text = Global.lang.FENVEVEXDictionary["kFRMOpenResourcePool_NotOpenFile"].ToString();
                this.buttonOK.Text = Global.lang.FENVEVEXDictionary["kOK"].ToString();
                this.buttonCancel.Text = Global.lang.FENVEVEXDictionary["kCancel"].ToString();
            }
        }
    }
}

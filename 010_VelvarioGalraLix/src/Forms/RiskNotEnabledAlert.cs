/*
 * Modal alert shown when risk management is turned off, with an option to open the options dialog
 * on its risk management tab. Callers use the static Show method, which blocks until the alert
 * closes and then runs the optional callback only if risk management is now enabled.
 */
using Velvario.GalraLix.Forms;
using ValdeTra.src.support.Tracking;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms
{
    public partial class RiskNotEnabledAlert : Form
    {
        public RiskNotEnabledAlert()
        {
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            InitializeComponent();
            SetLanguage();
            SetEvents();
        }

        private void SetLanguage()
        {
            labelMsg.Text = Global.app.mFile.Lang.ValueForKey("kRiskMngErrNotEnabled");
            btnCancel.Text = Global.app.mFile.Lang.ValueForKey("kCancel");
            btnOptions.Text = Global.app.mFile.Lang.ValueForKey("kTools_Options");
        }

        private void SetEvents()
        {
            Text = Global.app.ApplicationName;
            btnCancel.Click += BtnCancel_Click;
            btnOptions.Click += BtnOptions_Click;
        }

        private void RiskNotEnabledAlert_Load(object sender, EventArgs e)
        {
            pictureBoxWarningIcon.Image = SystemIcons.Warning.ToBitmap();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnOptions_Click(object sender, EventArgs e)
        {
            OptionsDialog optionsDialog = new OptionsDialog(Global.app.mFile, Global.app.recFiles, OptionsDialog.Tab.RISK_MANAGEMENT);
            // The alert stays open if the options dialog is cancelled or risk management is still
            // off, so the user can try again or cancel.
            if (optionsDialog.ShowDialog() == DialogResult.OK && Global.app.mFile.RiskManagement.Enabled)
            {
                Close();
            }
        }

        public static void Show(Action onRiskEnabled = null)
        {
            RiskNotEnabledAlert riskNotEnabledAlert = new RiskNotEnabledAlert();
            riskNotEnabledAlert.ShowDialog();
            // Hands focus back to the main view once the modal alert has closed.
            Global.app.activeView.Focus();
            if (Global.app.mFile.RiskManagement.Enabled && onRiskEnabled != null)
            {
                onRiskEnabled.Invoke();
            }
        }
    }
}

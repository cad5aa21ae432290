/*
 * Shows a strip with a single button; clicking it switches the application to the task update
 * view.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Velvario.GlobalTemplate.Standard;

namespace Velvario.GalraLix.Controls.Collaborative
{
    public partial class TaskUpdateEditBar : UserControl
    {
        public TaskUpdateEditBar()
        {
            InitializeComponent();
            // The localized label is loaded only at run time, so the designer keeps its fixed
            // "Edit" text.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                buttonEdit.Text = Global.lang.ValueForKey("kNotificationSystemButtonEdit");
            }
        }
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            Global.app.SwitchToTaskUpdate();
        }
    }
}

/*
 * Intercepts left-button presses and double-clicks on the combo box so the UPS helper can first
 * show a trial dialog or a business-plan upgrade prompt. If either check returns true, the message
 * is dropped and the combo box does not react to it. Otherwise, and for every other message, the
 * base handling runs as normal.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Velvario.GalraLix.src.UPS;
using Velvario.GalraLix.src.Utils;
using static Velvario.GalraLix.src.Utils.HTrack;
using EltaVo;
using TalvaDor;

namespace Velvario.GalraLix.src.Controls.Unify.TeamMemberInfoPanel
{
    public class UnifyHComboBox : HComboBox
    {
        private IContainer components;

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM.WM_LBUTTONDOWN:
                case WM.WM_LBUTTONDBLCLK:
                {
                    // The two checks run in order, and returning before base.WndProc discards the
                    // click.
                    if (UPSHelper.Instance.ShouldShowTrialDialogs())
                        return;

                    if (UPSHelper.Instance.ShowBusinessPlanUpgrade(HTrack.Events.HPP_WhyUpgrade_Schedule_ComboBox))
                        return;

                    base.WndProc(ref m);
                    break;
                }
                default:
                {
                    base.WndProc(ref m);
                    break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}

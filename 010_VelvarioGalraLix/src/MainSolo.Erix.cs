using System.Threading.Tasks;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.Web.WebView2.WinForms;
using Velvario.GalraLix.src.Forms.Onboarding;

namespace Velvario.GalraLix
{
    /// <summary>
    /// The Erix assistant's panel beside the views.
    /// </summary>
    public partial class MainSolo : RibbonForm
    {
        public WebView2 ErixWebView2 => erixWebView2;

        public bool ErixIsOpen => _erixIsOpen;

        /// <summary>
        /// Opens the assistant's panel on the page for that start, with the user's question, once
        /// its browser has started; a browser that fails to start leaves the panel closed.
        /// </summary>
        public async Task ShowErixWithMessageAsync(ErixLaunchSource source, string openingMessage)
        {
            await erixWebView2.EnsureCoreWebView2Async(await ErixHelper.GetWebView2Environment());
            ShowErixView();
            await ErixHelper.SetupErixWebView(source, openingMessage);
        }

        private void ShowErixView()
        {
            erixContainer.Visible = true;
            _erixIsOpen = true;
            SetRibbonControlSize();
            UpdateBarsSizeOnErixShow();
        }

        public void HideErixView()
        {
            erixContainer.Visible = false;
            _erixIsOpen = false;
            SetRibbonControlSize();
            UpdateBarsSizeOnErixShow();
        }

        /// <summary>
        /// The bars over the views end where the assistant's panel begins while it is shown.
        /// </summary>
        private void UpdateBarsSizeOnErixShow()
        {
            int width = ClientSize.Width - (erixContainer.Visible ? erixContainer.Width : 0);
            foreach (Control bar in new Control[] { trialBar, readOnlyBar, shareBar, inviteTeamMemberBar, campaignBar, erixNotificationBar, taskUpdateEditBar })
            {
                if (bar != null && bar.Dock != DockStyle.Fill)
                {
                    bar.Width = width;
                }
            }
        }

        /// <summary>
        /// The page is Erix AI, which brings its own header.
        /// </summary>
        public void SetupErixAIHeaderLayout()
        {
            IsErixAiHeader = true;
        }

        public void HideErixNotificationBar()
        {
            erixNotificationBar.Visible = false;
        }

        public void StartCreateWithErixFlow(IWin32Window owner, ObCreateWithErixWebDialog.ObCreateWithErixFlowInitiator flowInitiator)
        {
            ObCreateWithErixWebDialog.Show(owner, flowInitiator);
        }

        /// <summary>
        /// After a project was created with Erix, the assistant opens with its message: always
        /// from the onboarding, otherwise while the limit of such openings allows.
        /// </summary>
        public void ShowErixAssistantAfterCreateWithErix(string message, bool fromOnboarding)
        {
            if (!fromOnboarding)
            {
                if (_showErixAfterCreateLimitRemaining <= 0)
                {
                    return;
                }
                _showErixAfterCreateLimitRemaining--;
            }
            _ = ShowErixWithMessageAsync(ErixLaunchSource.CreateWithErixFunc, message);
        }
    }
}

/*
 * Presents a local HTML get-started page with three choices: start a trial, continue read-only, or
 * sign in. The choice is recorded in the dialog's own DialogResults value. The static Show builds
 * the shared instance, shows it modally and reads the result. If the Edge web view failed to
 * start, it turns Edge off and shows the dialog once more. The trial and sign-in handlers hide the
 * dialog and run the account flow. They close it on a successful login, or else open a new
 * get-started dialog through Show. On closing, the page's "don't show again" value is read back
 * and saved.
 */
using ValdeTra;
using ValdeTra.src.support.Tracking;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.src.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms.BRAVAREN;

public class GetStartedDialog : HtmlDialogHost
{
    public enum DialogResults
    {
        NotSet,
        Canceled,
        StartedTrial,
        ContinuedReadOnly,
        SignedIn
    }

    private readonly bool m_DontShowAgainBox;
    /// <summary>
    /// This holds the instance Show is currently displaying, so that CloseDialog can close it from
    /// elsewhere. Show also reads the Edge failure flag from it after the using block.
    /// </summary>
    private static GetStartedDialog m_DialogInstance;

    /// <summary>
    /// The result stays NotSet until a click handler or the close button assigns it.
    /// </summary>
    public DialogResults DialogResult { get; private set; }

    private GetStartedDialog(bool dontShowAgainBox = false)
    {
        m_DontShowAgainBox = dontShowAgainBox;
        ScalingFactor = Global.app.ScalingFactor;

        SetScrollBars(true);
        SuspendLayout();
        Size = new Size(GetScaledValue(524), GetScaledValue(684));
        if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            Height = Screen.PrimaryScreen.WorkingArea.Height;
        ResumeLayout();

        ClickHandlersById.Add("start-trial", StartClick);
        ClickHandlersById.Add("continue-free-readonly", ContinueReadonlyClick);
        ClickHandlersById.Add("sign-in", SignInClick);
        ClickHandlersById.Add("terms-of-use-link", TermsOfUseClick);
        ClickHandlersById.Add("privacy-policy-link", PrivacyPolicyClick);
        // The trial length is put into the HTML before the page loads; OnPageLoaded fills in any
        // placeholder that is still there.
        Html = ReadHtmlFromVelvarioLocalDialogs("GetStarted.html")
            .Replace("{trial-days}", MainSolo.TrialDaysValue.ToString());
    }

    /// <summary>
    /// This runs after the page loads. It sets the start-trial button text, shows the checkbox if
    /// asked, then patches the top message.
    /// </summary>
    protected override async void OnPageLoaded(Uri url)
    {
        // For localization. This also means that editing this string in en.po will not have any effect.
        string text = MainSolo.GetTextWithTrialDays("BravarenDlg_GetStarted_StartTrial_Dynamic_Duration");
        await SetInputValueById("start-trial", text);

        if (m_DontShowAgainBox)
            await CallJavascriptFunction("ShowDontShowAgainBox");

        // The doubled braces in this interpolated string produce a literal {trial-days}. With
        // TrialDaysValue 14, a message holding "{trial-days} days" becomes "14 days". If the
        // element is missing, nothing changes.
        await webView.ExecuteJs($@"
                var trialDuration = {MainSolo.TrialDaysValue};
                var element = document.getElementById('BravarenDlg_GetStarted_TopMsg_Dynamic_Duration');
                if (element && element.innerHTML.includes('{{trial-days}}')) {{
                    element.innerHTML = element.innerHTML.replace('{{trial-days}}', trialDuration);
                }}
            ");
    }

    private void TermsOfUseClick(object sender, WebViewClickEventArgs e)
    {
        HTrack.TrackEvent(HTrack.Events.HPP_Ads_GetStarted_ClickTermsOfUse);
        src.UPS.PCUtils.OpenUrl("https://www.app-vendor.example/terms/");
    }

    private void PrivacyPolicyClick(object sender, WebViewClickEventArgs e)
    {
        HTrack.TrackEvent(HTrack.Events.HPP_Ads_GetStarted_ClickPrivacyPolicy);
        src.UPS.PCUtils.OpenUrl("https://www.app-vendor.example/privacy/");
    }

    private void StartClick(object sender, WebViewClickEventArgs e)
    {
        global::ValdeTra.src.support.Tracking.Tracking.TrackEvent(global::ValdeTra.src.support.Tracking.Tracking.TrackedEvents.GetStartedDialogStartTrial);
        HTrack.TrackEvent(HTrack.Events.HPP_Ads_GetStarted_ClickStartTrial);

        Hide();
        // The result is decided by the login check that follows, not by any return value of the
        // sign-up call.
        src.UPS.UPSHelper.Instance.SignUpTrial(true);
        if (src.UPS.UPSHelper.Instance.IsLoggedIn())
        {
            DialogResult = DialogResults.StartedTrial;
            Close();
        }
        else
            Show(false, false);
    }

    private void ContinueReadonlyClick(object sender, WebViewClickEventArgs e)
    {
        global::ValdeTra.src.support.Tracking.Tracking.TrackEvent(global::ValdeTra.src.support.Tracking.Tracking.TrackedEvents.GetStartedDialogContinued);
        HTrack.TrackEvent(HTrack.Events.HPP_Ads_GetStarted_ClickContinue);
        DialogResult = DialogResults.ContinuedReadOnly;
        Close();
    }

    private void SignInClick(object sender, WebViewClickEventArgs e)
    {
        HTrack.TrackEvent(HTrack.Events.HPP_Ads_GetStarted_ClickSignIn);
        Hide();
        src.UPS.UPSHelper.Instance.SignIn();
        if (src.UPS.UPSHelper.Instance.IsLoggedIn())
        {
            DialogResult = DialogResults.SignedIn;
            Close();
        }
        else
            Show(false, false);
        // This is tracked after the outcome, whether or not the sign-in succeeded.
        global::ValdeTra.src.support.Tracking.Tracking.Track_SignIn(global::ValdeTra.src.support.Tracking.Tracking.SignInSources.GetStartedDialog);
    }

    protected override void OnClosePressed()
    {
        global::ValdeTra.src.support.Tracking.Tracking.TrackEvent(global::ValdeTra.src.support.Tracking.Tracking.TrackedEvents.GetStartedDialogDismissed);
        HTrack.TrackEvent(HTrack.Events.HPP_Ads_GetStarted_Dismiss);
        DialogResult = DialogResults.Canceled;
    }

    protected override bool IsAllowedUrl(Uri url)
    {
        return true;
    }

    protected override async void OnClosing(CancelEventArgs e)
    {
        // This is usually when the user clicks on the "X"
        base.OnClosing(e);
        try
        {
            HTrack.TrackEvent(HTrack.Events.HPP_GetStarted_Close);
            bool result = false;
            // Any exception here, such as a failed script call, is caught below, and the setting
            // is left unchanged.
            string valueAsString = await CallJavascriptFunctionReturn("GetDontShowAgainValue");

            bool parseResult = bool.TryParse(valueAsString, out result);
            // TryParse sets result to false when parsing fails, so only a parsed "true" is saved.
            // A false value never overwrites the stored setting.
            if (parseResult && result || result)
            {
                Global.app.AppSettings.DontShowAgain_GetStarted = result;
                Global.app.AppSettings.SaveOptions();
            }
        }
        catch (Exception)
        {

        }

    }

    public static DialogResults Show(bool dontShowAgainBox = false, bool retryOfEdgeFail = true)
    {
        // This is captured before the dialog runs, so the retry depends on the Edge setting at
        // entry.
        bool useEdge = MainSolo.UseEdge;


        HTrack.TrackEvent(HTrack.Events.HPP_GetStarted_Open);

        DialogResults dialogResult = DialogResults.NotSet;

        // we have to do it with this global m_DialogInstance because we need to get rid of it
        // to get the edge initialization error flag and it's A shared dialog.

        using (m_DialogInstance = new GetStartedDialog(dontShowAgainBox))
        {
            m_DialogInstance.StartPosition = FormStartPosition.CenterScreen;
            m_DialogInstance.ShowDialog();
            // If the shared field was cleared while the dialog was open, as CloseDialog does, the
            // result falls back to Canceled.
            dialogResult = m_DialogInstance?.DialogResult ?? DialogResults.Canceled;
        }

        // The retry flag is read from the disposed instance. The recursive call passes false, so
        // the Edge fallback runs at most once per Show.
        bool usedEdgeAndInitializationFailed = retryOfEdgeFail && m_DialogInstance?.WebViewEdgeInitializationFailed == true;
        m_DialogInstance = null;

        // this is a major edge case if we don't re-show the dialog then users will never get a getstarted or be in trial etc.
        // we don't track this because edge should always work. This is just a backup retry that in theory never will get here.

        if ((useEdge && usedEdgeAndInitializationFailed))
        {
            // Edge is switched off for the application before the retry, not only for this dialog.
            MainSolo.UseEdge = false;
            dialogResult = Show(dontShowAgainBox, false);
        }

        return dialogResult;
    }

    public static void CloseDialog()
    {
        try
        {
            if (m_DialogInstance != null && !m_DialogInstance.IsDisposed)
                m_DialogInstance.Close();

            // The field is cleared even when the instance was already disposed. Show then reports
            // Canceled and skips the Edge retry.
            m_DialogInstance = null;
        }
        catch (Exception)
        {

        }
    }
}

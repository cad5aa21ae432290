/*
 * Shows the portal page that asks for a few more account details. The lite variant is used when
 * the engine reports a trial with auto-renew enabled. Leaving either page counts as completion:
 * the dialog returns OK and closes. Pressing close runs the base handling and then tracks a
 * declined event.
 */
using ValdeTra.src.support.Tracking;
using System;
using System.Drawing;
using System.Windows.Forms;
using UPSClient_PCL.src;

namespace Velvario.GalraLix.src.Forms.BRAVAREN;

public class FewMoreDetails : HtmlDialogHost
{
    public FewMoreDetails()
    {
        if (Global.UPSEngine.IsInTrial() && Global.UPSEngine.IsAutoRenewEnabled())
        {
            Url = BravarenUrls.Portal.FewMoreDetailsLite;
        }
        else
        {

            Url = BravarenUrls.Portal.FewMoreDetails;
        }
        ScalingFactor = Global.app.ScalingFactor;

        SetScrollBars(true);
        SuspendLayout();
        Size = new Size(GetScaledValue(700), GetScaledValue(580));
        if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            Height = Screen.PrimaryScreen.WorkingArea.Height;
        ResumeLayout();
    }

    protected override void OnPageLoaded(Uri url)
    {
        string url2 = url.ToString();
        // The comparison is exact, so any other loaded address counts as done, including the same
        // page with extra query text.
        if (url2 != BravarenUrls.Portal.FewMoreDetails && url2 != BravarenUrls.Portal.FewMoreDetailsLite)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    protected override bool IsAllowedUrl(Uri url)
    {
        return true;
    }

    protected override void OnClosePressed()
    {
        base.OnClosePressed();
        global::ValdeTra.src.support.Tracking.Tracking.TrackEvent(global::ValdeTra.src.support.Tracking.Tracking.TrackedEvents.FewDetailsDeclined);
    }
}

/*
 * Opens the portal's more-details view for the current user's email in a scaled HtmlDialogHost. It
 * tracks the open and each loaded URL, and closes itself once the completion view loads.
 */
using System.Drawing;
using System.Windows.Forms;
using UPSClient_PCL.src;
using HttpUtility = System.Web.HttpUtility;

namespace Velvario.GalraLix.src.Forms.BRAVAREN;

public class MoreDetails : HtmlDialogHost
{
    public MoreDetails()
    {
        Utils.HTrack.TrackEvent(Utils.HTrack.Events.HPP_MoreDetailsOpen);

        // The email is URL-encoded so characters such as + or @ survive in the query string.
        Url = BravarenUrls.Portal.MoreDetailsView + "?email=" +
              HttpUtility.UrlEncode(Global.UPSEngine.Email);

        ScalingFactor = Global.app.ScalingFactor;

        SetScrollBars(true);

        SuspendLayout();
        Size = new Size(GetScaledValue(800), GetScaledValue(500));
        // The web view is sized together with the form, using the same scaled values.
        webView.Size = new Size(GetScaledValue(800), GetScaledValue(500));

        if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            Height = Screen.PrimaryScreen.WorkingArea.Height;

        ResumeLayout();
    }

    protected override void OnClosePressed()
    {
        DialogResult = DialogResult.Cancel;
    }

    protected override bool IsAllowedUrl(System.Uri url)
    {
        if (url.ToString().StartsWith(BravarenUrls.Portal.MoreDetailsView) ||
            url.ToString().StartsWith(BravarenUrls.Portal.MoreDetails))
            return true;
        return false;
    }

    protected override void OnPageLoaded(System.Uri url)
    {
        // Close is called when the completion view loads, but the rest of the method still runs
        // afterwards.
        if (url.ToString().StartsWith(BravarenUrls.Portal.MoreDetailsCompleteView))
            Close();

        btnBack.Visible = false;

        // The event text is the class name, an underscore and the URL. A null URL leaves just the
        // trailing underscore.
        if (HTrackEnable) Utils.HTrack.TrackEventWithUrl(Utils.HTrack.Events.HPP_MoreDetailsLoadUrls, GetType().Name + "_" + url?.ToString());
    }
}

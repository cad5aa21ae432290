/*
 * Hosts the portal's enterprise reports page in an HtmlDialogHost sized from the app's scaling
 * factor. Only the reports, delete and designer URL prefixes are allowed. When navigation heads to
 * the designer URL, this dialog closes and an EnterpriseReportsDesigner is opened with that full
 * URL.
 */
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Velvario.GalraLix.Controls.WebView;
using ValdeTra.src.support.Tracking;
using UPSClient_PCL.src;

namespace Velvario.GalraLix.src.Forms.BRAVAREN;

public class EnterpriseReportsDialog : HtmlDialogHost
{
    private IContainer components = null;

    public EnterpriseReportsDialog()
    {
        Url = BravarenUrls.Portal.EnterpriseReports;

        ScalingFactor = Global.app.ScalingFactor;

        SetScrollBars(true);

        SuspendLayout();
        // GetScaledValue applies ScalingFactor, so ScalingFactor must be set before this point.
        // The height is then capped to the primary screen's working area.
        Size = new Size(GetScaledValue(900), GetScaledValue(700));

        if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            Height = Screen.PrimaryScreen.WorkingArea.Height;

        ResumeLayout();
    }

    protected override void OnClosePressed()
    {
        Tracking.TrackEvent(Tracking.TrackedEvents.HostModal_BackButton_Clicked, false, null);
        DialogResult = DialogResult.Cancel;
    }

    protected override bool Navigating(System.Uri url, WebViewNavigationStartingEventArgs e)
    {
        // Matches by prefix, so the designer receives the whole URL, query string included.
        // Returning false skips base.Navigating entirely.
        if (url.ToString().StartsWith(BravarenUrls.EnterpriseReportsDesigner))
        {
            Close();
            // Posting delays the designer's ShowDialog until after this dialog's close and the
            // current handler have finished.
            SynchronizationContext.Current.Post(_ =>
            {
                var dialog = new EnterpriseReportsDesigner(url.ToString());
                dialog.ShowDialog();
            }, null);
            return false;
        }
        return base.Navigating(url, e);
    }

    protected override bool IsAllowedUrl(System.Uri url)
    {
        // Any URL that matches none of these three prefixes is refused.
        if (url.ToString().StartsWith(BravarenUrls.Portal.EnterpriseReports) ||
            url.ToString().StartsWith(BravarenUrls.Portal.EnterpriseReportsDelete) ||
            url.ToString().StartsWith(BravarenUrls.EnterpriseReportsDesigner))
            return true;
        return false;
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
        AutoScaleMode = AutoScaleMode.Font;

        ClientSize = new Size(800, 450);

        Text = "EnterpriseReportsDialog";
    }
}

/*
 * Shows a local HTML notice about editor features, with the team's organization name filled in.
 * The "continue" element closes the dialog. The "team-roles-info" element opens the team-roles
 * page outside the dialog, and IsAllowedUrl stops that page from loading inside it. The static
 * Show opens the notice modally.
 */
using ValdeTra;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.src.UPS;
using System;
using System.Drawing;
using System.Windows.Forms;
using UPSClient_PCL.src;

namespace Velvario.GalraLix.src.Forms.BRAVAREN;

public class FeatureForEditors : HtmlDialogHost
{
    public FeatureForEditors()
    {
        ScalingFactor = Global.app.ScalingFactor;

        SetScrollBars(true);
        SuspendLayout();
        Size = new Size(GetScaledValue(584), GetScaledValue(400));
        if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            Height = Screen.PrimaryScreen.WorkingArea.Height;
        ResumeLayout();

        ClickHandlersById.Add("continue", Continue);
        ClickHandlersById.Add("team-roles-info", TeamRolesInfo);
        // If OrganizationName is null, string.Replace treats it as empty, and the placeholder is
        // simply removed.
        Html = ReadHtmlFromProject("FeatureForEditors.html")
            .Replace("{team-name}", UPSHelper.Instance.SubscriptionResponse.OrganizationName);
    }

    protected override bool IsAllowedUrl(Uri url)
    {
        // The team-roles page opens only through TeamRolesInfo, so a link to it inside the page
        // does not load here.
        if (url.ToString().StartsWith(BravarenUrls.MoreInfoTeamRoles))
            return false;

        return true;
    }

    private void Continue(object sender, WebViewClickEventArgs e)
    {
        Close();
    }

    private void TeamRolesInfo(object sender, WebViewClickEventArgs e)
    {
        PCUtils.OpenUrl(BravarenUrls.MoreInfoTeamRoles);
    }

    public static void Show()
    {
        FeatureForEditors dialog = new FeatureForEditors();
        dialog.ShowDialog();
    }
}

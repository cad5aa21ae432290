/*
 * Shows the web portal's purchase pages in a dialog and reports through HasPurchased whether a
 * purchase finished. The constructor picks the start page: the add-subscriptions-in-trial page, or
 * the business or standard purchase page depending on the team type. It then sets a scaled 900 by
 * 780 size, with the height cut to the screen. IsAllowedUrl lets only purchase-flow addresses
 * load, matched by prefix. OnPageLoaded sets HasPurchased on a thank-you page, or sets it and
 * closes on the portal loading page.
 */
using EltaVo;
using ValdeTra.src.support.Tracking;
using Velvario.GalraLix.src.UPS;
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdeTra.src.support;
using UPSClient_PCL.src;

namespace Velvario.GalraLix.src.Forms.BRAVAREN;

internal class BuyMoreSubscriptionsDialog : HtmlDialogHost
{
    public bool HasPurchased { get; set; }

    public BuyMoreSubscriptionsDialog(bool isForAddMoreSubscriptions = false)
    {
        if (isForAddMoreSubscriptions)
            Url = BravarenUrls.Portal.AddSubscriptionsWhileInTrialPurchase;
        else
            Url = global::Velvario.GalraLix.src.UPS.UPSHelper.Instance.IsTeamTypeBusiness()
            ? BravarenUrls.Portal.PurchaseBusiness
            : BravarenUrls.Portal.PurchaseStandard;

        ScalingFactor = Global.app.ScalingFactor;
        SetScrollBars(true);
        SuspendLayout();
        Size = new Size(GetScaledValue(900), GetScaledValue(780));
        // Only the height is cut to the primary screen's working area; the width is left as
        // scaled.
        if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            Height = Screen.PrimaryScreen.WorkingArea.Height;
        ResumeLayout();
    }

    protected override void OnPageLoaded(Uri url)
    {
        string url2 = url.ToString();
        // This is a case-insensitive substring test, so any address containing "thank" counts as a
        // finished purchase. Hiding Back keeps the user from stepping back into the order flow.
        if (url2.ToLowerInvariant().Contains("thank"))
        {
            btnBack.Visible = false;
            HasPurchased = true;
        }
        else if (url2.StartsWith(BravarenUrls.Portal.Loading))
        {
            HasPurchased = true;
            Close();
        }
    }

    protected override bool IsAllowedUrl(Uri url)
    {
        string url2 = url.ToString();
        if (url2.StartsWith(BravarenUrls.Portal.PurchaseBusiness)
            || url2.StartsWith(BravarenUrls.Portal.PurchaseStandard)
            || url2.StartsWith(BravarenUrls.Portal.PlaceOrder)
            || url2.StartsWith(BravarenUrls.Portal.ThankYouPurchase)
            || url2.StartsWith(BravarenUrls.Portal.OrderRejected)
            || url2.StartsWith(BravarenUrls.Portal.AddSubscriptionsWhileInTrialPurchase)
            || url2.StartsWith(BravarenUrls.Portal.AddSubscriptionsWhileInTrial)
            || url2.StartsWith(BravarenUrls.Portal.AddSubscriptionsWhileInTrialAutocompleted))
        {
            return true;
        }
        // Any address outside the list is refused and the host switches to showing only its
        // loading state.
        ShowOnlyLoading = true;
        return false;
    }
}

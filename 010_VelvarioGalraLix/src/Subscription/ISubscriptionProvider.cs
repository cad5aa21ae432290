/*
 * Declares the subscription provider contract and its enums. It exposes read-only type, mode,
 * dates and price strings, a purchase call and a restore call for each tier, and checks of the
 * active plan.
 */
using System;

namespace Velvario.GalraLix.src.Subscription
{
    public interface ISubscriptionProvider
    {
        SubscriptionType SubscriptionType { get; }

        SubscriptionMode SubscriptionMode { get; }

        /// <summary>
        /// Prices are strings, not numbers, so they carry whatever formatting the provider gives
        /// them and cannot be compared without parsing.
        /// </summary>
        string AdvViewerPrice { get; }

        string EditorPrice { get; }

        string StandardPrice { get; }

        string BusinessPrice { get; }

        DateTime StartDate { get; }

        DateTime ExpireDate { get; }

        void PurchaseAdvViewer();

        void PurchaseEditor();

        void PurchaseStandard();

        void PurchaseBusiness();

        void Initalize();

        void RestoreEditor();

        void RestoreAdvViewer();

        void RestoreStandard();

        void RestoreBusiness();

        bool ActiveIsTrial();

        bool ActiveIsStandard();

        bool ActiveIsBusiness();

        bool ActiveIsCompleteEditor();

        void ClearCache();
    }

    /// <summary>
    /// None is 0, so a default SubscriptionMode reads as no subscription.
    /// </summary>
    public enum SubscriptionMode
    {
        None = 0,
        Trial = 1,
        Paid = 2,
    }

    public enum SubscriptionType
    {
        Free = 0,
        AdvViewer = 1,
        Editor = 2,
    }

    /// <summary>
    /// Unlike the two enums above, NotSet here is -1, so default(Subscriptions) is 0, which is
    /// AdvancedViewer rather than an unset state.
    /// </summary>
    public enum Subscriptions
    {
        NotSet = -1,
        AdvancedViewer = 0,
        CompleteEditor = 1,
        Standard = 2,
        Business = 3,
    }
}

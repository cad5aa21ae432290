/*
 * Facade over one ISubscriptionProvider that is passed in. It initializes the provider once,
 * inside the constructor, and then forwards every price, date, type, mode, purchase, restore and
 * active-check call to it. The properties read the provider on each access and keep no copies of
 * their own. ClearCache is the one member that does more than forward a call.
 */
using System;

namespace Velvario.GalraLix.src.Subscription
{
    public class SubscriptionEngine
    {
        /// <summary>
        /// Display names of the products. Nothing in this class reads them.
        /// </summary>
        public static readonly string EditorProductName = "Complete Editor";
        public static readonly string AdvViewerProductName = "Advanced Viewer";
        public static readonly string StandardProductName = "Standard";
        public static readonly string BusinessProductName = "Business";

        /// <summary>
        /// Set once in the constructor. Every member below depends on it.
        /// </summary>
        private readonly ISubscriptionProvider _subscriptionProvider;

        // Computed single source of truth dates
        public DateTime SubscriptionStartDate => _subscriptionProvider.StartDate;
        public DateTime SubscriptionExpireDate => _subscriptionProvider.ExpireDate;

        public SubscriptionEngine(ISubscriptionProvider subscriptionProvider)
        {
            _subscriptionProvider = subscriptionProvider;
            // Called inside the constructor, so a null provider throws NullReferenceException
            // here, and the provider is initialized before any other member can be used.
            _subscriptionProvider.Initalize();
        }

        public SubscriptionType SubscriptionType => _subscriptionProvider.SubscriptionType;
        public SubscriptionMode SubscriptionMode => _subscriptionProvider.SubscriptionMode;

        public string EditorPrice => _subscriptionProvider.EditorPrice;
        /// <summary>
        /// ViewerPrice maps to the provider's AdvViewerPrice.
        /// </summary>
        public string ViewerPrice => _subscriptionProvider.AdvViewerPrice;
        public string StandardPrice => _subscriptionProvider.StandardPrice;
        public string BusinessPrice => _subscriptionProvider.BusinessPrice;

        /// <summary>
        /// Returns the same value as SubscriptionExpireDate, because both read the provider's
        /// ExpireDate.
        /// </summary>
        public DateTime ExpireDateTime => _subscriptionProvider.ExpireDate;

        /// <summary>
        /// The Viewer purchase and restore methods forward to the provider's AdvViewer methods.
        /// </summary>
        public void PurchaseViewer()
        {
            _subscriptionProvider.PurchaseAdvViewer();
        }

        public void RestoreViewer()
        {
            _subscriptionProvider.RestoreAdvViewer();
        }

        public void PurchaseEditor()
        {
            _subscriptionProvider.PurchaseEditor();
        }

        public void RestoreEditor()
        {
            _subscriptionProvider.RestoreEditor();
        }

        public void PurchaseStandard()
        {
            _subscriptionProvider.PurchaseStandard();
        }

        public void RestoreStandard()
        {
            _subscriptionProvider.RestoreStandard();
        }

        public void PurchaseBusiness()
        {
            _subscriptionProvider.PurchaseBusiness();
        }

        public void RestoreBusiness()
        {
            _subscriptionProvider.RestoreBusiness();
        }

        public bool ActiveIsStandard()
        {
            return _subscriptionProvider.ActiveIsStandard();
        }

        public bool ActiveIsBusiness()
        {
            return _subscriptionProvider.ActiveIsBusiness();
        }

        public bool ActiveIsCompleteEditor()
        {
            return _subscriptionProvider.ActiveIsCompleteEditor();
        }

        /// <summary>
        /// The steps run in this order: the provider clears its state, the locks are refreshed from
        /// the new state, and then a modal message asks the user to restart the app.
        /// </summary>
        public void ClearCache()
        {
            _subscriptionProvider.ClearCache();

            Global.InvokeShowLocks();

            TalvaDor.HMessageBox.Show(Global.app, Global.lang.ValueForKey("kSubscription_MAC_RestartTheApp"), Global.ProductName);
        }
    }
}

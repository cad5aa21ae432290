/*
 * Implements ISubscriptionProvider with fixed answers and no state: the type is Free, the mode is
 * None, every price is an empty string and both dates are DateTime.MinValue. Initalize, ClearCache
 * and every purchase and restore return without doing anything.
 */
using System;

namespace Velvario.GalraLix.src.Subscription
{
    /// <summary>
    /// The app store's plans. The store is not reached from here: nothing is bought or restored,
    /// and every plan check answers no.
    /// </summary>
    public class StoreSubscriptionProvider : ISubscriptionProvider
    {
        public SubscriptionType SubscriptionType => SubscriptionType.Free;

        public SubscriptionMode SubscriptionMode => SubscriptionMode.None;

        public string AdvViewerPrice => string.Empty;

        public string EditorPrice => string.Empty;

        public string StandardPrice => string.Empty;

        public string BusinessPrice => string.Empty;

        /// <summary>
        /// With both dates at DateTime.MinValue, any comparison with the current time finds the
        /// plan started and ended long ago.
        /// </summary>
        public DateTime StartDate => DateTime.MinValue;

        public DateTime ExpireDate => DateTime.MinValue;

        /// <summary>
        /// There is nothing to set up, so every member answers the same before and after this call.
        /// </summary>
        public void Initalize()
        {
        }

        public void PurchaseAdvViewer()
        {
        }

        public void PurchaseEditor()
        {
        }

        public void PurchaseStandard()
        {
        }

        public void PurchaseBusiness()
        {
        }

        public void RestoreEditor()
        {
        }

        public void RestoreAdvViewer()
        {
        }

        public void RestoreStandard()
        {
        }

        public void RestoreBusiness()
        {
        }

        public bool ActiveIsTrial()
        {
            return false;
        }

        public bool ActiveIsStandard()
        {
            return false;
        }

        public bool ActiveIsBusiness()
        {
            return false;
        }

        public bool ActiveIsCompleteEditor()
        {
            return false;
        }

        public void ClearCache()
        {
        }
    }
}

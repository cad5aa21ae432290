/*
 * In-memory ISubscriptionProvider whose state is just the two settable properties, which start as
 * Editor and Trial. Purchase methods set only the type. Restore methods also set the mode to Paid.
 * Each purchase and restore then calls Global.InvokeShowLocks. Standard and Business both map to
 * the Editor type, and every ActiveIs check returns false.
 */
namespace Velvario.GalraLix.src.Subscription
{
    public class TestSubscriptionProvider : ISubscriptionProvider
    {
        public SubscriptionType SubscriptionType { get; set; } = SubscriptionType.Editor;

        public SubscriptionMode SubscriptionMode { get; set; } = SubscriptionMode.Trial;

        /// <summary>
        /// Created on the first read of Instance, and later reads return the same object. The
        /// implicit public constructor still lets other code create separate instances.
        /// </summary>
        private static TestSubscriptionProvider _instance;

        /// <summary>
        /// These have no setter or initializer, so every price is null.
        /// </summary>
        public string AdvViewerPrice { get; }
        public string EditorPrice { get; }
        public string StandardPrice { get; }
        public string BusinessPrice { get; }

        /// <summary>
        /// Neither date is ever set, so both stay at default(DateTime), which is DateTime.MinValue.
        /// </summary>
        public System.DateTime StartDate { get; }
        public System.DateTime ExpireDate { get; }

        public static TestSubscriptionProvider Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TestSubscriptionProvider();
                }
                return _instance;
            }
        }

        /// <summary>
        /// The mode is left as it was, so after a purchase made during a trial the mode still reads
        /// Trial.
        /// </summary>
        public void PurchaseAdvViewer()
        {
            SubscriptionType = SubscriptionType.AdvViewer;
            Global.InvokeShowLocks();
        }

        public void PurchaseEditor()
        {
            SubscriptionType = SubscriptionType.Editor;
            Global.InvokeShowLocks();
        }

        /// <summary>
        /// Has nothing to do, because the starting state comes from the property initializers.
        /// </summary>
        public void Initalize()
        {
        }

        public void RestoreEditor()
        {
            SubscriptionType = SubscriptionType.Editor;
            SubscriptionMode = SubscriptionMode.Paid;
            Global.InvokeShowLocks();
        }

        public void RestoreAdvViewer()
        {
            SubscriptionType = SubscriptionType.AdvViewer;
            SubscriptionMode = SubscriptionMode.Paid;
            Global.InvokeShowLocks();
        }

        /// <summary>
        /// Only the type changes: the mode keeps its last value and the locks are not refreshed
        /// here. SubscriptionEngine.ClearCache makes that refresh call right after this one.
        /// </summary>
        public void ClearCache()
        {
            SubscriptionType = SubscriptionType.Free;
        }

        /// <summary>
        /// Standard and Business purchases both record the Editor type, so the two cannot be told
        /// apart afterwards.
        /// </summary>
        public void PurchaseStandard()
        {
            SubscriptionType = SubscriptionType.Editor;
            Global.InvokeShowLocks();
        }

        public void PurchaseBusiness()
        {
            SubscriptionType = SubscriptionType.Editor;
            Global.InvokeShowLocks();
        }

        public void RestoreStandard()
        {
            SubscriptionType = SubscriptionType.Editor;
            SubscriptionMode = SubscriptionMode.Paid;
            Global.InvokeShowLocks();
        }

        public void RestoreBusiness()
        {
            SubscriptionType = SubscriptionType.Editor;
            SubscriptionMode = SubscriptionMode.Paid;
            Global.InvokeShowLocks();
        }

        /// <summary>
        /// Each ActiveIs check returns a fixed false, whatever the current type and mode are.
        /// </summary>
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
    }
}

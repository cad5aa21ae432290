/*
 * Extends the toolbar's ButtonItem with two things. It attaches ribbon properties taken from the
 * shared RibbonButtonItemsDictionary by button type. It also keeps a class-wide list of weak
 * references to every instance ever constructed. Setting ButtonTypeProperty triggers the lookup,
 * and every click reports user activity to the application before the normal click handling runs.
 */
using System;
using System.Collections.Generic;

using DevComponents.DotNetBar;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// A ribbon button item that keeps its ribbon properties, looked up by type, and is found
    /// again through GetAllInstances (weak references, so the registry keeps no item alive).
    /// </summary>
    public class RibbonButtonItem : ButtonItem
    {
        private ValdeTra.src.util.RibbonButtonItemsManager.RibbonButtonItem _buttonProperties;
        private RibbonButtonItemType _buttonTypeProperty;

        /// <summary>
        /// Shared by all instances. Entries are only ever added, in the constructor.
        /// </summary>
        private static List<WeakReference<RibbonButtonItem>> _instances = new List<WeakReference<RibbonButtonItem>>();

        public RibbonButtonItem()
        {
            _instances.Add(new WeakReference<RibbonButtonItem>(this));
        }

        /// <summary>
        /// Enumeration is lazy over the shared list, so creating a new item while a caller is still
        /// iterating changes the list, and List's enumerator then throws. Items already collected
        /// are skipped.
        /// </summary>
        public static IEnumerable<RibbonButtonItem> GetAllInstances()
        {
            foreach (var weakReference in _instances)
            {
                if (weakReference.TryGetTarget(out var instance))
                {
                    yield return instance;
                }
            }
        }

        public ValdeTra.src.util.RibbonButtonItemsManager.RibbonButtonItem ButtonProperties
        {
            get { return _buttonProperties; }
            set { _buttonProperties = value; }
        }

        public RibbonButtonItemType ButtonTypeProperty
        {
            get { return _buttonTypeProperty; }
            set
            {
                _buttonTypeProperty = value;
                SetButtonProperties();
            }
        }

        private void SetButtonProperties()
        {
            // Only the first known type fills ButtonProperties. For example, a Find item later set
            // to Replace keeps the Find properties, because ButtonProperties is no longer null. A
            // type missing from the dictionary leaves it null.
            if (ButtonTypeProperty == RibbonButtonItemType.Unknown || ButtonProperties != null)
            {
                return;
            }

            if (RibbonButtonItemsDictionary.ContainsKey(ButtonTypeProperty))
            {
                this.ButtonProperties = RibbonButtonItemsDictionary[ButtonTypeProperty];
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Activity is reported before base.OnClick, so it happens before any Click handler
            // runs.
            Global.app.NotifyIdleUserActivity();
            base.OnClick(e);
        }
    }
}

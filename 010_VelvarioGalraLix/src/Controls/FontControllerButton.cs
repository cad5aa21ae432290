/*
 * A WinForms button that adds every instance it creates to a static list of weak references, so
 * GetAllInstances can list the live buttons without keeping them alive. Setting ButtonTypeProperty
 * resolves the type through the shared RibbonButtonItemsDictionary and caches the matching item in
 * ButtonProperties. MouseDownRaise lets code fire the click handlers as if the user had clicked.
 */
using static ValdeTra.src.util.RibbonButtonItemsManager;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls
{
    public class FontControllerButton : Button
    {
        ValdeTra.src.util.RibbonButtonItemsManager.RibbonButtonItem _buttonProperties;
        RibbonButtonItemType _buttonTypeProperty;
        public bool IsTimelineTabButton;
        private string _langKeyTitle;
        private System.Drawing.Image _imageSource;

        /// <summary>
        /// Shared by all instances. Entries are added in the constructor and are not removed here,
        /// so collected buttons leave dead references that GetAllInstances skips.
        /// </summary>
        private static List<WeakReference<FontControllerButton>> _instances = new List<WeakReference<FontControllerButton>>();

        public FontControllerButton()
        {
            _instances.Add(new WeakReference<FontControllerButton>(this));
        }

        /// <summary>
        /// Lazily yields only the targets still alive, walking the whole list on each call.
        /// Constructing a button while this is being enumerated changes the list, which makes the
        /// List enumerator throw.
        /// </summary>
        public static IEnumerable<FontControllerButton> GetAllInstances()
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
            get
            {
                return _buttonProperties;
            }
            set
            {
                _buttonProperties = value;
            }
        }

        public RibbonButtonItemType ButtonTypeProperty
        {
            get
            {
                return _buttonTypeProperty;
            }
            set
            {
                _buttonTypeProperty = value;
                // The lookup runs after the field is assigned, so SetButtonProperties sees the new
                // type.
                SetButtonProperties();
            }
        }

        public string LangKeyTitle
        {
            get
            {
                return _langKeyTitle;
            }
            set
            {
                _langKeyTitle = value;
                
            }
        }

        public System.Drawing.Image ImageSource
        {
            get
            {
                return _imageSource;
            }
            set
            {
                _imageSource = value;
            }
        }
     
        /// <summary>
        /// Unknown types and buttons that already hold properties are left alone, so the first
        /// resolved type wins. For example, switching from type A to type B after A was resolved
        /// keeps A's item. A type missing from the dictionary leaves ButtonProperties null.
        /// </summary>
        private void SetButtonProperties()
        {
            //need to get all properties of assigned button
            if (ButtonTypeProperty == RibbonButtonItemType.Unknown)
            {
                return;
            }

            if (ButtonProperties != null)
            {
                return;
            }

            //get button properties from manager
            if (RibbonButtonItemsDictionary.ContainsKey(ButtonTypeProperty))
            {
                this.ButtonProperties = RibbonButtonItemsDictionary[ButtonTypeProperty];
            }
        }

        #region Mouse

        /// <summary>
        /// Calls OnClick directly with a synthetic left click at the centre, for example (50, 20)
        /// for a 100 by 40 client area. Only the Click path runs; no mouse-down or mouse-up events
        /// are raised.
        /// </summary>
        public void MouseDownRaise()
        {
            // Create a MouseEventArgs instance representing the simulated click
            // Here, we create a simple left-click event at the center of the button
            MouseEventArgs eventArgs = new MouseEventArgs(MouseButtons.Left, 1, this.ClientRectangle.Width / 2, this.ClientRectangle.Height / 2, 0);

            // Raise the click manually
            OnClick(eventArgs);
        }
        #endregion
    }
}

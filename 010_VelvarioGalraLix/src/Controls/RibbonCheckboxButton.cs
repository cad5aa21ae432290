/*
 * A WinForms check box for ribbon panels. It is built the same way as RibbonButtonItem: it
 * attaches ribbon properties looked up by type from RibbonButtonItemsDictionary, and it keeps weak
 * references to every instance so that GetAllInstances can list the ones still alive. Every click,
 * real or raised through MouseDownRaise, first reports user activity to the application.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// A check box for a ribbon panel, of the same family as LeftImageLockableButtonItem: it keeps
    /// its ribbon properties, looked up by type, and is found again through GetAllInstances.
    /// </summary>
    public class RibbonCheckboxButton : CheckBox
    {
        private ValdeTra.src.util.RibbonButtonItemsManager.RibbonButtonItem _buttonProperties;
        private RibbonButtonItemType _buttonTypeProperty;

        private static List<WeakReference<RibbonCheckboxButton>> _instances = new List<WeakReference<RibbonCheckboxButton>>();

        public RibbonCheckboxButton()
        {
            // AutoSize is turned off so the panel decides the box's size, and TextAlign keeps the
            // label vertically centred in that fixed height.
            AutoSize = false;
            BackColor = SystemColors.ControlLightLight;
            Font = new Font("Microsoft Sans Serif", 8.25F);
            TextAlign = ContentAlignment.MiddleLeft;
            // Shared by all instances and only ever added to. GetAllInstances skips entries whose
            // box has been collected.
            _instances.Add(new WeakReference<RibbonCheckboxButton>(this));
        }

        public static IEnumerable<RibbonCheckboxButton> GetAllInstances()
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
            // The first known type wins. A later type change leaves ButtonProperties as it is, and
            // a type missing from the dictionary leaves it null.
            if (ButtonTypeProperty == RibbonButtonItemType.Unknown || ButtonProperties != null)
            {
                return;
            }

            if (RibbonButtonItemsDictionary.ContainsKey(ButtonTypeProperty))
            {
                this.ButtonProperties = RibbonButtonItemsDictionary[ButtonTypeProperty];
            }
        }

        /// <summary>
        /// Reports activity before base.OnClick, where the box's own checking and the Click
        /// handlers run.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            Global.app.NotifyIdleUserActivity();
            base.OnClick(e);
        }

        /// <summary>
        /// Calls OnClick directly, so the box toggles and CheckedChanged runs without real mouse
        /// events.
        /// </summary>
        public void MouseDownRaise()
        {
            // The point is the centre of the client area, for example (50, 10) on a 100 by 20 box.
            // Handlers that cast the arguments to MouseEventArgs see a single left click there.
            MouseEventArgs eventArgs = new MouseEventArgs(MouseButtons.Left, 1, this.ClientRectangle.Width / 2, this.ClientRectangle.Height / 2, 0);
            OnClick(eventArgs);
        }
    }
}

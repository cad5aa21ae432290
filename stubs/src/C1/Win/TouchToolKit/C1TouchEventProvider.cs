// Stands in for the ComponentOne touch toolkit (C1.Win.TouchToolKit): the touch event provider,
// the magnifier and the application zoom. This platform delivers no touch gestures to WinForms,
// so no manipulation is ever raised.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.TouchToolKit
{
    public class C1TouchEventProvider : Component
    {
        public event EventHandler<ManipulationDeltaEventArgs> ManipulationDelta
        {
            add { }
            remove { }
        }

        public void SetEnableTouchEvents(Control control, bool value)
        {
        }
    }

    public class ManipulationDeltaEventArgs : EventArgs
    {
        public ManipulationDeltaEventArgs(Manipulation deltaManipulation)
        {
            DeltaManipulation = deltaManipulation;
        }

        /// <summary>
        /// The change since the last event.
        /// </summary>
        public Manipulation DeltaManipulation { get; }
    }

    /// <summary>
    /// A touch movement: how far the fingers moved, in pixels.
    /// </summary>
    public class Manipulation
    {
        public Manipulation(PointF translation)
        {
            Translation = translation;
        }

        public PointF Translation { get; }
    }

    public class C1Magnify : Component
    {
    }

    public class C1ApplicationZoom : Component
    {
    }
}

/*
 * Immutable mouse event data: the button, click count, position and wheel delta, all fixed by the
 * constructor.
 */
using System;
using VelvarioDrawing_PCL.PseudoDrawing;

namespace VelvarioDrawing_PCL.PseudoInteractions
{
    public class MouseEventArgs : EventArgs
    {
        public MouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta)
        {
            Button = button;
            Clicks = clicks;
            X = x;
            Y = y;
            Delta = delta;
        }

        public MouseButtons Button { get; }

        public int Clicks { get; }

        public int X { get; }

        public int Y { get; }

        /// <summary>
        /// The wheel's turn, 120 a notch.
        /// </summary>
        public int Delta { get; }

        /// <summary>
        /// A new Point is built from X and Y on every read, so changing the returned point never
        /// alters the event.
        /// </summary>
        public Point Location => new Point(X, Y);
    }
}

using System;

namespace VelvarioDrawing_PCL.PseudoInteractions
{
    /// <summary>
    /// A scroll position between Minimum and Maximum; a host's scroll bar mirrors it. A change
    /// is reported only while RaiseEvents is set.
    /// </summary>
    public class ScrollBar
    {
        private int value;

        public event EventHandler ValueChanged;

        public int Minimum { get; set; }

        public int Maximum { get; set; }

        public bool RaiseEvents { get; set; } = true;

        public int Value
        {
            get => value;
            set
            {
                int newValue = Math.Max(Minimum, Math.Min(Maximum, value));
                if (newValue == this.value)
                {
                    return;
                }
                this.value = newValue;
                if (RaiseEvents)
                {
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}

using System;
using System.Windows.Forms;

namespace Velvario.GalraLix.Forms
{
    /// <summary>
    /// Base panel for a step of the import and export wizards; hosts subscribe to ValidityChanged
    /// to react when the step's input becomes usable or unusable.
    /// </summary>
    public class ImportControl : UserControl
    {
        private bool _valid = true;

        public virtual string ControlTitle { get; set; }

        public bool Valid
        {
            get { return _valid; }
            set
            {
                // The event fires only on a real change, so setting the same value repeatedly
                // raises nothing.
                bool bChanged = (_valid != value);
                _valid = value;
                if (bChanged)
                {
                    ValidityChanged?.Invoke(this, new EventArgs());
                }
            }
        }
        public event EventHandler ValidityChanged;

        public virtual void RefreshControl()
        {
        }
    }
}

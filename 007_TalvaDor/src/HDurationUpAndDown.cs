/*
 * Spin control for a duration value. The base class supplies the buttons, the text box and Amount,
 * and this subclass turns typed text into a number and a time unit through a DurationValidator
 * built from an MPPFile, then writes them back as "amount unit". Text is parsed in two places.
 * OnLeave reports a FormatException in a message box and clears IsValueValid. textBox_Leave
 * swallows it and raises TextBoxLeave with a changed flag. Initialize or InitValidator must run
 * before either leave handler, because the parameterless constructor leaves the validator null.
 */
using System;
using System.Windows.Forms;
using ValdeTra.support.Validators;
using ValdeTra.Mpp;

namespace TalvaDor
{
    public class HDurationUpAndDown : HUpAndDown
    {
        #region Private Members
        protected MPPFile m_File;
        /// <summary>
        /// Set only by InitValidator and null until then, so a parse would throw
        /// NullReferenceException if Initialize was never called.
        /// </summary>
        protected IValidator m_Validator;
        /// <summary>
        /// When true, OnLeave skips validation so free text stays in the box; textBox_Leave ignores
        /// this flag.
        /// </summary>
        public bool AllowText = false;
        /// <summary>
        /// Caption of the error message box shown by OnLeave.
        /// </summary>
        string _appName;
        private System.ComponentModel.IContainer components;
        #endregion
        #region Constructor
        public HDurationUpAndDown()
        {
        }

        public HDurationUpAndDown(MPPFile file, string appName)
        {
            Initialize(file, appName);
        }

        /// <summary>
        /// Replaces validator and file on each call, so the control can be pointed at another file.
        /// </summary>
        public void Initialize(MPPFile file, string appName)
        {
            InitValidator(file);
            _appName = appName;
        }

        public void InitValidator(MPPFile file)
        {

            m_Validator = new DurationValidator(file);
            m_File = file;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Unit last accepted from the validator. It stays null until a parse yields a unit with
        /// both singular and plural names, and while null, Display and DisplayOnLeave leave the
        /// text untouched.
        /// </summary>
        public DurationTimeUnits CurrentDurationUnit { get; set; }
        #endregion

        #region Event
        protected override void OnLeave(EventArgs e)
        {
            // Reset first so an earlier failure does not linger when the text is empty, Escape was
            // pressed or AllowText is set.
            IsValueValid = true;
            if(!IsEscapePressed && !AllowText && Text != "")
            {
                try
                {
                    Duration validDuration = m_Validator.GetValidatedUserInput(Text);
                    Amount = validDuration.Time;
                    // A unit missing either name keeps the previous CurrentDurationUnit, so the
                    // amount can change while the unit does not.
                    if (validDuration.TimeUnit.SingularTimeUnit != null && validDuration.TimeUnit.PluralTimeUnit != null)
                        CurrentDurationUnit = validDuration.TimeUnit;
                    // Text containing "?" is rewritten as amount and unit with the "?" kept at the
                    // end.
                    if (Text.Contains("?"))
                        DisplayOnLeave();
                }
                catch (FormatException ex)
                {
                    // Amount and unit keep their earlier values; only IsValueValid and the message
                    // box report the failure.
                    IsValueValid = false;

                    HMessageBox.Show(ex.Message, _appName, MessageBoxButtons.OK, MessageBoxIcon.Error, null, null);
                }
            }
        }

        private void DisplayOnLeave()
        {
            if (CurrentDurationUnit == null)
                return;
            // Exactly 1 takes the singular name; 0, 0.5 or 2 take the plural.
            if(Amount.Equals(1f))
                Text = Amount + " " + CurrentDurationUnit.SingularTimeUnit + "?";
            else
                Text = Amount + " " + CurrentDurationUnit.PluralTimeUnit + "?";
        }

        public class TextBoxLeaveEventArgs : EventArgs
        {
            public bool ValueChanged { get; set; }
        }

        public event EventHandler<TextBoxLeaveEventArgs> TextBoxLeave;

        protected override void textBox_Leave(object sender, EventArgs e)
        {
            // Snapshot taken before parsing so the event can report whether this leave changed
            // anything.
            var previousValue = Amount;
            var previousTimeUnit = CurrentDurationUnit;
            if (Text != "")
            {
                try
                {
                    Duration validDuration = m_Validator.GetValidatedUserInput(Text);
                    Amount = validDuration.Time;
                    if (validDuration.TimeUnit.SingularTimeUnit != null && validDuration.TimeUnit.PluralTimeUnit != null)
                        CurrentDurationUnit = validDuration.TimeUnit;
                }
                catch (FormatException)
                {
                }
            }
            // Raised on every leave; with empty or unparsable text nothing is reassigned, so
            // ValueChanged comes out false.
            TextBoxLeave?.Invoke(sender, new TextBoxLeaveEventArgs
            {
                ValueChanged = previousValue != Amount || previousTimeUnit != CurrentDurationUnit
            });
        }
        #endregion

        #region Private Methods
        protected override void Display()
        {
            if (CurrentDurationUnit == null)
                return;
            if (Amount.Equals(1f))
                Text = Amount + " " + CurrentDurationUnit.SingularTimeUnit;
            else
                Text = Amount + " " + CurrentDurationUnit.PluralTimeUnit;
        }

        protected override void Increment()
        {
            // Rounds down after adding one: 2.5 becomes 3 and 3 becomes 4. No upper limit is
            // applied here.
            Amount = (float)Math.Floor(Amount + 1f);
        }

        protected override void Decrement()
        {
            // 2.5 becomes 1 and 0.4 becomes floor(-0.6) = -1, which the clamp below lifts to
            // MinimumAmount (0 by default).
            Amount = (float)Math.Floor(Amount - 1f);
            if (Amount <= MinimumAmount)
                Amount = MinimumAmount;
        }
        #endregion

        #region Public Methods
        public void Initialize(string selectedCell)
        {
            // Sets only Amount and leaves CurrentDurationUnit as it was; exceptions from the
            // validator are not caught here.
            Amount = m_Validator.GetValidatedUserInput(selectedCell).Time;  
        }

        public bool IsTextBoxFocused()
        {
            return textBox.Focused;
        }

        public void ValidateDuration()
        {
            var previousValue = Amount;
            var previousTimeUnit = CurrentDurationUnit;
            // Runs the same validation as focus loss, then raises the base ValueChanged only if
            // the amount or the unit moved.
            OnLeave(EventArgs.Empty);
            if (Amount != previousValue || CurrentDurationUnit != previousTimeUnit)
                ValueChanged?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// components is assigned only in InitializeComponent, which no constructor here calls, so
        /// normally only the base dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        }
        #endregion
    }
}

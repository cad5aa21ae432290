/*
 * Spin control for a resource's units, whose behaviour depends on ResourceType. Material amounts
 * step in halves and show with a material label. Work amounts step in fifties, are rounded up to
 * whole numbers when parsed, and show with "%". Typed text is parsed on leaving the text box
 * through a UnitsValidator, which the MaterialLabel setter keeps supplied with the current label.
 * Each step first snaps an off-grid value to the neighbouring multiple, and only a value already
 * on the grid moves by a full step. Other resource types get no display text and no stepping.
 */
using System;
using System.Windows.Forms;
using ValdeTra.Mpp;
using ValdeTra.support.Validators;

namespace TalvaDor
{
    public class HUnitsUpAndDown : HUpAndDown
    {
        #region Private Members
        /// <summary>
        /// Created by either constructor, or by the MaterialLabel setter while still null; it can
        /// be replaced through Validator.
        /// </summary>
        UnitsValidator m_UnitsValidator;
        string m_MaterialLabel;
        /// <summary>
        /// Language passed to every UnitsValidator this control creates.
        /// </summary>
        Lang _lang;
        string _appName;
        private System.ComponentModel.IContainer components;
        #endregion
        #region Constructor
        public HUnitsUpAndDown(Lang lang)
        {
            _lang = lang;
            m_UnitsValidator = new UnitsValidator(_lang);
            // Work is the default, so text shows as a percentage until ResourceType is changed.
            ResourceType = MPPResourceTypeEnum.Work;
        }
        public HUnitsUpAndDown(string materialLabel, MPPResourceTypeEnum resourceType, Lang lang)
        {
            _lang = lang;
            MaterialLabel = materialLabel;
            ResourceType = resourceType;
            m_UnitsValidator = new UnitsValidator(MaterialLabel, _lang);
        }
        #endregion

        #region Properties
        public string MaterialLabel
        {
            get
            {
                return m_MaterialLabel;
            }
            set
            {
                m_MaterialLabel = value;
                if (m_UnitsValidator == null)
                {
                    m_UnitsValidator = new UnitsValidator(MaterialLabel, _lang);
                }

                // Label is pushed into the validator on every set, so a validator swapped in
                // through Validator gets the label the next time MaterialLabel is set.
                m_UnitsValidator.MaterialLabel = MaterialLabel;
            }
        }
        public MPPResourceTypeEnum ResourceType { get; set; }

        public UnitsValidator Validator
        {
            get
            {
                return m_UnitsValidator;
            }
            set
            {
                m_UnitsValidator = value;
            }
        }
        #endregion

        #region Private methods

        protected override void textBox_Leave(object sender, EventArgs e)
        {
            if (Text != "")
            {
                // Unparsable text leaves Amount and the typed text unchanged, and no event is
                // raised here.
                try
                {
                    // Material input is kept as parsed; Work input is rounded up to a whole
                    // number, so 37.2 becomes 38.
                    if (ResourceType.Equals(MPPResourceTypeEnum.Material))
                        Amount = m_UnitsValidator.GetValidatedUserInputForMaterial(Text);
                    else
                        Amount = (int)Math.Ceiling(m_UnitsValidator.GetValidatedUserInputForWork(Text));
                }
                catch (FormatException)
                {
                }
            }
        }

        /// <summary>
        /// Only Text is set and Amount is untouched; other resource types leave the text as it is.
        /// </summary>
        protected override void Display()
        {
            switch (ResourceType)
            {
                case MPPResourceTypeEnum.Material:
                    Text = Amount.ToString() + " " + MaterialLabel;
                    break;
                case MPPResourceTypeEnum.Work:
                    Text = Amount.ToString() + "%";
                    break;
            }
        }

        protected override void Increment()
        {
            switch (ResourceType)
            {
                case MPPResourceTypeEnum.Material:
                    IncrementForMaterial();
                    break;
                case MPPResourceTypeEnum.Work:
                    IncrementForWork();
                    break;
            }
        }

        void IncrementForWork()
        {
            // Stepping runs only below 1000, so 990 steps to 1000 and 1000 stays. MaximumAmount is
            // not consulted.
            if (Amount < 1000f)
            {
                if ((Amount % 50f).Equals(0f))
                    Amount = (float)Math.Floor(Amount + 50f);
                else
                {
                    // Off-grid values rise to the next multiple of 50: 120 has x = 20, giving
                    // floor(150) = 150, while 150 itself goes to 200.
                    float x = Amount % 50f;
                    Amount = (float)Math.Floor(Amount + 50f - x);
                }
            }
        }

        void IncrementForMaterial()
        {
            if (Amount < 1000f)
            {
                // Remainder is taken in double against 0.5: 1.5 is on the grid and goes to 2.
                if ((Amount % .5).Equals(0))
                    Amount += 0.5f;
                else
                {
                    // 1.25 has x = 0.25 and rises by 0.25 to 1.5.
                    double x = Amount % .5;
                    Amount += (float)(.5 - x);
                }

            }
        }

        /// <summary>
        /// Decrement for material and work multiple of 0.5 and 50 respectively
        /// </summary>

        protected override void Decrement()
        {
            switch (ResourceType)
            {
                case MPPResourceTypeEnum.Material:
                    DecrementForMaterial();
                    break;
                case MPPResourceTypeEnum.Work:
                    DecrementForWork();
                    break;
            }
        }

        void DecrementForWork()
        {
            // 150 goes to 100; 120 has x = 20 and drops to floor(100) = 100, the multiple below.
            if ((Amount % 50f).Equals(0f))
                Amount = (float)Math.Floor(Amount - 50f);
            else
            {
                float x = Amount % 50f;
                Amount = (float)Math.Floor(Amount - x);
            }

            // Clamped after the step: with MinimumAmount 0, 30 goes to -20 and is raised to 0.
            if (Amount <= MinimumAmount)
                Amount = MinimumAmount;
        }

        void DecrementForMaterial()
        {
            // 1.5 goes to 1; 1.25 loses its 0.25 remainder and also becomes 1.
            if ((Amount % .5).Equals(0))
                Amount -= 0.5f;
            else
            {
                double x = Amount % .5;
                Amount -= (float)x;
            }

            // Applies after either branch, so the result never ends below MinimumAmount.
            if (Amount <= MinimumAmount)
                Amount = MinimumAmount;
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Loads Amount from cell text by the same rules as textBox_Leave, but exceptions from the
        /// validator reach the caller.
        /// </summary>
        public void Inititialize(string selectedCell)
        {
            if (ResourceType.Equals(MPPResourceTypeEnum.Material))
                Amount = m_UnitsValidator.GetValidatedUserInputForMaterial(selectedCell);
            else
                Amount = (int)Math.Ceiling(m_UnitsValidator.GetValidatedUserInputForWork(selectedCell));
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// components is assigned only in InitializeComponent, which no constructor here calls.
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

using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValdeTra.support.Validators;

namespace TalvaDor
{
    /// <summary>
    /// Represents a Up and Down control
    /// </summary>
    public class HSimpleUpAndDown : HUpAndDown
    {
        #region Private Members
        /// <summary>
        /// This field and the Amount property below are separate from the base Amount. The base
        /// AmountChanged is not raised by changes made here.
        /// </summary>
        float amount;
        private System.ComponentModel.IContainer components;
        #endregion
        #region IncrementValue Properties
        /// <summary>
        /// Value of increment 
        /// </summary>

        public float IncrementValue { get; set; } = 1f;
        #endregion
        #region Constructor
        /// <summary>
        /// Constructs an instance of <see cref="HSimpleUpAndDown"/>
        /// </summary>
        public HSimpleUpAndDown()
        {
            InitializeComponent();
        }
        #endregion

        #region Functions

        /// <summary>
        /// Decrements the amount by the <see cref="IncrementValue"/>
        /// </summary>
        protected override void Decrement()
        {
            // A step that would go below MinimumAmount is skipped, not clamped. With amount 0.5,
            // minimum 0 and increment 1, the amount stays 0.5.
            if (Amount - IncrementValue >= MinimumAmount)
                Amount = Amount - IncrementValue;
        }



        /// <summary>
        /// It will get the amount to display as text <see cref="HUpAndDown.Amount"/> 
        /// </summary>
        protected override void Display()
        {
            textBox.Text = Amount + "";
        }
        #endregion
        #region Properties

        /// <summary>
        /// Amount to display on the text box
        /// </summary>
        public float Amount
        {
            get
            {
                return amount;
            }
            set
            {
                amount = value;
                // Every assignment rewrites the text box, including values that did not change.
                Text = amount.ToString();
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Increments the amount by the <see cref="IncrementValue"/>
        /// </summary>
        protected override void Increment()
        {
            // A step that would pass MaximumAmount (100 by default) is skipped, not clamped. 99.5
            // + 1 leaves 99.5.
            if (Amount + IncrementValue <= MaximumAmount)
                Amount = Amount + IncrementValue;
        }
        #endregion
        #region Events



        /// <summary>
        /// Triggered when focus moves from the <see cref="HTextBox"/> to a different control and updates the text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void textBox_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Text != "")
                {
                    // Parsed with the current culture. A value outside the minimum or maximum is
                    // rejected and the text restored. Text that cannot be parsed is ignored without raising ValueChanged.
                    float parsed = float.Parse(Text);
                    if (parsed >= MinimumAmount && parsed <= MaximumAmount)
                    {
                        Amount = parsed;
                        ValueChanged?.Invoke(this, new EventArgs());
                    }
                    else
                        Text = amount.ToString();
                }
            }
			catch (FormatException)
			{
            }
		}
        #endregion

        #region Component Designer generated code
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

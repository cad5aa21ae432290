/*
 * Abstract base for spin controls: a text box with up and down buttons at its right edge, holding
 * a float Amount, plus MinimumAmount and MaximumAmount (0 and 100 by default) for subclasses to
 * apply. Subclasses supply Display, Increment, Decrement and the text box leave handler, and the
 * base wires the buttons to them. Pressing a button steps once at once and starts a 100 ms timer
 * that keeps stepping while it is held. Releasing the button or moving the mouse off it stops the
 * timer and raises ValueChanged. After each step the text is redrawn, the text box takes focus and
 * its text is selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalvaDor
{
    public abstract class HUpAndDown : UserControl
    {
        #region Events

        /// <summary>
        /// ValueChanged and AmountChanged are public delegate fields rather than events. Assigning
        /// with = replaces earlier handlers, and any code, subclasses included, can invoke them
        /// directly.
        /// </summary>
        public Action<object, EventArgs> ValueChanged;
        /// <summary>
        /// Fires when <see cref="Amount"/> changes.
        /// </summary>

        public EventHandler AmountChanged;
        #endregion
        #region Variables
        /// <summary>
        /// Specify the width of buttonUp and buttonDown
        /// </summary>
        private const int buttonWidth = 14;
        /// <summary>
        /// Not enforced by this class; subclasses read the bounds when stepping or parsing.
        /// </summary>
        private float m_MinimumAmount;
        private float m_MaximumAmount;
        /// <summary>
        /// Auto-repeat timers, one per button, started on mouse down and stopped on mouse up or
        /// mouse leave.
        /// </summary>
        private Timer m_TimerDown;
        private Timer m_TimerUp;
        /// <summary>
        /// Tick counter reset on every press and shared by both timers; while it is 0 the next tick
        /// is skipped.
        /// </summary>
        private int m_ConstantForClick;
        /// <summary>
        /// Values last set through SelectionStart and SelectionLength; they do not follow later
        /// caret moves made in the text box.
        /// </summary>
        private int m_SelectionStart;
        private int m_SelectionLength;
        private float amount;
        private System.ComponentModel.IContainer components;
        private HButton buttonUp;
        private HButton buttonDown;
        /// <summary>
        /// Protected so subclasses can read its state, such as Focused.
        /// </summary>
        protected HTextBox textBox;
        #endregion
        #region Private Methods
        /// <summary>
        /// Handles focus leaving the text box
        /// </summary>
        protected abstract void textBox_Leave(object sender, EventArgs e);
        /// <summary>
        /// Display value of <see cref="Amount"/>
        /// </summary>
        protected abstract void Display();
        /// <summary>
        /// Increment the <see cref="Amount"/> 
        /// </summary>
        protected abstract void Increment();
        /// <summary>
        /// Decrement the <see cref="Amount"/> 
        /// </summary>
        protected abstract void Decrement();
        #endregion
        #region Properties
        /// <summary>
        /// Tell user that current text is not appropriate for application
        /// </summary>
        public bool IsValueValid { get; set; }

        /// <summary>
        /// Not set by this class; the duration control skips validation in OnLeave while it is
        /// true.
        /// </summary>
        public bool IsEscapePressed { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Constructs an instance of <see cref="HUpAndDown"/>
        /// </summary>
        public HUpAndDown()
        {
            // Must run first: it creates buttonUp, buttonDown and textBox, which the subscriptions
            // below need.
            InitializeComponent();
            MinimumAmount = 0f;
            MaximumAmount = 100f;
            m_TimerDown = new Timer();
            m_TimerDown.Tick += new System.EventHandler(timerDown_Tick);
            m_TimerUp = new Timer();
            m_TimerUp.Tick += new System.EventHandler(timerUp_Tick);
            buttonUp.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonUp_MouseDown);
            // Both buttons forward KeyDown, so handlers on the control also see keys pressed while
            // a button has focus.
            buttonUp.KeyDown += new System.Windows.Forms.KeyEventHandler(button_KeyDown);
            buttonUp.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonUp_MouseUp);
            buttonUp.GotFocus += new System.EventHandler(buttonUp_GotFocus);
            buttonDown.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonDown_MouseDown);
            buttonDown.KeyDown += new System.Windows.Forms.KeyEventHandler(button_KeyDown);
            buttonDown.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonDown_MouseUp);
            buttonDown.GotFocus += new System.EventHandler(buttonDown_GotFocus);
            buttonUp.MouseLeave += buttonUp_MouseLeave;
            buttonDown.MouseLeave += buttonDown_MouseLeave;
            // Leave is routed to the subclass's textBox_Leave, so parsing typed text is left
            // entirely to the subclass.
            this.textBox.Leave += new EventHandler(this.textBox_Leave);
        }

        void buttonUp_MouseLeave(object sender, EventArgs e)
        {
            StopTimerUp();
            // Raised on every mouse leave, even if no step happened.
            ValueChanged?.Invoke(this, new EventArgs());
        }

        void buttonDown_MouseLeave(object sender, EventArgs e)
        {
            StopTimerDown();
            ValueChanged?.Invoke(this, new EventArgs());
        }

        protected void button_KeyDown(object sender, KeyEventArgs e)
        {
            // Raises the control's own KeyDown with the button's key arguments.
            this.OnKeyDown(e);
        }


        /// <summary>
        /// Constructs an instance of <see cref="HUpAndDown"/>
        /// </summary>
        /// <param name="size"></param>
        public HUpAndDown(Size size) : this()
        {
            // Size is applied after the parameterless constructor, then the children are laid out
            // for it.
            this.Size = size;
            SetComponentsSizes(this.Size);
        }
        #endregion

        #region Functions
        /// <summary>
        /// Fires on Re-size of component and resizes buttonUp, buttonDown and textBox
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            // Children are laid out again on every resize, using the rules in SetComponentsSizes.
            SetComponentsSizes(this.Size);
        }

        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Bindable(true)]
        public override string Text
        {
            get
            {
                // Text reads and writes the inner text box, so Display and parsing work on what
                // the user sees.
                return textBox.Text;
            }
            set
            {
                textBox.Text = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Bindable(true)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }



        /// <summary>
        /// Empty body: base.OnFontChanged is not called, so a font change runs none of the base
        /// handling.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            // Text box follows the control's ForeColor, while both arrow buttons are reset to
            // their fixed gray.
            textBox.ForeColor = this.ForeColor;
            buttonDown.ForeColor = Color.FromArgb(96, 96, 96);
            buttonUp.ForeColor = Color.FromArgb(96, 96, 96);
        }
        public void UpdateText()
        {
            // Public way to redraw the text from Amount; it also focuses the text box and selects
            // its text.
            DisplayAndSelect();
        }
        #endregion
        #region Events
        /// <summary>
        /// Triggered when button Up got focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void buttonUp_GotFocus(object sender, EventArgs e)
        {
            // NotifyDefault(false) keeps the button from showing as the form's default button when
            // it takes focus.
            buttonUp.NotifyDefault(false);
        }

        /// <summary>
        /// Triggered when button Down got focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void buttonDown_GotFocus(object sender, EventArgs e)
        {
            buttonDown.NotifyDefault(false);
        }

        /// <summary>
        /// Triggered when mouse down on button Down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void buttonDown_MouseDown(object sender, MouseEventArgs e)
        {
            StartTimerDown();
        }

        public void StartTimerDown()
        {
            // Timer starts and the step below runs at once, so a short click gives exactly one
            // step; holding keeps stepping on later ticks.
            m_TimerDown.Enabled = true;
            m_TimerDown.Interval = 100;
            m_TimerDown.Start();
            // Reset after starting so the first tick of this press is skipped.
            m_ConstantForClick = 0;
            Decrement();
            DisplayAndSelect();
        }

        /// <summary>
        /// Triggered when mouse up on button Down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void buttonDown_MouseUp(object sender, MouseEventArgs e)
        {
            StopTimerDown();
            // Raised on every release, whether or not the value moved.
            ValueChanged?.Invoke(this, new EventArgs());
        }

        public void StopTimerDown()
        {
            m_TimerDown.Stop();
        }
        /// <summary>
        /// Triggered to decrement 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void timerDown_Tick(object sender, EventArgs e)
        {
            // Don't include click
            if (m_ConstantForClick != 0)
            {
                Decrement();
                DisplayAndSelect();
            }
            // Timeline after a press at 0 ms: the tick at 100 ms is skipped (counter 0 to 1), the
            // one at 200 ms steps, then a step follows every 100 ms until the timer stops.
            ++m_ConstantForClick;
        }
        /// <summary>
        /// Triggered when mouse down on button Up
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void buttonUp_MouseDown(object sender, MouseEventArgs e)
        {
            StartTimerUp();
        }

        public void StartTimerUp()
        {
            m_TimerUp.Enabled = true;
            m_TimerUp.Interval = 100;
            m_TimerUp.Start();
            m_ConstantForClick = 0;
            Increment();
            DisplayAndSelect();
        }

        private void DisplayAndSelect()
        {
            // Focus and SelectAll follow Display so the new value is selected and typing replaces
            // it.
            Display();
            textBox.Focus();
            textBox.SelectAll();
        }

        /// <summary>
        /// Triggered when mouse up on button Up
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void buttonUp_MouseUp(object sender, MouseEventArgs e)
        {
            StopTimerUp();
            ValueChanged?.Invoke(this, new EventArgs());
        }

        public void StopTimerUp()
        {
            m_TimerUp.Stop();
        }
        /// <summary>
        /// Triggered to increment
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void timerUp_Tick(object sender, EventArgs e)
        {
            // Follows the same skip-first-tick rule as timerDown_Tick.
            if (m_ConstantForClick != 0)
            {
                Increment();
                DisplayAndSelect();
            }
            ++m_ConstantForClick;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Amount of the up and down control
        /// </summary>
        public float Amount
        {
            get
            {
                return amount;
            }
            set
            {
                // Exact float comparison, so assigning the value already stored raises nothing.
                // NaN never equals itself, so assigning NaN always raises AmountChanged.
                var amountChanged = !(amount == value);
                amount = value;
                if (amountChanged)
                    AmountChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Sets the MiniumAmount of UpAndDown Control
        /// </summary>
        public float MinimumAmount
        {
            get
            {
                return m_MinimumAmount;
            }
            set
            {
                m_MinimumAmount = value;
            }
        }
        /// <summary>
        /// Sets the MaximumAmount of UpAndDown Control
        /// </summary>
        public float MaximumAmount
        {
            get
            {
                return m_MaximumAmount;
            }
            set
            {
                m_MaximumAmount = value;
            }
        }

        public int SelectionStart
        {
            get { return m_SelectionStart; }
            set
            {
                m_SelectionStart = value;
                // Pushed into the text box at once; the getter returns this cached value, not the
                // text box's current selection.
                textBox.SelectionStart = m_SelectionStart;
            }
        }

        public int SelectionLength
        {
            get { return m_SelectionLength; }
            set
            {
                m_SelectionLength = value;
                textBox.SelectionLength = m_SelectionLength;
            }
        }

        public void SetCaretAtMousePosition(int x)
        {
            // x is in text box coordinates with y fixed at 0; the nearest character index becomes
            // the caret and the selection is cleared.
            var pos = textBox.GetCharIndexFromPosition(new Point(x, 0));
            SelectionStart = pos;
            SelectionLength = 0;
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// components is never assigned in this class, so only the base dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three children with fixed styling and leaves positions and sizes to
        /// SetComponentsSizes. Child index 0 places the text box at the top of the z-order.
        /// </summary>
        void InitializeComponent()
        {
            this.buttonUp = new HButton();
            this.buttonDown = new HButton();
            this.textBox = new HTextBox();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.TabIndex = 3;
            this.textBox.BorderStyle = BorderStyle.FixedSingle;
            // 
            // buttonUp
            // 
            this.buttonUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUp.Text = "▲";
            this.buttonUp.TabIndex = 5;
            this.buttonUp.BackColor = Color.FromArgb(237, 237, 237);
            this.buttonUp.ForeColor = Color.FromArgb(96, 96, 96);
            this.buttonUp.FlatStyle = FlatStyle.Flat;
            this.buttonUp.FlatAppearance.BorderColor = Color.FromArgb(172, 172, 172);
            // 
            // buttonDown
            // 
            this.buttonDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDown.Text = "▼";
            this.buttonDown.TextAlign = ContentAlignment.MiddleCenter;
            this.buttonDown.TabIndex = 4;
            this.buttonDown.BackColor = Color.FromArgb(237, 237, 237);
            this.buttonDown.ForeColor = Color.FromArgb(96, 96, 96);
            this.buttonDown.FlatStyle = FlatStyle.Flat;
            this.buttonDown.FlatAppearance.BorderColor = Color.FromArgb(172, 172, 172);
            // 
            // UpAndDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.textBox);
            this.Name = "UpAndDown";
            this.Size = new System.Drawing.Size(221, 45);
            this.ResumeLayout(false);
            this.PerformLayout();

            this.Controls.SetChildIndex(this.textBox, 0);
            this.Controls.SetChildIndex(this.buttonUp, 1);
            this.Controls.SetChildIndex(this.buttonDown, 2);
        }
		
		
        void SetComponentsSizes(System.Drawing.Size size)
        {
            // Same 14 pixels as the buttonWidth constant.
            int buttonWidth1 = 14;
            // With the default 221 by 45 size: width = 221 - 14 - 1 = 206 and height = (45 - 1) /
            // 2 = 22, so buttonUp sits at (207, 0).
            int width = size.Width - buttonWidth1 - 1;
            int height = ( size.Height - 1 ) / 2;
            buttonUp.Location = new System.Drawing.Point(width+1, 0);
            buttonUp.Name = "buttonUp";
            buttonUp.Size = new System.Drawing.Size(buttonWidth1, height);
            // Down button starts after the up button plus the leftover rows, so it ends on the
            // bottom edge: for height 45 it starts at 22 + (45 - 44) = 23, leaving one row between
            // the buttons. Both callers pass this.Size, so this.Height matches size here.
            buttonDown.Location = new System.Drawing.Point(width+1, height + (this.Height - 2 * height));
            buttonDown.Name = "buttonDown";
            buttonDown.Size = new System.Drawing.Size(buttonWidth1, height);
            //Set TextBox Bounds
            textBox.Location = new System.Drawing.Point(0, 0);
            textBox.Name = "textBox";
            // Text box takes the full height beside the buttons; AutoSize false lets its height
            // follow this size instead of its font.
            textBox.Size = new System.Drawing.Size(width, size.Height);
            textBox.AutoSize = false;
        }
        #endregion
    }
}

/*
 * Two-digit numeric spinner: a text box between up and down buttons. Setting Value runs the
 * optional Validator, shows the number through Display and raises OnValueChangedByClick, while
 * typing goes through numberTextBox_TextChanged and raises OnValueChangedByKeyboardInput instead.
 * Holding a button repeats steps on a 100 ms timer, and the Up, Down and Enter keys work from the
 * text box.
 */
using System;
using System.Windows.Forms;

namespace TalvaDor
{
	public partial class HDatePickerNumericUpAndDown : UserControl
	{
		private readonly Timer m_TimerDown;
		private readonly Timer m_TimerUp;
		public delegate bool IsValueValid(int value);
		public event KeyDownHandler OnEnterKeyPressed;
		/// <summary>
		/// Shared by both timers: mouse down sets it so the first tick after the immediate step is
		/// skipped, and repetition starts about 200 ms after the press.
		/// </summary>
		private bool m_FirstTimeClick;
		public IsValueValid m_Validator;
		private int m_Value;

		public HDatePickerNumericUpAndDown()
		{
			//set double buffer
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.DoubleBuffered = true;

			InitializeComponent();

			// Until the owner sets narrower bounds, Increment and Decrement wrap only at the int
			// limits.
			MinValue = int.MinValue;
			MaxValue = int.MaxValue;
			m_TimerDown = new Timer();
			m_TimerDown.Tick += timerDown_Tick;
			m_TimerUp = new Timer();
			m_TimerUp.Tick += timerUp_Tick;
			incrementButton.MouseDown += incrementButton_MouseDown;
			incrementButton.MouseUp += incrementButton_MouseUp;


			decrementButton.MouseDown += decrementButton_MouseDown;
			decrementButton.MouseUp += decrementButton_MouseUp;

			incrementButton.KeyDown += button_KeyDown;
			decrementButton.KeyDown += button_KeyDown;

			numberTextBox.Leave += textBox_Leave;
			numberTextBox.KeyPress += numberTextBox_KeyPress;
			numberTextBox.TextChanged += numberTextBox_TextChanged;
			numberTextBox.KeyDown += numberTextBox_KeyDown;
		}

		private void button_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return && OnEnterKeyPressed != null)
			{
				OnEnterKeyPressed();
			}
		}

		public int Value
		{
			get { return m_Value; }
			set
			{
				// A rejected value leaves m_Value and the text unchanged, but
				// OnValueChangedByClick below still fires with the old value.
				if (Validator != null)
				{
					if (Validator(value))
					{
						m_Value = value;
						Display();
					}
				}
				else
				{
					m_Value = value;
					Display();
				}

				//if the value has been changed by click events
				if (OnValueChangedByClick != null)
				{
					OnValueChangedByClick(m_Value);
				}
			}
		}

		public IsValueValid Validator
		{
			get { return m_Validator; }
			set { m_Validator = value; }
		}

		public int MinValue { get; set; }
		public int MaxValue { get; set; }
		public event ChangeEventHandler OnValueChangedByKeyboardInput;
		public event ChangeEventHandler OnValueChangedByClick;

		private void numberTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Up)
			{
				Increment();
			}
			else if (e.KeyCode == Keys.Down)
			{
				Decrement();
			}
			else if (e.KeyCode == Keys.Enter && OnEnterKeyPressed != null)
			{
				OnEnterKeyPressed();
			}
		}

		private void numberTextBox_TextChanged(object sender, EventArgs e)
		{
			// Empty, "0" and "00" are skipped, so clearing the box or typing zeros does not reset
			// the text mid-edit.
			if (numberTextBox.Text != "" && numberTextBox.Text != "00" && numberTextBox.Text != "0")
			{
				int curentValue = Value;
				string curentText = numberTextBox.Text;
				if (int.TryParse(numberTextBox.Text, out curentValue))
				{
					if (Validator == null || Validator(curentValue))
					{
						// Display also triggers this handler with text equal to Value, e.g. "07"
						// parses to 7, so this check stops programmatic changes from raising the
						// keyboard event.
						if (curentValue != Value)
						{
							m_Value = curentValue;
							if (OnValueChangedByKeyboardInput != null)
							{
								OnValueChangedByKeyboardInput(m_Value);
							}
						}
						numberTextBox.Text = curentText;
					}
					else
					{
						// Rejected or unparsable text is replaced by the current Value, which
						// re-enters this handler with an equal number.
						Display();
					}
				}
				else
				{
					Display();
				}
			}
		}

		private void numberTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			//if any key is pressed that is not a digit or control then it has been handled
			e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
		}

		private void Display()
		{
			// Pads single digits: 7 shows as "07".
			if (Value < 10)
			{
				numberTextBox.Text = "0" + Value;
			}
			else
			{
				numberTextBox.Text = Value.ToString();
			}
		}

		private void Increment()
		{
			// Stepping up from MaxValue wraps to MinValue; Decrement does the reverse.
			if (Value == MaxValue)
			{
				Value = MinValue;
			}
			else
			{
				Value += 1;
			}
		}

		private void Decrement()
		{
			if (Value == MinValue)
			{
				Value = MaxValue;
			}
			else
			{
				Value -= 1;
			}
		}

		private void decrementButton_MouseDown(object sender, MouseEventArgs e)
		{
			m_TimerDown.Enabled = true;
			m_TimerDown.Interval = 100;
			m_TimerDown.Start();
			m_FirstTimeClick = true;
			Decrement();
		}

		private void decrementButton_MouseUp(object sender, MouseEventArgs e)
		{
			m_TimerDown.Stop();
		}

		private void timerDown_Tick(object sender, EventArgs e)
		{
			if (!m_FirstTimeClick)
			{
				Decrement();
			}
			m_FirstTimeClick = false;
		}

		private void incrementButton_MouseDown(object sender, MouseEventArgs e)
		{
			m_TimerUp.Enabled = true;
			m_TimerUp.Interval = 100;
			m_TimerUp.Start();
			m_FirstTimeClick = true;
			Increment();
		}

		private void incrementButton_MouseUp(object sender, MouseEventArgs e)
		{
			m_TimerUp.Stop();
		}

		private void timerUp_Tick(object sender, EventArgs e)
		{
			if (!m_FirstTimeClick)
			{
				Increment();
			}
			m_FirstTimeClick = false;
		}

		private void textBox_Leave(object sender, EventArgs e)
		{
			// Reformats on leaving, e.g. a typed "7" becomes "07", and puts the value back when
			// the box was left empty or zero.
			Display();
		}
	}
}

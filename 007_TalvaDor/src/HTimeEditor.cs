/*
 * Lays out two bounded spinners and a ':' label in a fixed 242 by 64 control. Change events from
 * both spinners go through TimeChanged, which a flag silences while a value is set from code.
 * Enter in either spinner is passed on as OnEnterKeyPressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalvaDor
{
	/// <summary>
	/// Hours (0-23) and minutes (0-59) spinners side by side. OnTimeChanged is raised when the user
	/// changes either one, not when Hours24 or Minutes is set from code.
	/// </summary>
	public class HTimeEditor : UserControl
	{
		private readonly HDatePickerNumericUpAndDown m_Hours = new HDatePickerNumericUpAndDown();
		private readonly HDatePickerNumericUpAndDown m_Minutes = new HDatePickerNumericUpAndDown();
		/// <summary>
		/// True only while SetByCode is running.
		/// </summary>
		private bool m_IsSetByCode;

		public event ChangedEventHandler OnTimeChanged;
		public event KeyDownHandler OnEnterKeyPressed;

		public HTimeEditor()
		{
			BackColor = Color.White;
			var separator = new Label { Text = ":", AutoSize = true, Font = new Font("Arial", 12F, FontStyle.Bold) };
			InitNumeric(m_Hours, 23);
			InitNumeric(m_Minutes, 59);
			m_Hours.Location = new Point(80, 2);
			separator.Location = new Point(113, 20);
			m_Minutes.Location = new Point(128, 2);
			Controls.Add(m_Hours);
			Controls.Add(separator);
			Controls.Add(m_Minutes);
			Size = new Size(242, 64);
		}

		private void InitNumeric(HDatePickerNumericUpAndDown numeric, int max)
		{
			numeric.MinValue = 0;
			numeric.MaxValue = max;
			// The validator accepts only 0 to max. For hours, 23 passes and 24 fails.
			numeric.Validator = value => value >= 0 && value <= max;
			numeric.Value = 0;
			numeric.OnValueChangedByClick += TimeChanged;
			numeric.OnValueChangedByKeyboardInput += TimeChanged;
			numeric.OnEnterKeyPressed += () => OnEnterKeyPressed?.Invoke();
		}

		private void TimeChanged(object sender)
		{
			if (!m_IsSetByCode)
			{
				OnTimeChanged?.Invoke(this);
			}
		}

		public int Hours24
		{
			get => m_Hours.Value;
			set => SetByCode(m_Hours, value);
		}

		public int Minutes
		{
			get => m_Minutes.Value;
			set => SetByCode(m_Minutes, value);
		}

		private void SetByCode(HDatePickerNumericUpAndDown numeric, int value)
		{
			// Any change event the spinner raises during the assignment reaches TimeChanged with
			// the flag set and is dropped. The finally block clears the flag even if the
			// assignment throws.
			m_IsSetByCode = true;
			try
			{
				numeric.Value = value;
			}
			finally
			{
				m_IsSetByCode = false;
			}
		}
	}
}

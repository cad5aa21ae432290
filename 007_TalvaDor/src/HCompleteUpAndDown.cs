/*
 * Percentage spinner on top of HUpAndDown: leaving the control checks the text with
 * CompleteValidator against the maximum, parses it into Amount and shows it again with a percent
 * sign, and stepping moves Amount to the next or previous multiple of 5. Initialize supplies the
 * language and message title that are read on leave.
 */
using System;
using System.ComponentModel;
using ValdeTra.Mpp;
using ValdeTra.support.Validators;

namespace TalvaDor
{
	public class HCompleteUpAndDown : HUpAndDown
	{
		private Lang _lang;
		private string _appName;
		private IContainer components;
		
		public HCompleteUpAndDown()
		{
		}

		public HCompleteUpAndDown(Lang lang, string appName)
		{
			Initialize(lang, appName);
		}

		public void Initialize(Lang lang, string appName)
		{
			_lang = lang;
			_appName = appName;
		}

		/// <summary>
		/// Escape skips validation and leaves IsValueValid true; a FormatException sets it false
		/// and shows the error in a box titled with _appName.
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			IsValueValid = true;
			if (!IsEscapePressed)
			{
				try
				{
					CompleteValidator completeValidator = new CompleteValidator(_lang);
					string completeValue = completeValidator.GetValidatedUserInput(Text, (int)MaximumAmount);
					if (completeValue != "")
					{
						Amount = float.Parse(completeValue);
						Display();
					}
					else
					{
						Display();
					}
				}
				catch (FormatException exception)
				{
					IsValueValid = false;
					HMessageBox.Show(exception.Message, _appName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Same parse as OnLeave, but a FormatException is ignored and Amount stays as it was.
		/// </summary>
		protected override void textBox_Leave(object sender, EventArgs e)
		{
			try
			{
				CompleteValidator completeValidator = new CompleteValidator(_lang);
				var completeValue = completeValidator.GetValidatedUserInput(Text, (int)MaximumAmount);

				if (completeValue != "")
				{
					Amount = float.Parse(completeValue);
				}
			}
			catch (FormatException)
			{
			}
		}

		protected override void Display()
		{
			Text = Amount + "%";
		}

		protected override void Increment()
		{
			// Example: 12.5 has remainder 2.5, so it becomes 12.5 + 5 - 2.5 = 15; 10 becomes 15.
			if (Amount < MaximumAmount)
			{
				if ((Amount % 5).Equals(0f))
				{
					Amount = (float)Math.Floor(Amount + 5);
				}
				else
				{
					float value = Amount % 5f;
					Amount = (float)Math.Floor(Amount + 5 - value);
				}
			}
		}

		protected override void Decrement()
		{
			// Example: 12.5 drops by its remainder to 10, and 10 drops to 5; the result is then
			// clamped to MinimumAmount.
			if ((Amount % 5).Equals(0f))
			{
				Amount = (float)Math.Floor(Amount - 5);
			}
			else
			{
				float value = Amount % 5f;
				Amount = (float)Math.Floor(Amount - value);
			}

			if (Amount <= MinimumAmount)
			{
				Amount = MinimumAmount;
			}
		}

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
			components = new Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		}
	}
}

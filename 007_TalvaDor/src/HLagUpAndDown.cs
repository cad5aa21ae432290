using ValdeTra.Mpp;
using ValdeTra.support.Validators;

namespace TalvaDor
{
	/// <summary>
	/// Duration spinner for a link's lag. Unlike a duration, a lag may be negative (a lead): it
	/// steps below zero and reads a typed leading "-".
	/// </summary>
	public class HLagUpAndDown : HDurationUpAndDown
	{
		public HLagUpAndDown(MPPFile file) : base(file, null)
		{
			MinimumAmount = float.MinValue;
			m_Validator = new LagValidator(new DurationValidator(file));
		}

		public class LagValidator : IValidator
		{
			private readonly DurationValidator m_DurationValidator;

			public LagValidator(DurationValidator durationValidator)
			{
				m_DurationValidator = durationValidator;
			}

			public Duration GetValidatedUserInput(string text)
			{
				string trimmed = (text ?? "").Trim();
				bool lead = trimmed.StartsWith("-");
				Duration duration = m_DurationValidator.GetValidatedUserInput(lead ? trimmed.Substring(1) : trimmed);
				if (lead)
				{
					duration.Time = -duration.Time;
				}
				return duration;
			}
		}
	}
}

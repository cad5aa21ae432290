/*
 * Collects the formatting and editing settings passed to the report designer. One constructor
 * reads them from an MPPFile, and the other fills fixed defaults. GetTimeUnitString turns the
 * project's work and duration unit settings into localized labels through language key lookups.
 * IsEditable, PageWidth and PageHeight are set by neither constructor and keep their default
 * values until assigned.
 */
using ValdeTra.Mpp;

namespace Velvario.Reports.ReportDesigner.Models
{
	public sealed class ReportDesignerConfig
	{
		public bool IsEditable { get; set; }

		public string LanguageShortCode { get; set; }

		public bool AddSpaceBeforeLabel { get; set; }

		public string LabelFormatWork { get; set; }

		public string LabelFormatDuration { get; set; }

		public string LabelFormatPercent { get; set; }

		public string CurrencySymbol { get; set; }

		public int CurrencyDecimals { get; set; }

		public int CurrencyPlacement { get; set; }

		public double PageWidth { get; set; }

		public double PageHeight { get; set; }


		public ReportDesignerConfig(MPPFile projectFile)
		{
			LanguageShortCode = projectFile.Lang.FileCulture.Name;
			AddSpaceBeforeLabel = projectFile.Options.Edit.TimeUnits_AddSpaceBeforeLabel;
			LabelFormatWork = GetTimeUnitString(projectFile.Options.Schedule.WorkTypeUnits, projectFile);
			LabelFormatDuration = GetTimeUnitString(projectFile.Options.Schedule.DurationTypeUnits, projectFile);
			// The percent label is the same fixed text whatever the project file contains.
			LabelFormatPercent = "%";
			CurrencySymbol = projectFile.CurrencySettings.CurrencySymbol;
			CurrencyDecimals = projectFile.CurrencySettings.CurrencyDigits;
			CurrencyPlacement = projectFile.CurrencySettings.SymbolPosition;
		}
		public ReportDesignerConfig()
		{
			LanguageShortCode = "en";
			AddSpaceBeforeLabel = true;
			LabelFormatWork = "w";
			LabelFormatDuration = "";
			LabelFormatPercent = "%";
			CurrencySymbol = "$";
			CurrencyDecimals = 2;
			CurrencyPlacement = 1;
		}


		/// <summary>
		/// Builds a language key from the unit kind and the matching edit option, then returns its
		/// localized text. Elapsed units share the label of their plain counterpart. For example,
		/// with Hours as the unit and TimeUnits_Hours set to 2, the key is "kDate_2_Hrs".
		/// </summary>
		private string GetTimeUnitString(TimeUnitsEnum timeUnits, MPPFile projectFile)
		{
			var options = projectFile.Options.Edit;
			var lang = projectFile.Lang;

			switch (timeUnits)
			{
				case TimeUnitsEnum.Minutes:
				case TimeUnitsEnum.ElapsedMinutes:
					return lang.ValueForKey("kDate_" + options.TimeUnits_Minutes + "_Mins");

				case TimeUnitsEnum.Hours:
				case TimeUnitsEnum.ElapsedHours:
					return lang.ValueForKey("kDate_" + options.TimeUnits_Hours + "_Hrs");

				case TimeUnitsEnum.Days:
				case TimeUnitsEnum.ElapsedDays:
					return lang.ValueForKey("kDate_" + options.TimeUnits_Days + "_Days");

				case TimeUnitsEnum.Weeks:
				case TimeUnitsEnum.ElapsedWeeks:
					return lang.ValueForKey("kDate_" + options.TimeUnits_Weeks + "_Wks");

				case TimeUnitsEnum.Months:
				case TimeUnitsEnum.ElapsedMonths:
					return lang.ValueForKey("kDate_" + options.TimeUnits_Months + "_Mons");

				case TimeUnitsEnum.Years:
				case TimeUnitsEnum.ElapsedYears:
					return lang.ValueForKey("kDate_" + options.TimeUnits_Years + "_Yrs");
			}
			// Any unit value not listed above returns an empty label.
			return "";
		}
	}
}

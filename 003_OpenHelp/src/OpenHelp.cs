/*
 * Passes a fixed online help address to Process.Start when run. A helper maps a culture identifier
 * to a capitalized language code.
 */
using System;
using System.Diagnostics;




namespace OpenHelp

{
	internal static class OpenHelp

	{

		[STAThread]

		private static void Main(System.String[] args)

		{
			System.Diagnostics.Process.Start("https://help.vendor.example/en/Pages/Products/OnlineHelp.aspx?prod=13");
		}


		/// <summary>
		/// Returns an empty string if the identifier fails to build a CultureInfo or the language
		/// is not listed. For example, Chinese gives "Cn" and Swedish gives "Se".
		/// </summary>
		private static System.String GetShortLanguage(System.Int32 id)

		{

			System.String lang = "";

			try

			{

				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(id);

				// Matching uses the neutral two-letter language, so regional variants share one
				// code.
				switch (ci.TwoLetterISOLanguageName)
				{
					case "en":
						lang = "En";
						break;
					case "fr":
						lang = "Fr";
						break;
					case "de":
						lang = "De";
						break;
					case "it":
						lang = "It";
						break;
					case "ja":
						lang = "Jp";
						break;
					case "es":
						lang = "Es";
						break;
					case "ro":
						lang = "Ro";
						break;
					case "ru":
						lang = "Ru";
						break;
					case "zh":
						lang = "Cn";
						break;
					case "cs":
						lang = "Cz";
						break;
					case "nl":
						lang = "Nl";
						break;
					case "sv":
						lang = "Se";
						break;
				}

			}

			catch (Exception)

			{

			}



			return lang;

		}

	}

}

using System;
using System.Globalization;
using ValdeTra.Mpp;

namespace ValdeTra.src.schedule.MultipleBaselines
{
    public static class BaselineUtils
    {
        /// <summary>
        /// An interim category as the dialog lists it: "Start1_Finish1" is "Start1/Finish1".
        /// </summary>
        public static string GetCorrectInterimName(string category)
        {
            return category.Replace('_', '/');
        }

        /// <summary>
        /// A saved baseline as the dialog lists it, e.g. "Baseline1 (last saved on 3/2/2026)".
        /// </summary>
        public static string GetBaselineNameAndDate(BaselineFieldsCategory category, DateTime lastSaveDate, Lang lang)
        {
            return string.Format("{0} ({1} {2})", category, lang?.ValueForKey("kSetBaseline_LastSavedOn"), lastSaveDate.ToString("d", CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Records in the project's activity history what the dialog is about to set: the
        /// baseline, or the interim pairs copied, and for what.
        /// </summary>
        public static void HandleUserActivityForSetBaselineModel(SetBaselineModel model, MPPFile file)
        {
            Lang lang = file.Lang;
            string action = Text(lang, model.SetBaseline ? "kSetBaseline_SetBaseline" : "kSetBaseline_SetInterimPlan");
            string fields = model.SetBaseline
                ? model.BaselineFieldCategory.ToString()
                : GetCorrectInterimName(model.CopyFieldCategory.ToString()) + " -> " + GetCorrectInterimName(model.IntoFieldCategory.ToString());
            string scope = Text(lang, model.ForEntireProject ? "kSetBaseline_EntireProject" : "kSetBaseline_SelectedTasks");
            file.UserActivityHistory.AddActivity(action, fields + ", " + scope);
        }

        private static string Text(Lang lang, string key)
        {
            return (lang?.ValueForKey(key) ?? key).Replace("&", "");
        }
    }
}

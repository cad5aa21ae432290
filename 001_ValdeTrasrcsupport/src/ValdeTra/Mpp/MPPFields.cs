using System.Globalization;

namespace ValdeTra.Mpp
{
    public static class MPPFields
    {
        /// <summary>
        /// The value of a task's custom field: an amount as MPPCost, other text as it is; null when
        /// the task has no value for it.
        /// </summary>
        public static object GetTaskPropertyValue(int fieldId, Task task)
        {
            if (!task.CustomValues.TryGetValue(fieldId, out string text))
            {
                return null;
            }
            return decimal.TryParse(text, NumberStyles.Currency, CultureInfo.CurrentCulture, out decimal cost) ? new MPPCost(task.ParentFile, cost) : (object)text;
        }
    }
}

/*
 * Turns a library constraint type and an optional date into strings. The type uses its ToString
 * text, and the date uses its current-culture text, or "NA" when it is null or not later than
 * DateTime.MinValue.
 */
using ValdeTra.Mpp;
using System;

namespace Velvario.Graph.Mpp.Models
{
    public class ConstraintModel
    {
        public string Type { get; set; }

        public string DateTime { get; set; }

        public static ConstraintModel FromMpp(
            MPPConstraintType constraintType,
            System.DateTime? constraintDate)
        {
            var dateTimeString = "NA";
            if (constraintDate != null &&
                constraintDate > System.DateTime.MinValue)
            {
                dateTimeString = constraintDate.ToString();
            }

            return new ConstraintModel
            {
                Type = constraintType.ToString(),
                DateTime = dateTimeString
            };
        }
    }
}

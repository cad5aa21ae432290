using System;
using System.Globalization;
using System.Linq;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// What the program's screens ask of a resource: its kind, its edits and its rows.
    /// </summary>
    public partial class Resource
    {
        public bool IsMaterial()
        {
            return Type != null && Type.ResourceType == MPPResourceTypeEnum.Material;
        }

        public bool IsCost()
        {
            return Type != null && Type.ResourceType == MPPResourceTypeEnum.Cost;
        }

        /// <summary>
        /// A title row a group puts in a view.
        /// </summary>
        public bool IsCreatedByAGroupStyle => IsGroup;

        /// <summary>
        /// The resource's rows are folded in the resource usage view.
        /// </summary>
        public bool CollapsedInResourceUsage { get; set; }

        /// <summary>
        /// The resource's availability over time.
        /// </summary>
        public ResourceAvailability TPDList { get; private set; } = new ResourceAvailability();

        /// <summary>
        /// Sets a field from the text typed in its cell: 1 Name, 3 Group, 4 Max. Units (in
        /// percent), others as custom values.
        /// </summary>
        public void SetField(int fieldId, string value)
        {
            switch (fieldId)
            {
                case 1:
                    Name = value ?? string.Empty;
                    break;
                case 3:
                    Group = value;
                    break;
                case 4:
                    MaxUnits = new MPPPercent(ParentFile, decimal.Parse((value ?? "0").TrimEnd('%', ' '), NumberStyles.Float, CultureInfo.CurrentCulture));
                    break;
                default:
                    CustomValues[fieldId] = value;
                    break;
            }
        }

        /// <summary>
        /// Whether RollupAssignmentsGroup holds the rows of the current assignments, and how many.
        /// </summary>
        public bool m_Rollup_Calculated;

        public int m_Rollup_Level;

        /// <summary>
        /// The assignments in rows, each row a list of assignments that do not overlap in time,
        /// as the usage and planner views stack them.
        /// </summary>
        public Support.Collections.ArrayList RollupAssignmentsGroup { get; } = new Support.Collections.ArrayList();

        /// <summary>
        /// Puts each assignment, by start, in the first row where it overlaps none; again only
        /// when not done yet or when forced.
        /// </summary>
        public void CalculateRollups(bool force)
        {
            if (m_Rollup_Calculated && !force)
            {
                return;
            }
            RollupAssignmentsGroup.Clear();
            foreach (ResourceAssignment assignment in ResourceAssignments.Cast<ResourceAssignment>().OrderBy(a => a.Start.Date))
            {
                var row = RollupAssignmentsGroup.Cast<Support.Collections.ArrayList>()
                    .FirstOrDefault(r => r.Cast<ResourceAssignment>().All(a => a.Finish.Date <= assignment.Start.Date || assignment.Finish.Date <= a.Start.Date));
                if (row == null)
                {
                    row = new Support.Collections.ArrayList();
                    RollupAssignmentsGroup.Add(row);
                }
                row.Add(assignment);
            }
            m_Rollup_Level = RollupAssignmentsGroup.Count;
            m_Rollup_Calculated = true;
        }

        /// <summary>
        /// A copy of the resource with its own availability, not yet in any file's list.
        /// </summary>
        public object Clone()
        {
            var clone = (Resource)MemberwiseClone();
            clone.CustomValues = CustomValues.ToDictionary(p => p.Key, p => p.Value);
            clone.TPDList = new ResourceAvailability();
            clone.TPDList.m_IntervalItems.AddRange(TPDList.m_IntervalItems);
            return clone;
        }
    }

    /// <summary>
    /// The periods of a resource's availability, each with its units.
    /// </summary>
    public class ResourceAvailability
    {
        public Support.Collections.ArrayList m_IntervalItems { get; } = new Support.Collections.ArrayList();
    }

    /// <summary>
    /// A period of a resource's availability: from Start to Finish at Units percent.
    /// </summary>
    public class ResourceIntervalItem
    {
        public DateTime Start { get; set; }

        public DateTime Finish { get; set; }

        public decimal Units { get; set; } = 100;
    }
}

using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ValdeTra.Support.Collections;

namespace ValdeTra.Mpp
{
    public partial class Resource
    {
        public Resource(MPPFile file)
        {
            ParentFile = file;
            Overallocated = new MPPBool(file, false);
            MaxUnits = new MPPPercent(file, 100);
            StandardRate = new MPPCost(file, 0m);
        }

        public MPPFile ParentFile { get; set; }

        public int ID { get; set; }

        public int UniqueID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The most the resource can work at once; 1 is 100%.
        /// </summary>
        public MPPPercent MaxUnits { get; set; }

        /// <summary>
        /// Set by CalculateProject when its assignments overlap by more than MaxUnits.
        /// </summary>
        public MPPBool Overallocated { get; set; }

        public string Group { get; set; }

        public string EmailAddress { get; set; }

        public MPPResourceType Type { get; set; } = new MPPResourceType(MPPResourceTypeEnum.Work);

        /// <summary>
        /// The cost of an hour of work (of one unit, for a material).
        /// </summary>
        public MPPCost StandardRate { get; set; }

        public MPPCost Cost { get => costSet ?? new MPPCost(ParentFile, ParentFile.GetAllAssignments().Where(a => a.Resource == this).Sum(a => a.Cost.Cost)); set => costSet = value; }

        private MPPCost costSet;

        public ArrayList ResourceAssignments => new ArrayList(ParentFile.GetAllAssignments().Where(a => a.Resource == this));

        public ArrayList m_assignments => ResourceAssignments;

        /// <summary>
        /// Resources work on the project calendar.
        /// </summary>
        public MPXCalendar ResourceCalendar { get => resourceCalendar ?? ParentFile.GetProjectCalendar(); set => resourceCalendar = value; }

        private MPXCalendar resourceCalendar;

        /// <summary>
        /// A group heading row of a grouped view; its Name is the group's title.
        /// </summary>
        public bool IsGroup { get; set; }

        /// <summary>
        /// Values of the custom fields, by field ID.
        /// </summary>
        public Dictionary<int, string> CustomValues { get; private set; } = new Dictionary<int, string>();

        /// <summary>
        /// The text of a field as its cell shows it; null for a field the resource has not.
        /// </summary>
        public string GetResourceFieldText(int fieldId, int dateFormat, Lang lang)
        {
            if (IsGroup)
            {
                return fieldId == 1 ? Name : string.Empty;
            }
            switch (fieldId)
            {
                case 0: return ID.ToString(CultureInfo.CurrentCulture);
                case 1: return Name;
                case 3: return Group;
                case 4: return MaxUnits.Percent.ToString("0.##", CultureInfo.CurrentCulture) + "%";
                case 13: return new MPPDuration(ParentFile, ResourceAssignments.Cast<ResourceAssignment>().Sum(a => a.Work.Duration), TimeUnitsEnum.Hours).ToString();
                default: return CustomValues.TryGetValue(fieldId, out string value) ? value : null;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTra.Mpp;

namespace ValdeTra.src.mpp.Agile
{
    /// <summary>
    /// The project's sprints in plan order: "No Sprint" first, then sprints of two weeks each,
    /// back to back from the project start.
    /// </summary>
    public class Sprints : IEnumerable<Sprint>
    {
        private const int SprintWeeks = 2;

        private readonly MPPFile file;

        private readonly List<Sprint> list = new List<Sprint>();

        public Sprints(MPPFile file)
        {
            this.file = file;
            Add(CreateNoSprint());
        }

        public int Count => list.Count;

        public Sprint this[int index] => list[index];

        public Sprint GetByUniqueId(int uniqueId)
        {
            return list.FirstOrDefault(s => s.UniqueId == uniqueId);
        }

        public List<Sprint> GetList()
        {
            return new List<Sprint>(list);
        }

        public IEnumerator<Sprint> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Clear()
        {
            list.Clear();
        }

        /// <summary>
        /// Adds the sprint at the end of the plan.
        /// </summary>
        public void Add(Sprint sprint)
        {
            sprint.Index = list.Count;
            list.Add(sprint);
        }

        /// <summary>
        /// Copies of the sprints by their index, to be added back in that order.
        /// </summary>
        public SortedDictionary<int, Sprint> CloneSprints()
        {
            return new SortedDictionary<int, Sprint>(list.ToDictionary(s => s.Index, s => s.Clone()));
        }

        /// <summary>
        /// Makes the sprints run through a date: the given one when useDate, otherwise the
        /// project's custom agile date or, without one, its finish date. Sprints are added until
        /// one ends on or after that date; with removeLaterSprints the sprints that start after
        /// it go, though the first sprint always stays. Tells whether the plan changed.
        /// </summary>
        public bool ManageSprints(bool useDate, DateTime date, bool removeLaterSprints)
        {
            ProjectHeader header = file.ProjectHeader;
            DateTime through = (useDate ? date : header.IsAgileFinishDateCustom ? header.AgileCustomDate : header.FinishDate).Date;
            bool changed = false;
            if (GetByUniqueId(0) == null)
            {
                list.Insert(0, CreateNoSprint());
                changed = true;
            }
            if (removeLaterSprints)
            {
                for (int i = list.Count - 1; i > 1; i--)
                {
                    if (list[i].Start.Date.Date > through)
                    {
                        list.RemoveAt(i);
                        changed = true;
                    }
                }
            }
            while (list.Count == 1 || list[list.Count - 1].Finish.Date.Date < through)
            {
                DateTime start = list.Count == 1 ? header.StartDate.Date : list[list.Count - 1].Start.Date.Date.AddDays(7 * SprintWeeks);
                list.Add(new Sprint(list.Max(s => s.UniqueId) + 1, file.Lang?.ValueForKey("kAgileSprint") + " " + list.Count,
                    new MPPDate(file, start + header.DefaultStartTime),
                    new MPPDate(file, start.AddDays(7 * SprintWeeks - 1) + header.DefaultFinishTime),
                    new MPPDuration(file, SprintWeeks, TimeUnitsEnum.ElapsedWeeks)));
                changed = true;
            }
            for (int i = 0; i < list.Count; i++)
            {
                list[i].Index = i;
            }
            return changed;
        }

        private Sprint CreateNoSprint()
        {
            return new Sprint(0, file.Lang?.ValueForKey("kAgileNoSprint"), new MPPDate(file, DateTime.MinValue), new MPPDate(file, DateTime.MinValue),
                new MPPDuration(file, 0, TimeUnitsEnum.ElapsedWeeks));
        }
    }
}

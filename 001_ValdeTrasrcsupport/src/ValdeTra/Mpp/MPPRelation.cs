using System.Collections.Generic;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// One link as seen from one task: RelTask is the task at the other end, Duration the lag.
    /// </summary>
    public class MPPRelation
    {
        public MPPRelation(MPPFile file)
        {
            Type = RelationEnum.FinishToStart;
            Duration = new MPPDuration(file, 0, TimeUnitsEnum.Days);
        }

        public RelationEnum Type { get; set; }

        public Task RelTask { get; set; }

        public MPPDuration Duration { get; set; }
    }

    public class MPPRelationList : List<MPPRelation>
    {
    }
}

using System;

namespace ValdeTra.Mpp
{
    public partial class MPPFile
    {
        /// <summary>
        /// When each baseline (Baseline, Baseline1 ... Baseline10) was last saved; MinValue for
        /// one never saved.
        /// </summary>
        public DateTime[] BaselineLastSaveDate { get; } = new DateTime[11];
    }
}

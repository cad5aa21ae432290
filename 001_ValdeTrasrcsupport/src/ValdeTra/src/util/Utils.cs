using System;

namespace ValdeTra.src.util
{
    public static class Utils
    {
        /// <summary>
        /// The Guid of the Team Members Planner view, by which the program finds it among the
        /// project's views whatever its name.
        /// </summary>
        public static readonly Guid TeamMembersPlannerGuid = new Guid("6f3c2a4e-9b1d-4c7a-8e25-3d0b7f9a41c6");
    }
}

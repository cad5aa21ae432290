// Stand-in for the maker's analytics/crash tracking service: it records and sends nothing.
using System;

namespace ValdeTra.src.support.Tracking
{
    public static class Tracking
    {
        public static void TrackError(Exception e)
        {
        }
    }
}

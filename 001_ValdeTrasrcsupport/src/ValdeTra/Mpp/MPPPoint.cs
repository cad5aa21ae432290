/*
 * Two mutable value pairs, int and float; as structs they copy on assignment, so changing a copy
 * leaves the original unchanged.
 */
namespace ValdeTra.Mpp
{
    public struct MPPPoint
    {
        public MPPPoint(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }

        public int Y { get; set; }
    }

    public struct MPPPointF
    {
        public MPPPointF(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }

        public float Y { get; set; }
    }
}

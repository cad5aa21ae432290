namespace ValdeTra.Mpp
{
    public class MPPBool
    {
        public MPPBool(MPPFile file, bool value)
        {
            Bool = value;
        }

        public bool Bool { get; set; }

        public static implicit operator bool(MPPBool value) => value.Bool;
    }
}

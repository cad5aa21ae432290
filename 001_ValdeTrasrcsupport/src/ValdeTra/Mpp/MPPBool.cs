namespace ValdeTra.Mpp
{
    public class MPPBool
    {
        public MPPBool(MPPFile file, bool value)
        {
            ParentFile = file;
            Bool = value;
        }

        public MPPFile ParentFile { get; }

        public bool Bool { get; set; }

        public static implicit operator bool(MPPBool value) => value.Bool;
    }
}

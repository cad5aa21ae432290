/*
 * Gives every MPPFile its own RestrictionManager, created along with the file and exposed through
 * a property that has no setter.
 */
using ValdeTra.support.RestrictProjectEditing;

namespace ValdeTra.Mpp
{
    public partial class MPPFile
    {
        public RestrictionManager RestrictionManager { get; } = new RestrictionManager();
    }
}

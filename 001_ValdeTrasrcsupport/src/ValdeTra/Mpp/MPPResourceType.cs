/*
 * Wraps one resource type value; the int constructor casts straight to the enum, and C# accepts
 * any int there, so a number with no named member is kept raw.
 */
namespace ValdeTra.Mpp
{
    public class MPPResourceType
    {
        public MPPResourceType(MPPResourceTypeEnum resourceType)
        {
            ResourceType = resourceType;
        }

        public MPPResourceType(MPPFile file, int resourceType) : this((MPPResourceTypeEnum)resourceType)
        {
        }

        public MPPResourceTypeEnum ResourceType { get; set; }
    }
}

namespace ValdeTra.Mpp
{
    public class MPPResourceType
    {
        public MPPResourceType(MPPResourceTypeEnum resourceType)
        {
            ResourceType = resourceType;
        }

        public MPPResourceTypeEnum ResourceType { get; set; }
    }
}

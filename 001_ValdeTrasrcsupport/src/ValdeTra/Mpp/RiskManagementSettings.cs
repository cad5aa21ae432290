namespace ValdeTra.Mpp
{
    /// <summary>
    /// Risk management: when enabled, the outline code field RiskFieldId (-1 for none) holds each
    /// task's risk level.
    /// </summary>
    public class RiskManagementSettings
    {
        public bool Enabled { get; set; }

        public int RiskFieldId { get; set; } = -1;
    }
}

using ValdeTra.src.support.RiskManagement;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// Risk management: when enabled, the outline code field RiskFieldId (-1 for none) holds each
    /// task's risk level. It is never enabled while the program offers no risk management.
    /// </summary>
    public class RiskManagementSettings
    {
        public bool Enabled { get => enabled && RiskManagementSystem.FeatureAvailable; set => enabled = value; }

        private bool enabled;

        public int RiskFieldId { get; set; } = -1;
    }
}

namespace ValdeTra.src.support.RiskManagement
{
    /// <summary>
    /// Whether the program offers risk management at all; where it does not (the viewer), no
    /// project's risk management is in effect, whatever its settings say.
    /// </summary>
    public static class RiskManagementSystem
    {
        public static bool FeatureAvailable { get; set; } = true;
    }
}

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>Whether the practice has the CDS tax integration ("Plus" editions).</summary>
    public static class CdsAetaxIntegrationSettings
    {
        /// <summary>True when the configuration entry "CDSTaxIntegration" is switched on.</summary>
        public static bool IsCDSTaxIntegrationAvailable()
        {
            return LocalSettings.IsYes(LocalSettings.RetrieveConfigurationEntry("CDSTaxIntegration", "NO", false));
        }
    }
}

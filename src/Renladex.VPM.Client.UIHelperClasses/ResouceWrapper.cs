using System.Globalization;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>Readies the program's own resources at start-up (the name's spelling is the callers').</summary>
    public static class ResouceWrapper
    {
        /// <summary>Sets the screen texts (<see cref="LocalSettings.VPMRSForms"/>, <see cref="LocalSettings.VPMRSErrors"/>)
        /// to the user's culture. The branding images come from the resource service's Resources folder.</summary>
        public static void RegisterResources()
        {
            var culture = CultureInfo.CurrentUICulture.Name;
            LocalSettings.VPMRSForms.ChangeCulture(culture);
            LocalSettings.VPMRSErrors.ChangeCulture(culture);
        }
    }
}

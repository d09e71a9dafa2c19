using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Resources;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>
    /// One set of the program's screen texts (the form texts or the error texts), read from the resources shipped in
    /// the program. A text the practice has customised (<see cref="LocalSettings.ScreenText"/>) wins over the shipped
    /// one; a key with no text gives the key itself.
    /// </summary>
    public class ResManager
    {
        private readonly ResourceManager _resources;
        private readonly string _screenTextFile;

        /// <param name="screenTextFile">"Forms" or "Errors": the ResourceFile of the practice's custom texts.</param>
        /// <param name="resourceName">Name of the embedded .resx (under Resources/ in this folder).</param>
        public ResManager(string screenTextFile, string resourceName)
        {
            _screenTextFile = screenTextFile;
            var assembly = typeof(ResManager).Assembly;
            var suffix = ".Resources." + resourceName + ".resources";
            var manifestName = assembly.GetManifestResourceNames().First(n => n.EndsWith(suffix, StringComparison.Ordinal));
            _resources = new ResourceManager(manifestName.Substring(0, manifestName.Length - ".resources".Length), assembly);
        }

        /// <summary>The culture the texts are given in (the user-interface culture until <see cref="ChangeCulture"/>).</summary>
        public CultureInfo Culture { get; private set; } = CultureInfo.CurrentUICulture;

        public string GetString(string key)
        {
            if (string.IsNullOrEmpty(key))
                return key ?? string.Empty;
            var text = _resources.GetString(key, Culture) ?? key;
            return CustomText(text);
        }

        /// <summary>Switches the texts to a culture given by name ("En", "Fr", "It" ...); texts it lacks stay in English.</summary>
        public void ChangeCulture(string culture)
        {
            Culture = CultureInfo.GetCultureInfo(culture);
        }

        private string CustomText(string text)
        {
            var table = LocalSettings.ScreenText;
            if (table == null || table.Rows.Count == 0)
                return text;
            var rows = table.Select("ResourceFile = '" + _screenTextFile + "' AND CentralValue = '" + text.Replace("'", "''") + "'");
            if (rows.Length > 0 && rows[0]["NewValue"] != DBNull.Value && Convert.ToString(rows[0]["NewValue"]) != string.Empty)
                return Convert.ToString(rows[0]["NewValue"]);
            return text;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>
    /// The per-employee store on the server (grid layouts, last searches, preferences ...), with a copy kept for the
    /// session so that each key is fetched once.
    /// </summary>
    public static class EmployeeCache
    {
        private static readonly Dictionary<string, string> Cache = new Dictionary<string, string>(StringComparer.Ordinal);

        /// <summary>The employee's value of <paramref name="key"/>, or null when none is stored.</summary>
        public static string EmployeeCacheRead(string connectionStringKey, int employeeId, string key)
        {
            var cacheKey = CacheKey(connectionStringKey, employeeId, key);
            lock (Cache)
                if (Cache.TryGetValue(cacheKey, out var cached))
                    return cached;
            var value = WebServices.Core.EmployeeCacheRead(connectionStringKey, employeeId, key);
            lock (Cache)
                Cache[cacheKey] = value;
            return value;
        }

        /// <summary>Stores the employee's value of <paramref name="key"/> on the server and in the session copy.</summary>
        public static void EmployeeCacheWrite(string connectionStringKey, int employeeId, string key, string value)
        {
            WebServices.Core.EmployeeCacheWrite(connectionStringKey, employeeId, key, value);
            lock (Cache)
                Cache[CacheKey(connectionStringKey, employeeId, key)] = value;
        }

        /// <summary>Updates only the session copy of the signed-in employee's value (the caller writes the server).</summary>
        public static void EmployeeCacheWrite(string key, string value)
        {
            lock (Cache)
                Cache[CacheKey(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, key)] = value;
        }

        /// <summary>Forgets the session copy (at sign-in).</summary>
        public static void Clear()
        {
            lock (Cache)
                Cache.Clear();
        }

        private static string CacheKey(string connectionStringKey, int employeeId, string key)
        {
            return connectionStringKey + "\u0001" + employeeId + "\u0001" + key;
        }
    }

    /// <summary>The signed-in employee's preferences (name → value), kept on the server under the cache key "EmployeeSettings".</summary>
    public static class EmployeeSettings
    {
        private const string CacheKey = "EmployeeSettings";
        private static Dictionary<string, string> _settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Loads the signed-in employee's preferences.</summary>
        public static void PopulateEmployeeSettings()
        {
            var settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var xml = EmployeeCache.EmployeeCacheRead(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, CacheKey);
            if (!string.IsNullOrEmpty(xml))
            {
                try
                {
                    foreach (var setting in XElement.Parse(xml).Elements("Setting"))
                        settings[(string)setting.Attribute("Name")] = (string)setting.Attribute("Value");
                }
                catch (Exception ex)
                {
                    LocalSettings.WriteTraceItem("Employee settings unreadable, defaults used: " + ex.Message);
                }
            }
            _settings = settings;
        }

        /// <summary>Saves the signed-in employee's preferences.</summary>
        public static void WriteEmployeeSettings()
        {
            var xml = new XElement("EmployeeSettings");
            foreach (var setting in _settings)
                xml.Add(new XElement("Setting", new XAttribute("Name", setting.Key), new XAttribute("Value", setting.Value ?? string.Empty)));
            EmployeeCache.EmployeeCacheWrite(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, CacheKey, xml.ToString(SaveOptions.DisableFormatting));
        }

        /// <summary>A preference, or null when the employee has not set it.</summary>
        public static string GetSetting(string name)
        {
            return _settings.TryGetValue(name, out var value) ? value : null;
        }
    }

    /// <summary>
    /// The signed-in employee's own spelling dictionary: kept on the server (cache key "UserDictionary") and, during
    /// the session, in the file <see cref="UserDictionaryFile"/> that the spell checker reads and adds words to.
    /// </summary>
    public static class SpellCheckDict
    {
        private const string CacheKey = "UserDictionary";
        private static int _loadedFor;

        public static string UserDictionaryFile =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VPM", "UserDictionary.dict");

        /// <summary>Copies the employee's words from the server to <see cref="UserDictionaryFile"/>.</summary>
        public static void LoadUserDict()
        {
            var words = EmployeeCache.EmployeeCacheRead(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, CacheKey) ?? string.Empty;
            Directory.CreateDirectory(Path.GetDirectoryName(UserDictionaryFile));
            File.WriteAllText(UserDictionaryFile, words);
            _loadedFor = LocalSettings.EmployeeID;
        }

        /// <summary>Copies <see cref="UserDictionaryFile"/> back to the server (nothing unless it was loaded for the signed-in employee).</summary>
        public static void SaveUserDict()
        {
            if (LocalSettings.EmployeeID <= 0 || _loadedFor != LocalSettings.EmployeeID || !File.Exists(UserDictionaryFile))
                return;
            try
            {
                EmployeeCache.EmployeeCacheWrite(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, CacheKey, File.ReadAllText(UserDictionaryFile));
            }
            catch (Exception ex)
            {
                LocalSettings.WriteTraceItem("Could not save the user dictionary: " + ex.Message);
            }
        }
    }
}

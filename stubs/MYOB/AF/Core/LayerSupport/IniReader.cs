// Stand-in for MYOB.AF.Core.LayerSupport.IniReader: reads the deploy folder's ini file (the installed hot fixes).
using System;
using System.Collections.Generic;
using System.IO;
using MYOB.Central.Common.AppServices;

namespace MYOB.AF.Core.LayerSupport
{
    public class IniReader
    {
        private const string FileName = "AccountantsFramework.ini";
        private const string HotfixSection = "Hotfixes";

        private static readonly IniReader _instance = new IniReader(Path.Combine(EnvironmentHelper.DeployFolder, FileName));

        private IniReader(string path) { FilePath = path; }

        public static IniReader Instance { get { return _instance; } }

        private string FilePath { get; set; }

        /// <summary>The installed hot fixes (the keys of the [Hotfixes] section), comma-separated; empty when none.</summary>
        public string GetHotfixList()
        {
            return string.Join(",", ReadSection(HotfixSection).ToArray());
        }

        /// <summary>The keys of one section; an absent file or section gives none.</summary>
        private List<string> ReadSection(string section)
        {
            var keys = new List<string>();
            if (!File.Exists(FilePath)) return keys;
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(FilePath))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#")) continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                if (!inSection) continue;
                int equals = line.IndexOf('=');
                keys.Add((equals < 0 ? line : line.Substring(0, equals)).Trim());
            }
            return keys;
        }
    }
}

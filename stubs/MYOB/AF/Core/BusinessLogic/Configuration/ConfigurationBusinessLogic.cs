// Stand-in for the AF configuration data service: the Configuration table of the Central data.
using System;
using System.Data;
using System.Linq;
using MYOB.AF.Core.DataObjects.Configuration;
using MYOB.Central.WS;

namespace MYOB.AF.Core.BusinessLogic.Configuration
{
    public class ConfigurationBusinessLogic
    {
        public ConfigurationBusinessLogic(string connectionString) { }

        private static DataRow Find(string key) => DataStore.Table("Configuration").Rows.Cast<DataRow>()
            .FirstOrDefault(r => string.Equals(r["KeyName"] as string, key, StringComparison.OrdinalIgnoreCase));

        /// <summary>The stored entry, or null when there is none.</summary>
        public ConfigurationValue GetConfigurationValue(string key)
        {
            var row = Find(key);
            return row == null ? null : new ConfigurationValue { KeyName = (string)row["KeyName"], KeyValue = row["KeyValue"] as string ?? "" };
        }

        /// <summary>Sets an entry; a missing one is added only when addIfMissing.</summary>
        public void UpdateConfigurationValue(string key, string value, bool addIfMissing)
        {
            var row = Find(key);
            if (row != null) row["KeyValue"] = value;
            else if (addIfMissing) DataStore.Table("Configuration").Rows.Add(null, key, value);
            else return;
            DataStore.Save();
        }
    }
}

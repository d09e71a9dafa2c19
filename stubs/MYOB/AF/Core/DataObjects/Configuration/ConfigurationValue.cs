// Stand-in for the AF configuration data object: one configuration entry.
namespace MYOB.AF.Core.DataObjects.Configuration
{
    public class ConfigurationValue
    {
        public string KeyName { get; set; }
        public string KeyValue { get; set; }
    }
}

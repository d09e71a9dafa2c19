using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using MYOB.CSSInterface;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>One recently opened page.</summary>
    public class ActivityItem
    {
        public string Key { get; set; }
        /// <summary>"Type: text", as the File menu shows it.</summary>
        public string Description { get; set; }
        public MRUItemType Type { get; set; }
        public int ID { get; set; }
        /// <summary>Full type name of the plug-in form, for plug-in pages.</summary>
        public string PluginName { get; set; }
    }

    /// <summary>
    /// The current employee's recently opened pages, oldest first, newest last (kept in the employee cache, so the list
    /// follows the employee). Every instance reads the saved list; Add and Remove save it again.
    /// </summary>
    public class RecentActivity : IEnumerable<ActivityItem>
    {
        private const string CacheKey = "RecentActivity";
        private readonly List<ActivityItem> _items;

        public RecentActivity()
        {
            _items = Load();
        }

        /// <summary>The number of entries the list keeps (the File menu's slots).</summary>
        public int ListSize => 9;

        public int Count => _items.Count;

        public ActivityItem this[int index] => _items[index];

        /// <summary>Puts a page at the newest end; an entry for the same page is moved rather than repeated.</summary>
        public void Add(string key, string description, MRUItemType type, int id, string pluginName)
        {
            pluginName = pluginName ?? "";
            _items.RemoveAll(i => Same(i, id, type, pluginName));
            _items.Add(new ActivityItem
            {
                Key = key,
                Description = TypeLabel(type, pluginName) + ": " + description,
                Type = type,
                ID = id,
                PluginName = pluginName
            });
            while (_items.Count > ListSize) _items.RemoveAt(0);
            Save();
        }

        /// <summary>Forgets a page (for example a deleted contact).</summary>
        public void Remove(int id, MRUItemType type, string pluginName)
        {
            if (_items.RemoveAll(i => Same(i, id, type, pluginName ?? "")) > 0) Save();
        }

        public IEnumerator<ActivityItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private static bool Same(ActivityItem item, int id, MRUItemType type, string pluginName) =>
            item.ID == id && item.Type == type && string.Equals(item.PluginName, pluginName, StringComparison.Ordinal);

        private static string TypeLabel(MRUItemType type, string pluginName)
        {
            if (type == MRUItemType.Plugin)
                return pluginName.Length > 0 ? pluginName.Substring(pluginName.LastIndexOf('.') + 1) : type.ToString();
            return type.ToString();
        }

        private static List<ActivityItem> Load()
        {
            var list = new List<ActivityItem>();
            string xml = EmployeeCache.EmployeeCacheRead(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, CacheKey);
            if (string.IsNullOrEmpty(xml)) return list;
            try
            {
                foreach (XElement e in XElement.Parse(xml).Elements("Item"))
                {
                    MRUItemType type;
                    if (!Enum.TryParse((string)e.Attribute("Type"), out type)) continue;
                    list.Add(new ActivityItem
                    {
                        Key = (string)e.Attribute("Key"),
                        Description = (string)e.Attribute("Description"),
                        Type = type,
                        ID = (int?)e.Attribute("ID") ?? 0,
                        PluginName = (string)e.Attribute("PluginName") ?? ""
                    });
                }
            }
            catch (System.Xml.XmlException)
            {
                list.Clear();   // an unreadable list starts again empty
            }
            return list;
        }

        private void Save()
        {
            var root = new XElement(CacheKey, _items.Select(i => new XElement("Item",
                new XAttribute("Key", i.Key ?? ""), new XAttribute("Description", i.Description ?? ""),
                new XAttribute("Type", i.Type.ToString()), new XAttribute("ID", i.ID),
                new XAttribute("PluginName", i.PluginName ?? ""))));
            EmployeeCache.EmployeeCacheWrite(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, CacheKey,
                                             root.ToString(SaveOptions.DisableFormatting));
        }
    }
}

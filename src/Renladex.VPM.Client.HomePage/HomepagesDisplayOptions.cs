using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.HomePage;

namespace Renladex.VPM.Client.HomePage
{
    /// <summary>A My Home view the employee can open.</summary>
    public class MyHomepageViewInfo
    {
        public string DisplayName { get; set; }
        public int ViewId { get; set; }
    }

    /// <summary>
    /// The employee's home-page settings: which screen opens after log-in (DefaultView; NoDefaultV3_ClassicView means
    /// "the home page"), which home page that is (My Home or an AE home, with its view) and the My Home views in menu
    /// order. Kept in the employee cache, so they follow the employee.
    /// </summary>
    public class HomepagesDisplayOptions
    {
        private const string CacheKey = "HomepageDisplayOptions";

        private static readonly HomePageEnums.AEHomeViews[] AddonViews =
        {
            HomePageEnums.AEHomeViews.Addon_Standard_Home_1_SummaryHome, HomePageEnums.AEHomeViews.Addon_Standard_Home_2_MyInformationView,
            HomePageEnums.AEHomeViews.Addon_Standard_Home_3_InformationView, HomePageEnums.AEHomeViews.Addon_Standard_Home_4_ActionView,
            HomePageEnums.AEHomeViews.PortalPlugInHomepage, HomePageEnums.AEHomeViews.HubPlugInHomepage,
            HomePageEnums.AEHomeViews.AddinTwo, HomePageEnums.AEHomeViews.AddinThree
        };

        public MYOB.Central.Common.Enums.eDefaultView DefaultView { get; set; } = MYOB.Central.Common.Enums.eDefaultView.NoDefaultV3_ClassicView;
        public MYOB.Central.Common.Enums.eHomeType DefaultHomepageViewType { get; set; } = MYOB.Central.Common.Enums.eHomeType.MyHomes;
        public int DefaultMyHomepageViewId { get; set; }
        public HomePageEnums.AEHomeViews DefaultAEHomepageType { get; set; } = HomePageEnums.AEHomeViews.MyTasks;

        private List<MyHomepageViewInfo> _views = new List<MyHomepageViewInfo>();

        /// <summary>The My Home views in the employee's order; there is always at least the standard view (id 0).</summary>
        public IEnumerable<MyHomepageViewInfo> OrderedMyHomepageViews => _views;

        public void LoadData()
        {
            _views = new List<MyHomepageViewInfo>();
            string xml = EmployeeCache.EmployeeCacheRead(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, CacheKey);
            if (!string.IsNullOrEmpty(xml))
            {
                try
                {
                    XElement root = XElement.Parse(xml);
                    DefaultView = Parse((string)root.Attribute("DefaultView"), DefaultView);
                    DefaultHomepageViewType = Parse((string)root.Attribute("HomeType"), DefaultHomepageViewType);
                    DefaultMyHomepageViewId = (int?)root.Attribute("MyHomeViewId") ?? 0;
                    DefaultAEHomepageType = Parse((string)root.Attribute("AEHomeView"), DefaultAEHomepageType);
                    _views = root.Elements("View").Select(v => new MyHomepageViewInfo { ViewId = (int?)v.Attribute("Id") ?? 0, DisplayName = (string)v.Attribute("Name") ?? "" }).ToList();
                }
                catch (System.Xml.XmlException)
                {
                    // unreadable settings: the defaults stand
                }
            }
            if (_views.Count == 0)
                _views.Add(new MyHomepageViewInfo { ViewId = 0, DisplayName = LocalSettings.VPMRSForms.GetString("MyHome.StandardView.Text") });
        }

        public void Save()
        {
            var root = new XElement(CacheKey,
                new XAttribute("DefaultView", DefaultView.ToString()), new XAttribute("HomeType", DefaultHomepageViewType.ToString()),
                new XAttribute("MyHomeViewId", DefaultMyHomepageViewId), new XAttribute("AEHomeView", DefaultAEHomepageType.ToString()),
                _views.Select(v => new XElement("View", new XAttribute("Id", v.ViewId), new XAttribute("Name", v.DisplayName ?? ""))));
            EmployeeCache.EmployeeCacheWrite(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, CacheKey, root.ToString(SaveOptions.DisableFormatting));
        }

        /// <summary>The toolbar tag of a default view ("DefaultView.&lt;view&gt;" text), which the main window opens.</summary>
        public static string GetDefaultViewDisplayName(MYOB.Central.Common.Enums.eDefaultView view)
        {
            return LocalSettings.VPMRSForms.GetString("DefaultView." + view);
        }

        public static string GetAddonStdHomepageDisplayName(HomePageEnums.AEHomeViews view)
        {
            return LocalSettings.VPMRSForms.GetString("AEHomePageType." + view);
        }

        /// <summary>The tag the main window compares a toolbar item with; the same text as the display name.</summary>
        public static string GetAddonStdHomepageCompareName(HomePageEnums.AEHomeViews view)
        {
            return GetAddonStdHomepageDisplayName(view);
        }

        /// <summary>The home page that shows an add-on view: the practice-manager home on that view.</summary>
        public static FrameworkForm GetAddonStdHomepageForm(HomePageEnums.AEHomeViews view)
        {
            return new AeHome_PracticeManager(true, view);
        }

        /// <summary>The add-on home-page views.</summary>
        public static IList AddonStdHomepageList => AddonViews.ToList();

        private static T Parse<T>(string text, T fallback) where T : struct
        {
            T value;
            return text != null && Enum.TryParse(text, out value) ? value : fallback;
        }
    }
}

namespace Renladex.VPM.Client.ClientFrameWork
{
    using Janus.Windows.GridEX;
    using MYOB.CSSInterface;
    using Renladex.VPM.Client.UIHelperClasses;
    using Janus3Helper;

    using MYOB.Central.WS.WebServices;

    public class Personalisation : ICSSPersonalisation
    {
        #region Public Methods

        public void RestoreGridLayout(object JanusGrid, string LayoutXML)
        {
            try
            {
                if (JanusGrid.GetType().AssemblyQualifiedName.Contains("Version=3.5.0.0"))
                {
                    Helper helper = new Helper();
                    helper.RestoreGridLayout(JanusGrid, LayoutXML);
                }
                else
                {
                    GridEX o = (GridEX)JanusGrid;
                    UIHelperClass.RestoreGridLayout(o, LayoutXML);
                }
            }
            catch (System.Exception)
            {
            }
        }

        public void RestoreGridLayout(string CacheType, object JanusGrid)
        {
            try
            {
                if (JanusGrid.GetType().AssemblyQualifiedName.Contains("Version=3.5.0.0"))
                {
                    Helper helper = new Helper();
                    helper.RestoreGridLayout(CacheType, JanusGrid);
                }
                else
                {
                    GridEX o = (GridEX)JanusGrid;
                    UIHelperClass.RestoreGridLayout(CacheType, o);
                }
            }
            catch (System.Exception)
            {
            }
        }

        public void RestoreGridLayout(string CacheType, object JanusGrid, bool ApplyStandardFormatting)
        {
            try
            {
                if (JanusGrid.GetType().AssemblyQualifiedName.Contains("Version=3.5.0.0"))
                {
                    Helper helper = new Helper();
                    helper.RestoreGridLayout(CacheType, JanusGrid, ApplyStandardFormatting);
                }
                else
                {
                    GridEX o = (GridEX)JanusGrid;
                    UIHelperClass.RestoreGridLayout(CacheType, o, ApplyStandardFormatting);
                }
            }
            catch (System.Exception)
            {
            }
        }

        public void SaveGridLayout(string CacheType, object JanusGrid)
        {
            try
            {
                if (JanusGrid.GetType().AssemblyQualifiedName.Contains("Version=3.5.0.0"))
                {
                    Helper helper = new Helper();
                    helper.SaveGridLayout(CacheType, JanusGrid);
                }
                else
                {
                    GridEX o = (GridEX)JanusGrid;
                    UIHelperClass.SaveGridLayout(CacheType, o);
                }
            }
            catch (System.Exception)
            {
            }
        }

        public string SaveGridLayout(object JanusGrid)
        {
            string returnString;

            try
            {
                if (JanusGrid.GetType().AssemblyQualifiedName.Contains("Version=3.5.0.0"))
                {
                    Helper helper = new Helper();
                    returnString = helper.SaveGridLayout(JanusGrid);
                }
                else
                {
                    GridEX o = (GridEX)JanusGrid;
                    returnString = UIHelperClass.SaveGridLayout(o);
                }
            }
            catch (System.Exception)
            {
                returnString = null;
            }

            return returnString;
        }

        public void ExportToExcel(object JanusGrid)
        {
            if (JanusGrid.GetType().AssemblyQualifiedName.Contains("Version=3.5.0.0"))
            {
                Helper helper = new Helper();
                helper.ExportToExcel(JanusGrid);
            }
            else
            {
                GridEX o = (GridEX)JanusGrid;
                DocumentCreation.ExportToExcel(o, "Main", new string[0]);
            }
        }

        public void SaveValnevikGridLayoutXml(string cacheType, string gridLayoutXml)
        {
            if (!string.IsNullOrEmpty(gridLayoutXml))
            {
                EmployeeCache.EmployeeCacheWrite(cacheType, gridLayoutXml);
                Core.EmployeeCacheWrite(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID,
                    cacheType, gridLayoutXml);
            }
        }

        public string GetValnevikGridLayoutXml(string cacheType)
        {
            string result = EmployeeCache.EmployeeCacheRead(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID,
                cacheType);
            return result;
        }

        #endregion Public Methods
    }
}

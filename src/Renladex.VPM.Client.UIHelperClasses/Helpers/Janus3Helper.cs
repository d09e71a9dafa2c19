using Janus.Windows.GridEX;
using Renladex.VPM.Client.UIHelperClasses;

namespace Janus3Helper
{
    /// <summary>Grid layouts and Excel export for grids handed over as object by plug-ins built on the older Janus grid
    /// (Personalisation); the grids are GridEX and the work is UIHelperClass's and DocumentCreation's.</summary>
    public class Helper
    {
        public void RestoreGridLayout(object janusGrid, string layoutXml)
        {
            UIHelperClass.RestoreGridLayout((GridEX)janusGrid, layoutXml);
        }

        public void RestoreGridLayout(string cacheType, object janusGrid)
        {
            UIHelperClass.RestoreGridLayout(cacheType, (GridEX)janusGrid);
        }

        public void RestoreGridLayout(string cacheType, object janusGrid, bool applyStandardFormatting)
        {
            UIHelperClass.RestoreGridLayout(cacheType, (GridEX)janusGrid, applyStandardFormatting);
        }

        public void SaveGridLayout(string cacheType, object janusGrid)
        {
            UIHelperClass.SaveGridLayout(cacheType, (GridEX)janusGrid);
        }

        public string SaveGridLayout(object janusGrid)
        {
            return UIHelperClass.SaveGridLayout((GridEX)janusGrid);
        }

        public void ExportToExcel(object janusGrid)
        {
            DocumentCreation.ExportToExcel((GridEX)janusGrid, "Main", new string[0]);
        }
    }
}

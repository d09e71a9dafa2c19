using System.Collections;
using System.Collections.Generic;
using MYOB.CSSInterface;

namespace Renladex.VPM.Client.ClientFrameWork
{
    public class ProductUpgradeInfo
    {
        private string _productName;
        private ArrayList _plugInUpgradeList;
        private List<int> _dependedProductIdList;

        public ProductUpgradeInfo()
        {
        }

        public string ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }


        public ArrayList PlugInUpgradeList
        {
            get { return _plugInUpgradeList; }
            set { _plugInUpgradeList = value; }
        }

        public List<int> GetDependedProductIdList(bool doRefresh)
        {
            List<int> returnList;
            if (doRefresh || _dependedProductIdList == null)
            {
                returnList = new List<int>();
                foreach (PluginUpgrade upgrade in PlugInUpgradeList)
                {
                    List<int> upgradeIdList = upgrade.Upgrade.DependedProductIdList;
                    foreach (int id in upgradeIdList)
                    {
                        if (!returnList.Contains(id)) returnList.Add(id);
                    }
                }
                return returnList;
            }
            else
            {
                return _dependedProductIdList;
            }
        }

        public int GetProductId()
        {
            int myProductId = 0;
            if (PlugInUpgradeList.Count > 0)
            {
                PluginUpgrade anUpgrade = (PluginUpgrade)PlugInUpgradeList[0];
                myProductId = anUpgrade.ProductId;
                if (myProductId <= 0)
                {
                    myProductId = anUpgrade.Upgrade.ProductId;
                }
            }

            return myProductId;
        }

        public bool IsDependedOnProuctId(int productId)
        {
            List<int> productList = GetDependedProductIdList(false);
            return (productList.Contains(productId));
        }
    }
}

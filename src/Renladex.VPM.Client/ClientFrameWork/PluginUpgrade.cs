using System;
using System.Collections;
using MYOB.CSSInterface;

namespace Renladex.VPM.Client.ClientFrameWork
{
    public class PluginUpgrades
    {
        private Hashtable mProductUpgrades = new Hashtable();

        public Hashtable Products
        {
            get { return mProductUpgrades; }
        }

        public void Add(string productName, int productId, int versionMajor, int versionMinor, int versionBuild, int versionRevision, CSSUpgrade upgradeObject)
        {
            if (mProductUpgrades.Contains(productName))
            {
                ArrayList list = (ArrayList)mProductUpgrades[productName];
                PluginUpgrade p;

                long returnedVersionNumber = ReturnVersionNumber(versionMajor, versionMinor, versionBuild, versionRevision);

                p = new PluginUpgrade(returnedVersionNumber, upgradeObject, productId);
                list.Add(p);
                SortUpgrades sort = new SortUpgrades();
                list.Sort(sort);
            }
            else
            {
                ArrayList list = new ArrayList();
                PluginUpgrade p;

                long returnedVersionNumber = ReturnVersionNumber(versionMajor, versionMinor, versionBuild, versionRevision);

                p = new PluginUpgrade(returnedVersionNumber, upgradeObject, productId);
                list.Add(p);
                this.mProductUpgrades.Add(productName, list);
            }
        }

        private class SortUpgrades : IComparer
        {
            public int Compare(object x, object y)
            {
                if (((PluginUpgrade)x).Version < ((PluginUpgrade)y).Version)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
        }

        private long ReturnVersionNumber(int major, int minor, int build, int revision)
        {
            long returnedVersionNumber;

            string buildstring;
            if (build.ToString().Length < 5)
            {
                buildstring = build.ToString("00000");
            }
            else
            {
                buildstring = build.ToString();
            }

            string minorstring;
            if (minor.ToString().Length < 5)
            {
                minorstring = minor.ToString("00000");
            }
            else
            {
                minorstring = minor.ToString();
            }

            string majorstring;
            if (major.ToString().Length == 1)
            {
                majorstring = "0" + major.ToString();
            }
            else
            {
                majorstring = major.ToString();
            }

            string revisionstring;
            if (revision.ToString().Length < 5)
            {
                revisionstring = revision.ToString("00000");
            }
            else
            {
                revisionstring = revision.ToString();
            }

            returnedVersionNumber = Convert.ToInt64(majorstring + minorstring + buildstring + revisionstring);
            return returnedVersionNumber;
        }
    }


    public class PluginUpgrade
    {
        private long mVersion;
        private CSSUpgrade mUpgrade;
        private int mProductId = 0;

        public long Version
        {
            get { return mVersion; }
        }

        public int ProductId
        {
            get { return mProductId; }
        }

        public CSSUpgrade Upgrade
        {
            get { return mUpgrade; }
        }

        public PluginUpgrade(long version, CSSUpgrade upgrade, int productId)
        {
            mVersion = version;
            mUpgrade = upgrade;
            mProductId = productId;
        }
    }
}

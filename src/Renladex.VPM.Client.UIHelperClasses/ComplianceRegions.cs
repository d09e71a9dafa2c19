using System;
using System.Windows.Forms;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>The tax jurisdiction the practice works under; each spelling the screens use names one of three regions.</summary>
    public enum ComplianceRegion
    {
        Australia = 1, AU = Australia, AUS = Australia, AUSTRALIA = Australia,
        NewZealand = 2, NZ = NewZealand, NEW = NewZealand, NEW_ZEALAND = NewZealand,
        UK = 3,
    }

    public static class ComplianceRegions
    {
        /// <summary>The practice's region, from the configuration entry "ComplianceRegion" (AU, NZ or UK; Australia when unset).</summary>
        public static ComplianceRegion ComplianceRegion
        {
            get
            {
                var value = LocalSettings.RetrieveConfigurationEntry("ComplianceRegion", "AU", false);
                return Enum.TryParse(value?.Trim().Replace(" ", string.Empty), true, out ComplianceRegion region) && Enum.IsDefined(typeof(ComplianceRegion), region)
                    ? region
                    : ComplianceRegion.Australia;
            }
        }

        /// <summary>Captions of the address fields in the region's terms (Suburb/State in Australia, County in the UK ...).</summary>
        public static void SetAddressLabels(Label address, Label town, Label county, Label postCode, Label country)
        {
            var region = ComplianceRegion == ComplianceRegion.NewZealand ? "NZ" : ComplianceRegion == ComplianceRegion.UK ? "UK" : "AU";
            var forms = LocalSettings.VPMRSForms;
            address.Text = forms.GetString("AddressLabels." + region + ".Address");
            town.Text = forms.GetString("AddressLabels." + region + ".Town");
            county.Text = forms.GetString("AddressLabels." + region + ".County");
            postCode.Text = forms.GetString("AddressLabels." + region + ".PostCode");
            country.Text = forms.GetString("AddressLabels." + region + ".Country");
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Microsoft.VisualBasic;
using MYOB.AF.BusinessLogic.Client;
using MYOB.AF.DataObjects.Client;
using MYOB.Central.WS;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork {
    public partial class frmFind : frmBase, ICSSDisplayMainArea, ICSSDisplayModalForm, ICSSAlternativeHelpName, MYOB.CSSInterface.ICSSMainTabChange {

        private DataSet ClientSearch() {
            string searchIDType;
            short inactiveClientFlag;
            searchIDType = "";

            if (!string.IsNullOrEmpty(this.txtSearchFor.Text.Trim())) {
                if (this.optABN.Checked) {
                    searchIDType = "ABN";
                } 
                else if (this.optTFN.Checked && ComplianceRegions.ComplianceRegion == ComplianceRegion.AU) {
                    searchIDType = "TFN";
                }
                else if (this.optTFN.Checked && ComplianceRegions.ComplianceRegion == ComplianceRegion.NZ) {
                    
                    searchIDType = "IRD";
                }
            }

            inactiveClientFlag = 0;
            if (this.chkIncludeInactive.Checked) {
                inactiveClientFlag = 1;
            }

            // add wildcard if the search option is enable

            var searchtext = this.txtSearchFor.Text;

            if (!this.optName.Checked)
            {
                searchtext = searchtext.Replace(" ", "");
            }

            if (this.chkSearchAnyPart.Checked) {
                searchtext = "%" + searchtext;
            }

            // used for storing client find result
            List<ClientFindInfo> dt = ClientFindBlo.ClientSearchEmptyResults();

            bool showRow = true;
            if (this._isInitialSearchBasedOnMRU) {
                // This is to check the setting of Result Size from General Setting
                // If the Result Size is Zero the grid will not show anything so RowCount is not executed
                // To avoid unnecessary RowCount call we are chekcing for the result size to show
                showRow = Convert.ToInt32(LocalSettings.RetrieveConfigurationEntry("MostRecentlyUsedSize", "0", false)) > 0;
            }

            //SEC-69
            if (showRow) {
                dt = ClientFindBlo.ClientSearchResults(searchtext, LocalSettings.EmployeeID, 1, inactiveClientFlag, searchIDType, this._isGetAllRows, this._enableClientTeamSecurity);
            }
            
            DataSet newdt = default(DataSet);
            if (dt.Count > 0) {
                newdt = UIHelperClass.GetDataSetFromList(ref dt);
            }

            if (newdt == null || newdt.Tables[0].Rows.Count <= 0) {
                newdt = this.GetEmptyDataSet();
            }

            return newdt;
        }

        private DataSet GetEmptyDataSet() {
            var schema = ClientFindBlo.GetSearchSchema();
            var newtable = UIHelperClass.GetDataSetSchema(schema);
            return newtable;
        }

        private void GridEX1_CurrentCellChanged(object sender, EventArgs e) {
            if (this._isTabkeyDown) {
                this.GridEX1.MoveToNewRecord();
                this.GridEX1.Row = this.GridEX1.FilterRow.Position;
                this._isTabkeyDown = false;
            }
        }

        private void GridEX1_LostFocus(object sender, EventArgs e) {
            if (this.GridEX1.FilterMode == FilterMode.Automatic && this.GridEX1.Row < 0) {
                this.GridEX1.MoveToNewRecord();
                this.GridEX1.Row = this.GridEX1.FilterRow.Position;
            }
        }

        private void AddThirtyPartyApps(ref SideBarGroups displayMenu) {
            SideBarItem objClientMenu = default(SideBarItem);
            if (string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["Sol6Tax Ledger"], "").ToString(), "") != 0 | 
                string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["Sol6MAS Ledger"], "").ToString(), "") != 0 | 
                Convert.ToDouble(UIHelperClass.NZ(LocalSettings.ConfigurationTable["Sol6accounts"], 0)) == 1 | 
                Convert.ToDouble(UIHelperClass.NZ(LocalSettings.ConfigurationTable["Sol6bas"], 0)) == 1 | 
                Convert.ToDouble(UIHelperClass.NZ(LocalSettings.ConfigurationTable["sol6css"], 0)) == 1 | 
                Convert.ToDouble(UIHelperClass.NZ(LocalSettings.ConfigurationTable["Sol6fbt"], 0)) == 1 | 
                Convert.ToDouble(UIHelperClass.NZ(LocalSettings.ConfigurationTable["Sol6tax"], 0)) == 1 | 
                Convert.ToDouble(UIHelperClass.NZ(LocalSettings.ConfigurationTable["Sol6Contact"], 0)) == 1 | 
                string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["VAPProgLoc"], "").ToString(), "") != 0 | 
                string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["TAProgLoc"], "").ToString(), "") != 0 | 
                string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["PerTaxProgLoc"], "").ToString(), "") != 0 | 
                string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["TaxpackProgLoc"], "").ToString(), "") != 0 | 
                string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["CompadProgLoc"], "").ToString(), "") != 0 | 
                string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["CorTAXProgLoc"], "").ToString(), "") != 0 | 
                string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["SecTAXProgLoc"], "").ToString(), "") != 0) {
                SideBarGroup objThirdPartyAppMenu = displayMenu.Add(LocalSettings.VPMRSForms.GetString("ThirdPartyApps.Group.Caption"));

                if (string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["Sol6Tax Ledger"], "").ToString(), "") != 0) {
                    objClientMenu = objThirdPartyAppMenu.Add(LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.TaxLedger"), 100, PrepareLaunchApp);
                }
                if (string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["Sol6MAS Ledger"], "").ToString(), "") != 0) {
                    objClientMenu = objThirdPartyAppMenu.Add(LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.MASLedger"), 99, PrepareLaunchApp);
                }

                if (Convert.ToDouble(UIHelperClass.NZ(LocalSettings.ConfigurationTable["Sol6Contact"], 0)) == 1) {
                    objClientMenu = objThirdPartyAppMenu.Add(LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.Contacts"), 137, PrepareLaunchApp);
                }

                if (Convert.ToDouble(UIHelperClass.NZ(LocalSettings.ConfigurationTable["Sol6tax"], 0)) == 1) {
                    objClientMenu = objThirdPartyAppMenu.Add(LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.Tax"), 137, PrepareLaunchApp);
                }

                if (Convert.ToDouble(UIHelperClass.NZ(LocalSettings.ConfigurationTable["Sol6fbt"], 0)) == 1) {
                    objClientMenu = objThirdPartyAppMenu.Add(LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.FBT"), 137, PrepareLaunchApp);
                }

                if (Convert.ToDouble(UIHelperClass.NZ(LocalSettings.ConfigurationTable["Sol6bas"], 0)) == 1) {
                    objClientMenu = objThirdPartyAppMenu.Add(LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.BAS"), 137, PrepareLaunchApp);
                }

                if (Convert.ToDouble(UIHelperClass.NZ(LocalSettings.ConfigurationTable["Sol6accounts"], 0)) == 1) {
                    objClientMenu = objThirdPartyAppMenu.Add(LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.Accounts"), 137, PrepareLaunchApp);
                }

                if (Convert.ToDouble(UIHelperClass.NZ(LocalSettings.ConfigurationTable["sol6css"], 0)) == 1) {
                    objClientMenu = objThirdPartyAppMenu.Add(LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.CSS"), 137, PrepareLaunchApp);
                }

                if (string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["VAPProgLoc"], "").ToString(), "") != 0) {
                    objClientMenu = objThirdPartyAppMenu.Add(LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.VAP"), 119, PrepareLaunchApp);
                }

                if (string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["TAProgLoc"], "").ToString(), "") != 0) {
                    objClientMenu = objThirdPartyAppMenu.Add(LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.TrustAccounts"), 122, PrepareLaunchApp);
                }
                if (string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["PerTaxProgLoc"], "").ToString(), "") != 0) {
                    objClientMenu = objThirdPartyAppMenu.Add(LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.PerTax"), 128, PrepareLaunchApp);
                }
                if (string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["TaxpackProgLoc"], "").ToString(), "") != 0) {
                    objClientMenu = objThirdPartyAppMenu.Add(LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.Taxpack"), 130, PrepareLaunchApp);
                }
                if (string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["CompadProgLoc"], "").ToString(), "") != 0) {
                    objClientMenu = objThirdPartyAppMenu.Add(LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.Compad"), 129, PrepareLaunchApp);
                }
                if (string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["CorTAXProgLoc"], "").ToString(), "") != 0) {
                    objClientMenu = objThirdPartyAppMenu.Add(LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.CorTAX"), 131, PrepareLaunchApp);
                }
                if (string.Compare(UIHelperClass.NZ(LocalSettings.ConfigurationTable["SecTAXProgLoc"], "").ToString(), "") != 0) {
                    objClientMenu = objThirdPartyAppMenu.Add(LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.SecTAX"), 132, PrepareLaunchApp);
                }

                objClientMenu = null;
            }
        }

        private void AddThirtyPartyAppLinks(ref SideBarGroups displayMenu) {
            SideBarGroup objAppGroup = default(SideBarGroup);
            int lngCnt;
            var blnExistsMenu = false;
            DataSet dtsThirdPartyApps = WebServices.Maintenance.RetrieveThirdPartyApps(LocalSettings.ConnectionStringKey);
            if (dtsThirdPartyApps.Tables.Count > 0 && dtsThirdPartyApps.Tables[0].Rows.Count > 0) {
                for (lngCnt = 0; lngCnt <= displayMenu.Count - 1; lngCnt++) {
                    if (string.Compare(displayMenu[lngCnt].Name, LocalSettings.VPMRSForms.GetString("ThirdPartyApps.Group.Caption")) == 0) {
                        blnExistsMenu = true;
                        break; 
                    }
                }

                if (blnExistsMenu) {
                    objAppGroup = displayMenu[lngCnt];
                } else {
                    objAppGroup = displayMenu.Add(LocalSettings.VPMRSForms.GetString("ThirdPartyApps.Group.Caption"));
                }

                foreach (DataRow eachRow in dtsThirdPartyApps.Tables[0].Rows) {
                    var arrTagObject = new[] { UIHelperClass.NZ(eachRow["AppCmdLine"], "").ToString(), UIHelperClass.NZ(eachRow["Algorithm"], "").ToString() };
                    var objApp = objAppGroup.Add(Convert.ToString(eachRow["AppName"]), 0, PrepareThirdPartyApp);
                    objApp.Tag = arrTagObject;
                }

                objAppGroup = null;
            }
        }

        public void TabLostFocus() { }

        public void TabGainFocus() { SendKeys.Send("{TAB}"); }

        private void SearchRequested(object sender, EventArgs e) { txtSearchFor_ReturnKeyClicked(); }
    }
}

using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MYOB.Central.Common.Enums;
using MYOB.CSSInterface;
using MYOB.Central.WS;
using Renladex.VPM.Client.UIHelperClasses;


namespace Renladex.VPM.Client.ClientFrameWork
{
    public partial class frmFind : frmBase, ICSSDisplayMainArea, ICSSDisplayModalForm, ICSSAlternativeHelpName, ICSSMainTabChange
    {
        private void InitGrid()
        {
            DataSet types;
            Janus.Windows.GridEX.GridEXColumn selectColumn;
            Janus.Windows.GridEX.GridEXTable table;
            
            Janus.Windows.GridEX.GridEXColumn colGroup = null;
            ResManager res = LocalSettings.VPMRSForms;
            string strPhoneDesc, strFaxDesc, strMobileDesc, strBusEmailDesc;

            // create a new GridEX table to be the root table used to
            // display data.
            table = new Janus.Windows.GridEX.GridEXTable();

            // Make sure this is reset before we add anything to it!
            strFaxDesc = null;
            strPhoneDesc = null;
            strMobileDesc = null;
            strBusEmailDesc = null;
            string strAlternateCode = string.Empty;

            GridEX1.BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.GroupByBoxInfoText] = LocalSettings.VPMRSForms.GetString("frmFind.GridEX1.GroupByBoxInfoText");

            if (IsAllowRowFiltering())
            {
                GridEX1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            }
            else
            {
                GridEX1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            }

            GridEX1.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;

            switch (_FindType)
            {
                case eFindType.FindClient:
                case eFindType.FindContact:
                case eFindType.FindSupplier:
                case eFindType.FindClientOrEmployee:
                case eFindType.FindAssignmentByEmployee:
                case eFindType.FindAssignment:
                    // Let's put our default checkbox in (this is slightly different than the Clipper version though.
                    selectColumn = table.Columns.Add("selected");
                    selectColumn.ActAsSelector = true;
                    selectColumn.UseHeaderSelector = true;

                    selectColumn.EditType = Janus.Windows.GridEX.EditType.CheckBox;
                    selectColumn.Selectable = true;
                    selectColumn.Width = 16;
                    selectColumn.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
                    selectColumn.AllowDrag = true;
                    selectColumn.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                    break;
            }

            switch (_FindType)
            {
                case eFindType.FindAssignment:
                    // this is the ID field that we will get back from the server
                    colGroup = table.Columns.Add("ID");
                    colGroup.DataMember = "ID";
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = false;
                    // below are the other columns that we will use to display to the user
                    colGroup = table.Columns.Add("Code");
                    if (_isCalledFromTS)
                    {
                        if (LocalSettings.IsAOMode)
                        {
                            strAlternateCode = res.GetString("frmTimeSheet.grdTimeSheet.AssignmentCode.Caption.AOMode");
                        }
                        else
                        {
                            strAlternateCode = res.GetString("frmTimeSheet.grdTimeSheet.AssignmentCode.Caption");
                        }
                    }
                    else
                    {
                        strAlternateCode = res.GetString("Global.Code");
                    }
                    colGroup.Caption = strAlternateCode;
                    colGroup.DataMember = "Code";
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup.ShowInFieldChooser = true;
                    colGroup.Width = 100;
                    colGroup.CompareTarget = Janus.Windows.GridEX.ColumnCompareTarget.Value;
                    colGroup = table.Columns.Add("Name");
                    if (_isCalledFromTS)
                    {
                        if (LocalSettings.IsAOMode)
                        {
                            strAlternateCode = res.GetString("jobsheet.grdJobs.AssignmentName.Caption.AOMode");
                        }
                        else
                        {
                            strAlternateCode = res.GetString("Global.AssignmentName");
                        }
                    }
                    else
                    {
                        strAlternateCode = res.GetString("Global.Name");
                    }
                    colGroup.Caption = strAlternateCode;
                    colGroup.DataMember = "Name";
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup.ShowInFieldChooser = true;
                    colGroup.Width = 400;
                    colGroup.ColumnType = Janus.Windows.GridEX.ColumnType.Text;
                    colGroup = table.Columns.Add("Company");
                    colGroup.DataMember = "CompanyName";
                    colGroup.Caption = res.GetString("Global.Company");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = true;
                    colGroup.Width = 100;
                    colGroup = table.Columns.Add("Office");
                    colGroup.DataMember = "OfficeName";
                    colGroup.Caption = res.GetString("Global.Office");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = true;
                    colGroup.Width = 100;
                    colGroup = table.Columns.Add("DepartmentName");
                    colGroup.DataMember = "DepartmentName";
                    colGroup.Caption = res.GetString("Global.Department");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = true;
                    colGroup.Width = 100;
                    colGroup = table.Columns.Add("Centre");
                    colGroup.DataMember = "CentreName";
                    colGroup.Caption = res.GetString("Global.Centre");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = true;
                    colGroup.Width = 100;
                    colGroup = table.Columns.Add("ClientId");
                    colGroup.DataMember = "ClientId";
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = false;
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;

                    colGroup = table.Columns.Add("SortCode");
                    colGroup.Visible = false;
                    colGroup.Bound = false;
                    colGroup.Width = 50;
                    colGroup.ShowInFieldChooser = false;

                    colGroup = table.Columns.Add("SortName");
                    colGroup.Visible = false;
                    colGroup.Bound = false;
                    colGroup.Width = 50;
                    colGroup.ShowInFieldChooser = false;

                    colGroup = table.Columns.Add("SortCompanyName");
                    colGroup.Visible = false;
                    colGroup.Bound = false;
                    colGroup.Width = 50;
                    colGroup.ShowInFieldChooser = false;

                    colGroup = table.Columns.Add("SortOfficeName");
                    colGroup.Visible = false;
                    colGroup.Bound = false;
                    colGroup.Width = 50;
                    colGroup.ShowInFieldChooser = false;

                    colGroup = table.Columns.Add("SortDepartmentName");
                    colGroup.Visible = false;
                    colGroup.Bound = false;
                    colGroup.Width = 50;
                    colGroup.ShowInFieldChooser = false;

                    colGroup = table.Columns.Add("SortCentreName");
                    colGroup.Visible = false;
                    colGroup.Bound = false;
                    colGroup.Width = 50;
                    colGroup.ShowInFieldChooser = false;

                    if (_isCalledFromTS)
                    {
                        colGroup = table.Columns.Add("ClientName");
                        colGroup.DataMember = "ClientName";
                        colGroup.Caption = res.GetString("lblClientName.Text");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Width = 200;
                        colGroup.ColumnType = Janus.Windows.GridEX.ColumnType.Text;

                        if (LocalSettings.IsAOMode)
                        {
                            strAlternateCode = res.GetString("frmJobDetails.lblJobType.Text");
                        }
                        else
                        {
                            strAlternateCode = res.GetString("frmAssignmentTemplates.Text");
                        }
                        colGroup = table.Columns.Add("TemplateName");
                        colGroup.DataMember = "TemplateName";
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Width = 200;
                        colGroup.ColumnType = Janus.Windows.GridEX.ColumnType.Text;
                        colGroup.Caption = strAlternateCode;
                    }
                    // This is only here to try to follow the UGL of our other forms
                    GridEX1.AutomaticSort = false;
                    break;

                case eFindType.FindClient:
                    types = WebServices.Client.RetrievePrimaryPhoneDescs(LocalSettings.ConnectionStringKey);

                    foreach (DataRow tyype in types.Tables[0].Rows)
                    {
                        string primaryDesc;
                        primaryDesc = tyype["PrimaryDescription"].ToString();
                        if (Operators.CompareString(primaryDesc, "PrimaryTel", false) == 0)
                        {
                            strPhoneDesc = tyype["PhoneNumDesc"].ToString();
                        }
                        else if (Operators.CompareString(primaryDesc, "PrimaryFax", false) == 0)
                        {
                            strFaxDesc = tyype["PhoneNumDesc"].ToString();
                        }
                        else if (Operators.CompareString(primaryDesc, "PrimaryMobile", false) == 0)
                        {
                            strMobileDesc = tyype["PhoneNumDesc"].ToString();
                        }
                        else if (Operators.CompareString(primaryDesc, "PrimaryEMail", false) == 0)
                        {
                            strBusEmailDesc = tyype["PhoneNumDesc"].ToString();
                        }

                    }

                    // this is the ID field that we will get back from the server
                    colGroup = table.Columns.Add("ID");
                    colGroup.DataMember = "ID";
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = false;
                    // this is the ClientID field that we will get back from the server
                    colGroup = table.Columns.Add("ClientID");
                    colGroup.DataMember = "ClientID";
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = false;
                    // below are the other columns that we will use to display to the user
                    colGroup = table.Columns.Add("Code");
                    colGroup.DataMember = "Code";
                    colGroup.Caption = res.GetString("Global.Code");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                    colGroup = table.Columns.Add("Name");
                    colGroup.DataMember = "Name";
                    colGroup.Caption = res.GetString("Global.Name");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                    if (LocalSettings.IsVPMPresent)
                    {
                        colGroup = table.Columns.Add("ParentName");
                        colGroup.DataMember = "ParentName";
                        colGroup.Caption = res.GetString("Global.BillingParent"); ;
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.Visible = false;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                    }

                    if (!LocalSettings.IsAOMode)
                    {
                        colGroup = table.Columns.Add("Partner");
                        colGroup.DataMember = "Partner";
                        colGroup.Caption = res.GetString("Global.Partner");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Company");
                        colGroup.DataMember = "CompanyName";
                        colGroup.Visible = false;
                        colGroup.Caption = res.GetString("Global.Company");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;

                        colGroup = table.Columns.Add("Office");
                        colGroup.DataMember = "OfficeName";
                        colGroup.Visible = false;
                        colGroup.Caption = res.GetString("Global.Office");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("DepartmentName");
                        colGroup.DataMember = "DepartmentName";
                        colGroup.Visible = false;
                        colGroup.Caption = res.GetString("Global.Department");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Business");
                        colGroup.DataMember = "Business";
                        colGroup.Visible = false;

                        if (Strings.Len(strPhoneDesc) == 0)
                        {
                            colGroup.Caption = res.GetString("lblPhone.Text");
                        }
                        else
                        {
                            colGroup.Caption = strPhoneDesc;
                        }

                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("BusinessFax");
                        colGroup.DataMember = "BusinessFax";
                        colGroup.Visible = false;
                        if (Strings.Len(strFaxDesc) == 0)
                        {
                            colGroup.Caption = res.GetString("lblFax.Text");
                        }
                        else
                        {
                            colGroup.Caption = strFaxDesc;
                        }
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Mobile");
                        colGroup.DataMember = "Mobile";
                        colGroup.Visible = false;
                        if (Strings.Len(strMobileDesc) == 0)
                        {
                            colGroup.Caption = res.GetString("lblMobile.Text");
                        }
                        else
                        {
                            colGroup.Caption = strMobileDesc;
                        }
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Email");
                        colGroup.DataMember = "Email";
                        colGroup.Visible = false;
                        if (Strings.Len(strBusEmailDesc) == 0)
                        {
                            colGroup.Caption = res.GetString("lblEMail.Text");
                        }
                        else
                        {
                            colGroup.Caption = strBusEmailDesc;
                        }
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ColumnType = Janus.Windows.GridEX.ColumnType.Text;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("MailingName");
                        colGroup.DataMember = "MailingName";
                        colGroup.Caption = res.GetString("lblMailingName.Text");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Closed");
                        colGroup.DataMember = "Closed";
                        colGroup.Visible = false;
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;

                        this.SetDateColumnFilterTypeAndFormat(ref colGroup);

                        colGroup = table.Columns.Add("CopyName");
                        colGroup.DataMember = "CopyName";
                        colGroup.Visible = false;
                        colGroup.Key = "CopyName";
                        colGroup.ShowInFieldChooser = false;
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("ClientManager");
                        colGroup.DataMember = "ClientManager";
                        colGroup.Caption = res.GetString("Global.ClientManager");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Family Group");
                        colGroup.DataMember = "FamilyGroupDesc";
                        colGroup.Caption = res.GetString("Global.FamilyGroup");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("TFN");
                        if (ComplianceRegions.ComplianceRegion == ComplianceRegion.Australia)
                        {
                            colGroup.DataMember = "TFN";
                            colGroup.Caption = res.GetString("Global.TFN.AUS");
                        }
                        else
                        {
                            colGroup.DataMember = "IRD";
                            colGroup.Caption = res.GetString("Global.TFN.NZ");
                        }
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        if (ComplianceRegions.ComplianceRegion == ComplianceRegion.Australia)
                        {
                            colGroup = table.Columns.Add("ABN");
                            colGroup.DataMember = "ABN";
                            colGroup.Caption = res.GetString("Global.ABN");
                            colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                            colGroup.ShowInFieldChooser = true;
                            colGroup.Visible = false;
                            colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                        }

                        colGroup = table.Columns.Add("DOB");
                        colGroup.DataMember = "DOB";
                        colGroup.Caption = res.GetString("Global.DOB");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                        this.SetDateColumnFilterTypeAndFormat(ref colGroup);

                        if (ComplianceRegions.ComplianceRegion == ComplianceRegion.Australia)
                        {
                            colGroup = table.Columns.Add("ACN");
                            colGroup.DataMember = "ACN";
                            colGroup.Caption = res.GetString("Global.ACN");
                            colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                            colGroup.ShowInFieldChooser = true;
                            colGroup.Visible = false;
                            colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                        }
                        if (ComplianceRegions.ComplianceRegion == ComplianceRegion.NewZealand)
                        {
                            colGroup = table.Columns.Add("BALMTH");
                            colGroup.DataMember = "BALMTH";
                            colGroup.Caption = res.GetString("Global.BALMTH");
                            colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                            colGroup.ShowInFieldChooser = true;
                            colGroup.Visible = false;
                            colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                        }
                        colGroup = table.Columns.Add("ContactTypes");
                        colGroup.DataMember = "ContactTypes";
                        colGroup.Caption = res.GetString("Global.ContactType");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                    }
                    else
                    {
                        // we are AO mode!
                        colGroup = table.Columns.Add("ContactTypes");
                        colGroup.DataMember = "ContactTypes";
                        colGroup.Caption = res.GetString("Global.ContactType");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = true;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Partner");
                        colGroup.DataMember = "Partner";
                        colGroup.Caption = res.GetString("Global.Partner");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Company");
                        colGroup.DataMember = "CompanyName";
                        colGroup.Visible = false;
                        colGroup.Caption = res.GetString("Global.Company");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;

                        colGroup = table.Columns.Add("ClientManager");
                        colGroup.DataMember = "ClientManager";
                        colGroup.Caption = res.GetString("Global.Manager");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Business");
                        colGroup.DataMember = "Business";

                        if (Strings.Len(strPhoneDesc) == 0)
                        {
                            colGroup.Caption = res.GetString("lblPhone.Text");
                        }
                        else
                        {
                            colGroup.Caption = strPhoneDesc;
                        }

                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Email");
                        colGroup.DataMember = "Email";
                        if (Strings.Len(strBusEmailDesc) == 0)
                        {
                            colGroup.Caption = res.GetString("lblEMail.Text");
                        }
                        else
                        {
                            colGroup.Caption = strBusEmailDesc;
                        }
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ColumnType = Janus.Windows.GridEX.ColumnType.Text;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Office");
                        colGroup.DataMember = "OfficeName";
                        colGroup.Visible = false;
                        colGroup.Caption = res.GetString("Global.Office");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("DepartmentName");
                        colGroup.DataMember = "DepartmentName";
                        colGroup.Visible = false;
                        colGroup.Caption = res.GetString("Global.Department");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("BusinessFax");
                        colGroup.DataMember = "BusinessFax";
                        colGroup.Visible = false;
                        if (Strings.Len(strFaxDesc) == 0)
                        {
                            colGroup.Caption = res.GetString("lblFax.Text");
                        }
                        else
                        {
                            colGroup.Caption = strFaxDesc;
                        }
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Mobile");
                        colGroup.DataMember = "Mobile";
                        colGroup.Visible = false;
                        if (Strings.Len(strMobileDesc) == 0)
                        {
                            colGroup.Caption = res.GetString("lblMobile.Text");
                        }
                        else
                        {
                            colGroup.Caption = strMobileDesc;
                        }
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("MailingName");
                        colGroup.DataMember = "MailingName";
                        colGroup.Caption = res.GetString("lblMailingName.Text");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Closed");
                        colGroup.DataMember = "Closed";
                        colGroup.Visible = false;
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;

                        this.SetDateColumnFilterTypeAndFormat(ref colGroup);

                        colGroup = table.Columns.Add("CopyName");
                        colGroup.DataMember = "CopyName";
                        colGroup.Visible = false;
                        colGroup.Key = "CopyName";
                        colGroup.ShowInFieldChooser = false;
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Family Group");
                        colGroup.DataMember = "FamilyGroupDesc";
                        colGroup.Caption = res.GetString("Global.FamilyGroup");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("TFN");
                        if (ComplianceRegions.ComplianceRegion == ComplianceRegion.Australia)
                        {
                            colGroup.DataMember = "TFN";
                            colGroup.Caption = res.GetString("Global.TFN.AUS");
                        }
                        else
                        {
                            colGroup.DataMember = "IRD";
                            colGroup.Caption = res.GetString("Global.TFN.NZ");
                        }
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        if (ComplianceRegions.ComplianceRegion == ComplianceRegion.Australia)
                        {
                            colGroup = table.Columns.Add("ABN");
                            colGroup.DataMember = "ABN";
                            colGroup.Caption = res.GetString("Global.ABN");
                            colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                            colGroup.ShowInFieldChooser = true;
                            colGroup.Visible = false;
                            colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                        }

                        colGroup = table.Columns.Add("DOB");
                        colGroup.DataMember = "DOB";
                        colGroup.Caption = res.GetString("Global.DOB");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                        this.SetDateColumnFilterTypeAndFormat(ref colGroup);

                        if (ComplianceRegions.ComplianceRegion == ComplianceRegion.Australia)
                        {
                            colGroup = table.Columns.Add("ACN");
                            colGroup.DataMember = "ACN";
                            colGroup.Caption = res.GetString("Global.ACN");
                            colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                            colGroup.ShowInFieldChooser = true;
                            colGroup.Visible = false;
                            colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                        }
                        if (ComplianceRegions.ComplianceRegion == ComplianceRegion.NewZealand)
                        {
                            colGroup = table.Columns.Add("BALMTH");
                            colGroup.DataMember = "BALMTH";
                            colGroup.Caption = res.GetString("Global.BALMTH");
                            colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                            colGroup.ShowInFieldChooser = true;
                            colGroup.Visible = false;
                            colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                        }
                    }
                    colGroup = table.Columns.Add("InvoiceEmail");
                    colGroup.DataMember = "InvoiceEmail";
                    colGroup.Caption = res.GetString("InvoiceEmail.Text");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup.ColumnType = Janus.Windows.GridEX.ColumnType.Text;
                    colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = true;
                    if (ComplianceRegions.ComplianceRegion == ComplianceRegion.NewZealand)
                    {
                        if (LocalSettings.IsAOMode || (!LocalSettings.IsAOMode && Operators.CompareString(LocalSettings.RetrieveConfigurationEntry("TaxClientActive", "NO", false).ToUpper(), "YES", false) == 0))
                        {
                            // Tax Client Text Search is either AO or VPM Mode
                            colGroup = table.Columns.Add("TaxClientText");
                            colGroup.DataMember = "TaxClientText";
                            colGroup.Caption = res.GetString("TaxClient.Text");
                            colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                            colGroup.ShowInFieldChooser = true;
                            colGroup.Visible = false;
                            colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                        }
                    }
                    if (ComplianceRegions.ComplianceRegion == ComplianceRegion.NewZealand)
                    {
                        colGroup = table.Columns.Add("AMLComplete");
                        colGroup.DataMember = "AMLComplete";
                        colGroup.Caption = res.GetString("AMLComplete.Text");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("AMLDate");
                        colGroup.DataMember = "AML_CDD_Date";
                        colGroup.Caption = res.GetString("AMLDate.Text");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.CompareTarget = Janus.Windows.GridEX.ColumnCompareTarget.Text;
                        colGroup.DefaultGroupInterval = Janus.Windows.GridEX.GroupInterval.Date;
                        colGroup.SortComparer = new StringDateComparer();
                        this.SetDateColumnFilterTypeAndFormat(ref colGroup);

                        colGroup = table.Columns.Add("AMLStatus");
                        colGroup.DataMember = "AMLStatus";
                        colGroup.Caption = res.GetString("AMLStatus.Text");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("NZBN");
                        colGroup.DataMember = "NZBN";
                        colGroup.Caption = res.GetString("NZBN.Text");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.NoEdit;

                        colGroup = table.Columns.Add("TaxEmail");
                        colGroup.DataMember = "TaxEmail";
                        colGroup.Caption = res.GetString("TaxEmail.Text");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.NoEdit;
                    }

                    Janus.Windows.GridEX.GridEXFormatStyle closedFormat06;
                    closedFormat06 = GridEX1.FormatStyles.Add();
                    closedFormat06.Key = "Closed";
                    closedFormat06.FontStrikeout = Janus.Windows.GridEX.TriState.True;
                    break;

                case eFindType.FindClientOrEmployee:
                    types = WebServices.Client.RetrievePrimaryPhoneDescs(LocalSettings.ConnectionStringKey);
                    foreach (DataRow tyype in types.Tables[0].Rows)
                    {
                        string primaryDesc = tyype["PrimaryDescription"].ToString();
                        if (Operators.CompareString(primaryDesc, "PrimaryTel", false) == 0)
                        {
                            strPhoneDesc = tyype["PhoneNumDesc"].ToString();
                        }
                        else if (Operators.CompareString(primaryDesc, "PrimaryFax", false) == 0)
                        {
                            strFaxDesc = tyype["PhoneNumDesc"].ToString();
                        }
                        else if (Operators.CompareString(primaryDesc, "PrimaryMobile", false) == 0)
                        {
                            strMobileDesc = tyype["PhoneNumDesc"].ToString();
                        }
                        else if (Operators.CompareString(primaryDesc, "PrimaryEMail", false) == 0)
                        {
                            strBusEmailDesc = tyype["PhoneNumDesc"].ToString();
                        }

                    }

                    // this is the ID field that we will get back from the server
                    colGroup = table.Columns.Add("ID");
                    colGroup.DataMember = "ID";
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = false;
                    // this is the ClientID field that we will get back from the server
                    colGroup = table.Columns.Add("ClientID");
                    colGroup.DataMember = "ClientID";
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = false;
                    // below are the other columns that we will use to display to the user
                    colGroup = table.Columns.Add("Code");
                    colGroup.DataMember = "Code";
                    colGroup.Caption = res.GetString("Global.Code");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                    colGroup = table.Columns.Add("Name");
                    colGroup.DataMember = "Name";
                    colGroup.Caption = res.GetString("Global.Name");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                    if (LocalSettings.IsAOMode)
                    {
                        colGroup = table.Columns.Add("ContactTypes");
                        colGroup.DataMember = "ContactTypes";
                        colGroup.Caption = res.GetString("Global.ContactType");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = true;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Partner");
                        colGroup.DataMember = "Partner";
                        colGroup.Caption = res.GetString("Global.Partner");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Business");
                        colGroup.DataMember = "Business";
                        if (Strings.Len(strPhoneDesc) == 0)
                        {
                            colGroup.Caption = res.GetString("lblPhone.Text");
                        }
                        else
                        {
                            colGroup.Caption = strPhoneDesc;
                        }
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Email");
                        colGroup.DataMember = "Email";
                        if (Strings.Len(strBusEmailDesc) == 0)
                        {
                            colGroup.Caption = res.GetString("lblEMail.Text");
                        }
                        else
                        {
                            colGroup.Caption = strBusEmailDesc;
                        }
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ColumnType = Janus.Windows.GridEX.ColumnType.Text;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Company");
                        colGroup.DataMember = "CompanyName";
                        colGroup.Caption = res.GetString("Global.Company");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Office");
                        colGroup.DataMember = "OfficeName";
                        colGroup.Caption = res.GetString("Global.Office");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("DepartmentName");
                        colGroup.DataMember = "DepartmentName";
                        colGroup.Caption = res.GetString("Global.Department");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("BusinessFax");
                        colGroup.DataMember = "BusinessFax";
                        if (Strings.Len(strFaxDesc) == 0)
                        {
                            colGroup.Caption = res.GetString("lblFax.Text");
                        }
                        else
                        {
                            colGroup.Caption = strFaxDesc;
                        }
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Mobile");
                        colGroup.DataMember = "Mobile";
                        if (Strings.Len(strMobileDesc) == 0)
                        {
                            colGroup.Caption = res.GetString("lblMobile.Text");
                        }
                        else
                        {
                            colGroup.Caption = strMobileDesc;
                        }
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("MailingName");
                        colGroup.DataMember = "MailingName";
                        colGroup.Caption = res.GetString("lblMailingName.Text");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("CopyName");
                        colGroup.DataMember = "CopyName";
                        colGroup.Visible = false;
                        colGroup.Key = "CopyName";
                        colGroup.ShowInFieldChooser = false;
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Family Group");
                        colGroup.DataMember = "FamilyGroupDesc";
                        colGroup.Caption = res.GetString("Global.FamilyGroup");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = true;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                    }
                    else
                    {
                        // we are VPM mode!
                        colGroup = table.Columns.Add("ContactTypes");
                        colGroup.DataMember = "ContactTypes";
                        colGroup.Caption = res.GetString("Global.ContactType");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = true;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Partner");
                        colGroup.DataMember = "Partner";
                        colGroup.Caption = res.GetString("Global.Partner");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Company");
                        colGroup.DataMember = "CompanyName";
                        colGroup.Caption = res.GetString("Global.Company");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Office");
                        colGroup.DataMember = "OfficeName";
                        colGroup.Caption = res.GetString("Global.Office");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("DepartmentName");
                        colGroup.DataMember = "DepartmentName";
                        colGroup.Caption = res.GetString("Global.Department");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Business");
                        colGroup.DataMember = "Business";

                        if (Strings.Len(strPhoneDesc) == 0)
                        {
                            colGroup.Caption = res.GetString("lblPhone.Text");
                        }
                        else
                        {
                            colGroup.Caption = strPhoneDesc;
                        }
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("BusinessFax");
                        colGroup.DataMember = "BusinessFax";
                        if (Strings.Len(strFaxDesc) == 0)
                        {
                            colGroup.Caption = res.GetString("lblFax.Text");
                        }
                        else
                        {
                            colGroup.Caption = strFaxDesc;
                        }
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Mobile");
                        colGroup.DataMember = "Mobile";
                        if (Strings.Len(strMobileDesc) == 0)
                        {
                            colGroup.Caption = res.GetString("lblMobile.Text");
                        }
                        else
                        {
                            colGroup.Caption = strMobileDesc;
                        }
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Email");
                        colGroup.DataMember = "Email";
                        if (Strings.Len(strBusEmailDesc) == 0)
                        {
                            colGroup.Caption = res.GetString("lblEMail.Text");
                        }
                        else
                        {
                            colGroup.Caption = strBusEmailDesc;
                        }
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ColumnType = Janus.Windows.GridEX.ColumnType.Text;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("MailingName");
                        colGroup.DataMember = "MailingName";
                        colGroup.Caption = res.GetString("lblMailingName.Text");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = true;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("CopyName");
                        colGroup.DataMember = "CopyName";
                        colGroup.Visible = false;
                        colGroup.Key = "CopyName";
                        colGroup.ShowInFieldChooser = false;
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("Family Group");
                        colGroup.DataMember = "FamilyGroupDesc";
                        colGroup.Caption = res.GetString("Global.FamilyGroup");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                    }
                    colGroup = table.Columns.Add("Closed");
                    colGroup.DataMember = "Closed";
                    SetDateColumnFilterTypeAndFormat(ref colGroup);
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = true;

                    Janus.Windows.GridEX.GridEXFormatStyle closedFormat05;
                    closedFormat05 = GridEX1.FormatStyles.Add();
                    closedFormat05.Key = "Closed";
                    closedFormat05.FontStrikeout = Janus.Windows.GridEX.TriState.True;

                    if (ComplianceRegions.ComplianceRegion == ComplianceRegion.NewZealand)
                    {
                        colGroup = table.Columns.Add("AMLComplete");
                        colGroup.DataMember = "AMLComplete";
                        colGroup.Caption = res.GetString("AMLComplete.Text");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                        colGroup = table.Columns.Add("AMLDate");
                        colGroup.DataMember = "AML_CDD_Date";
                        colGroup.Caption = res.GetString("AMLDate.Text");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.CompareTarget = Janus.Windows.GridEX.ColumnCompareTarget.Text;
                        colGroup.DefaultGroupInterval = Janus.Windows.GridEX.GroupInterval.Date;
                        colGroup.SortComparer = new StringDateComparer();
                        this.SetDateColumnFilterTypeAndFormat(ref colGroup);

                        colGroup = table.Columns.Add("AMLStatus");
                        colGroup.DataMember = "AMLStatus";
                        colGroup.Caption = res.GetString("AMLStatus.Text");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                    }
                    break;

                case eFindType.FindContact:
                case eFindType.FindSupplier:
                    foreach (string key in new[] { "ID", "ClientId", "ClientSupplierType", "Code", "Name", "Email", "MailingName", "CopyName", "Closed" })
                    {
                        colGroup = table.Columns.Add(key);
                        colGroup.DataMember = key;
                        colGroup.Caption = res.GetString("Global." + key);
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.Visible = key == "Code" || key == "Name" || key == "Email";
                        colGroup.ShowInFieldChooser = !key.EndsWith("Id") && key != "ID" && key != "ClientSupplierType";
                    }
                    table.Columns["Email"].CellStyle = GridEX1.FormatStyles["Hyperlink"];
                    break;

                case eFindType.FindEmployee:
                case eFindType.FindPartnerEmployee:
                case eFindType.FindEmployeeNoAdmin:
                    // this is the ID field that we will get back from the server
                    colGroup = table.Columns.Add("ID");
                    colGroup.DataMember = "ID";
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = false;
                    // this is the ContactID field that we will get back from the server
                    colGroup = table.Columns.Add("ContactID");
                    colGroup.DataMember = "ContactID";
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = false;
                    // below are the other columns that we will use to display to the user
                    colGroup = table.Columns.Add("Code");
                    colGroup.DataMember = "Code";
                    colGroup.Caption = res.GetString("Global.Code");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup = table.Columns.Add("Name");
                    colGroup.DataMember = "Name";
                    colGroup.Caption = res.GetString("Global.Name");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup = table.Columns.Add("Company");
                    colGroup.DataMember = "CompanyName";
                    colGroup.Caption = res.GetString("Global.Company");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup = table.Columns.Add("Office");
                    colGroup.DataMember = "OfficeName";
                    colGroup.Caption = res.GetString("Global.Office");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup = table.Columns.Add("DepartmentName");
                    colGroup.DataMember = "DepartmentName";
                    colGroup.Caption = res.GetString("Global.Department");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    if (!LocalSettings.IsAOMode)
                    {
                        colGroup = table.Columns.Add("Centre");
                        colGroup.DataMember = "CentreName";
                        colGroup.Caption = res.GetString("Global.Centre");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup = table.Columns.Add("EmployeeCategory");
                        colGroup.DataMember = "EmployeeCategory";
                        colGroup.Caption = res.GetString("Global.Category");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                    }
                    if (_FindType == eFindType.FindEmployee | _FindType == eFindType.FindEmployeeNoAdmin)
                    {
                        colGroup = table.Columns.Add("MailingName");
                        colGroup.DataMember = "MailingName";
                        colGroup.Caption = res.GetString("lblMailingName.Text");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;

                        colGroup = table.Columns.Add("MyDotLoginName");
                        colGroup.DataMember = "MyDotLoginName";
                        colGroup.Caption = "my.MYOB login";
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = false;
                    }

                    colGroup = table.Columns.Add("EmployeeId");
                    colGroup.DataMember = "EmployeeId";
                    colGroup.Caption = "EmployeeId";
                    colGroup.Visible = false;
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    break;




                case eFindType.FindAssignmentByEmployee:
                    {
                        // this is the ID field that we will get back from the server
                        colGroup = table.Columns.Add("ID");
                        colGroup.DataMember = "ID";
                        colGroup.Visible = false;
                        colGroup.ShowInFieldChooser = false;
                        // this is the ClientID field that we will get back from the server
                        colGroup = table.Columns.Add("ClientID");
                        colGroup.DataMember = "ClientID";
                        colGroup.Visible = false;
                        colGroup.ShowInFieldChooser = false;
                        // below are the other columns that we will use to display to the user
                        colGroup = table.Columns.Add("Name");
                        colGroup.DataMember = "Name";
                        colGroup.Caption = res.GetString("Global.Name");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                        colGroup = table.Columns.Add("Code");
                        colGroup.DataMember = "Code";
                        colGroup.Caption = res.GetString("Global.Code");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                        colGroup = table.Columns.Add("DepartmentName");
                        colGroup.DataMember = "DepartmentName";
                        colGroup.Caption = res.GetString("Global.Department");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                        colGroup = table.Columns.Add("Office");
                        colGroup.DataMember = "OfficeName";
                        colGroup.Caption = res.GetString("Global.Office");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                        colGroup = table.Columns.Add("Company");
                        colGroup.DataMember = "CompanyName";
                        colGroup.Caption = res.GetString("Global.Company");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                        colGroup = table.Columns.Add("Partner");
                        colGroup.DataMember = "Partner";
                        colGroup.Caption = res.GetString("Global.Partner");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                        colGroup = table.Columns.Add("CopyName");
                        colGroup.DataMember = "CopyName";
                        colGroup.Visible = false;
                        colGroup.Key = "CopyName";
                        colGroup.ShowInFieldChooser = false;
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                        colGroup = table.Columns.Add("MailingName");
                        colGroup.DataMember = "MailingName";
                        colGroup.Caption = res.GetString("lblMailingName.Text");
                        colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        colGroup.ShowInFieldChooser = true;
                        colGroup.Visible = true;
                        colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                        colGroup = table.Columns.Add("Closed");
                        colGroup.DataMember = "Closed";
                        colGroup.Visible = false;
                        this.SetDateColumnFilterTypeAndFormat(ref colGroup);
                        Janus.Windows.GridEX.GridEXFormatStyle closedFormat04;
                        closedFormat04 = GridEX1.FormatStyles.Add();
                        closedFormat04.Key = "Closed";
                        closedFormat04.FontStrikeout = Janus.Windows.GridEX.TriState.True;
                    }
                    break;




                case eFindType.FindAcType:
                    // this is the ID field that we will get back from the server
                    colGroup = table.Columns.Add("ID");
                    colGroup.DataMember = "ID";
                    colGroup.ShowInFieldChooser = false;
                    colGroup.Visible = false;
                    // below are the other columns that we will use to display to the user
                    colGroup = table.Columns.Add("Code");
                    colGroup.DataMember = "Code";
                    colGroup.Caption = res.GetString("Global.Code");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup = table.Columns.Add("ShortDescription");
                    colGroup.DataMember = "ShortDescription";
                    colGroup.Caption = res.GetString("frmFind.GridEX1.RootTable.Columns.Add(ShortDescription)");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup = table.Columns.Add("LongDescription");
                    colGroup.DataMember = "LongDescription";
                    colGroup.Caption = res.GetString("frmFind.GridEX1.RootTable.Columns.Add(LongDescription)");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup = table.Columns.Add("Name");
                    colGroup.DataMember = "Name";
                    colGroup.Caption = res.GetString("lblDescription.Text");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;

                    break;
                case eFindType.FindOffice:
                case eFindType.FindDepartment:
                case eFindType.FindCompany:
                case eFindType.FindCentre:
                    // this is the ID field that we will get back from the server
                    colGroup = table.Columns.Add("ID");
                    colGroup.DataMember = "ID";
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = false;
                    // below are the other columns that we will use to display to the user
                    colGroup = table.Columns.Add("Code");
                    colGroup.DataMember = "Code";
                    switch (_FindType)
                    {
                        case eFindType.FindCompany:
                            strAlternateCode = res.GetString("frmFind.GridEX1.RootTable.Columns.Add(CompanyCode)");
                            break;
                        case eFindType.FindDepartment:
                            strAlternateCode = res.GetString("frmFind.GridEX1.RootTable.Columns.Add(DepartmentCode)");
                            break;
                        case eFindType.FindOffice:
                            strAlternateCode = res.GetString("frmFind.GridEX1.RootTable.Columns.Add(OfficeCode)");
                            break;
                        case eFindType.FindCentre:
                            strAlternateCode = res.GetString("frmFind.GridEX1.RootTable.Columns.Add(CentreCode)");
                            break;

                    }
                    colGroup.Caption = strAlternateCode;
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup = table.Columns.Add("Name");
                    colGroup.DataMember = "Name";
                    switch (_FindType)
                    {
                        case eFindType.FindCompany:
                            strAlternateCode = res.GetString("frmFind.GridEX1.RootTable.Columns.Add(CompanyName)");
                            break;
                        case eFindType.FindDepartment:
                            strAlternateCode = res.GetString("frmFind.GridEX1.RootTable.Columns.Add(DepartmentName)");
                            break;
                        case eFindType.FindOffice:
                            strAlternateCode = res.GetString("frmFind.GridEX1.RootTable.Columns.Add(OfficeName)");
                            break;
                        case eFindType.FindCentre:
                            strAlternateCode = res.GetString("frmFind.GridEX1.RootTable.Columns.Add(CentreName)");
                            break;

                    }
                    colGroup.Caption = strAlternateCode;
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;

                    break;

                case eFindType.FindEmployeeCategory:
                    // this is the ID field that we will get back from the server
                    colGroup = table.Columns.Add("ID");
                    colGroup.DataMember = "ID";
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = false;
                    // below are the other columns that we will use to display to the user
                    colGroup = table.Columns.Add("Name");
                    colGroup.DataMember = "Name";
                    colGroup.Caption = res.GetString("lblEmployeeCategory.Text");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup = table.Columns.Add("Notes");
                    colGroup.DataMember = "Notes";
                    colGroup.Caption = res.GetString("lblNotes.Text");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    break;

                case eFindType.FindTaskCode:
                    // this is the ID field that we will get back from the server
                    colGroup = table.Columns.Add("ID");
                    colGroup.DataMember = "ID";
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = false;
                    // below are the other columns that we will use to display to the user
                    colGroup = table.Columns.Add("Code");
                    colGroup.DataMember = "Code";
                    colGroup.Caption = res.GetString("TaskCode.Text");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup = table.Columns.Add("Name");
                    colGroup.DataMember = "Name";
                    colGroup.Caption = res.GetString("TaskCodeName.Text");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup = table.Columns.Add("ShortName");
                    colGroup.DataMember = "ShortName";
                    colGroup.Caption = res.GetString("lblShortName.Text");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;

                    colGroup = table.Columns.Add("VatRate");
                    colGroup.DataMember = "VatRate";
                    colGroup.ShowInFieldChooser = true;
                    colGroup.Visible = false;
                    colGroup = table.Columns.Add("CodeType");
                    colGroup.DataMember = "CodeType";
                    colGroup.ShowInFieldChooser = false;
                    colGroup.Visible = false;

                    break;

                case eFindType.FindGroup:
                    // this is the ID field that we will get back from the server
                    colGroup = table.Columns.Add("ID");
                    colGroup.DataMember = "ID";
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = false;
                    // below are the other columns that we will use to display to the user
                    colGroup = table.Columns.Add("Name");
                    colGroup.DataMember = "Name";
                    colGroup.Caption = res.GetString("lblGroup.Text");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup = table.Columns.Add("Description");
                    colGroup.DataMember = "Description";
                    colGroup.Caption = res.GetString("lblDescription.Text");
                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;

                    break;

                case eFindType.FindViewCriteria:
                case eFindType.FindFamilyGroup:
                    // this is the ID field that we will get back from the server
                    colGroup = table.Columns.Add("ID");
                    colGroup.DataMember = "ID";
                    colGroup.Visible = false;
                    colGroup.ShowInFieldChooser = false;
                    // below are the other columns that we will use to display to the user
                    colGroup = table.Columns.Add("Description");
                    colGroup.DataMember = "Description";
                    colGroup.AllowDrag = false;
                    if (_FindType == eFindType.FindFamilyGroup)
                    {
                        colGroup.Caption = res.GetString("Global.FamilyGroup");
                    }
                    else
                    {
                        colGroup.Caption = res.GetString("lblDescription.Text");
                    }

                    colGroup.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    colGroup.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;

                    break;
            }

            GridEX1.RootTable = table;
            //Do a hyperlink to the email address
            if (_FindType == eFindType.FindClient)
            {
                GridEX1.Tables[0].Columns["Email"].CellStyle = GridEX1.FormatStyles["Hyperlink"];
            }

        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.ButtonBar;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using MYOB.AF.Core.UXControls;
using MYOB.CSS;
using MYOB.CSSInterface;
using MYOB.Central.WS;
using Renladex.VPM.Client;
using Renladex.VPM.Client.Client;
using Renladex.VPM.Client.ClientFrameWork;
using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork;

public partial class frmFind : Renladex.VPM.Client.UIHelperClasses.frmBase, ICSSDisplayMainArea, ICSSDisplayModalForm, ICSSAlternativeHelpName, ICSSMainTabChange
{
    #region Protected Methods

    private void InitiateCreateForm(System.Int32 optType)
    {
        switch (optType)
        {
            case 1:
                CreateForm(Renladex.VPM.Client.UIHelperClasses.modEnums.eDetailsFormType.Client, "#Client #Add New Client", Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmMain.AddNewClient.Message"));
                break;
            case 4:
                CreateForm(Renladex.VPM.Client.UIHelperClasses.modEnums.eDetailsFormType.Supplier, "#Supplier #Add New Supplier", Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmMain.AddNewSupplier.Message"));
                break;
            case 3:
                CreateForm(Renladex.VPM.Client.UIHelperClasses.modEnums.eDetailsFormType.Contact, "#Contact #Add New Contact", Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmMain.AddNewContact.Message"));
                break;
            case 6:
            case 16:
                var e = new Renladex.VPM.Client.Employee.EmployeeHelper();
                e.CreateEmployee();
                break;
        }
    }

    protected virtual void OnCreateContactClicked(System.Object sender, SideBarEventArgs e)
    {
        InitiateCreateForm(3);
    }

    protected virtual void OnCreateSupplierClicked(System.Object sender, SideBarEventArgs e)
    {
        InitiateCreateForm(4);
    }

    private void CloseClient()
    {
        System.Windows.Forms.DialogResult e = System.Windows.Forms.DialogResult.None;
        System.Int32 o = 0;

        if (GridEX1.GetValue("ID") != null)
        {

            if (_FindType == MYOB.Central.Common.Enums.eFindType.Client)
            {
                e = System.Windows.Forms.MessageBox.Show(
                  Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmClientMain.CloseClient.Confirm.Message"),
                  Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmClientMain.CloseClient.Confirm.Caption"),
                  System.Windows.Forms.MessageBoxButtons.YesNo,
                  System.Windows.Forms.MessageBoxIcon.Question);
            }
            else if (_FindType == MYOB.Central.Common.Enums.eFindType.Supplier)
            {
                e = System.Windows.Forms.MessageBox.Show(
                        Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmClientMain.CloseSupplier.Confirm.Message"),
                        Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmClientMain.CloseSupplier.Confirm.Caption"),
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question);
            }



            switch (e)
            {
                case System.Windows.Forms.DialogResult.Yes:

                    try
                    {
                        if (_FindType == MYOB.Central.Common.Enums.eFindType.Client)
                        {
                            o = MYOB.Central.WS.WebServices.Client.CloseClient(
                              Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey,
                              System.Convert.ToInt32(GridEX1.GetValue("ID")), 1);
                        }
                        else if (_FindType == MYOB.Central.Common.Enums.eFindType.Supplier)
                        {
                            o = MYOB.Central.WS.WebServices.Client.CloseClient(
                                Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey,
                                System.Convert.ToInt32(GridEX1.GetValue("ID")), 2);
                        }
                        switch (o)
                        {
                            case OutStandingWIP:
                                throw new Renladex.VPM.Client.Client.ClientException(
                                  Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.
                                    GetString("frmClientMain.CloseClient.OustandingWip.Message"),
                                  Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.
                                    GetString("frmClientMain.CloseClient.Failed.Caption"));



                            case OutStandingDebtors:
                                throw new Renladex.VPM.Client.Client.ClientException(
                                  Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.
                                    GetString("frmClientMain.CloseClient.OustandingDebtors.Message"),
                                  Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.
                                    GetString("frmClientMain.CloseClient.Failed.Caption"));

                            case UnallocatedCash:
                                throw new Renladex.VPM.Client.Client.ClientException(
                                  Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.
                                    GetString("frmClientMain.CloseClient.UnallocatedCash.Message"),
                                  Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.
                                    GetString("frmClientMain.CloseClient.Failed.Caption"));

                        }



                    }
                    catch (Renladex.VPM.Client.Client.ClientException ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message, ex.Caption,
                          System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                    }
                    break;
            }
        }
        else
        {
            System.Windows.Forms.MessageBox.Show(
              Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmFind.CloseClient.Failed.Message"),
              Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmFind.CloseClient.Failed.Caption"),
              System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }
    }

    public void OnMailMergeClicked(System.Object sender, SideBarEventArgs e)
    {
        System.Collections.ArrayList clientSortKeys = new System.Collections.ArrayList();

        if (Renladex.VPM.Client.UIHelperClasses.Security.SecForm("[Client] [Mail Merge Wizard]"))
        {
            if (GridEX1.RowCount > 0)
            {
                if (GridEX1.GetCheckedRows().Length == 0)
                {
                    if (System.Windows.Forms.MessageBox.Show("No contacts have been selected." + '\r' + '\n' +
                                                             "Do you want to mail merge all the contacts listed?", "Mail Merge",
                                                             System.Windows.Forms.MessageBoxButtons.YesNo,
                                                             System.Windows.Forms.MessageBoxIcon.Information) ==
                        System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }

                System.String strFieldName;
                if (_FindType == MYOB.Central.Common.Enums.eFindType.Client ||
                    _FindType == MYOB.Central.Common.Enums.eFindType.Supplier)
                {
                    strFieldName = "ClientID";
                }
                else
                {
                    strFieldName = "ID";
                }

                foreach (Janus.Windows.GridEX.GridEXSortKey CurrentColumn in GridEX1.RootTable.SortKeys)
                {
                    Janus.Windows.GridEX.GridEXSortKey tempClientSortKey;
                    tempClientSortKey = new Janus.Windows.GridEX.GridEXSortKey(CurrentColumn.Column, CurrentColumn.SortOrder);
                    clientSortKeys.Add(tempClientSortKey);
                }

                GridEX1.RootTable.SortKeys.Clear();

                Janus.Windows.GridEX.GridEXColumn clientIDColumn = GridEX1.RootTable.Columns[strFieldName];
                Janus.Windows.GridEX.GridEXSortKey sortAscending = new Janus.Windows.GridEX.GridEXSortKey(clientIDColumn, Janus.Windows.GridEX.SortOrder.Ascending);

                // Sort ascending according to the column Client ID
                GridEX1.RootTable.SortKeys.Add(sortAscending);
                System.Collections.ArrayList arrayClients = new System.Collections.ArrayList();

                System.Int32 oLastClientID = 0;

                if (GridEX1.GetCheckedRows().Length > 0)
                {
                    foreach (Janus.Windows.GridEX.GridEXRow CheckedRow in GridEX1.GetCheckedRows())
                    {
                        if (oLastClientID !=
                            System.Convert.ToInt32(
                            ((System.Data.DataRowView)CheckedRow.DataRow)[strFieldName]))
                        {
                            arrayClients.Add(((System.Data.DataRowView)CheckedRow.DataRow)[strFieldName]);
                        }
                        oLastClientID = System.Convert.ToInt32(((System.Data.DataRowView)CheckedRow.DataRow)[strFieldName]);
                    }
                }
                else
                {
                    System.Int32 nLastClientID = 0;
                    foreach (Janus.Windows.GridEX.GridEXRow myRow in GridEX1.GetRows())
                    {
                        if (nLastClientID !=
                            System.Convert.ToInt32(((System.Data.DataRowView)myRow.DataRow)[strFieldName]))
                        {
                            arrayClients.Add(((System.Data.DataRowView)myRow.DataRow)[strFieldName]);
                        }
                        nLastClientID = System.Convert.ToInt32(((System.Data.DataRowView)myRow.DataRow)[strFieldName]);
                    }
                }

                GridEX1.RootTable.SortKeys.Clear();

                foreach (Janus.Windows.GridEX.GridEXSortKey CurrentColumn in clientSortKeys)
                {
                    GridEX1.RootTable.SortKeys.Add(CurrentColumn);
                }

                frmMailMerge pfrmMailMerge = new frmMailMerge();
                pfrmMailMerge.MergeArray = arrayClients;

                if (mReportData != null)
                {
                    pfrmMailMerge.ReportData = mReportData.Copy();
                    pfrmMailMerge.ReportId = mCurrentReportId;
                    pfrmMailMerge.ReportStartDate = _reportSearchStartDate;
                    pfrmMailMerge.ReportEndDate = _reportSearchEndDate;
                    pfrmMailMerge.ReportTitle = lblReport.Text;
                }
                else
                {
                    pfrmMailMerge.ReportData = null;
                    pfrmMailMerge.ReportTitle = "";
                }

                pfrmMailMerge.FindType = _FindType;
                pfrmMailMerge.ExtraGroupId = mExtraGroupId;
                pfrmMailMerge.ShowDialog(this);

                pfrmMailMerge = null;
            }
        }
        else
        {
            System.Windows.Forms.MessageBox.Show(
              Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmFind.MailMergeWizard.Message"),
              Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmFind.MailMergeWizard.Caption"),
              System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }
    }

    public void OnRemovedTickedItemsFromListClicked(System.Object sender, SideBarEventArgs e)
    {
        StartFormUpdate();

        foreach (Janus.Windows.GridEX.GridEXRow nCheckedRow in GridEX1.GetCheckedRows())
        {
            ((System.Data.DataRowView)nCheckedRow.DataRow).Delete();

            if (mReportID != -1)
            {
                mReportID = -1;
                mListID = -1;
            }
        }

        UpdateSearchCount();
        EndFormUpdate();
    }

    public void OnClearSearchClicked(System.Object sender, SideBarEventArgs e)
    {
        txtSearchFor.Text = "";
        cmbSearchType.SelectedIndex = 0;
        lblResultCount.Text = "";

        mReportID = -1;
        mListID = -1;
        GridEX1.RootTable.RemoveFilter();
        GridEX1.DataSource = null;
        GridEX1.Refetch();
        PreviewResult();
        txtSearchFor.Focus();
    }

    public void OnPrintGridClicked(System.Object sender, SideBarEventArgs e)
    {
        System.String strSecurityKey = string.Empty;
        switch (_FindType)
        {
            case MYOB.Central.Common.Enums.eFindType.Client:
            case MYOB.Central.Common.Enums.eFindType.Contact:
            case MYOB.Central.Common.Enums.eFindType.Supplier:
            case MYOB.Central.Common.Enums.eFindType.Bookmarked:
                strSecurityKey = "[Client] [Print Results]"; break;
            case MYOB.Central.Common.Enums.eFindType.Assignment:
                strSecurityKey = "[Assignment] [Print Results]"; break;
            case MYOB.Central.Common.Enums.eFindType.TimesheetEmployee:
            case MYOB.Central.Common.Enums.eFindType.PayrollEmployee:
                strSecurityKey = "[Employee] [Print Results]"; break;
        }

        var canAccess = false;
        if (string.IsNullOrEmpty(strSecurityKey) || Renladex.VPM.Client.UIHelperClasses.Security.SecForm(strSecurityKey))
        {
            canAccess = true;
        }

        if (canAccess)
        {
            frmJanusPrint strTemp = new frmJanusPrint(GridEX1, "Find Results");
            Renladex.VPM.Client.UIHelperClasses.LocalSettings.Host.RegisterModalForm(strTemp);
        }
        else
        {
            string strMessage = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmFind.PrintGrid.Message");
            string strTitle = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmFind.PrintGrid.Caption");

            MYOB.Central.Common.AppServices.MessageService.ShowWarning(strMessage, strTitle);
        }
    }

    protected virtual void OnCreateEmployeeClicked(System.Object sender, SideBarEventArgs e)
    {
        Renladex.VPM.Client.Employee.EmployeeHelper oEmployee = new Renladex.VPM.Client.Employee.EmployeeHelper();
        oEmployee.CreateEmployee();
    }

    protected virtual void OnDeleteEmployeeClicked(System.Object sender, SideBarEventArgs e)
    {
        if (GridEX1.SelectedItems.Count != 0)
        {
            int intRecordId = Convert.ToInt32(GridEX1.SelectedItems[0].GetRow().Cells["ID"].Value.ToString());
            Renladex.VPM.Client.Employee.EmployeeHelper oEmployee = new Renladex.VPM.Client.Employee.EmployeeHelper();
            oEmployee.DeleteEmployee(intRecordId);
            DoSearch();
        }
    }
    #endregion
    #region Public Methods

    public void LogOff(System.Object Sender, Janus.Windows.ExplorerBar.ItemEventArgs e)
    {
        var strTemp = (Host)Renladex.VPM.Client.UIHelperClasses.LocalSettings.Host;
        strTemp.MainForm.LogOut();
    }
    #endregion
    #region Event Handler

    protected override void OnLoad(System.EventArgs e)
    {
        if (Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConfigurationTable.ContainsKey("EnableClientTeamSecurity") &&
              Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConfigurationTable["EnableClientTeamSecurity"].ToString() == "1")
        {
            _enableClientTeamSecurity = true;
        }

        if (_FindType == MYOB.Central.Common.Enums.eFindType.Client ||
            _FindType == MYOB.Central.Common.Enums.eFindType.Contact ||
            _FindType == MYOB.Central.Common.Enums.eFindType.Supplier)
        {
            chkSearchAnyPart.Text = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmFind.Client.chkSearchAnyPart.Text");
        }
        else if (!IsModal)
        {
            chkSearchAnyPart.Width += 100;
            chkIncludeInactive.Left += 100;
            chkIncludeClosedAssign.Left += 100;
            chkSearchAnyPart.Text = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmFind.chkSearchAnyPart.Text");
        }

        cmbSearchType.Items.Add(new List.MyListItem("New search", 0));

        if (IsModal || _FindType == MYOB.Central.Common.Enums.eFindType.TimesheetEmployee ||
            _FindType == MYOB.Central.Common.Enums.eFindType.PayrollEmployee)
        {
            cmbSearchType.Visible = false;
            btnGo.Left = cmbSearchType.Left;
        }
        else
        {
            cmbSearchType.Items.Add(new List.MyListItem("Append to search...", 3));
            cmbSearchType.Items.Add(new List.MyListItem("New search from reports...", 1));
            if (!LocalSettings.IsAOMode)
            {
                cmbSearchType.Items.Add(new List.MyListItem("New search from lists...", 2));
            }
        }

        cmbSearchType.SelectedIndex = 0;

        //Hide Checked column
        if (IsModal && GridEX1.RootTable.Columns[0].Key == "selected")
        {
            if (mShowCheckedColumn)
            {
                GridEX1.RootTable.Columns[0].Visible = true;
            }
            else
            {
                GridEX1.RootTable.Columns[0].Visible = false;
            }
        }

        txtSearchFor.Focus();

        switch (_FindType)
        {
            case MYOB.Central.Common.Enums.eFindType.Client:
                SetupSearchBoxForFindClients();
                optName.Visible = true;
                optName.Text = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmFind.optName.Text");
                if (Renladex.VPM.Client.UIHelperClasses.ComplianceRegions.ComplianceRegion ==
                      Renladex.VPM.Client.UIHelperClasses.ComplianceRegion.AUSTRALIA)
                {
                    optTFN.Text =Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmFind.optTFN.Text.AUS");
                    optTFN.Visible = true;
                    optABN.Visible = true;
                    optABN.Text = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmFind.optABN.Text.AUS");

                    optTFN.Location = new System.Drawing.Point(195, 37);
                    optABN.Location = new System.Drawing.Point(305, 37);
                }
                else if (Renladex.VPM.Client.UIHelperClasses.ComplianceRegions.ComplianceRegion ==
                          Renladex.VPM.Client.UIHelperClasses.ComplianceRegion.NEW_ZEALAND)
                {
                    optTFN.Visible = true;
                    optTFN.Text =Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmFind.optTFN.Text.NZ");
                    optTFN.Location = new System.Drawing.Point(195, 37);
                    optIRD.Visible = false;
                }
                _isInitialSearchBasedOnMRU = true;
                DoSearch();
                break;
            case MYOB.Central.Common.Enums.eFindType.Contact:
                _isInitialSearchBasedOnMRU = true;
                DoSearch();
                break;
            case MYOB.Central.Common.Enums.eFindType.Supplier:
                _isInitialSearchBasedOnMRU = true;
                DoSearch();
                break;
            case MYOB.Central.Common.Enums.eFindType.PayrollEmployee:
                DoSearch();
                break;
        }
    }

    protected void btnOK_Click(object sender, System.EventArgs e)
    {
        if (IsModal)
        {
            Cancelled = false;
            CloseForm(null, null);
        }
        else
        {
            OpenDetails();
        }
    }

    protected void btnCancel_Click(object sender, System.EventArgs e)
    {
        if (IsModal)
        {
            Cancelled = true;
        }
        CloseForm(null, null);
    }

    private void GridEX1_DoubleClick(object sender, EventArgs e)
    {
        System.Drawing.Point aPoint = GridEX1.PointToClient(System.Windows.Forms.Control.MousePosition);   

        if (GridEX1.RowPositionFromPoint(aPoint.X, aPoint.Y) > -1)
        {
            if (GridEX1.ColumnFromPoint(aPoint.X, aPoint.Y) != null && GridEX1.ColumnFromPoint(aPoint.X, aPoint.Y).Key != "selected")
            {
                if (IsModal == true)
                {
                    Cancelled = false;
                    CloseForm(null, null);
                }
                else
                {
                    OpenDetails();
                }
            }
        }
    }

    private void GridEX1_LinkClicked(object sender, ColumnActionEventArgs e)
    {
        System.Drawing.Point aPoint = GridEX1.PointToClient(System.Windows.Forms.Control.MousePosition);
        if (GridEX1.RowPositionFromPoint(aPoint.X, aPoint.Y) > -1)
        {

            if (GridEX1.ColumnFromPoint(aPoint.X, aPoint.Y) != null && GridEX1.ColumnFromPoint(aPoint.X, aPoint.Y).Key != "selected")
            {
                Janus.Windows.GridEX.GridEXColumn aColumn = GridEX1.CurrentColumn;

                if (aColumn != null && aColumn.Key == "Email" && GridEX1.GetValue(aColumn.Index).ToString().Trim() != "")
                {
                    System.Diagnostics.Process.Start("mailto: " + GridEX1.GetValue(aColumn.Index).ToString());
                }
                else if (_FindType == MYOB.Central.Common.Enums.eFindType.Assignment &&
                    aColumn != null && aColumn.Key == "Name" && GridEX1.GetValue(aColumn.Index).ToString().Trim() != "")
                {
                    Janus.Windows.GridEX.GridEXRow aRow;
                    int rowIndex = GridEX1.RowPositionFromPoint(aPoint.X, aPoint.Y);
                    aRow = GridEX1.GetRow(rowIndex);

                    StartFormUpdate();
                    
                    //Open Assignment
                    LocalSettings.WriteTraceItem("Loading Assignment with ID " + GridEX1.GetValue("Id").ToString());

                    CssContext.Instance.Host.OpenAssignment(System.Convert.ToInt32(GridEX1.GetValue("Id")));

                    EndFormUpdate();
                }
            }
        }
    }

    private void txtSearchFor_ReturnKeyClicked()
    {
        if (_FindType == MYOB.Central.Common.Enums.eFindType.Client)
        {
            int ClientId = txtSearchFor.SelectedId;
            var hasPartialName = chkHide.Checked;
            var duplName = NameBoxHelper.HasDuplicatedNames(txtSearchFor, null);

            if (ClientId > 0 && (hasPartialName != false) && duplName == false)
            {
                CssContext.Instance.Host.OpenClient(ClientId);
                CloseForm(null, null);
            }
            else
            {
                _isGetAllRows = true;
                DoSearch();
            }
        }
        else
        {
            _isGetAllRows = true;
            DoSearch();
        }
    }

    private void cmbSearchType_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Return)
        {
            _isGetAllRows = true; DoSearch();
        }
    }
    #endregion //Event Handler
}

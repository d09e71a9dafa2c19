#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using DotNetMagic.Forms;
using Janus.Windows.ButtonBar;
using Janus.Windows.GridEX;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MYOB.AF.BusinessLogic.Helpers;
using MYOB.AF.BusinessLogic.BusinessLogic;
using MYOB.AF.DataObjects;
using MYOB.AF.DataObjects.Client;
using MYOB.AF.Framework.Buses;
using MYOB.AF.Core.DataObjects.OutlookEmailSystem;
using MYOB.Central.Common.Enums;
using MYOB.Central.WS;
using Renladex.VPM.BusinessLogic;
using Renladex.VPM.Client.UIHelperClasses;
using System.Data;
using System.Text;

#endregion

namespace Renladex.VPM.Client.ClientFrameWork
{
    public partial class frmMailMerge
    {
        private List<EmailCompanyInfo> GetDistinctCompanyInfo()
        {
            var companyInfoList = new List<EmailCompanyInfo>();

            foreach (var clientCompanyPair in _validClientEmailInfoList
                                .Select(clientEmailInfo => new { id = clientEmailInfo.CompanyId, name = clientEmailInfo.CompanyName }).Distinct())
            {

                companyInfoList.Add(new EmailCompanyInfo
                {
                    CompanyId = clientCompanyPair.id,
                    CompanyName = clientCompanyPair.name
                });
            }

            return companyInfoList;
        }

        private void LoadAddressTypes()
        {
            ctrlWizard.Title = LocalSettings.VPMRSForms.GetString("frmMailMerge.PanFour.Title");
            ctrlWizard.FinishButton.Enabled = false;
            if (_isPageFourLoaded)
                return;
            var DS = MYOB.Central.WS.WebServices.List.ReturnAddressTypes(LocalSettings.ConnectionStringKey);
            foreach (DataRow dr in DS.Tables[0].Rows)
            {
                if (Conversions.ToBoolean(dr["PrimaryAddressType"]))
                {
                    lstAddress2.Items.Add(new List.MyListItem(dr["AddressTypeDesc"].ToString(), Conversions.ToInteger(dr["AddressTypeID"]), true));
                }
                else
                {
                    lstAddress.Items.Add(new List.MyListItem(dr["AddressTypeDesc"].ToString(), Conversions.ToInteger(dr["AddressTypeID"])));
                }
            }

            _isPageFourLoaded = true;
        }

        private void LoadRelationships()
        {
            ctrlWizard.Title = LocalSettings.VPMRSForms.GetString("frmMailMerge.PanFive.Title");
            WizardPage5.SubTitle = LocalSettings.VPMRSForms.GetString("frmMailMerge.PanFive.SubTitle");
            ctrlWizard.FinishButton.Enabled = false;
            if (_isPageFiveLoaded)
            {
                return;
            }
            var DS = MYOB.Central.WS.WebServices.Client.RetrieveRelationships(LocalSettings.ConnectionStringKey);
            lstRel2.Items.Add(new List.MyListItem("MAIN", -1, true));
            foreach (DataRow dr in DS.Tables[0].Rows)
            {
                var oLI = new List.MyListItem(dr["RelationShip"].ToString(), Conversions.ToInteger(dr["RelationShipID"]));
                oLI.Tag = 0;
                lstRel.Items.Add(oLI);
                if (!(Information.IsDBNull(dr["RelationShipI"])))
                {
                    var oLI2 = new List.MyListItem(dr["RelationShipI"].ToString(), Conversions.ToInteger(dr["RelationShipID"]));
                    oLI2.Tag = 1;
                    lstRel.Items.Add(oLI2);
                }
            }

            _isPageFiveLoaded = true;
        }

        private void LoadHistoryOptions()
        {
            if (optEmail.Checked)
            {
                ctrlWizard.Title = chkAttachWordDocument.Checked ? LocalSettings.VPMRSForms.GetString("frmMailMerge.PanSix.Title") : LocalSettings.VPMRSForms.GetString("frmMailMerge.PanSix.EmailAttachment.Title");
                txtHistoryDesc.Text = txtEmailSubject.Text;
                txtHistoryDesc.ReadOnly = true;
                rdoSingleDoc.Checked = false;
                rdoSingleDoc.Enabled = false;
                rdoMultiDoc.Checked = true;
            }
            else
            {
                txtHistoryDesc.ReadOnly = false;
                rdoSingleDoc.Checked = true;
                rdoSingleDoc.Enabled = true;
                rdoMultiDoc.Checked = false;
                ctrlWizard.Title = LocalSettings.VPMRSForms.GetString("frmMailMerge.PanSix.Title");
                txtHistoryDesc.Text = string.Empty;
            }

            ctrlWizard.FinishButton.Enabled = true;

            if (_isPageSixLoaded)
            {
                return;
            }

            _isPageSixLoaded = true;
        }

        private void btnAddressRight_Click(System.Object sender, System.EventArgs e)
        {
            lstAddress.MoveSelectedItemToRelatedList();
        }

        private void btnAddressLeft_Click(System.Object sender, System.EventArgs e)
        {
            lstAddress2.MoveSelectedItemToRelatedList();
        }

        private void btnAddressUp_Click(System.Object sender, System.EventArgs e)
        {
            lstAddress2.MoveListItemUp();
        }

        private void btnAddressDown_Click(System.Object sender, System.EventArgs e)
        {
            lstAddress2.MoveListItemDown();
        }

        private void btnRelRight_Click(System.Object sender, System.EventArgs e)
        {
            lstRel.MoveSelectedItemToRelatedList();
        }

        private void btnRelLeft_Click(System.Object sender, System.EventArgs e)
        {
            lstRel2.MoveSelectedItemToRelatedList();
        }

        private void btnRelUp_Click(System.Object sender, System.EventArgs e)
        {
            lstRel2.MoveListItemUp();
        }

        private void btnRelDown_Click(System.Object sender, System.EventArgs e)
        {
            lstRel2.MoveListItemDown();
        }

        private void chkHistory_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            lblHistoryDesc.Enabled = chkHistory.Checked;
            txtHistoryDesc.Enabled = chkHistory.Checked;
        }

        private void rdoMultiDoc_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (optWord.Checked)
            {
                chkHistory.Enabled = true;
                chkHistory.Checked = true;
            }
            else
            {
                chkHistory.Checked = true;
                chkHistory.Enabled = false;
            }
        }

        private void rdoSingleDoc_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            chkHistory.Checked = false;
            chkHistory.Enabled = false;
        }

        private void DoMerge()
        {
            int docNumberCounter = 0;
            const string prefix = "MM";
            Cursor = Cursors.WaitCursor;

            try
            {
                var oMF = new MergeField();
                Application.DoEvents();

                string XML = ReturnContactsAndPrecedenceInfoXml();

                Application.DoEvents();

                DataSet DS = MYOB.Central.WS.WebServices.List.ReturnMailMergeData(LocalSettings.ConnectionStringKey, XML, LocalSettings.EmployeeID);

                DataSet oDS = oMF.PostProcessMergeData(DS);
                Application.DoEvents();


                var documentCreationDataAccess = new DocumentCreation();
                DataSet oExtraDS = documentCreationDataAccess.GetDocumentExtraFields(_templateFile);

                if (oExtraDS.Tables["ExtraFields"].Rows.Count > 0 | oExtraDS.Tables["ResponsibilityType"].Rows.Count > 0)
                {
                    if (ExtraGroupId == ExtraFieldGroupEnum.None)
                        ExtraGroupId = ExtraFieldGroupEnum.Contact;

                    documentCreationDataAccess.MergeExtraFields(oExtraDS, oDS.Tables[2], ExtraGroupId, mFindType);
                }

                documentCreationDataAccess.MergeExtraFieldsIntoDocument = false;

                if(mReportData!= null){
                    oDS = MergeReportData(oDS);
                }

                // single merge doc
                if (rdoSingleDoc.Checked)
                {
                    documentCreationDataAccess.GenerateDocument(oDS, _templateFile);
                }
                else
                {
                    DataSet oNewDS = ReturnMultiMergeFieldData(oDS);

                    DataTable dt = oDS.Tables[2];
                    var fileHelper = new FileHelper();
                    var processedIdList = new List<int>();

                    foreach (DataRow dr in dt.Rows)
                    {
                        // ignore if we've already processed this contact.
                        var clientId = Conversions.ToInteger(dr["ContactId"]);
                        if (processedIdList.Contains(clientId))
                            continue;

                        processedIdList.Add(clientId);

                        var rows = dt.Select(string.Format("ContactId = {0}", clientId));
                        foreach (var row in rows)
                            oNewDS.Tables[2].ImportRow(row);
                        docNumberCounter++;
                        string pathForDocs;
                        // a history record is required
                        if (chkHistory.Checked)
                        {
                            documentCreationDataAccess.AssignmentCode = "";
                            documentCreationDataAccess.AssignmentDepartment = "";
                            documentCreationDataAccess.AssignmentDescription = "";
                            documentCreationDataAccess.AssignmentName = "";
                            documentCreationDataAccess.AssignmentOffice = "";
                            documentCreationDataAccess.TemplateName = Path.GetFileName(_templateFile);
                            documentCreationDataAccess.CreatedByUserName = LocalSettings.UserName;
                            documentCreationDataAccess.ClientCode =  UIHelperClass.NZ(dr["ClientCode"], "").ToString();  
                            documentCreationDataAccess.ClientOffice = UIHelperClass.NZ(dr["OfficeName"], "").ToString();  
                            documentCreationDataAccess.ClientDepartment = UIHelperClass.NZ(dr["DepartmentName"], "").ToString();  
                            documentCreationDataAccess.ClientFirstName =  UIHelperClass.NZ(dr["FName"], "") .ToString();  
                            documentCreationDataAccess.ClientLastName = UIHelperClass.NZ(dr["LName"], "").ToString();  
                            documentCreationDataAccess.ContactFullName = UIHelperClass.NZ(dr["Subject"], "").ToString();  
                            documentCreationDataAccess.ContactName = UIHelperClass.NZ(dr["FName"], "").ToString() + UIHelperClass.NZ(dr["LName"], "").ToString();  
                            documentCreationDataAccess.PartnerUserName =UIHelperClass.NZ(dr["PartnerUsername"], "").ToString();
							
							var savePath = documentCreationDataAccess.GetDocumentSavePath(
                                Conversions.ToInteger(dr["ContactId"]),
                                Conversions.ToInteger(UIHelperClass.NZ(dr["ClientId"], 0)));

                            docNumberCounter = fileHelper.GetFileSequenceNumber(savePath, prefix);

                            pathForDocs = Path.Combine(savePath, prefix + docNumberCounter + " - " + string.Join("_", txtHistoryDesc.Text.Split(Path.GetInvalidFileNameChars())) + ".doc");
                            documentCreationDataAccess.GenerateDocument(oNewDS, _templateFile, pathForDocs);
                            documentCreationDataAccess.UpdateActivityDocument(Conversions.ToInteger(dr["ContactId"]), pathForDocs, txtHistoryDesc.Text);
                        }
                        else
                        {
                            documentCreationDataAccess.GenerateDocument(oNewDS, _templateFile);
                        }
                        // clear the data table for next loop
                        oNewDS.Tables[2].Rows.Clear();

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Cursor = Cursors.Default;
            Close();
        }

        private DataSet MergeReportData(DataSet DS)
        {
            switch (mReportId)
            {
                case 131:
                case 1002:
                    return MergeDebtorStatementReportData(DS);
                default:
                    return MergeStanadardReportData(DS);
            }
        }


        private DataSet MergeStanadardReportData(DataSet DS)
        {
            var oRepParentColumns = new DataColumn[1];
            var oPrimaryKeyColumn = new DataColumn[1];

            DataTable oMergeData = DS.Tables[2];

            oRepParentColumns[0] = mReportData.Columns["ContactId"];
            oPrimaryKeyColumn[0] = oMergeData.Columns["ContactId"];

            if (oRepParentColumns[0] == null | oPrimaryKeyColumn[0] == null)
            {
                Interaction.MsgBox("The report data could not be shown.", MsgBoxStyle.Information);
                return null;
            }


            // Add Primary Key To merging Table

            if (oMergeData.PrimaryKey.Length == 0)
            {
                try
                {
                    oMergeData.Constraints.Add("PK_FindData", oPrimaryKeyColumn, true);
                }
                catch (Exception)
                {
                }
            }

            if (mReportData.PrimaryKey.Length == 0)
            {
                try
                {
                    mReportData.PrimaryKey = oRepParentColumns;
                }
                catch (Exception)
                {
                }
            }

            DS.Tables.Add(mReportData);
            DS.Relations.Add("FK_ReportData", oPrimaryKeyColumn, oRepParentColumns, false);


            foreach (DataColumn oCol in mReportData.Columns)
            {
                string DataType = oCol.DataType.FullName;
                switch (DataType)
                {
                    case "System.Single":
                    case "System.Double":
                    case "System.Decimal":
                        if (!oMergeData.Columns.Contains(oCol.ColumnName))
                        {
                            oMergeData.Columns.Add(new DataColumn(oCol.ColumnName, oCol.DataType, @"Sum(Child(FK_ReportData)." + oCol.ColumnName + ")"));
                        }
                        break;
                }
            }

            return DS;
        }

        private DataSet MergeDebtorStatementReportData(DataSet DS)
        {
            DataColumn[] dataRelationParentColumns = new DataColumn[1];
            DataColumn[] dataRelationPrimaryKeyColumn = new DataColumn[1];
            DataTable oMergeData = DS.Tables[2];

            dataRelationParentColumns[0] = mReportData.Columns[GlobalConstants.ContactId];
            dataRelationPrimaryKeyColumn[0] = oMergeData.Columns[GlobalConstants.ContactId];

            if (dataRelationParentColumns[0] == null || dataRelationPrimaryKeyColumn[0] == null)
            {
                Interaction.MsgBox("The report data could not be shown.", MsgBoxStyle.Information);
                return null;
            }

            DS.Tables.Add(mReportData);
			/*The bug, according to Citrix, relates to the huge number of virtual data columns we created when we merge the report data into the 
             * Mail Merge client data table. Apparently if it's possible, they recommend using the BeginLoadData and EndLoadData methods of the data table 
             * to improve performance. Basically, as a data table is loaded, all your constraints & foreign key relations are checked row by row. 
             * Thus by using the BeginLoadData and EndLoadData methods, the data table will be considerably quicker when loading in large amounts of data*/

            oMergeData.BeginLoadData();
			
            _reportVirtualMergeFieldHelper.AddDebtorStatementReportBasicVirtualColumns(ref oMergeData, mReportId);

            var indexOfFirsReportColumn = oMergeData.Columns.Count;
            AddDebtorStatementReportColumns(oMergeData, mReportData);
            var indexOfFirstInvoiceTableColumn = oMergeData.Columns.Count;
            _reportVirtualMergeFieldHelper.AddDebtorStatementReportInvoiceTableVirtualColumns(oMergeData, mReportData);
            CreateDataPerDebtorInvoice(oMergeData, indexOfFirsReportColumn, indexOfFirstInvoiceTableColumn);

            oMergeData.EndLoadData();

            return DS;
        }

        private void AddDebtorStatementReportColumns(DataTable resultData, DataTable reportData)
        {
            // Adds the required report columns to merge data table.
            foreach (DataColumn reportColumn in reportData.Columns)
            {
                if (mDebtorTableFields.Contains(reportColumn.ColumnName)
                    || resultData.Columns.Contains(reportColumn.ColumnName)
                    || !IsNumericColumn(reportColumn))
                {
                    continue;
                }

                resultData.Columns.Add(new DataColumn(reportColumn.ColumnName, reportColumn.DataType));
            }
        }

        private void AddDebtorStatementReportInvoiceTableVirtualColumns(DataTable resultData, DataTable reportData)
        {
            DataColumn reportColumn = null;
            Type virtualColType = typeof (decimal);
            string virtualColName = null;
            int columnIndex = 0;

            foreach (string debtorColName in mDebtorTableFields)
            {
                reportColumn = reportData.Columns[debtorColName];
                virtualColType = typeof (decimal);
                if (reportColumn != null)
                {
                    virtualColType = reportColumn.DataType;
                }

                // Loop through the predefined number of invoice details
                // included per debtor statement, and add virtual columns for each of them.
                columnIndex = 1;

                do
                {
                    virtualColName = GetDebtorInvoiceTableColName(debtorColName, columnIndex);
                    resultData.Columns.Add(new DataColumn(virtualColName, virtualColType));
                    columnIndex++;
                } while (columnIndex <= MaxNoOfInvoicePerDebtorStatment);
            }
        }

        private bool IsNumericColumn(DataColumn oCol)
        {
            string dataType = oCol.DataType.FullName;
            switch (dataType)
            {
                case "System.Single":
                case "System.Double":
                case "System.Decimal":
                    return true;
                default:
                    return false;
            }
        }

        private string GetDebtorInvoiceTableColName(string columnName, int invoiceIndex)
        {
            return _reportVirtualMergeFieldHelper.GetDebtorInvoiceTableColName(columnName, invoiceIndex);
        }


        private void CreateDataPerDebtorInvoice(DataTable resultTable, int reportDataColumnStartIndex, int invoiceTableColumnStartIndex)
        {

            // Uses the data from the debtor data table and creates a seperate result row per invoice

            DataTable copiedResultTable = resultTable.Copy();

            resultTable.Clear();

            foreach (DataRow contactRow in copiedResultTable.Rows)
            {
                CreateContactDebtorStatmentRows(contactRow, resultTable, reportDataColumnStartIndex, invoiceTableColumnStartIndex);
            }
        }

        private bool IncludeInvoiceLine(DataRow invoice)
        {
            if (Operators.ConditionalCompareObjectGreater(invoice["InvoiceDate"], mReportEndDate, false))
            {
                return false;
            }

            if (mReportId == 1002 && Operators.ConditionalCompareObjectEqual(invoice["billno"], "Outstanding Balance", false))
            {
                return true;
            }

            object value = invoice["OutstandingSalesInvoice"];
            if (Information.IsDBNull(value) || Operators.ConditionalCompareObjectEqual(value, 0, false))
            {
                return false;
            }

            return true;
        }

        private void CreateContactDebtorStatmentRows(DataRow contactRow, DataTable resultTable, int reportDataColumnStartIndex, int invoiceTableColumnStartIndex)
        {
            // Adds all the debtor invoices for a single contact to the provided result table.

            int contactId = Conversions.ToInteger(contactRow["ContactId"]);
            DataRow debtorRow = null;
            int debtorInvoiceIndex = 0;
            int invoiceRowCounter = 0;
            DataRow[] invoices = mReportData.Select(string.Format("ContactId = {0}", contactId), "InvoiceDate");
            List<DataRow> debtorRowListForInvoices = new List<DataRow>();

            decimal totalOutstandingInvoice = 0m;
            decimal agedOverdue = 0m;
            foreach (DataRow invoiceRow in invoices)
            {
                // only include invoice lines that meet criteria
                if (!IncludeInvoiceLine(invoiceRow))
                {
                    continue;
                }

                var outstandingSalesInvoice = NotNullValue(invoiceRow["OutstandingSalesInvoice"], 0);

                if (invoiceRowCounter % MaxNoOfInvoicePerDebtorStatment == 0)
                {
                    // Import first line of contact into debtor data table
                    resultTable.ImportRow(contactRow);
                    debtorRow = resultTable.Rows[resultTable.Rows.Count - 1];
                    debtorRowListForInvoices.Add(debtorRow);
                    debtorInvoiceIndex = 1;
                }

                // Get  aggregate total of invoice outstanding amounts
                contactRow.BeginEdit();

                for (int colIndex = reportDataColumnStartIndex; colIndex <= invoiceTableColumnStartIndex - 1; colIndex++)
                {
                    var currentColumn =  resultTable.Columns[colIndex];
                    contactRow[currentColumn.ColumnName] = AddNumericValue(contactRow[currentColumn.ColumnName], invoiceRow[currentColumn.ColumnName]);
                }

                contactRow.EndEdit();

                // Create the invoice columns in the corresponding debtor row
                debtorRow.BeginEdit();
                foreach (string mergeColName in mDebtorTableFields)
                {
                    if (mReportData.Columns.Contains(mergeColName))
                    {
                        if (mergeColName == "OutstandingSalesInvoice")
                        {
                            totalOutstandingInvoice = Conversions.ToDecimal(AddNumericValue(totalOutstandingInvoice, outstandingSalesInvoice));
                        }

                        debtorRow[GetDebtorInvoiceTableColName(mergeColName, debtorInvoiceIndex)] = invoiceRow[mergeColName];
                    }
                    else if (mergeColName == "RunningBal")
                    {
                        debtorRow[GetDebtorInvoiceTableColName(mergeColName, debtorInvoiceIndex)] = totalOutstandingInvoice;
                    }
                }

                agedOverdue += GetAgedOverdue(invoiceRow);

                debtorRow.EndEdit();

                invoiceRowCounter++;
                debtorInvoiceIndex++;
            }

            foreach (var debtorInvoicesToEdit in debtorRowListForInvoices)
            {
                debtorInvoicesToEdit.BeginEdit();

                for (int i = reportDataColumnStartIndex; i <= invoiceTableColumnStartIndex - 1; i++)
                    debtorInvoicesToEdit[i] = contactRow[i];

                debtorInvoicesToEdit["StatementDate"] = mReportEndDate;
                debtorInvoicesToEdit["TotalOutstandingInvoice"] = totalOutstandingInvoice;
                debtorInvoicesToEdit["AgedOverdue"] = agedOverdue;

                // For the report debtor statment enhancement,add the statement start date.
                if(mReportId == 1002)
                        debtorInvoicesToEdit["StatementStartDate"] = mReportStartDate;

                debtorInvoicesToEdit.EndEdit();
            }
        }

        private decimal GetAgedOverdue(DataRow invoice)
        {
            decimal result;
            result = (decimal)0;

            result = Conversions.ToDecimal(Operators.AddObject(result, NotNullValue(invoice["aged1"], 0)));
            result = Conversions.ToDecimal(Operators.AddObject(result, NotNullValue(invoice["aged2"], 0)));
            result = Conversions.ToDecimal(Operators.AddObject(result, NotNullValue(invoice["aged3"], 0)));
            result = Conversions.ToDecimal(Operators.AddObject(result, NotNullValue(invoice["aged4"], 0)));
            result = Conversions.ToDecimal(Operators.AddObject(result, NotNullValue(invoice["aged5"], 0)));

            return result;
        }

        private object AddNumericValue(object data1, object data2)
        {
            if (Information.IsDBNull(data1))
            {
                return data2;
            }

            if (Information.IsDBNull(data2))
            {
                return data1;
            }

            return Operators.AddObject(data1, data2);
        }

        private object NotNullValue(object value, object defaultValue)
        {
            if (Information.IsDBNull(value))
            {
                return defaultValue;
            }

            return value;
        }

        private void grdTemplate_DoubleClick(object sender, EventArgs e)
        {
            var pt = grdTemplate.PointToClient(Control.MousePosition);
            if (grdTemplate.RowPositionFromPoint(pt.X, pt.Y) > -1 && (grdTemplate.ColumnFromPoint(pt.X, pt.Y) != null))
            {
                ctrlWizard.NextButton.PerformClick();
            }
        }
    }
}

using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Dock;
using Janus.Windows.GridEX.EditControls;
using MYOB.CSSInterface;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Renladex.VPM.Client.UIHelperClasses;
namespace Renladex.VPM.Client.ClientFrameWork
{
    public partial class frmFind : frmBase, ICSSDisplayMainArea, ICSSDisplayModalForm, ICSSAlternativeHelpName, ICSSMainTabChange
    {
        private void GridEX1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int iFirstColumnIndex=0;
            int iLastColumnIndex=0;
            if (GridEX1.RowCount > 0)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    //this if statement is added to work with adding new Preferences, rather than simply the 
                    //return on the clients screen closing the entire dialog
                    if (GridEX1.SelectedItems[0].RowType == RowType.NewRecord)
                    {
                        int iLowestPosition = GridEX1.RootTable.Columns[0].Position;
                        for (int i = 0; i <= GridEX1.RootTable.Columns.Count - 1; i++)
                        {
                            //get the lowest and highest position in the grid
                            if (GridEX1.RootTable.Columns[i].Visible)
                            {
                                if (iLowestPosition > GridEX1.RootTable.Columns[i].Position)
                                {
                                    iLowestPosition = GridEX1.RootTable.Columns[i].Position;
                                    iFirstColumnIndex = i;
                                }
                                if (GridEX1.RootTable.Columns[i].Position > iLastColumnIndex)
                                    iLastColumnIndex = GridEX1.RootTable.Columns[i].Position;
                            }
                        }


                        if (GridEX1.CurrentColumn != null)
                        {
                            if (e.KeyCode == Keys.Return)
                            {
                                GridEX1.MoveFirst();
                                GridEX1.CurrentColumn = GridEX1.RootTable.Columns[iFirstColumnIndex];
                                e.Handled = true;
                            }
                            else
                            {
                                //if the cursor is at the last cell (new record), update the grid and set focus to the first cell in the grid
                                if (GridEX1.CurrentColumn.Position == iLastColumnIndex)
                                {
                                    GridEX1.MoveToNewRecord();
                                    GridEX1.CurrentColumn = GridEX1.RootTable.Columns[iFirstColumnIndex];
                                    e.Handled = true;
                                }
                                else if(e.KeyCode == Keys.Tab)                                    
                                {
                                    _isTabkeyDown = true;
                                    //when the cursor is in the client preference dialog, after filling the client code, tabbing to the
                                    //name field takes the cursor to the Type drop-down first(due to auto lookup fill).
                                    //therefore pass this flag to lookup form to get the focus set properly.
                                    
                                }
                            }
                        }

                        return;
                    }
                }

                if (e.KeyCode == Keys.Return)
                {
                    if (IsModal)
                    {
                        Cancelled = false;
                        // Ticket #23107 - Preserve order in which grid rows are sorted in when re-opening this screen.
                        // We do this by not reloading the data by calling DoSearch() here.
                        CloseForm(null, null);
                    }
                    else
                    {
                        OpenDetails();
                    }
                }
            }
        }

        // JOB 15788 - Preview - Refactor the Preview size behaviour
        private void PreviewResult()
        {

            if (ctlPreview != null)
            {
                ctlPreview.ClearDisplay();
            }

            if (!_PreviewRequired | pnlPreview.Visible == false) // _PreviewRequired once set TRUE, poling every activity change is irrelavent
                return;

            // ticket #17977 - Preview - error if no record is selected
            int Id = 0;
            if (GridEX1.SelectedItems.Count > 0)
            {
                try
                {
                    Id = Conversions.ToInteger(GridEX1.GetValue("ID"));
                }
                catch (Exception ex)
                {
                    // sometimes the Find window is still finishing loading when this method is called.
                    MYOB.Central.Common.AppServices.Logger.Instance.Error("frmFind.PreviewResult", ex as System.Exception);

                }

                if (Id <= 0)
                    return;
            }

            switch (_FindType)
            {
                case MYOB.Central.Common.Enums.eFindType.Assignments:
                    ctlPreview.Details = MYOB.Central.WS.WebServices.Core.PreviewAssignment(LocalSettings.ConnectionStringKey, Id);
                    ctlPreview.SetDisplay(false);
                    break;
                case MYOB.Central.Common.Enums.eFindType.Clients:

                    try
                    {
                        int ContactsId = MYOB.Central.WS.WebServices.Client.GetContactId(LocalSettings.ConnectionStringKey, Id);
                        ctlPreview.Notes = MYOB.Central.WS.WebServices.Core.RetrieveNotesString(LocalSettings.ConnectionStringKey, 0, ContactsId);
                        ctlPreview.Associated = MYOB.Central.WS.WebServices.Client.RetrieveAssociatedString(LocalSettings.ConnectionStringKey, ContactsId, LocalSettings.EmployeeID, 0);
                        ctlPreview.Details = MYOB.Central.WS.WebServices.Core.PreviewClient(LocalSettings.ConnectionStringKey,Id );

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                        break;
                    }

                    try
                    {
                        ctlPreview.Email = UIHelperClass.NZ(GridEX1.GetValue("Email"), "").ToString();
                    }
                    catch (Exception ex)
                    {
                        ctlPreview.Email = "";
                    };

                    ctlPreview.SetDisplay(true);

                    break;
                case MYOB.Central.Common.Enums.eFindType.Contacts:
                    try
                    {
                        ctlPreview.Notes = MYOB.Central.WS.WebServices.Core.RetrieveNotesString(LocalSettings.ConnectionStringKey, 0, Id);
                        ctlPreview.Associated = MYOB.Central.WS.WebServices.Client.RetrieveAssociatedString(LocalSettings.ConnectionStringKey, Id, LocalSettings.EmployeeID, 0);
                        ctlPreview.Details = MYOB.Central.WS.WebServices.Core.PreviewContact(LocalSettings.ConnectionStringKey, Id);

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                        break;
                    }

                    try
                    {
                        ctlPreview.Email = UIHelperClass.NZ(GridEX1.GetValue("Email"), "").ToString();
                    }
                    catch (Exception ex)
                    {
                        ctlPreview.Email = "";
                    };

                    ctlPreview.SetDisplay(true);
                    break;
                case MYOB.Central.Common.Enums.eFindType.Employees:
                case MYOB.Central.Common.Enums.eFindType.EmployeeFilteredOnPreferences:

                    ctlPreview.Details = MYOB.Central.WS.WebServices.Core.PreviewEmployee(LocalSettings.ConnectionStringKey, Id);
                    ctlPreview.SetDisplay(false);
                    break;
                case MYOB.Central.Common.Enums.eFindType.Suppliers:
                    ctlPreview.Details = MYOB.Central.WS.WebServices.Core.PreviewSupplier(LocalSettings.ConnectionStringKey, Id);
                    ctlPreview.SetDisplay(false);
                    break;
            }
        }

        private void DocumentLinkUpdated(object Sender)
        {
        }
        public MYOB.CSSInterface.PropertyBag Display()
        {
            this.ControlBox = false;

            Cancelled = true;
            IsModal = true;

            if (_FindType == MYOB.Central.Common.Enums.eFindType.Assignments)
            {
                GridEX1.RootTable.Columns["Name"].ColumnType = ColumnType.Text;
            }
            SetModalSize();
            FormatScreenModal();


            if (Conversions.ToBoolean(Strings.Len(Strings.Trim(_SearchString)) > 0))
            {
                Search();
            }

            if (_SuppressShowDialog == false)
            {
                ShowDialog();
            }


            int itmp;

            if (Conversions.ToBoolean((Cancelled | (GridEX1.Row < 0)) & (_SuppressShowDialog == false)))
            {
                itmp = -1;
            }
            else
            {
                itmp = Conversions.ToInteger(GridEX1.GetValue("ID"));
            }
            MYOB.CSSInterface.PropertyBag B = new MYOB.CSSInterface.PropertyBag();
            switch (_FindType)
            {
                case MYOB.Central.Common.Enums.eFindType.Assignments:
                case MYOB.Central.Common.Enums.eFindType.Employees:
                case MYOB.Central.Common.Enums.eFindType.EmployeeFilteredOnPreferences:
                case MYOB.Central.Common.Enums.eFindType.Positions:
                case MYOB.Central.Common.Enums.eFindType.PositionsWithNotification:
                case MYOB.Central.Common.Enums.eFindType.Activity:
                case MYOB.Central.Common.Enums.eFindType.Event:
                case MYOB.Central.Common.Enums.eFindType.Preferences:
                case MYOB.Central.Common.Enums.eFindType.StateList:
                case MYOB.Central.Common.Enums.eFindType.Countries:
                case MYOB.Central.Common.Enums.eFindType.Offices: case MYOB.Central.Common.Enums.eFindType.Departments: case MYOB.Central.Common.Enums.eFindType.Companies: case MYOB.Central.Common.Enums.eFindType.Centres:
                    B.Add("Id", itmp);
                    B.Add("Code", GridEX1.GetValue("Code"));
                    B.Add("Name", GridEX1.GetValue("Name"));
                    B.Add("SecondId", itmp);
                    try { B.Add("EmployeeId", GridEX1.GetValue("EmployeeId")); }
                    catch (Exception ex) { B.Add("EmployeeId", 0); };
                    break;

                case MYOB.Central.Common.Enums.eFindType.Contacts:
                case MYOB.Central.Common.Enums.eFindType.PlacementEmployee:
                case MYOB.Central.Common.Enums.eFindType.PayRuns:
                case MYOB.Central.Common.Enums.eFindType.EmployeeCategories: case MYOB.Central.Common.Enums.eFindType.SecurityGroups:
                    B.Add("Id", itmp);
                    B.Add("Code", "");
                    B.Add("Name", GridEX1.GetValue("Name"));
                    B.Add("SecondId", 0);
                    break;

                case MYOB.Central.Common.Enums.eFindType.Clients:
                case MYOB.Central.Common.Enums.eFindType.Suppliers:
                    B.Add("Id", itmp);
                    B.Add("Code", GridEX1.GetValue("Code"));
                    B.Add("Name", GridEX1.GetValue("Name"));
                    B.Add("SecondId", GridEX1.GetValue("ClientId"));
                    break;

                case MYOB.Central.Common.Enums.eFindType.ActivityAttachment:
                case MYOB.Central.Common.Enums.eFindType.Page_Categories:
                    B.Add("Id", itmp);
                    B.Add("Code", "");
                    B.Add("Name", GridEX1.GetValue("Description"));
                    B.Add("SecondId", 0);
                    break;
            }

            if (!Cancelled)
            {
                int[] checkedIds = null;
                int checkedCount = 0;
                foreach (GridEXRow checkedRow in GridEX1.GetCheckedRows())
                {
                    Array.Resize(ref checkedIds, checkedCount + 1);
                    checkedIds[checkedCount] = Conversions.ToInteger(checkedRow.Cells["Id"].Value);
                    checkedCount++;
                }
                if (checkedIds != null)
                {
                    B.Add("CheckedIds", checkedIds);
                }
            }
            CloseForm(null, null);
            return B;
        }

        private void OnExportToExcelClicked(object sender, SideBarEventArgs e)
        {
            string caption = string.Empty;
            switch (_FindType)
            {
                case MYOB.Central.Common.Enums.eFindType.Clients:
                case MYOB.Central.Common.Enums.eFindType.Caselist:
                case MYOB.Central.Common.Enums.eFindType.Contacts:
                case MYOB.Central.Common.Enums.eFindType.Suppliers:
                    caption = "[Client] [Lists] [Export to Excel]";
                    break;
                case MYOB.Central.Common.Enums.eFindType.Assignments:
                    caption = "[Assignment] [Lists] [Export to Excel]";
                    break;
                case MYOB.Central.Common.Enums.eFindType.Employees:
                case MYOB.Central.Common.Enums.eFindType.EmployeeFilteredOnPreferences:
                    caption = "[Employee] [Export to Excel]";
                    break;
            }
            
            // #784323 Additional Exporting details in security class Export to Excel
            bool hasPermission = false;
            if (string.IsNullOrEmpty(caption) || Security.SecForm(caption))
            {
                // non VP window or has VP security named Export to Excel
                hasPermission = true;
            }
            if (hasPermission)
            {
                if (GridEX1.RecordCount > 0)
                {
                    DocumentCreation.ExportToExcel(GridEX1, "", new string[] { "" });
                }
            }
            else
            {
                string ErrorMessage = LocalSettings.VPMRSForms.GetString("frmFind.ExportToExcel.Message");
                string ErrorCaption = LocalSettings.VPMRSForms.GetString("frmFind.ExportToExcel.Caption");

                MYOB.Central.Common.AppServices.MessageService.ShowWarning(ErrorMessage, ErrorCaption);
            }
        }

        private void OnRefreshClicked(object sender, SideBarEventArgs e)
        {
            switch (_FindType)
            {
                case MYOB.Central.Common.Enums.eFindType.Assignments:
                case MYOB.Central.Common.Enums.eFindType.Employees:
                case MYOB.Central.Common.Enums.eFindType.EmployeeFilteredOnPreferences:
                    if (txtSearchFor.Text != string.Empty || GridEX1.RowCount != 0)
                        DoSearch();
                    break;
                case MYOB.Central.Common.Enums.eFindType.Clients:
                    this.SetupSearchBoxForFindClients();
                    if (!this.optName.Checked)
                    {
                        this.txtSearchFor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                    }
                    _isGetAllRows = true;
                    DoSearch();
                    break;
                case MYOB.Central.Common.Enums.eFindType.Caselist:
                case MYOB.Central.Common.Enums.eFindType.Activity:
                case MYOB.Central.Common.Enums.eFindType.Suppliers:
                case MYOB.Central.Common.Enums.eFindType.Contacts:
                case MYOB.Central.Common.Enums.eFindType.Event:
                case MYOB.Central.Common.Enums.eFindType.ActivityAttachment:
                case MYOB.Central.Common.Enums.eFindType.Positions:
                case MYOB.Central.Common.Enums.eFindType.PositionsWithNotification:
                case MYOB.Central.Common.Enums.eFindType.Roles:
                case MYOB.Central.Common.Enums.eFindType.PayRuns:
                default:
                    _isGetAllRows = true;
                    DoSearch();
                    break;

            }




        }
    }
}

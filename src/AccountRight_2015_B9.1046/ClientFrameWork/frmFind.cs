using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MYOB.Central.Common;
using MYOB.Central.WS;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;
using Crownwood.DotNetMagic.Menus;
 
namespace Renladex.VPM.Client.ClientFrameWork
{
    public partial class frmFind : Renladex.VPM.Client.UIHelperClasses.frmBase, MYOB.CSSInterface.ICSSDisplayMainArea, MYOB.CSSInterface.ICSSDisplayModalForm, MYOB.CSSInterface.ICSSAlternativeHelpName, MYOB.CSSInterface.ICSSMainTabChange
    {
        private void GridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bool reversecontext;

            System.Drawing.Point gp = GridEX1.PointToClient(System.Windows.Forms.Control.MousePosition);
            reversecontext = false;
            if (GridEX1.RowPositionFromPoint(gp.X, gp.Y) < 0 || GridEX1.ColumnFromPoint(gp.X, gp.Y) == null)
            {
                reversecontext = true;
            }
            else
            {
                if (Operators.CompareString(GridEX1.ColumnFromPoint(gp.X, gp.Y).Key, "selected", false) == 0)
                {
                    reversecontext = true;
                }
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Right && _FindType != MYOB.Central.Common.Enums.eFindType.PayRun)
            {
                // Display the Context Menu at the X/Y coordinates of the mouse cursor
                System.Windows.Forms.Control theControl = (Control)sender;
                MenuCommand command, command1;
                MenuCommand chooserCommand = new MenuCommand(LocalSettings.VPMRSForms.GetString("Global.FieldChooser"));
                command = new MenuCommand(LocalSettings.VPMRSForms.GetString("frmFind.ContextMenu.CopyName"));
                command1 = new MenuCommand(LocalSettings.VPMRSForms.GetString("frmFind.ContextMenu.CopyNameAddress"));
                MenuCommand PreviewGridRow = null;
                PopupMenu popup = new PopupMenu();
                MenuCommand result;
                string Copyname;
                if (reversecontext)
                {
                    popup.MenuCommands.AddRange(new MenuCommand[] { chooserCommand });
                }
                else
                {
                    if (_FindType != MYOB.Central.Common.Enums.eFindType.Salary & PreviewVisible)
                        PreviewResult();
                    if (!IsModal)
                    {
                        PreviewGridRow = new MenuCommand();
                        if (_FindType != MYOB.Central.Common.Enums.eFindType.Salary & !PreviewVisible)
                            PreviewGridRow.Text = LocalSettings.VPMRSForms.GetString("Global.ShowPreviewPanel");
                        else if (_FindType != MYOB.Central.Common.Enums.eFindType.Salary & PreviewVisible)
                            PreviewGridRow.Text = LocalSettings.VPMRSForms.GetString("Global.HidePreviewPanel");
                        if (_FindType == MYOB.Central.Common.Enums.eFindType.Salary | _FindType == MYOB.Central.Common.Enums.eFindType.Timesheet | _FindType == MYOB.Central.Common.Enums.eFindType.Direct | _FindType == MYOB.Central.Common.Enums.eFindType.UserDefinedOptions)
                            PreviewGridRow.Visible = false;
                    }
                    switch (_FindType)
                    {
                        case MYOB.Central.Common.Enums.eFindType.Client:
                        case MYOB.Central.Common.Enums.eFindType.Project:
                        case MYOB.Central.Common.Enums.eFindType.Direct:
                            if (!IsModal)
                                popup.MenuCommands.AddRange(new MenuCommand[] { chooserCommand, PreviewGridRow, command, command1 });
                            else
                                popup.MenuCommands.AddRange(new MenuCommand[] { chooserCommand, command, command1 });
                            break;
                        default:
                            if (!IsModal)
                                popup.MenuCommands.AddRange(new MenuCommand[] { chooserCommand, PreviewGridRow, command });
                            else
                                popup.MenuCommands.AddRange(new MenuCommand[] { chooserCommand, command });
                            break;
                    }
                }

                // Generate the context menu base on screen coordination instead of control coordination.
                result = popup.TrackPopup(theControl.PointToScreen(new Point(e.X, e.Y)));
                if (!(result == null))
                {
                    if (result == chooserCommand)
                    {
                        GridEX1.ShowFieldChooser(this);
                    }
                    if (result == command & GridEX1.Row > -1)
                    {
                        switch (_FindType)
                        {
                            case MYOB.Central.Common.Enums.eFindType.Client:
                            case MYOB.Central.Common.Enums.eFindType.Project:
                            case MYOB.Central.Common.Enums.eFindType.Direct:
                                if (Strings.StrComp(RegionInfo.CurrentRegion.ThreeLetterISORegionName, "GBR", CompareMethod.Text)== 0)
                                {
                                    Copyname = GridEX1.GetValue("MailingName").ToString();
                                    if (Copyname.Trim().Length > 0)
                                    {
                                        Clipboard.SetDataObject(Copyname, true);
                                    }
                                    else
                                    {
                                        Clipboard.SetDataObject(GridEX1.GetValue("CopyName"), true);
                                    }
                                }
                                else
                                {
                                    Clipboard.SetDataObject(GridEX1.GetValue("CopyName"), true);
                                }
                                break;
                            default:
                                if (Strings.StrComp(RegionInfo.CurrentRegion.ThreeLetterISORegionName, "GBR", CompareMethod.Text)== 0)
                                {
                                    string Name = GridEX1.GetValue("MailingName").ToString();
                                    if (Name.Trim().Length > 0)
                                    {
                                        Clipboard.SetDataObject(Name, true);
                                    }
                                    else
                                    {
                                        Clipboard.SetDataObject(GridEX1.GetValue("Name"), true);
                                    }
                                }
                                else
                                {
                                    Clipboard.SetDataObject(GridEX1.GetValue("Name"), true);
                                }
                                break;
                        }
                    }
                    if (result == command1 & GridEX1.Row > -1)
                    {
                        string addressText = GetAddressText();
                        if (addressText != null)
                            Clipboard.SetDataObject(addressText, true);
                    }
                    if (result == PreviewGridRow)
                    {
                        if (_FindType != MYOB.Central.Common.Enums.eFindType.Salary & !PreviewVisible)
                        {
                            PreviewVisible = true;
                            GridEX1.Height = PreviewHeight;
                            pnlPreview.Visible = PreviewVisible;
                            PreviewResult();
                        }
                        else if (_FindType != MYOB.Central.Common.Enums.eFindType.Salary & PreviewVisible)
                        {
                            PreviewVisible = false;
                            PreviewHeight = GridEX1.Height;
                            GridEX1.Height = pnlMain.Height;
                            pnlPreview.Visible = PreviewVisible;
                        }
                    }
                }
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                PreviewResult();
            }

        }

        private void GridEX1_RowCountChanged(object sender, System.EventArgs e)
        {
            if (GridEX1.RowCount == 0)
            {
                btnOK.Enabled = false;
            }
            else
            {
                btnOK.Enabled = true;
            }
        }

        private void btnGo_Click(object sender, System.EventArgs e)
        {
            if (_FindType == MYOB.Central.Common.Enums.eFindType.Client | _FindType == MYOB.Central.Common.Enums.eFindType.Project | _FindType == MYOB.Central.Common.Enums.eFindType.Direct)
            {
                UpdateSearchDate();
            }
            _isGetAllRows = true;
            DoSearch();
        }

        private void PrepareThirdPartyApp(object Sender, SideBarEventArgs e)
        {
            Array applicationsArray;

            applicationsArray = (Array)((SideBarItem)((Janus.Windows.ExplorerBar.ItemEventArgs)e.EventArgs).Item.Tag).Tag;
            if (applicationsArray != null)
            {
                // In the Array, 0-App Name, 1-Action, 2-Path Key Name
                if (Operators.CompareString(applicationsArray.GetValue(1).ToString().Trim(), "", false) > 0)
                {
                    if (GridEX1.Row > -1)
                    {
                        UIHelperClass.LaunchThirdParty(applicationsArray.GetValue(0).ToString(), applicationsArray.GetValue(1).ToString(), Conversions.ToInteger(GridEX1.GetValue("ClientId")));
                    }
                    else
                    {
                        MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmFindClientSelected"), LocalSettings.VPMRSErrors.GetString("GenericError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    UIHelperClass.LaunchThirdParty(applicationsArray.GetValue(0).ToString(), "", 0);
                }
            }
        }

        private void UpdateData(object Sender, System.EventArgs e)
        {
            _isGetAllRows = true;
            DoSearch();
        }

        private void PrepareLaunchApp(object Sender, SideBarEventArgs e)
        {
            if (GridEX1.Row > -1)
            {
                // Get the app name from the item
                string appName = ((Janus.Windows.ExplorerBar.ItemEventArgs)e.EventArgs).Item.Text;
                if (Operators.CompareString(appName, LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.VAP"), false) == 0)
                {
                    UIHelperClass.LaunchApp(((Janus.Windows.ExplorerBar.ItemEventArgs)e.EventArgs).Item.Text, GridEX1.GetValue("Code").ToString(), modEnums.MYOBApp.VAP);
                }
                else if (Operators.CompareString(appName, LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.TrustAccounts"), false) == 0)
                {
                    UIHelperClass.LaunchApp(((Janus.Windows.ExplorerBar.ItemEventArgs)e.EventArgs).Item.Text, GridEX1.GetValue("Code").ToString(), modEnums.MYOBApp.TrustAccounting);
                }
                else if (Operators.CompareString(appName, LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.PerTax"), false) == 0)
                {
                    UIHelperClass.LaunchApp(((Janus.Windows.ExplorerBar.ItemEventArgs)e.EventArgs).Item.Text, GridEX1.GetValue("Code").ToString(), modEnums.MYOBApp.PerTax);
                }
                else if (Operators.CompareString(appName, LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.Taxpack"), false) == 0)
                {
                    UIHelperClass.LaunchApp(((Janus.Windows.ExplorerBar.ItemEventArgs)e.EventArgs).Item.Text, GridEX1.GetValue("Code").ToString(), modEnums.MYOBApp.Taxpack);
                }
                else if (Operators.CompareString(appName, LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.Compad"), false) == 0)
                {
                    UIHelperClass.LaunchApp(((Janus.Windows.ExplorerBar.ItemEventArgs)e.EventArgs).Item.Text, GridEX1.GetValue("Code").ToString(), modEnums.MYOBApp.Compad);
                }
                else if (Operators.CompareString(appName, LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.CorTAX"), false) == 0)
                {
                    UIHelperClass.LaunchApp(((Janus.Windows.ExplorerBar.ItemEventArgs)e.EventArgs).Item.Text, GridEX1.GetValue("Code").ToString(), modEnums.MYOBApp.CorTAX);
                }
                else if (Operators.CompareString(appName, LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.SecTAX"), false) == 0)
                {
                    UIHelperClass.LaunchApp(((Janus.Windows.ExplorerBar.ItemEventArgs)e.EventArgs).Item.Text, GridEX1.GetValue("Code").ToString(), modEnums.MYOBApp.SecTAX);
                }
                else
                {
                    UIHelperClass.LaunchApp(((Janus.Windows.ExplorerBar.ItemEventArgs)e.EventArgs).Item.Text, GridEX1.GetValue("Code").ToString());
                }
            }
            else
            {
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmFindClientSelected"), LocalSettings.VPMRSErrors.GetString("GenericError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private string GetAddressText()
        {
            int ID = default(int);
            string[] AddressParts;
            string Text;
            System.Data.DataTable dt;
            string FourLetterCountry;

            string CopyName = string.Empty;

            Text = string.Empty;
            AddressParts = new string[7] { "", "", "", "", "", "", "" };
            string Sep = string.Empty;

            if (GridEX1.SelectedItems.Count > 0)
            {
                try
                {
                    switch (_FindType)
                    {
                        case MYOB.Central.Common.Enums.eFindType.Project:
                            ID = Conversions.ToInteger(GridEX1.GetValue("ID"));
                            break;
                        case MYOB.Central.Common.Enums.eFindType.Client:
                        case MYOB.Central.Common.Enums.eFindType.Direct:
                            ID = Conversions.ToInteger(GridEX1.GetValue("ClientID"));
                            break;
                        default:
                            ID = 0;
                            break;
                    }
                    switch (_FindType)
                    {
                        case MYOB.Central.Common.Enums.eFindType.Client:
                        case MYOB.Central.Common.Enums.eFindType.Project:
                        case MYOB.Central.Common.Enums.eFindType.Direct:
                            CopyName = GridEX1.GetValue("CopyName").ToString();
                            break;
                        default:
                            CopyName = GridEX1.GetValue("Name").ToString();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    MYOB.Central.Common.AppServices.Logger.Instance.Error("frmFind.GetAddressText", ex);
                }
                if (ID <= 0)
                    return null;
            }

            try
            {
                if (Strings.StrComp(RegionInfo.CurrentRegion.ThreeLetterISORegionName, "GBR", CompareMethod.Text)== 0)
                {
                    string Name = GridEX1.GetValue("MailingName").ToString();
                    if (Name.Trim().Length > 0)
                    {
                        CopyName = Name;
                    }
                }

                dt = WebServices.Core.GetAddress(LocalSettings.ConnectionStringKey, ID).Tables[0];

                FourLetterCountry = RegionInfo.CurrentRegion.ThreeLetterISORegionName;

                if (dt.Rows.Count > 0)
                {
                    AddressParts[0] = UIHelperClass.NZ(dt.Rows[0]["AddressLine1"], "").ToString();
                    AddressParts[1] = UIHelperClass.NZ(dt.Rows[0]["AddressLine2"], "").ToString();
                    AddressParts[2] = UIHelperClass.NZ(dt.Rows[0]["AddressLine3"], "").ToString();
                    AddressParts[3] = UIHelperClass.NZ(dt.Rows[0]["Town"], "").ToString();
                    AddressParts[4] = UIHelperClass.NZ(dt.Rows[0]["County"], "").ToString();
                    AddressParts[5] = UIHelperClass.NZ(dt.Rows[0]["PostCode"], "").ToString();
                    AddressParts[6] = UIHelperClass.NZ(dt.Rows[0]["Country"], "").ToString();

                    Sep = "\r\n";

                    Text = CopyName;
                    int i = 0;

                    do
                    {
                        if (AddressParts[i].Length > 0)
                        {
                            Text = Text + Sep + AddressParts[i];
                        }
                        if (i == 3 | i == 4)
                        {
                            Sep = "  ";
                        }
                        else
                        {
                            Sep = "\r\n";
                        }
                        i += 1;
                    } while (i <= 6);

                    if (Text.Length > 0)
                    {
                        Text += "\r\n";
                    }
                }
                else
                {
                    Text = CopyName + "\r\n";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmFind.CopyNameAddress.Error.Message"), LocalSettings.VPMRSErrors.GetString("frmFind.CopyNameAddress.Error.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            return Text;
        }

        private void UpdateGridFields()
        {
            string sKey;

            sKey = "MyFindFields" + _FindType.ToString();
            UIHelperClass.SaveGridLayout(sKey, GridEX1);
        }

        private void UpdatePreviewSettings()
        {
            PreviewHeight = GridEX1.Height;
            var w = new System.IO.StringWriter();
            var x = new System.Xml.XmlTextWriter(w);

            try
            {
                x.WriteStartDocument();
                x.WriteStartElement("PreviewSettings");

                x.WriteAttributeString("Height", PreviewHeight.ToString());
                x.WriteAttributeString("Visible", PreviewVisible.ToString());
                x.WriteAttributeString("HideWhenOneItem", chkHide.Checked.ToString());
                x.WriteAttributeString("SearchAnyPart", chkSearchAnyPart.Checked.ToString());
                x.WriteAttributeString("IncludeInactive", chkIncludeInactive.Checked.ToString());
                x.WriteAttributeString("IncludeClosedAssign", chkIncludeClosedAssign.Checked.ToString());
                x.WriteEndElement();
                x.WriteEndDocument();
                x.Flush();

                string Doc = w.ToString();
                EmployeeCache.EmployeeCacheWrite(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, "FindPreview", Doc);
            }
            catch (Exception ex)
            {
                MYOB.Central.Common.AppServices.Logger.Instance.Error("frmFind.UpdatePreviewSettings", ex);
            }
        }

        private bool IsAllowRowFiltering()
        {
            bool isAllowRowFiltering = false;
            int tempBool;
            if (_FindType != MYOB.Central.Common.Enums.eFindType.Timesheet & _FindType != MYOB.Central.Common.Enums.eFindType.UserDefinedOptions & _FindType != MYOB.Central.Common.Enums.eFindType.Salary & _FindType != MYOB.Central.Common.Enums.eFindType.StatutoryReport & _FindType != MYOB.Central.Common.Enums.eFindType.Superannuation & _FindType != MYOB.Central.Common.Enums.eFindType.Tax & _FindType != MYOB.Central.Common.Enums.eFindType.Leave & _FindType != MYOB.Central.Common.Enums.eFindType.OutstandingCheque & _FindType != MYOB.Central.Common.Enums.eFindType.ProductInventory & _FindType != MYOB.Central.Common.Enums.eFindType.ServiceItem)
            {
                tempBool = 0;
            }
            else
            {
                tempBool = 1;
            }
            isAllowRowFiltering = Conversions.ToBoolean(tempBool);

            return isAllowRowFiltering;
        }
    }
}

using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Janus.Windows.GridEX;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork;
using static Microsoft.VisualBasic.CompilerServices.Conversions;
using static Microsoft.VisualBasic.CompilerServices.Operators;
using static Microsoft.VisualBasic.CompilerServices.ProjectData;
using static Renladex.VPM.Client.UIHelperClasses.HelpFunctions;
using static Renladex.VPM.Client.UIHelperClasses.LocalSettings;
using static Renladex.VPM.Client.UIHelperClasses.UIHelperClass;

namespace Renladex.VPM.Client.ClientFrameWork
{
    public class frmStationed : UIHelperClasses.frmBase
    {
        #region  Windows Form Designer Generated Code

        // Required by the Windows Form Designer.
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("grdStationed")]
        private Janus.Windows.GridEX.GridEX _grdStationed;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        internal virtual Janus.Windows.GridEX.GridEX grdStationed
        {
            get => _grdStationed;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyPressEventHandler _grdStationed_KeyPress = grdStationed_KeyPress;
                CancelEventHandler _grdStationed_AddingRecord = grdStationed_AddingRecord;
                ColumnActionEventHandler _grdStationed_ColumnButtonClick = grdStationed_ColumnButtonClick;
                UpdatingCellEventHandler _grdStationed_UpdatingCell = grdStationed_UpdatingCell;
                CancelEventHandler _grdStationed_DeletingRecords = grdStationed_DeletingRecords;
                CancelEventHandler _grdStationed_UpdatingRecord = grdStationed_UpdatingRecord;
                if (_grdStationed != null)
                {
                    _grdStationed.KeyPress -= _grdStationed_KeyPress;
                    _grdStationed.AddingRecord -= _grdStationed_AddingRecord;
                    _grdStationed.ColumnButtonClick -= _grdStationed_ColumnButtonClick;
                    _grdStationed.UpdatingCell -= _grdStationed_UpdatingCell;
                    _grdStationed.DeletingRecords -= _grdStationed_DeletingRecords;
                    _grdStationed.UpdatingRecord -= _grdStationed_UpdatingRecord;
                }

                _grdStationed = value;
                if (_grdStationed != null)
                {
                    _grdStationed.KeyPress += _grdStationed_KeyPress;
                    _grdStationed.AddingRecord += _grdStationed_AddingRecord;
                    _grdStationed.ColumnButtonClick += _grdStationed_ColumnButtonClick;
                    _grdStationed.UpdatingCell += _grdStationed_UpdatingCell;
                    _grdStationed.DeletingRecords += _grdStationed_DeletingRecords;
                    _grdStationed.UpdatingRecord += _grdStationed_UpdatingRecord;
                }
            }
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            grdStationed = new Janus.Windows.GridEX.GridEX();
            ((ISupportInitialize)grdStationed).BeginInit();
            SuspendLayout();
            // 
            // grdStationed
            // 
            grdStationed.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            grdStationed.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            grdStationed.AlternatingColors = true;
            grdStationed.AlternatingRowFormatStyle.BackColor = Color.LightGoldenrodYellow;
            grdStationed.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grdStationed.AutomaticSort = false;
            grdStationed.ColumnAutoResize = true;
            grdStationed.Cursor = Cursors.Default;
            grdStationed.GroupByBoxVisible = false;
            grdStationed.Location = new Point(8, 8);
            grdStationed.Name = "grdStationed";
            grdStationed.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            grdStationed.Size = new Size(608, 344);
            grdStationed.TabIndex = 1;
            grdStationed.TabKeyBehavior = TabKeyBehavior.ControlNavigation;
            grdStationed.UpdateMode = UpdateMode.CellUpdate;
            // 
            // frmStationed
            // 
            AutoScaleBaseSize = new Size(5, 13);
            BackColor = Color.White;
            ClientSize = new Size(624, 368);
            Controls.Add(grdStationed);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmStationed";
            ShowInTaskbar = false;
            Text = "frmStationed";
            ((ISupportInitialize)grdStationed).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DataTable dtStationed;
        private DataTable Stationed
        {
            get
            {
                var stationedRet = dtStationed;
                return stationedRet;
            }

            set => dtStationed = value;
        }

        private int intOfficeId;
        private string strOfficeName;
        private int intDeptId;
        private string strDeptName;
        private int intCatId;
        private string strCatName;
        private int intCentreId;
        private string strCentreName;
        private int intCompanyId;
        private string strCompanyName;

        protected internal int CategoryId
        {
            get
            {
                if (grdStationed.RowCount > 0)
                {
                    if (grdStationed.GetRow() != null)
                    {
                        return ToInteger(grdStationed.GetRow().Cells["CategoryId"].Value);
                    }

                    return 0;
                }

                return 0;
            }
        }

        public frmStationed(params object[] Params)
        {
            dtStationed = new DataTable();

            // This call is required by the Windows Form Designer.
            InitializeComponent();
            intOfficeId = ToInteger(Params[0]);
            strOfficeName = Params[1].ToString();
            intDeptId = ToInteger(Params[2]);
            strDeptName = Params[3].ToString();
            intCatId = ToInteger(Params[4]);
            strCatName = Params[5].ToString();
            intCentreId = ToInteger(Params[6]);
            strCentreName = Params[7].ToString();
            intCompanyId = ToInteger(Params[8]);
            strCompanyName = Params[9].ToString();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                FormatScreen();
                InitGrid();
                DefineDataTables();
                LoadForm();
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            SaveGridLayout("WzdStationed", grdStationed);
        }

        public void GetStationedXml(XmlTextWriter xw)
        {
            // Populate Xml with Stationed records
            try
            {
                xw.WriteStartElement("StationedIds");
                foreach (DataRow dr in Stationed.Select())
                {
                    xw.WriteStartElement("Table");
                    DateTime tmpDate = DeNullToDate(dr["StartDate"]);
                    string theDate = tmpDate.Year.ToString() + "-" + tmpDate.Month + "-" + tmpDate.Day;
                    xw.WriteAttributeString("StartDate", theDate);
                    tmpDate = DeNullToDate(dr["EndDate"]);
                    theDate = tmpDate.Year.ToString() + "-" + tmpDate.Month + "-" + tmpDate.Day;
                    xw.WriteAttributeString("EndDate", theDate);
                    xw.WriteAttributeString("Company", Conversions.ToString(dr["CompanyId"]));
                    xw.WriteAttributeString("Office", Conversions.ToString(dr["OfficeId"]));
                    xw.WriteAttributeString("Dept", Conversions.ToString(dr["DepartmentId"]));
                    xw.WriteAttributeString("Centre", Conversions.ToString(dr["CentreId"]));
                    xw.WriteAttributeString("Category", Conversions.ToString(dr["CategoryId"]));
                    if (ToBoolean(NZ(dr["Primary"], "0")))
                    {
                        xw.WriteAttributeString("Primary", "1");
                    }
                    else
                    {
                        xw.WriteAttributeString("Primary", "0");
                    }

                    xw.WriteEndElement();
                }

                xw.WriteEndElement();
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly);
                ClearProjectError();
            }
        }

        private void FormatScreen()
        {
        }

        private void InitGrid()
        {
            var addedGridColumn = default(GridEXColumn);
            var grdStationedTable = new GridEXTable();
            grdStationed.RootTable = grdStationedTable;
            addedGridColumn = grdStationedTable.Columns.Add("StationedId");
            addedGridColumn.Key = "StationedId";
            addedGridColumn.Visible = false;
            addedGridColumn.Width = 0;
            addedGridColumn.AllowSize = false;
            addedGridColumn.DataMember = "StationedId";
            addedGridColumn.Selectable = false;
            addedGridColumn = null;
            addedGridColumn = grdStationedTable.Columns.Add("Start Date");
            addedGridColumn.Caption = LocalSettings.VPMRSForms.GetString("lblStartDate.Text");
            addedGridColumn.Key = "StartDate";
            addedGridColumn.EditType = EditType.CalendarDropDown;
            addedGridColumn.FormatString = "d";
            addedGridColumn.Visible = true;
            addedGridColumn.AllowSize = true;
            addedGridColumn.DataMember = "StartDate";
            addedGridColumn.Selectable = true;
            addedGridColumn = null;
            addedGridColumn = grdStationedTable.Columns.Add("End Date");
            addedGridColumn.Caption = LocalSettings.VPMRSForms.GetString("lblEndDate.Text");
            addedGridColumn.Key = "EndDate";
            addedGridColumn.EditType = EditType.CalendarDropDown;
            addedGridColumn.FormatString = "d";
            addedGridColumn.Visible = true;
            addedGridColumn.AllowSize = true;
            addedGridColumn.DataMember = "EndDate";
            addedGridColumn.Selectable = true;
            addedGridColumn = null;
            addedGridColumn = grdStationedTable.Columns.Add("CompanyId");
            addedGridColumn.Key = "CompanyId";
            addedGridColumn.Visible = false;
            addedGridColumn.Width = 0;
            addedGridColumn.AllowSize = false;
            addedGridColumn.DataMember = "CompanyId";
            addedGridColumn.Selectable = true;
            addedGridColumn = null;
            addedGridColumn = grdStationedTable.Columns.Add("Company");
            addedGridColumn.Key = "CompanyName";
            addedGridColumn.Caption = LocalSettings.VPMRSForms.GetString("Global.Company");
            addedGridColumn.EditType = EditType.NoEdit;
            addedGridColumn.ButtonStyle = Janus.Windows.GridEX.ButtonStyle.Ellipsis;
            addedGridColumn.Visible = true;
            addedGridColumn.AllowSize = true;
            addedGridColumn.DataMember = "CompanyName";
            addedGridColumn.Selectable = true;
            addedGridColumn = null;
            addedGridColumn = grdStationedTable.Columns.Add("OfficeId");
            addedGridColumn.Key = "OfficeId";
            addedGridColumn.Visible = false;
            addedGridColumn.Width = 0;
            addedGridColumn.AllowSize = false;
            addedGridColumn.DataMember = "OfficeId";
            addedGridColumn.Selectable = true;
            addedGridColumn = null;
            addedGridColumn = grdStationedTable.Columns.Add("Office");
            addedGridColumn.Key = "OfficeName";
            addedGridColumn.Caption = LocalSettings.VPMRSForms.GetString("Global.Office");
            addedGridColumn.EditType = EditType.NoEdit;
            addedGridColumn.ButtonStyle = Janus.Windows.GridEX.ButtonStyle.Ellipsis;
            addedGridColumn.Visible = true;
            addedGridColumn.AllowSize = true;
            addedGridColumn.DataMember = "OfficeName";
            addedGridColumn.Selectable = true;
            addedGridColumn = null;
            addedGridColumn = grdStationedTable.Columns.Add("DepartmentId");
            addedGridColumn.Key = "DepartmentId";
            addedGridColumn.Visible = false;
            addedGridColumn.Width = 0;
            addedGridColumn.AllowSize = false;
            addedGridColumn.DataMember = "DepartmentId";
            addedGridColumn.Selectable = true;
            addedGridColumn = null;
            addedGridColumn = grdStationedTable.Columns.Add("Department");
            addedGridColumn.Key = "DepartmentName";
            addedGridColumn.Caption = LocalSettings.VPMRSForms.GetString("Global.Department");
            addedGridColumn.EditType = EditType.NoEdit;
            addedGridColumn.ButtonStyle = Janus.Windows.GridEX.ButtonStyle.Ellipsis;
            addedGridColumn.Visible = true;
            addedGridColumn.AllowSize = true;
            addedGridColumn.DataMember = "DepartmentName";
            addedGridColumn.Selectable = true;
            addedGridColumn = null;
            addedGridColumn = grdStationedTable.Columns.Add("CentreId");
            addedGridColumn.Key = "CentreId";
            addedGridColumn.Visible = false;
            addedGridColumn.Width = 0;
            addedGridColumn.AllowSize = false;
            addedGridColumn.DataMember = "CentreId";
            addedGridColumn.Selectable = true;
            addedGridColumn = null;
            addedGridColumn = grdStationedTable.Columns.Add("Centre");
            addedGridColumn.Key = "CentreName";
            addedGridColumn.Caption = LocalSettings.VPMRSForms.GetString("Global.Centre");
            addedGridColumn.EditType = EditType.NoEdit;
            addedGridColumn.ButtonStyle = Janus.Windows.GridEX.ButtonStyle.Ellipsis;
            addedGridColumn.Visible = true;
            addedGridColumn.AllowSize = true;
            addedGridColumn.DataMember = "CentreName";
            addedGridColumn.Selectable = true;
            addedGridColumn = null;
            addedGridColumn = grdStationedTable.Columns.Add("CategoryId");
            addedGridColumn.Key = "CategoryId";
            addedGridColumn.Visible = false;
            addedGridColumn.Width = 0;
            addedGridColumn.AllowSize = false;
            addedGridColumn.DataMember = "CategoryId";
            addedGridColumn.Selectable = true;
            addedGridColumn = null;
            addedGridColumn = grdStationedTable.Columns.Add("Category");
            addedGridColumn.Key = "CategoryName";
            addedGridColumn.Caption = LocalSettings.VPMRSForms.GetString("Global.Category");
            addedGridColumn.EditType = EditType.NoEdit;
            addedGridColumn.ButtonStyle = Janus.Windows.GridEX.ButtonStyle.Ellipsis;
            addedGridColumn.Visible = true;
            addedGridColumn.AllowSize = true;
            addedGridColumn.DataMember = "CategoryName";
            addedGridColumn.Selectable = true;
            addedGridColumn = null;
            addedGridColumn = grdStationedTable.Columns.Add("Primary");
            addedGridColumn.Caption = LocalSettings.VPMRSForms.GetString("lblPrimary.Text");
            addedGridColumn.Key = "Primary";
            addedGridColumn.ColumnType = ColumnType.CheckBox;
            addedGridColumn.EditType = EditType.CheckBox;
            addedGridColumn.Visible = true;
            addedGridColumn.AllowSize = true;
            addedGridColumn.DataMember = "Primary";
            addedGridColumn.Selectable = true;
            addedGridColumn = null;
            RestoreGridLayout("WzdStationed", grdStationed, true);
        }

        private void DefineDataTables()
        {
            var dcol = Stationed.Columns.Add("StationedId", typeof(int));
            dcol.AutoIncrement = true;
            dcol.AutoIncrementSeed = -1;
            dcol.AutoIncrementStep = -1;
            dcol = null;
            dcol = Stationed.Columns.Add("OfficeId", typeof(int));
            dcol = Stationed.Columns.Add("OfficeName", typeof(string));
            dcol = Stationed.Columns.Add("DepartmentId", typeof(int));
            dcol = Stationed.Columns.Add("DepartmentName", typeof(string));
            dcol = Stationed.Columns.Add("CategoryId", typeof(int));
            dcol = Stationed.Columns.Add("CategoryName", typeof(string));
            dcol = Stationed.Columns.Add("StartDate", typeof(DateTime));
            dcol = Stationed.Columns.Add("EndDate", typeof(DateTime));
            dcol = Stationed.Columns.Add("CentreId", typeof(int));
            dcol = Stationed.Columns.Add("CentreName", typeof(string));
            dcol = Stationed.Columns.Add("CompanyId", typeof(short));
            dcol = Stationed.Columns.Add("CompanyName", typeof(string));
            dcol = Stationed.Columns.Add("Primary", typeof(bool));
        }

        private void LoadForm()
        {
            var NewRow = Stationed.NewRow();
            NewRow["OfficeId"] = intOfficeId;
            NewRow["OfficeName"] = strOfficeName;
            NewRow["DepartmentId"] = intDeptId;
            NewRow["DepartmentName"] = strDeptName;
            NewRow["CategoryId"] = intCatId;
            NewRow["CategoryName"] = strCatName;
            NewRow["StartDate"] = DateTime.Today;
            NewRow["CentreId"] = intCentreId;
            NewRow["CentreName"] = strCentreName;
            NewRow["CompanyId"] = intCompanyId;
            NewRow["CompanyName"] = strCompanyName;
            NewRow["Primary"] = true;
            Stationed.Rows.Add(NewRow);
            Stationed.AcceptChanges();
            grdStationed.SetDataBinding(Stationed, "");
        }

        private bool CancelStationedGridUpdate()
        {
            bool cancelStationedGridUpdateRet = default;
            var AdditionalNZ = ((DataRowView)grdStationed.GetRow().DataRow).Row;
            if (AdditionalNZ["StartDate"] == DBNull.Value)
            {
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmEmployeeSalary.StartDateMissing.ErrorMessage"), LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cancelStationedGridUpdateRet = true;
            }
            else if (AdditionalNZ["CompanyId"] == DBNull.Value)
            {
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("InvalidCompany.Message"), LocalSettings.VPMRSErrors.GetString("InvalidStationedRecord.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cancelStationedGridUpdateRet = true;
            }
            else if (AdditionalNZ["OfficeId"] == DBNull.Value)
            {
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("InvalidOffice.Message"), LocalSettings.VPMRSErrors.GetString("InvalidStationedRecord.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cancelStationedGridUpdateRet = true;
            }
            else if (AdditionalNZ["DepartmentId"] == DBNull.Value)
            {
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("InvalidDepartment.Message"), LocalSettings.VPMRSErrors.GetString("InvalidStationedRecord.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cancelStationedGridUpdateRet = true;
            }
            else if (AdditionalNZ["CentreId"] == DBNull.Value)
            {
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("InvalidCentre.Message"), LocalSettings.VPMRSErrors.GetString("InvalidStationedRecord.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cancelStationedGridUpdateRet = true;
            }
            else if (AdditionalNZ["CategoryId"] == DBNull.Value)
            {
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("InvalidCategory.Message"), LocalSettings.VPMRSErrors.GetString("InvalidStationedRecord.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cancelStationedGridUpdateRet = true;
            }
            else if (AdditionalNZ["Primary"] != DBNull.Value && ToBoolean(AdditionalNZ["Primary"]))
            {
                int j = 0;
                for (int i = j, loopTo = grdStationed.RowCount - 1; i <= loopTo; i++)
                {
                    if (i != grdStationed.GetRow().Position && grdStationed.GetRow(i).Cells["Primary"].Value != DBNull.Value && ToBoolean(grdStationed.GetRow(i).Cells["Primary"].Value))
                    {
                        MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmStationed.OnePrimary.Error.Message"), LocalSettings.VPMRSErrors.GetString("frmStationed.OnePrimary.Error.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        cancelStationedGridUpdateRet = true;
                        break;
                    }
                }
            }

            return cancelStationedGridUpdateRet;
        }

        private void grdStationed_DeletingRecords(object sender, CancelEventArgs e)
        {
            if (grdStationed.GetRow().RowType != RowType.GroupHeader)
            {
                switch (MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmEmployeeEmployeeMain.DeleteStationed.Confirm.Message"), LocalSettings.VPMRSErrors.GetString("frmEmployeeEmployeeMain.DeleteStationed.Confirm.Caption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        {
                            break;
                        }

                    case DialogResult.No:
                        {
                            e.Cancel = true;
                            break;
                        }
                }
            }
        }

        private void grdStationed_UpdatingCell(object sender, UpdatingCellEventArgs e)
        {
            if (string.Compare(grdStationed.RootTable.Columns[grdStationed.Col].Key, "StartDate", false) == 0 | string.Compare(grdStationed.RootTable.Columns[grdStationed.Col].Key, "EndDate", false) == 0)
            {
                Exception ex;
                switch (e.Column.Key)
                {
                    case "StartDate":
                        {
                            if (!(e.Value == DBNull.Value))
                            {
                                try
                                {
                                    if (DateTime.Compare(DateTime.Parse(e.Value.ToString()), new DateTime(1900, 1, 1)) < 0 | DateTime.Compare(DateTime.Parse(e.Value.ToString()), new DateTime(2079, 6, 6)) > 0)
                                    {
                                        e.Cancel = true;
                                        MessageBox.Show(LocalSettings.VPMRSForms.GetString("DateValidation.Message"), LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    else if (!(grdStationed.GetRow().Cells["EndDate"].Value == DBNull.Value) && DateTime.Compare(ToDate(e.Value), ToDate(grdStationed.GetRow().Cells["EndDate"].Value)) > 0)
                                    {
                                        e.Cancel = true;
                                        MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmEmployeeMain.InvalidStationedDate.Error.Message"), LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                }
                                catch (Exception ex1)
                                {
                                    SetProjectError(ex1);
                                    ex = ex1;
                                    e.Cancel = true;
                                    MessageBox.Show(LocalSettings.VPMRSForms.GetString("DateValidation.Message"), LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    ClearProjectError();
                                }
                            }
                            else
                            {
                                e.Cancel = true;
                                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmEmployeeSalary.StartDateMissing.ErrorMessage"), LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                            break;
                        }

                    case "EndDate":
                        {
                            if (!(e.Value == DBNull.Value))
                            {
                                try
                                {
                                    if (DateTime.Compare(DateTime.Parse(e.Value.ToString()), new DateTime(1900, 1, 1)) < 0 | DateTime.Compare(DateTime.Parse(e.Value.ToString()), new DateTime(2079, 6, 6)) > 0)
                                    {
                                        e.Cancel = true;
                                        MessageBox.Show(LocalSettings.VPMRSForms.GetString("DateValidation.Message"), LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    else if (!(grdStationed.GetRow().Cells["StartDate"].Value == DBNull.Value) && DateTime.Compare(ToDate(e.Value), ToDate(grdStationed.GetRow().Cells["StartDate"].Value)) < 0)
                                    {
                                        e.Cancel = true;
                                        MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmEmployeeSalary.EndDateBeforeStartDate"), LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                }
                                catch (Exception ex1)
                                {
                                    SetProjectError(ex1);
                                    ex = ex1;
                                    e.Cancel = true;
                                    MessageBox.Show(LocalSettings.VPMRSForms.GetString("DateValidation.Message"), LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    ClearProjectError();
                                }
                            }

                            break;
                        }
                }
            }
        }

        private void grdStationed_ColumnButtonClick(object sender, ColumnActionEventArgs e)
        {
            PropertyBag PropBag;
            string gridColumn = grdStationed.RootTable.Columns[grdStationed.Col].Key;
            if (string.Compare(gridColumn, "CompanyName", false) == 0)
            {
                var findCompany = new Find(MYOB.Central.Common.Enums.eFindType.Company);
                PropBag = LocalSettings.Host.RegisterModalForm(findCompany);
                if (ToInteger(PropBag["Id"]) != -1 & ToInteger(PropBag["Id"]) != 0)
                {
                    grdStationed.SetValue("CompanyId", ToInteger(PropBag["Id"]));
                    grdStationed.SetValue("CompanyName", Conversions.ToString(PropBag["Name"]));
                }
            }
            else if (string.Compare(gridColumn, "OfficeName", false) == 0)
            {
                var findOffice = new Find(MYOB.Central.Common.Enums.eFindType.Office);
                PropBag = LocalSettings.Host.RegisterModalForm(findOffice);
                if (ToInteger(PropBag["Id"]) != -1 & ToInteger(PropBag["Id"]) != 0)
                {
                    grdStationed.SetValue("OfficeId", ToInteger(PropBag["Id"]));
                    grdStationed.SetValue("OfficeName", Conversions.ToString(PropBag["Name"]));
                }
            }
            else if (string.Compare(gridColumn, "DepartmentName", false) == 0)
            {
                var findDepartment = new Find(MYOB.Central.Common.Enums.eFindType.Department);
                PropBag = LocalSettings.Host.RegisterModalForm(findDepartment);
                if (ToInteger(PropBag["Id"]) != -1 & ToInteger(PropBag["Id"]) != 0)
                {
                    grdStationed.SetValue("DepartmentId", ToInteger(PropBag["Id"]));
                    grdStationed.SetValue("DepartmentName", Conversions.ToString(PropBag["Name"]));
                }
            }
            else if (string.Compare(gridColumn, "CentreName", false) == 0)
            {
                var findCentre = new Find(MYOB.Central.Common.Enums.eFindType.FindCentre);
                PropBag = LocalSettings.Host.RegisterModalForm(findCentre);
                if (ToInteger(PropBag["Id"]) != -1 & ToInteger(PropBag["Id"]) != 0)
                {
                    grdStationed.SetValue("CentreId", ToInteger(PropBag["Id"]));
                    grdStationed.SetValue("CentreName", Conversions.ToString(PropBag["Name"]));
                }
            }
            else if (string.Compare(gridColumn, "CategoryName", false) == 0)
            {
                var findCategory = new Find(MYOB.Central.Common.Enums.eFindType.StationCategory);
                PropBag = LocalSettings.Host.RegisterModalForm(findCategory);
                if (ToInteger(PropBag["Id"]) != -1 & ToInteger(PropBag["Id"]) != 0)
                {
                    grdStationed.SetValue("CategoryId", ToInteger(PropBag["Id"]));
                    grdStationed.SetValue("CategoryName", Conversions.ToString(PropBag["Name"]));
                }
            }
        }

        private void grdStationed_AddingRecord(object sender, CancelEventArgs e)
        {
            e.Cancel = CancelStationedGridUpdate();
        }

        private void grdStationed_KeyPress(object sender, KeyPressEventArgs e)
        {
            // get current column
            if (grdStationed.CurrentColumn is null)
            {
                return;
            }

            if (grdStationed.CurrentColumn.Key is null)
            {
                return;
            }

            string gridColumn = grdStationed.CurrentColumn.Key;
            if (string.Compare(gridColumn, "StartDate", false) == 0 || string.Compare(gridColumn, "EndDate", false) == 0)
            {
                if (!(char.IsDigit(e.KeyChar) | e.KeyChar == char.Parse("/") | e.KeyChar == Convert.ToChar(8)))
                {
                    e.Handled = true;
                }
            }
        }

        private void grdStationed_UpdatingRecord(object sender, CancelEventArgs e)
        {
            e.Cancel = CancelStationedGridUpdate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Define F1 help shortcut
            if (e.KeyCode == Keys.F1)
            {
                e.Handled = ShowHelp(this, true);
            }
        }
    }
}

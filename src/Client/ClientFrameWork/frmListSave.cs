using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Runtime.CompilerServices;
using Crownwood.DotNetMagic.Menus;
using Crownwood.DotNetMagic.Common;
using MYOB.AF.Core.CommonControls;

namespace Renladex.VPM.Client.ClientFrameWork
{
    /// <summary>
    /// Summary description for frmListSave.
    /// </summary>
    public class frmListSave : System.Windows.Forms.Form
    {

        #region Private Members

        private MYOB.Central.Common.Enums.eFindType ListType;
        protected System.Collections.ArrayList mListIDArray;
        protected int mReportID;
        protected int mListID;
        #endregion Private Members

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.rdoTypeDynamic = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoTypeStatic = new Janus.Windows.EditControls.UIRadioButton();
            this.lblOwner = new System.Windows.Forms.Label();
            this.chkFav = new System.Windows.Forms.CheckBox();
            this.GridEX1 = new Janus.Windows.GridEX.GridEX();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.cmbOwner = new System.Windows.Forms.ComboBox();
            this.btnSave = new MYOB.AF.Core.CommonControls.MYOBButton();
            this.btnCancel = new MYOB.AF.Core.CommonControls.MYOBButton();
            ((System.ComponentModel.ISupportInitialize)(this.GridEX1)).BeginInit();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // txtTitle
            //
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTitle.Location = new System.Drawing.Point(8, 192);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(232, 20);
            this.txtTitle.TabIndex = 1;
            //
            // lblTitle
            //
            this.lblTitle.Location = new System.Drawing.Point(5, 178);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(39, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Title";
            //
            // lblDesc
            //
            this.lblDesc.Location = new System.Drawing.Point(5, 222);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(63, 16);
            this.lblDesc.TabIndex = 2;
            this.lblDesc.Text = "Description";
            //
            // txtDesc
            //
            this.txtDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDesc.Location = new System.Drawing.Point(8, 238);
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(464, 50);
            this.txtDesc.TabIndex = 3;
            //
            // lblType
            //
            this.lblType.Location = new System.Drawing.Point(264, 192);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(64, 16);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "Type";
            //
            // rdoTypeDynamic
            //
            this.rdoTypeDynamic.Location = new System.Drawing.Point(64, 8);
            this.rdoTypeDynamic.Name = "rdoTypeDynamic";
            this.rdoTypeDynamic.Size = new System.Drawing.Size(72, 16);
            this.rdoTypeDynamic.TabIndex = 0;
            this.rdoTypeDynamic.Text = "Dynamic";
            //
            // rdoTypeStatic
            //
            this.rdoTypeStatic.Checked = true;
            this.rdoTypeStatic.Location = new System.Drawing.Point(0, 8);
            this.rdoTypeStatic.Name = "rdoTypeStatic";
            this.rdoTypeStatic.Size = new System.Drawing.Size(80, 16);
            this.rdoTypeStatic.TabIndex = 1;
            this.rdoTypeStatic.TabStop = true;
            this.rdoTypeStatic.Text = "Static";
            //
            // lblOwner
            //
            this.lblOwner.Location = new System.Drawing.Point(48, 288);
            this.lblOwner.Name = "lblOwner";
            this.lblOwner.Size = new System.Drawing.Size(64, 16);
            this.lblOwner.TabIndex = 5;
            this.lblOwner.Text = "Owner";
            this.lblOwner.Visible = false;
            //
            // chkFav
            //
            this.chkFav.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkFav.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkFav.Location = new System.Drawing.Point(32, 168);
            this.chkFav.Name = "chkFav";
            this.chkFav.Size = new System.Drawing.Size(84, 16);
            this.chkFav.TabIndex = 7;
            this.chkFav.Text = "Favourite";
            this.chkFav.Visible = false;
            //
            // GridEX1
            //
            this.GridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.GridEX1.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.GridEX1.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.GridEX1.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.GridEX1.Location = new System.Drawing.Point(8, 8);
            this.GridEX1.Name = "GridEX1";
            this.GridEX1.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.GridEX1.Size = new System.Drawing.Size(464, 160);
            this.GridEX1.TabIndex = 10;
            this.GridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            //
            // Panel1
            //
            this.Panel1.Controls.Add(this.rdoTypeDynamic);
            this.Panel1.Controls.Add(this.rdoTypeStatic);
            this.Panel1.Location = new System.Drawing.Point(336, 184);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(136, 29);
            this.Panel1.TabIndex = 15;
            //
            // cmbOwner
            //
            this.cmbOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOwner.Location = new System.Drawing.Point(128, 288);
            this.cmbOwner.Name = "cmbOwner";
            this.cmbOwner.Size = new System.Drawing.Size(104, 21);
            this.cmbOwner.TabIndex = 30;
            this.cmbOwner.Visible = false;
            //
            // btnSave
            //
            this.btnSave.BackColor = System.Drawing.Color.Red;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Location = new System.Drawing.Point(304, 296);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 31;
            this.btnSave.Text = "Save";
            //
            // btnCancel
            //
            this.btnCancel.BackColor = System.Drawing.Color.Red;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Location = new System.Drawing.Point(392, 296);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 32;
            this.btnCancel.Text = "Cancel";
            //
            // frmListSave
            //
            this.AcceptButton = this.btnSave;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(482, 327);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.cmbOwner);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.GridEX1);
            this.Controls.Add(this.chkFav);
            this.Controls.Add(this.lblOwner);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmListSave";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save List";
            ((System.ComponentModel.ISupportInitialize)(this.GridEX1)).EndInit();
            this.Panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frmListSave()
        {
            this.Load += new System.EventHandler(this.frmListSave_Load);
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        public frmListSave(MYOB.Central.Common.Enums.eFindType FindType)
        {
            this.Load += new System.EventHandler(this.frmListSave_Load);
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            ListType = FindType;
        }

        #region " Present "

        #region Properties

        public ArrayList ListIDArray
        {
            get { return mListIDArray; }
            set { mListIDArray = value; }
        }

        public int ListID
        {
            get { return mListID; }
            set { mListID = value; }
        }

        public int ReportID
        {
            get { return mReportID; }
            set { mReportID = value; }
        }

        #endregion " Properties "

        #region Events

        /// <summary>
        /// ' return details about selected list
        /// </summary>
        private void frmListSave_Load(object sender, System.EventArgs e)
        {
            cmbOwner.Items.Add("Public");
            cmbOwner.Items.Add("Private");

            cmbOwner.SelectedIndex = 0;

            rdoTypeDynamic.Enabled = ReportID > -1;
            rdoTypeStatic.Checked = true;

            RefreshLists();

            if (mListID > 0)
            {
                GetRowDetails(mListID);
            }
            else
            {
                GetRowDetails(-1);
            }
        }


        /// <summary>
        /// ' save list
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            if (txtTitle.Text.Trim() == "")
            {
                MessageBox.Show("The list title cannot be blank.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            MYOB.Central.Common.Enums.EnumListType ListTypeSelected;
            System.Text.StringBuilder sbData;
            DataSet dsLists;
            int i;
            int ExistingListID;
            int OwnerID;

            // For both report objects and dynamic lists, owner is the current login
            if (cmbOwner.SelectedIndex == 0)
                OwnerID = -1;
            else
                OwnerID = UIHelperClasses.LocalSettings.EmployeeID;

            sbData = new System.Text.StringBuilder();

            System.IO.StringWriter stringWriter = new System.IO.StringWriter();
            System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(stringWriter);

            // build XML representing list elements
            if (rdoTypeDynamic.Checked)
            {
                ListTypeSelected = MYOB.Central.Common.Enums.EnumListType.Report;
                sbData.Append("<xml></xml>");
            }
            else
            {
                if (ListType == MYOB.Central.Common.Enums.eFindType.AttachToTask)
                {
                    writer.WriteStartElement("Assignments");
                    for (i = 0; i <= mListIDArray.Count - 1; i++)
                    {
                        writer.WriteStartElement("Table");
                        writer.WriteAttributeString("ID", mListIDArray[i].ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.Flush();
                }
                else
                {
                    sbData.Append("<xml>");
                    for (i = 0; i <= mListIDArray.Count - 1; i++)
                    {
                        sbData.Append("<row ContactID=\"" + Convert.ToInt32(mListIDArray[i]).ToString() + "\"/>");
                    }
                    sbData.Append("</xml>");
                }
                ListTypeSelected = MYOB.Central.Common.Enums.EnumListType.Static;
            }

            ExistingListID = -1;
            dsLists = (DataSet) GridEX1.DataSource;
            if (dsLists != null)
            {
                foreach (DataRow drRow in dsLists.Tables[0].Rows)
                {
                    if (drRow["Title"].ToString() == txtTitle.Text)
                    {
                        ExistingListID = Convert.ToInt32(drRow["ListID"]);
                        break;
                    }
                }
            }

            if (ExistingListID == -1)
            {
                int ListTypeID;
                int RetCode = 0;

                if (ListTypeSelected == MYOB.Central.Common.Enums.EnumListType.Report)
                    ListTypeID = mReportID;
                else
                    ListTypeID = -1;

                // add list
                // save external tasks requires dedicated list save methods
                if (ListType == MYOB.Central.Common.Enums.eFindType.AttachToTask)
                {
                    RetCode = MYOB.Central.WS.WebServices.List.AddAssignList(UIHelperClasses.LocalSettings.ConnectionStringKey, txtTitle.Text,
                                                                    txtDesc.Text, ListTypeID, ListTypeSelected, OwnerID, chkFav.Checked, stringWriter.ToString());
                }
                else
                {
                    RetCode = MYOB.Central.WS.WebServices.List.AddList(UIHelperClasses.LocalSettings.ConnectionStringKey,
                                                                       txtTitle.Text, txtDesc.Text, ListTypeID,
                                                                       ListTypeSelected, OwnerID, chkFav.Checked,
                                                                       sbData.ToString());
                }
            }
            else
            {
                if (MessageBox.Show("Overwrite the selected list?", "Overwrite", MessageBoxButtons.OKCancel) ==
                    DialogResult.OK)
                {

                    int ListTypeID;

                    if (ListTypeSelected == MYOB.Central.Common.Enums.EnumListType.Report)
                        ListTypeID = mReportID;
                    else
                        ListTypeID = -1;


                    if (ListType == MYOB.Central.Common.Enums.eFindType.AttachToTask)
                    {
                        MYOB.Central.WS.WebServices.List.UpdateAssignList(UIHelperClasses.LocalSettings.ConnectionStringKey,
                                                        ExistingListID, txtTitle.Text, txtDesc.Text, ListTypeID, ListTypeSelected, OwnerID, chkFav.Checked, stringWriter.ToString());
                    }
                    else
                    {
                        MYOB.Central.WS.WebServices.List.UpdateList(UIHelperClasses.LocalSettings.ConnectionStringKey, ExistingListID, txtTitle.Text,
                                              txtDesc.Text, ListTypeID, ListTypeSelected, OwnerID, chkFav.Checked, sbData.ToString());
                    }
                    
                }
                else
                    return;

            }

            Close();

        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void GridEX1_Click(object sender, System.EventArgs e)
        {
            Point p = GridEX1.PointToClient(Control.MousePosition);
            int pos = GridEX1.RowPositionFromPoint(p.X, p.Y);
            if (pos > -1 && GridEX1.GetValue("ListID") != null)
            {
                GetRowDetails(Convert.ToInt32(GridEX1.GetValue("ListID")));
            }
        }

        private void GridEX1_SelectionChanged(object sender, System.EventArgs e)
        {
            if (GridEX1.GetValue("ListID") != null)
            {
                GetRowDetails(Convert.ToInt32(GridEX1.GetValue("ListID")));
            }
        }

        private void GetRowDetails(int ListID)
        {
            DataSet ds = new DataSet();
            try
            {
                if (ListID > -1)
                {
                    ds = MYOB.Central.WS.WebServices.List.ReturnListDetails(UIHelperClasses.LocalSettings.ConnectionStringKey, ListID);

                    txtTitle.Text = ds.Tables[0].Rows[0]["Title"].ToString();
                    txtDesc.Text = ds.Tables[0].Rows[0]["Description"].ToString();
                    if (rdoTypeDynamic.Enabled && Convert.ToInt32(ds.Tables[0].Rows[0]["ListType"]) == 1)
                        rdoTypeDynamic.Checked = true;
                    else
                        rdoTypeStatic.Checked = true;
                    if ((ds.Tables[0].Rows[0]["Owner"] is DBNull))
                        cmbOwner.SelectedIndex = 0;
                    else
                        cmbOwner.SelectedIndex = 1;
                    chkFav.Checked = Convert.ToBoolean(ds.Tables[0].Rows[0]["Favourite"]);
                }
                else
                {
                    // ' clear detail view
                    txtTitle.Text = "";
                    txtDesc.Text = "";
                    rdoTypeStatic.Checked = true;
                    cmbOwner.SelectedIndex = 1;
                    chkFav.Checked = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void GridEX1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                DeleteSelectedList();
            }
        }

        private void GridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {

                MenuCommand deleteList;

                Point p = GridEX1.PointToClient(Control.MousePosition);

                if (GridEX1.RowPositionFromPoint(p.X, p.Y) >= 0)
                {
                    if (GridEX1.ColumnFromPoint(p.X, p.Y) == null)
                        return;

                    // create menu
                    PopupMenu pm = new PopupMenu();


                    deleteList = new MenuCommand("Delete List");

                    pm.MenuCommands.AddRange(new MenuCommand[] { deleteList });

                    // show menu
                    MenuCommand mc = pm.TrackPopup(GridEX1.PointToScreen(new Point(e.X, e.Y)));

                    if (mc == deleteList)
                        DeleteSelectedList();
                }

            }

        }


        /// <summary>
        /// Deletes the selected list in the grid
        /// </summary>
        private void DeleteSelectedList()
        {
            int ListID;

            if (MessageBox.Show("Delete the selected list?", "Delete", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                switch (ListType)
                {

                    case MYOB.Central.Common.Enums.eFindType.AttachToTask:
                        {
                            // Permission [Assignment] [Delete List] 
                            if (UIHelperClasses.Security.SecForm("[Assignment] [Delete List]"))
                            {
                                ListID = Convert.ToInt32(GridEX1.GetValue("ListID"));
                                MYOB.Central.WS.WebServices.List.DeleteList(UIHelperClasses.LocalSettings.ConnectionStringKey, ListID);
                                RefreshLists();
                            }

                            else
                            {
                                // display message
                                MessageBox.Show(UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmFind.DeleteList.Message"),
                                                UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmFind.DeleteList.Caption"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            break;
                        }

                    case MYOB.Central.Common.Enums.eFindType.DepWithLoan:
                    case MYOB.Central.Common.Enums.eFindType.Ministers:
                    case MYOB.Central.Common.Enums.eFindType.Investors:
                        {
                            // Permission [Client] [Delete List]: Delete a list
                            if (UIHelperClasses.Security.SecForm("[Client] [Delete List]"))
                            {
                                ListID = Convert.ToInt32(GridEX1.GetValue("ListID"));
                                MYOB.Central.WS.WebServices.List.DeleteList(UIHelperClasses.LocalSettings.ConnectionStringKey, ListID);
                                RefreshLists();
                            }

                            else
                            {
                                // display message - Message only if the user has attempted to delete a list
                                MessageBox.Show(UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmFind.DeleteList.Message"),
                                                UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmFind.DeleteList.Caption"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            break;
                        }

                    default:
                        {
                            ListID = Convert.ToInt32(GridEX1.GetValue("ListID"));
                            MYOB.Central.WS.WebServices.List.DeleteList(UIHelperClasses.LocalSettings.ConnectionStringKey, ListID);
                            RefreshLists();
                            break;
                        }
                }

            }

        }

        /// <summary>
        /// displays icon indicating public/private lists
        /// </summary>
        private void GridEX1_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // make the first column show icons for public/private lists
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {

                // row is a public list
                if (Convert.ToBoolean(e.Row.Cells["IsPublic"].Value))
                {
                    Icon favouritesIcon = ResourceHelper.LoadIcon(this.GetType(), "Renladex.VPM.Client.ClientFrameWork.public.ico");
                    e.Row.Cells["icon"].Image = favouritesIcon.ToBitmap();
                    e.Row.Cells["icon"].ToolTipText = "Public List";
                }
                else
                {
                    Icon favouritesIcon = ResourceHelper.LoadIcon(this.GetType(), "Renladex.VPM.Client.ClientFrameWork.private.ico");
                    e.Row.Cells["icon"].Image = favouritesIcon.ToBitmap();
                    e.Row.Cells["icon"].ToolTipText = "Private List";
                }

            }


        }

        /// <summary>
        /// return lists for finds or any client object
        /// </summary>
        protected void RefreshLists()
        {

            DataSet ds;

            // clear grid before rebinding on a refresh
            GridEX1.ClearStructure();
            // grid setup

            GridEX1.GroupByBoxVisible = false;
            GridEX1.RepeatHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            GridEX1.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            GridEX1.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            GridEX1.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;

            ds = new DataSet();
            if (ListType == MYOB.Central.Common.Enums.eFindType.AttachToTask)
            {
                // retrieve external task lists                                
                ds = List.ReturnLists(UIHelperClasses.modEnums.SmartReportOptions.ListTypes.Assignments);
            }
            else
            {
                // retrieve lists
                ds = List.ReturnLists(UIHelperClasses.modEnums.SmartReportOptions.ListTypes.Clients);
            }
            GridEX1.SetDataBinding(ds, ds.Tables[0].TableName);
            GridEX1.RetrieveStructure(true);

            // add column to display favourite/public icons
            Janus.Windows.GridEX.GridEXColumn col;
            col = new Janus.Windows.GridEX.GridEXColumn();
            col.DataMember = "IsPublic";
            col.Selectable = false;
            col.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            col.ColumnType = Janus.Windows.GridEX.ColumnType.Image;
            col.Key = "icon";
            GridEX1.RootTable.Columns.Insert(0, col);
            GridEX1.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;

            // hide unnecessary columns
            GridEX1.RootTable.Columns["ListID"].Visible = false;
            GridEX1.RootTable.Columns["Owner"].Visible = false;
            GridEX1.RootTable.Columns["Favourite"].Visible = false;
            GridEX1.RootTable.Columns["ReportID"].Visible = false;
            GridEX1.RootTable.Columns["ListType"].Visible = false;
            GridEX1.RootTable.Columns["IsPublic"].Visible = false;

            // order by favourites then title
            Janus.Windows.GridEX.GridEXSortKey sortKeyFav = new Janus.Windows.GridEX.GridEXSortKey(GridEX1.Tables[0].Columns["icon"], Janus.Windows.GridEX.SortOrder.Ascending);
            Janus.Windows.GridEX.GridEXSortKey sortKeyTitle = new Janus.Windows.GridEX.GridEXSortKey(GridEX1.Tables[0].Columns["Title"], Janus.Windows.GridEX.SortOrder.Ascending);
            GridEX1.Tables[0].SortKeys.Add(sortKeyFav);
            GridEX1.Tables[0].SortKeys.Add(sortKeyTitle);

            GridEX1.AutoSizeColumns();
            GridEX1.ColumnAutoResize = true;
            col.Width = 16; // set width of favourites column
        }

        
        #endregion " Events "

        #endregion " Present "

        private System.Windows.Forms.TextBox _txtTitle;

        internal virtual System.Windows.Forms.TextBox txtTitle
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _txtTitle; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _txtTitle = value; }
        }

        private System.Windows.Forms.Label _lblTitle;

        internal virtual System.Windows.Forms.Label lblTitle
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _lblTitle; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblTitle = value; }
        }

        private System.Windows.Forms.Label _lblDesc;

        internal virtual System.Windows.Forms.Label lblDesc
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _lblDesc; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblDesc = value; }
        }

        private System.Windows.Forms.TextBox _txtDesc;

        internal virtual System.Windows.Forms.TextBox txtDesc
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _txtDesc; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _txtDesc = value; }
        }

        private System.Windows.Forms.Label _lblType;

        internal virtual System.Windows.Forms.Label lblType
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _lblType; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblType = value; }
        }

        private System.Windows.Forms.Label _lblOwner;

        internal virtual System.Windows.Forms.Label lblOwner
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _lblOwner; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblOwner = value; }
        }

        private System.Windows.Forms.CheckBox _chkFav;

        internal virtual System.Windows.Forms.CheckBox chkFav
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _chkFav; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _chkFav = value; }
        }

        private System.Windows.Forms.Panel _Panel1;

        internal virtual System.Windows.Forms.Panel Panel1
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _Panel1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Panel1 = value; }
        }

        private System.Windows.Forms.ComboBox _cmbOwner;

        internal virtual System.Windows.Forms.ComboBox cmbOwner
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _cmbOwner; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _cmbOwner = value; }
        }

        private Janus.Windows.EditControls.UIRadioButton _rdoTypeDynamic;

        internal virtual Janus.Windows.EditControls.UIRadioButton rdoTypeDynamic
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _rdoTypeDynamic; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _rdoTypeDynamic = value; }
        }

        private Janus.Windows.EditControls.UIRadioButton _rdoTypeStatic;

        internal virtual Janus.Windows.EditControls.UIRadioButton rdoTypeStatic
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _rdoTypeStatic; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _rdoTypeStatic = value; }
        }

        private Janus.Windows.GridEX.GridEX _GridEX1;

        internal virtual Janus.Windows.GridEX.GridEX GridEX1
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _GridEX1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    KeyEventHandler eventHandler = new KeyEventHandler(this.GridEX1_KeyDown);
			    MouseEventHandler eventHandler2 = new MouseEventHandler(this.GridEX1_MouseUp);
			    EventHandler eventHandler3 = new EventHandler(this.GridEX1_SelectionChanged);
			    Janus.Windows.GridEX.RowLoadEventHandler eventHandler4 = new Janus.Windows.GridEX.RowLoadEventHandler(this.GridEX1_FormattingRow);
			    EventHandler eventHandler5 = new EventHandler(this.GridEX1_Click);
			    if (_GridEX1 != null)
			    {
			        _GridEX1.KeyDown -= eventHandler;
			        _GridEX1.MouseUp -= eventHandler2;
			        _GridEX1.SelectionChanged -= eventHandler3;
			        _GridEX1.FormattingRow -= eventHandler4;
			        _GridEX1.Click -= eventHandler5;
			    }
			    _GridEX1 = value;
			    if (_GridEX1 != null)
			    {
			        _GridEX1.KeyDown += eventHandler;
			        _GridEX1.MouseUp += eventHandler2;
			        _GridEX1.SelectionChanged += eventHandler3;
			        _GridEX1.FormattingRow += eventHandler4;
			        _GridEX1.Click += eventHandler5;
			    }
			}
        }

        private MYOB.AF.Core.CommonControls.MYOBButton _btnSave;

        internal virtual MYOB.AF.Core.CommonControls.MYOBButton btnSave
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _btnSave; }
            [MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
                MYOBButton.ClickEventHandler eventHandler = new MYOBButton.ClickEventHandler(btnSave_Click);
			    if (_btnSave != null)
			    {
			        _btnSave.Click -= eventHandler;
			    }
			    _btnSave = value;
			    if (_btnSave != null)
			    {
			        _btnSave.Click += eventHandler;
			    }
			}
        }

        private MYOB.AF.Core.CommonControls.MYOBButton _btnCancel;

        internal virtual MYOB.AF.Core.CommonControls.MYOBButton btnCancel
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _btnCancel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
                MYOBButton.ClickEventHandler eventHandler = new MYOBButton.ClickEventHandler(btnCancel_Click);
			    if (_btnCancel != null)
			    {
			        _btnCancel.Click -= eventHandler;
			    }
			    _btnCancel = value;
			    if (_btnCancel != null)
			    {
			        _btnCancel.Click += eventHandler;
			    }
			}
        }
        #endregion
    }

}

using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using Renladex.VPM.Client.UIHelperClasses;
using MYOB.Central.WS;

namespace Renladex.VPM.Client.ClientFrameWork
{
    using MYOB.CSSInterface;

	public partial class frmOrganiseFavourites : System.Windows.Forms.Form
	, ICSSDisplayModalForm
	{
		private enum Buttons
		{
			Up,
			Down,
			Delete,
			Run
		}
		
		private modEnums.FavouriteType FavType; 

		private int mFavouriteID;
		private string mFavouriteName;
		private string mFavouriteCode;
		private int mFavouriteClientID;
		
		private int mEmployeeID;
		private int mHeaderID;
		private bool mAllowReturn;

		private int mCollectionId;

        private DataSet dsFavourites = new DataSet();

		public frmOrganiseFavourites(FormFactory.ClientFrameWork.OrganiseFavourites OrganiseFavourites)
		{
			this.FavType = (modEnums.FavouriteType) OrganiseFavourites.FavouriteType;
			this.mAllowReturn = OrganiseFavourites.AllowReturn;
			this.mEmployeeID = OrganiseFavourites.EmployeeId;
			this.mHeaderID = OrganiseFavourites.HeaderId;

			// This call is required by the Windows Form Designer.
			this.InitializeComponent();

		}


		#region " ICSSForm Implementation "

        public int CollectionID
		{
			get
			{
				return (this.mCollectionId);
			}
			set
			{
				this.mCollectionId = value;
			}
		}

        public MYOB.CSSInterface.SideBarGroups Register()
        {
            return null;
        }

        public void CloseForm(object sender, CSSCancelEventArgs e) 
		{
		}

        public PropertyBag Display()
        {
            this.ShowDialog();
            PropertyBag returnValue = new PropertyBag();
            returnValue.Add("Id", this.mFavouriteID);
            returnValue.Add("Code", this.mFavouriteCode);
            returnValue.Add("Name", this.mFavouriteName);
            returnValue.Add("SecondId", this.mFavouriteClientID);

            return returnValue;
		}

		#endregion

		#region " Form Events"
		private void frmOrganiseFavourites_Load(System.Object sender, System.EventArgs e)
		{
			this.Text = LocalSettings.VPMRSForms.GetString(this.Name + ".Title.Text");

			this.InitGrid();
			this.SetupToolbar();
			this.LoadFavourites();
            LoadColumnSettings();
		}
		#endregion
		#region " Private Methods "
		private void LoadFavourites()
		{
			DataSet ds = null;
			DataColumn dc;
            StringWriter stringWriter = new StringWriter();
            System.Xml.XmlTextWriter xw = new System.Xml.XmlTextWriter(stringWriter);

			this.dsFavourites.Tables.Add("Table");
			dc = this.dsFavourites.Tables[0].Columns.Add("GenSortOrder", typeof(Int16));
			dc.AutoIncrement = true;

			if (this.FavType == modEnums.FavouriteType.Assignments)
			{
				ds = WebServices.Core.GetAssignmentFavourites(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, this.mEmployeeID, this.mHeaderID);
			}
			else if (this.FavType == modEnums.FavouriteType.Reports)
			{
				ds = WebServices.Core.GetReportFavourites(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID);

            }
            this.dsFavourites.Merge(ds); this.dsFavourites.Tables[0].PrimaryKey = new System.Data.DataColumn[] { dc };
			

            dc.AutoIncrement= false;
			this.dsFavourites.Tables[0].DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
			this.dsFavourites.Tables[0].DefaultView.Sort = "GenSortOrder";
			this.grdFavourites.SetDataBinding(this.dsFavourites.Tables[0], "");
			this.grdFavourites.AutoSizeColumns();
		}

		private void SetupToolbar()
		{
			this.ToolBar.ImageList = LocalSettings.ImageList;

			//Up
			this.ToolBar.Buttons.Add(((Enum) Buttons.Up).ToString());
			this.ToolBar.Buttons[0].ImageIndex = 91;
			this.ToolBar.Buttons[0].Text = "";
			this.ToolBar.Buttons[0].Tag = "Up";
			this.ToolBar.Buttons[0].ToolTipText = LocalSettings.VPMRSForms.GetString(this.Name +".Toolbar.MoveItemUp");

			//Down
			this.ToolBar.Buttons.Add(((Enum) Buttons.Down).ToString());
			this.ToolBar.Buttons[1].ImageIndex = 92;
			this.ToolBar.Buttons[1].Text = "";
			this.ToolBar.Buttons[1].Tag = "Down";
			this.ToolBar.Buttons[1].ToolTipText = LocalSettings.VPMRSForms.GetString(this.Name + ".Toolbar.MoveItemDown");

			//Delete
			this.ToolBar.Buttons.Add(((Enum) Buttons.Delete).ToString());
			this.ToolBar.Buttons[2].ImageIndex = 54;
			this.ToolBar.Buttons[2].Text = "";
			this.ToolBar.Buttons[2].Tag = "Delete";
			this.ToolBar.Buttons[2].ToolTipText = LocalSettings.VPMRSForms.GetString(this.Name + ".Toolbar.DeleteItem");

			//Run
			this.ToolBar.Buttons.Add(((Enum) Buttons.Run).ToString());
			this.ToolBar.Buttons[3].ImageIndex = 103;
			this.ToolBar.Buttons[3].Text = "";
			this.ToolBar.Buttons[3].Tag = "Run";
			this.ToolBar.Buttons[3].Enabled = this.mAllowReturn;
			switch (this.FavType)
			{
				case modEnums.FavouriteType.Reports:
					this.ToolBar.Buttons[3].ToolTipText = LocalSettings.VPMRSForms.GetString(this.Name +".Toolbar.RunReport")  ;
					break;
				case modEnums.FavouriteType.Assignments:
					this.ToolBar.Buttons[3].ToolTipText = LocalSettings.VPMRSForms.GetString(this.Name + ".Toolbar.UseAssignment");
					break;
			}

		}
		private void InitGrid()
		{
			Janus.Windows.GridEX.GridEXTable gxt = new Janus.Windows.GridEX.GridEXTable();
			Janus.Windows.GridEX.GridEXColumn gxc;
			gxc = gxt.Columns.Add("FavouriteName");
			gxc.Key = "FavouriteName"; 
			switch (this.FavType)
			{
				case modEnums.FavouriteType.Reports:
					gxc.DataMember = "Title";
					break;
				case modEnums.FavouriteType.Assignments:
					gxc.DataMember = "Name";
					break;
			}
			gxc.Selectable = false;

			gxc = gxt.Columns.Add("FavouriteCode");
			gxc.Key = "FavouriteCode"; 
			if (this.FavType == modEnums.FavouriteType.Assignments)
			{
				gxc.DataMember = "Code";
			}
			if (this.FavType == modEnums.FavouriteType.Assignments)
			{
				gxc.Visible = true;
				gxc.Selectable = false;
			}
			else
			{
				gxc.Visible = false;
			}

			gxc = gxt.Columns.Add("FavouriteID");
			gxc.Key = "FavouriteID"; 
			switch (this.FavType)
			{
				case modEnums.FavouriteType.Reports:
					gxc.DataMember = "ReportTemplateID";
					break;
				case modEnums.FavouriteType.Assignments:
					gxc.DataMember = "AssignmentID";
					break;
			}
			gxc.Visible = false;

			if (this.FavType == modEnums.FavouriteType.Assignments)
			{
				gxc = gxt.Columns.Add("FavouriteClientID");
				gxc.DataMember = "ClientId";
				gxc.Visible = false;
				gxc.Selectable = false;
			}

			gxc = gxt.Columns.Add("GenSortOrder");
			gxc.DataMember = "GenSortOrder";
			gxc.Visible = false;
			gxt.SortKeys.Add(new Janus.Windows.GridEX.GridEXSortKey(gxc, Janus.Windows.GridEX.SortOrder.Ascending));

			this.grdFavourites.RootTable = gxt;
		}

		private void ToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch (e.Button.Tag.ToString())
			{
				case "Up":
					this.MoveCurrentRow(true);
					break;
				case "Down":
					this.MoveCurrentRow(false);
					break;
				case "Delete":
					if (this.grdFavourites.Row >= 0)
					{
						DataRowView drv = (DataRowView) this.grdFavourites.GetRow().DataRow;
						int sortOrder;
						drv.Delete();
						//Reset sort order
						sortOrder = 0;
						foreach (DataRowView currRow in this.dsFavourites.Tables[0].DefaultView)
						{
							currRow["GenSortOrder"] = sortOrder;
							currRow.EndEdit();
							sortOrder = sortOrder + 1;
						}
					}
					this.grdFavourites.Refetch();
					break;
				case "Run":
					this.ReturnValues();
					break;
			}
		}

		private void MoveCurrentRow(bool Up)
		{
			if (this.grdFavourites.Row >= 0)
			{
				DataRow currentRow = ((DataRowView) this.grdFavourites.GetRow().DataRow).Row;
				DataRow oldRow;
				int sortOrder;
				currentRow.EndEdit();
				sortOrder = Convert.ToInt32(currentRow["GenSortOrder"]);
				if (Up)
				{
					oldRow = this.dsFavourites.Tables[0].Rows.Find(sortOrder - 1);
				}
				else
				{
					oldRow = this.dsFavourites.Tables[0].Rows.Find(sortOrder + 1);
				}
				if (oldRow != null)
				{
					if (oldRow.RowState != DataRowState.Deleted)
					{
						oldRow.EndEdit();
						currentRow["GenSortOrder"] = 32767;
						oldRow["GenSortOrder"] = sortOrder;
						if (Up)
						{
							currentRow["GenSortOrder"] =  sortOrder - 1;
						}
						else
						{
							currentRow["GenSortOrder"] = sortOrder + 1;
						}
					}
				}
			}
			this.grdFavourites.Refetch();
		}

		private void SaveFavourites()
		{
			DataTable dt;
			int iID = default(int);
			string sSection;
			string sIDField;
			short iSortOrder = default(short);
            StringWriter stringWriter = new StringWriter();
            string sTranType;
            System.Xml.XmlTextWriter xw = new System.Xml.XmlTextWriter(stringWriter);

			dt = (DataTable) this.grdFavourites.DataSource;

			sTranType = null;
			sIDField = "";
			sSection = "";

			if (this.FavType == modEnums.FavouriteType.Assignments)
			{
				sIDField = "AssignmentId";
				sSection = "Assignment";
			}
			else if (this.FavType == modEnums.FavouriteType.Reports)
			{
				sIDField = "ReportTemplateId";
				sSection = "Report";
			}

			xw.WriteStartElement("Favourites");

            foreach(DataRow dr in dt.Rows) 
            {
                if(dr.RowState != DataRowState.Unchanged) 
                {
                    switch(dr.RowState) 
                    {
                        case DataRowState.Deleted:
                            sTranType = "D";
                            iID = Convert.ToInt32(dr[sIDField, DataRowVersion.Original ]);
                            break;
                        case DataRowState.Modified:
                            sTranType = "U";
                            iID = Convert.ToInt32(dr[sIDField]);
                            iSortOrder = Convert.ToInt16(dr["GenSortOrder"]);
                            break;
                    }
                    xw.WriteStartElement(sSection);
                    xw.WriteAttributeString("TranType", sTranType);
                    xw.WriteAttributeString(sIDField, iID.ToString());
                    xw.WriteAttributeString("SortOrder", iSortOrder.ToString());
                    xw.WriteEndElement();
                }
            }
			xw.WriteEndElement();

			if (this.FavType == modEnums.FavouriteType.Assignments)
			{
                WebServices.Core.UpdateAssignmentFavourites(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, stringWriter.ToString());
            }
            else if (this.FavType == modEnums.FavouriteType.Reports)
            {
                WebServices.Core.UpdateReportFavourites(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, stringWriter.ToString());
            }

            this.dsFavourites.AcceptChanges();
        }

        private void ReturnValues()
        {
            if (this.mAllowReturn == true)
            {
                this.mFavouriteID = Convert.ToInt32(this.grdFavourites.GetValue("FavouriteID"));
                this.mFavouriteName = Convert.ToString(this.grdFavourites.GetValue("FavouriteName"));
                this.mFavouriteCode = Convert.ToString(this.grdFavourites.GetValue("FavouriteCode"));
                if (this.FavType == modEnums.FavouriteType.Assignments)
                {
                    this.mFavouriteClientID = Convert.ToInt32(this.grdFavourites.GetValue("FavouriteClientId"));
                }
                this.Close();
            }
        }

        private void LoadColumnSettings()
        {
            switch (this.FavType)
            {
                case modEnums.FavouriteType.Assignments:
                    UIHelperClass.RestoreGridLayout("OrganiseFavouritesAssignmentColumnSettings", this.grdFavourites);
                    break;
                case modEnums.FavouriteType.Reports:
                    UIHelperClass.RestoreGridLayout("OrganiseFavouritesReportColumnSettings", this.grdFavourites);
                    break;
            }
        }

        private void SaveColumnSettings()
        {
            switch (this.FavType)
            {
                case modEnums.FavouriteType.Assignments:
                    UIHelperClass.SaveGridLayout("OrganiseFavouritesAssignmentColumnSettings", this.grdFavourites);
                    break;
                case modEnums.FavouriteType.Reports:
                    UIHelperClass.SaveGridLayout("OrganiseFavouritesReportColumnSettings", this.grdFavourites);
                    break;
            }
        }

        #endregion


        private void frmOrganiseFavourites_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //If changes made and not saved, Query for save
            if (this.dsFavourites.GetChanges() != null )
            {
                switch (Interaction.MsgBox(LocalSettings.VPMRSForms.GetString(this.Name + ".SaveChanges.Text"),
                MsgBoxStyle.Question | MsgBoxStyle.OkCancel | MsgBoxStyle.AbortRetryIgnore, LocalSettings.VPMRSForms.GetString(this.Name + ".Title.Text")))
                {
                    case MsgBoxResult.Yes:
                        this.SaveFavourites();
                        break;
                    case MsgBoxResult.Cancel:
                        this.mFavouriteID = 0;
                        this.mFavouriteName = "";
                        this.mFavouriteCode = "";
                        this.mFavouriteClientID = 0;
                        e.Cancel = true;
                        break;
                    default:
                        break;
                }
            }
            
            if (e.Cancel == false)
            {
                this.SaveColumnSettings();
            }
        }

        private void grdFavourites_DoubleClick(object sender, System.EventArgs e)
        {
            ReturnValues();
        }

        private void btnOK_Click(System.Object sender, System.EventArgs e)
        {
            this.SaveFavourites();
            this.Close();
        }

        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.dsFavourites.RejectChanges();
        }

        private void grdFavourites_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    this.ReturnValues();
                    break;
                case Keys.Escape:
                    this.dsFavourites.RejectChanges();
                    this.Close();
                    break;
                case Keys.F1:
                    e.Handled = HelpFunctions.ShowHelp(this);
                    break;
            }

        }
    }
}

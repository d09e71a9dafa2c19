using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
public partial class frmDisplayDeleteErrors : System.Windows.Forms.Form
{

	private DataSet mdsErrors;

	public frmDisplayDeleteErrors(DataSet dsErrors)
	{
		base.Load += frmDisplayDeleteErrors_Load;
		//This call is required by the Windows Form Designer.
		this.InitializeComponent();
		this.mdsErrors = dsErrors;
		cmdExportToExcel.Image = LocalSettings.ImageList.Images[33];
		System.Windows.Forms.ToolTip tt = new System.Windows.Forms.ToolTip();
		tt.SetToolTip(cmdExportToExcel, "Export detail to excel");
	}

	private void frmDisplayDeleteErrors_Load(object sender, System.EventArgs e)
	{
		//Use the strings found in the VPMRSForms resource strings collection.
		this.Text = LocalSettings.VPMRSForms.GetString("frmDisplayDeleteErrors.Text");
		InitGrid();
	}


	public void InitGrid()
	{
		Janus.Windows.GridEX.GridEXColumn tmpCol = default(Janus.Windows.GridEX.GridEXColumn);
		Janus.Windows.GridEX.GridEXTable tmpTable = new Janus.Windows.GridEX.GridEXTable();
		grdErrors.RootTable = tmpTable;

		//generate a column 
		tmpCol = tmpTable.Columns.Add("Code");
		tmpCol.Visible = true;
		tmpCol.AllowSize = true;
		tmpCol.Bound = true;
		tmpCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
		tmpCol.DataMember = "Code";
		tmpCol.Caption = LocalSettings.VPMRSForms.GetString("Global.Code");
		tmpCol = null;

		tmpCol = tmpTable.Columns.Add("Name");
		tmpCol.Visible = true;
		tmpCol.AllowSize = true;
		tmpCol.Bound = true;
		tmpCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
		tmpCol.DataMember = "Name";
		tmpCol.Caption = LocalSettings.VPMRSForms.GetString("Global.Name");
		tmpCol = null;

		tmpCol = tmpTable.Columns.Add("Error");
		tmpCol.Visible = true;
		tmpCol.AllowSize = true;
		tmpCol.Bound = true;
		tmpCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
		tmpCol.DataMember = "Error";
		tmpCol.Caption = LocalSettings.VPMRSErrors.GetString("GenericError");
		tmpCol = null;

		tmpCol = tmpTable.Columns.Add("ExceptionType");
		tmpCol.Visible = true;
		tmpCol.AllowSize = true;
		tmpCol.Bound = true;
		tmpCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
		tmpCol.DataMember = "ExceptionType";
		tmpCol.Caption = "Exception Type";
		tmpCol = null;

		tmpCol = tmpTable.Columns.Add("ExceptionSource");
		tmpCol.Visible = true;
		tmpCol.AllowSize = true;
		tmpCol.Bound = true;
		tmpCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
		tmpCol.DataMember = "ExceptionSource";
		tmpCol.Caption = "Exception Source";
        tmpCol.CellToolTip = Janus.Windows.GridEX.CellToolTip.Automatic;
		tmpCol = null;

		tmpCol = tmpTable.Columns.Add("ExceptionMessage");
		tmpCol.Visible = true;
		tmpCol.AllowSize = true;
		tmpCol.Bound = true;
		tmpCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
		tmpCol.DataMember = "ExceptionMessage";
		tmpCol.Caption = "Exception Message";
        tmpCol.CellToolTip = Janus.Windows.GridEX.CellToolTip.Automatic;
		tmpCol = null;

		//Associates the dataset as a dataview to the grid.
		//The user of the form can modify the contents of the dataset as required.
		//The datasource of the grid is the datatable itself, hence refreshing the grid is 
		//not required as the grid re-reads the data each time it has to paint itself.
        grdErrors.SetDataBinding(mdsErrors.Tables[0], "");
		grdErrors.AutoSizeColumns();

	}

	private void cmdClose_Click(object sender, System.EventArgs e)
	{
		this.Close();
	}

	private void cmdExportToExcel_Click(object sender, System.EventArgs e)
		{
			DocumentCreation.ExportToExcel(grdErrors, "", new string[] { "" });
		}
}
}

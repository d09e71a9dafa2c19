using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MYOB.Central.WS.WebServices;
using MYOB.Central.Common;
using MYOB.Central.Common.AppServices;
using MYOB.Central.Common.Enums;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
	public partial class frmFind : frmBase, ICSSDisplayMainArea, ICSSDisplayModalForm, ICSSAlternativeHelpName, ICSSMainTabChange
	{
		private void SetDateColumnFilterTypeAndFormat(ref Janus.Windows.GridEX.GridEXColumn column)
		{
			// this one changes the filter type to change the design of the filter box for the dates.

			column.FilterEditType = Janus.Windows.GridEX.FilterEditType.CalendarCombo;
			column.FormatString = "d";
		}

		private void DoSearch()
		{
			if (cmbSearchType.Visible && cmbSearchType.SelectedItem != null)
			{
				List.MyListItem eListItem = (List.MyListItem)cmbSearchType.SelectedItem;
				DoSearch((List.EnumSearchMode)eListItem.Value);
			}
			else
			{
				DoSearch(List.EnumSearchMode.Text);
			}
		}

		private Hashtable GetCurrentFilterRowValues()
		{
			Hashtable returnValue = new Hashtable();
			if (GridEX1.FilterRow != null)
			{
				foreach (Janus.Windows.GridEX.GridEXCell cell in GridEX1.FilterRow.Cells)
				{
					if (cell.Value != null)
					{
						returnValue.Add(cell.Column.Key, cell.Value);
					}
				}
			}
			return returnValue;
		}



		private void DoSearch(List.EnumSearchMode eSearchType)
		{
			mReportData = null;
			mExtraGroupId = ExtraFieldGroupEnum.NotSet;
			lblReport.Text = "";

			Hashtable currentFilterRowValues = GetCurrentFilterRowValues();
			GridEX1.RemoveFilters();

			switch (eSearchType)
			{
				case List.EnumSearchMode.Text:
					mReportID = -1;
					mListID = -1;
					Search();
					break;
				case List.EnumSearchMode.Append:
					if (_FindType == eFindType.Assignment)
					{
						AppendAssignments();
					}
					else
					{
						AppendContacts();
					}
					break;
				default:
				{
					frmSelectReportList searchDlg;
					switch (_FindType)
					{
						case eFindType.Assignment:
							searchDlg = new frmSelectReportList(modEnums.SmartReportOptions.ListTypes.AssignmentSearch);
							break;
						default:
							searchDlg = new frmSelectReportList(modEnums.SmartReportOptions.ListTypes.GeneralSearch);
							break;
					}

					searchDlg.SearchMode = eSearchType;
					DialogResult res = searchDlg.ShowDialog(this);
					if (res == DialogResult.OK)
					{
						if (searchDlg.SearchMode == List.EnumSearchMode.Reports)
						{
							if (searchDlg.ReportID > -1 && (searchDlg.GridEX1.GetRow().RowType == Janus.Windows.GridEX.RowType.Record))
							{
								UsersFromReportResult result = List.GetUsersFromReport(_FindType, searchDlg.ReportID
									, Conversions.ToInteger(searchDlg.GridEX1.GetValue("ReportID"))
									, searchDlg.GridEX1.GetValue("spName").ToString()
									, searchDlg.GridEX1.GetValue("Title").ToString()
									, Conversions.ToInteger(searchDlg.GridEX1.GetValue("BasedOnTemplateId")),
									Conversions.ToInteger(searchDlg.GridEX1.GetValue("ReportDateTypeID")));

								if (result != null)
								{
									var ds = result.ResultDs;
									_reportSearchStartDate = result.StartDate;
									_reportSearchEndDate = result.EndDate;
									mReportID = searchDlg.ReportID;
									GridEX1.SetDataBinding(ds, ds.Tables[0].TableName);
									if (ds.Tables.Count > 1 && null != ds.Tables["ReportData"])
									{
										if (searchDlg.GridEX1.GetValue("ExtraGroupId") != DBNull.Value)
										{
											mExtraGroupId = (ExtraFieldGroupEnum)Conversions.ToInteger(searchDlg.GridEX1.GetValue("ExtraGroupId"));
										}
										mReportData = ds.Tables["ReportData"];
										mCurrentReportId = searchDlg.CurrentReportID;
										lblReport.Text = LocalSettings.VPMRSForms.GetString("frmFind.lblReport.Text") + " " + searchDlg.GridEX1.GetValue("Title").ToString();
									}
								}
								else
								{
									mReportID = -1;
								}
								mListID = -1;
								UpdateSearchCount();
							}
						}
						else
						{
							mListID = searchDlg.ListID;
							if (searchDlg.ListID > -1)
							{
								if (searchDlg.ReportID > -1 && (searchDlg.GridEX1.GetRow().RowType == Janus.Windows.GridEX.RowType.Record))
								{
									try
									{
										mReportID = searchDlg.ReportID;
										DataRow reportRow = List.ReturnReportByID(mReportID).Tables[0].Rows[0];

										UsersFromReportResult result2 = List.GetUsersFromReport(_FindType, mReportID
											, Conversions.ToInteger(reportRow["ReportID"])
											, reportRow["spName"].ToString()
											, reportRow["Title"].ToString()
											, Conversions.ToInteger(reportRow["BasedOnTemplateId"]),
											Conversions.ToInteger(reportRow["ReportDateTypeID"]));


										if (result2 != null)
										{
											var ds2 = result2.ResultDs;
											_reportSearchStartDate = result2.StartDate;
											_reportSearchEndDate = result2.EndDate;
											GridEX1.SetDataBinding(ds2, ds2.Tables[0].TableName);
											if (ds2.Tables.Count > 1 && null != ds2.Tables["ReportData"])
											{
												if (reportRow["ExtraGroupId"] != DBNull.Value)
													mExtraGroupId = (ExtraFieldGroupEnum)Conversions.ToInteger(reportRow["ExtraGroupId"]);
												mReportData = ds2.Tables["ReportData"];
												mCurrentReportId = searchDlg.CurrentReportID;
												lblReport.Text = LocalSettings.VPMRSForms.GetString("frmFind.lblReport.Text") + " " + searchDlg.GridEX1.GetValue("Title").ToString();
											}

											mReportData = ds2.Tables[1];
										}
										else
										{
											mReportID = -1;
										}
									}
									catch (Exception ex)
									{
										Logger.Instance.Error("frmFind.DoSearch", ex);
									}
								}
								else
								{
									mReportID = -1;
									DataSet listUsersDataSet = List.GetUsersFromList(_FindType, searchDlg.ListID);
									GridEX1.SetDataBinding(listUsersDataSet, listUsersDataSet.Tables[0].TableName);
								}
								UpdateSearchCount();
							}
						}
					}
					searchDlg = null;
					break;
				}
			}

			if (currentFilterRowValues.Count > 0)
			{
				GridEX1.Row = Janus.Windows.GridEX.GridEX.filterRowPosition;
				foreach (DictionaryEntry valueEntry in currentFilterRowValues)
				{
					GridEX1.SetValue(valueEntry.Key.ToString(), valueEntry.Value);
				}
				GridEX1.UpdateData();
				if (GridEX1.RowCount > 0)
				{
					GridEX1.MoveFirst();
				}
			}
		}

		private void GridEX1_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
			{
				switch (_FindType)
				{
					case eFindType.Client:
					case eFindType.Contact:
					case eFindType.Supplier:
						if (e.Row.Cells["Closed"].Value != DBNull.Value)
						{
							e.Row.RowStyle = GridEX1.FormatStyles["Closed"];
						}
						break;
				}
			}
		}

		private void AppendContacts()
		{
			PropertyBag pBag;

			pBag = UIHelperClass.GetResultFromFindDialog(eFindType.Contact, txtSearchFor.Text, true, true);
			// *NOTE* :
			// if we are appending all contacts then we need to do this by creating a new dataset
			// with the results. I don't believe that this makes sense with lists because
			// lists need to be created in the same order that the search is done in
			// so we should not be able to use an append for a list


			if (pBag != null && pBag.Id > 0)
			{
				try
				{
					DataSet ds;
					DataSet dataSet = (DataSet)GridEX1.DataSource;
					// check to make sure that the contact is not already in the result set
					if (dataSet != null)
					{
						string columnName;
						if ((_FindType == eFindType.Client) || (_FindType == eFindType.Supplier))
						{
							columnName = "ClientID";
						}
						else
						{
							columnName = "ID";
						}
						foreach (DataRow row in dataSet.Tables[0].Rows)
						{
							if (row.RowState != DataRowState.Deleted)
							{
								if (Conversions.ToInteger(row[columnName]) == pBag.Id)
								{
									MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmFind.Append.DuplicateRecord"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmFind.Append.DuplicateRecord.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									return;
								}
							}
						}
					}
					ds = List.ReturnContact(Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey, pBag.Id, Renladex.VPM.Client.UIHelperClasses.LocalSettings.EmployeeID);

					if (_FindType == eFindType.Client || _FindType == eFindType.Supplier)
					{
						// they use ClientID not ID
						// we want to swap these columns because it
						// causes lots of problems
						object id = ds.Tables[0].Rows[0]["ID"];
						ds.Tables[0].Rows[0]["ID"] = ds.Tables[0].Rows[0]["ClientID"];
						ds.Tables[0].Rows[0]["ClientID"] = id;
					}

					if (dataSet == null)
					{
						// create a new dataset
						GridEX1.SetDataBinding(ds, ds.Tables[0].TableName);
					}
					else
					{
						// append the data
						dataSet.Tables[0].ImportRow(ds.Tables[0].Rows[0]);
						GridEX1.Refetch();
					}
					mReportID = -1;
				}
				catch (Exception ex)
				{
					MessageService.ShowError(ex);
				}
				UpdateSearchCount();
			}
		}

		private void AppendAssignments()
		{
			PropertyBag pBag;

			pBag = UIHelperClass.GetResultFromFindDialog(eFindType.Assignment, txtSearchFor.Text, true, true);
			// *NOTE* :
			// if we are appending all contacts then we need to do this by creating a new dataset
			// with the results. I don't believe that this makes sense with lists because
			// lists need to be created in the same order that the search is done in
			// so we should not be able to use an append for a list


			if (pBag != null && pBag.Id > 0)
			{
				try
				{
					DataSet ds;
					DataSet dataSet = (DataSet)GridEX1.DataSource;
					// check to make sure that the assignment is not already in the result set
					if (dataSet != null)
					{
						foreach (DataRow row in dataSet.Tables[0].Rows)
						{
							if (row.RowState != DataRowState.Deleted)
							{
								if (Conversions.ToInteger(row["Id"]) == pBag.Id)
								{
									MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmFind.Append.DuplicateRecord"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmFind.Append.DuplicateRecord.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									return;
								}
							}
						}
					}

					ds = List.ReturnAssignment(Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey, pBag.Id);

					if (dataSet == null)
					{
						// create a new dataset
						GridEX1.SetDataBinding(ds, ds.Tables[0].TableName);
					}
					else
					{
						// append the data
						dataSet.Tables[0].ImportRow(ds.Tables[0].Rows[0]);
						GridEX1.Refetch();
					}
					mReportID = -1;
					UpdateSearchCount();
				}
				catch (Exception ex)
				{
					MessageService.ShowError(ex);
				}
			}
		}

		private void DoSaveList()
		{
			// simply go through the list and append all the IDs to the
			// array list, then create a new list frm.
			DataSet dataSet;
			ArrayList ids;
			frmListSave saveList;
			string columnName;

			if (GridEX1.RowCount > 0)
			{
				saveList = new frmListSave(_FindType);
				if (_FindType == eFindType.Client || _FindType == eFindType.Supplier)
				{
					columnName = "ClientID"; // not a mistake this is are TOP column *ARGH*
				}
				else
				{
					columnName = "ID";
				}

				ids = new ArrayList();
				dataSet = (DataSet)GridEX1.DataSource;
				if (dataSet != null)
				{
					switch (_FindType)
					{
						case eFindType.Client:
						case eFindType.Lead:
						case eFindType.Contact:
						case eFindType.Supplier:
						case eFindType.Assignment:
							if (GridEX1.RootTable.Columns["selected"].Visible & GridEX1.GetCheckedRows().Length > 0)
							{
								Janus.Windows.GridEX.GridEXRow[] checkedRows = GridEX1.GetCheckedRows();
								for (int i = 0; i < checkedRows.Length; i++)
								{
									Janus.Windows.GridEX.GridEXRow checkedRow = checkedRows[i];
									if (((DataRowView)checkedRow.DataRow).Row.RowState != DataRowState.Deleted)
									{
										ids.Add(((DataRowView)checkedRow.DataRow)[columnName]);
									}
								}
							}
							else
							{
								foreach (DataRow row in dataSet.Tables[0].Rows)
								{
									if (row.RowState != DataRowState.Deleted)
									{
										ids.Add(row[columnName]);
									}
								}
							}

							break;
						default:
							foreach (DataRow row in dataSet.Tables[0].Rows)
							{
								if (row.RowState != DataRowState.Deleted)
								{
									ids.Add(row[columnName]);
								}
							}
							break;
					}
				}

				saveList.ListIDArray = ids;
				saveList.ListID = mListID;
				saveList.ReportID = mReportID;
				saveList.ShowDialog(this);
				saveList = null;
			}
		}

		private void RefreshPropertyBagDelegate(object sender, EventArgs e)
		{
			_pb.Write("Id", GridEX1.GetValue("Id"));

			bool inactive = false;
			int[] checkedIds = null;
			int assignmentStatusId = 0;
			int checkedIdsIndex = 0;

			foreach (Janus.Windows.GridEX.GridEXRow row in GridEX1.GetCheckedRows())
			{
				bool idAlreadyChecked = false;
				if (checkedIds != null)
				{
					foreach (int id in checkedIds)
					{
						if (id == Conversions.ToInteger(row.Cells["Id"].Value))
						{
							idAlreadyChecked = true;
							break;
						}
					}
				}
				if (!idAlreadyChecked)
				{
					checkedIds = (int[])Utils.CopyArray(checkedIds, new int[(checkedIdsIndex + 1)]);
					checkedIds[checkedIdsIndex] = Conversions.ToInteger(row.Cells["Id"].Value);
					checkedIdsIndex++;
				}
			}
			_pb.Write("CheckedIds", checkedIds);

			_pb.Write("Name", GridEX1.GetValue("Name"));
			_pb.Write("CollectionId", _CollectionID);
			_pb.Write("GridRow", GridEX1.GetRow());
			_pb.Write("GridExRow", GridEX1.Row);
			_pb.Write("GridExRowCount", GridEX1.RowCount);
			_pb.Write("GridExSelectedCount", GridEX1.SelectedItems.Count);
			_pb.Write("FindType", _FindType);
			_pb.Write("CheckedRows", GridEX1.GetCheckedRows());
			_pb.Write("GridDataSource", GridEX1.DataSource);

			Janus.Windows.GridEX.GridEXRow gridEXRow;
			if (GridEX1.RowCount > 0)
			{
				gridEXRow = GridEX1.GetRow();
			}
			else
			{
				gridEXRow = null;
			}
			DataRowView dataRow;
			if (gridEXRow != null)
			{
				dataRow = (DataRowView)gridEXRow.DataRow;
			}
			else
			{
				dataRow = null;
			}

			if (dataRow != null)
			{
				if (_FindType == eFindType.Employee || _FindType == eFindType.Contractor)
				{
					inactive = Conversions.ToBoolean(dataRow["Inactive"]);
				}

				if (_FindType == eFindType.Assignment)
				{
					assignmentStatusId = Conversions.ToInteger(dataRow["AssignmentStatusId"]);
				}
			}

			_pb.Write("Inactive", inactive);
			_pb.Write("AssignmentStatusId", assignmentStatusId);

			OpenFrom openFrom = OpenFrom.Url;

			switch (_FindType)
			{
				case eFindType.Contact:
					openFrom = OpenFrom.Url;
					_pb.AvailableArea = AvailableArea.Jobs;
					_pb.ContactId = Conversions.ToInteger(GridEX1.GetValue("Id"));
					if (!Information.IsDBNull(GridEX1.GetValue("ClientId")))
					{
						_pb.ClientId = Conversions.ToInteger(GridEX1.GetValue("ClientId"));
					}

					if (!Information.IsDBNull(GridEX1.GetValue("Code")))
					{
						_pb.ClientCode = Conversions.ToString(GridEX1.GetValue("Code"));
					}

					break;
				case eFindType.Client:
				case eFindType.Lead:
					openFrom = OpenFrom.FindClients;
					_pb.AvailableArea = AvailableArea.Client;
					_pb.ContactId = Conversions.ToInteger(GridEX1.GetValue("ClientId"));
					_pb.ClientId = Conversions.ToInteger(GridEX1.GetValue("Id"));
					_pb.ClientCode = Conversions.ToString(GridEX1.GetValue("Code"));
					_pb.Code = Conversions.ToString(GridEX1.GetValue("Code"));
					break;
				case eFindType.Assignment:
					openFrom = OpenFrom.AssignmentSearch;
					_pb.AvailableArea = AvailableArea.Assignment;
					_pb.ContactId = 0;
					_pb.AssignmentId = Conversions.ToInteger(GridEX1.GetValue("Id"));
					_pb.ClientId = Conversions.ToInteger(GridEX1.GetValue("ClientId"));
					string sCode = Conversions.ToString(GridEX1.GetValue("Code"));
					if (sCode != null && sCode.IndexOf("/") != -1)
					{
						_pb.ClientCode = sCode.Substring(0, sCode.IndexOf("/"));
					}
					_pb.Code = sCode;
					break;
				case eFindType.Employee:
				case eFindType.Contractor:
					_pb.AvailableArea = AvailableArea.User;
					openFrom = OpenFrom.FindEmployee;
					_pb.EmployeeID = Conversions.ToInteger(GridEX1.GetValue("Id"));
					break;
				case eFindType.Supplier:
					_pb.AvailableArea = AvailableArea.Supplier;
					openFrom = OpenFrom.Url;
					_pb.ContactId = Conversions.ToInteger(GridEX1.GetValue("Clientid"));
					_pb.ClientId = Conversions.ToInteger(GridEX1.GetValue("Id"));
					_pb.ClientCode = Conversions.ToString(GridEX1.GetValue("Code"));
					_pb.Code = Conversions.ToString(GridEX1.GetValue("Code"));
					break;
			}

			_pb.Write("OpenedFrom", openFrom);

			_pb.Write("ReportId", mCurrentReportId);
			_pb.Write("ReportTitle", lblReport.Text);
			_pb.Write("ExtraGroupId", mExtraGroupId);
			_pb.Write("ReportData", mReportData);

			_pb.Write("ReportStartDate", _reportSearchStartDate);
			_pb.Write("ReportEndDate", _reportSearchEndDate);
		}

		private Image GetThirdPartyImage(string iconPath)
		{
			int icon_Idx = 1;
			IntPtr hIcon;
			System.Reflection.Assembly objAssemb;
			System.Reflection.Module[] Modu;
			try
			{
				objAssemb = System.Reflection.Assembly.GetExecutingAssembly();
				Modu = objAssemb.GetModules();
				if (Modu.Length > 0)
				{
					System.Reflection.Module MyModule = Modu[0];
					IntPtr dllHandle = System.Runtime.InteropServices.Marshal.GetHINSTANCE(MyModule);
					hIcon = ExtractAssociatedIcon(dllHandle, ref iconPath, ref icon_Idx);
					var varIcon = System.Drawing.Icon.FromHandle(hIcon);
					var bmp = varIcon.ToBitmap();
					Image img = bmp.GetThumbnailImage(20, 20, null, IntPtr.Zero);
					DestroyIcon(hIcon.ToInt32());
					return img;
				}
				else
				{
					return null;
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error("frmFind.GetThirdPartyImage", ex);
				return null;
			}
		}

		private void GridEX1_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			// this just loads some sorting columns with information from the data set.
			// because we can't change the data set unfortunetly we cant add this data, and just use
			// the dataset because we would need to do a join in the stored procedure

			try
			{
				// I dont' like this we have a special set of logic for just one type of grid
				// jeez that is so much harder to maintain :/, should really do this in a more maintainable manner
				if (_FindType == eFindType.Assignment && e.Row.DataRow != null)
				{
					DataRow row = ((DataRowView)e.Row.DataRow).Row;
					DataSet ds = (DataSet)GridEX1.DataSource;

					if ((ds.Tables.Count > 0) && (ds.Tables[0] != null))
					{
						DataView dv = new DataView(ds.Tables[0]);
						dv.RowFilter = "ID = " + Conversions.ToString(row["ID"]);
						if (dv.Count > 0)
						{
							e.Row.Cells["SortName"].Value = dv[0]["Name"];
							e.Row.Cells["SortCompanyName"].Value = dv[0]["CompanyName"];
							e.Row.Cells["SortDepartmentName"].Value = dv[0]["DepartmentName"];
							e.Row.Cells["SortOfficeName"].Value = dv[0]["OfficeName"];
							e.Row.Cells["SortCentreName"].Value = dv[0]["CentreName"];
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error("frmFind.LoadingRow", ex);
			}
		}

		private void GridEX1_SelectionChanged(object sender, EventArgs e)
		{
			if (!IsModal)
			{
				PreviewResult();
			}
		}

		public string HelpName()
		{
			string returnHelpname = null;

			switch (_FindType)
			{
				case eFindType.Assignment:
					returnHelpname = ".FindAssignment";
					break;
				case eFindType.Client:
					returnHelpname = ".FindClients";
					break;
				case eFindType.Contact:
					returnHelpname = ".FindContacts";
					break;
				case eFindType.Supplier:
					returnHelpname = ".FindSuppliers";
					break;
				case eFindType.Contractor:
				case eFindType.Employee:
					returnHelpname = ".FindEmployee";
					break;
				default:
					break;
			}
			returnHelpname = this.GetType().FullName + returnHelpname;
			return returnHelpname;
		}

		private void frmFind_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.F4) && (e.Modifiers == Keys.None))
			{
				InitiateCreateForm((int)_FindType);
			}
		}

		private void optName_CheckedChanged(object sender, EventArgs e)
		{
			txtSearchFor.AutoCompleteMode = AutoCompleteMode.Suggest;
		}

		private void optABN_CheckedChanged(object sender, EventArgs e)
		{
			txtSearchFor.AutoCompleteMode = AutoCompleteMode.None;
		}

		private void optIRD_CheckedChanged(object sender, EventArgs e)
		{
			txtSearchFor.AutoCompleteMode = AutoCompleteMode.None;
		}

		private void optTFN_CheckedChanged(object sender, EventArgs e)
		{
			txtSearchFor.AutoCompleteMode = AutoCompleteMode.None;
		}
	}
}

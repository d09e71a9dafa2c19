namespace Renladex.VPM.Client.ClientFrameWork
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Data;
	using System.Drawing;
	using System.Text;
	using System.Xml;
	using Microsoft.VisualBasic.CompilerServices;

	using Renladex.VPM.Client;
	using MYOB.CSSInterface;
	using MYOB.AF.Core.UXControls;
	using Janus.Windows.GridEX;
	using MYOB.AF.DataObjects;
	using MYOB.AF.DataObjects.Client;
	using MYOB.AF.BusinessLogic.Client;
	using Renladex.VPM.Client.UIHelperClasses;
	using MYOB.Central.Common;
	using MYOB.Central.Common.AppServices;
	using MYOB.Central.WS.WebServices;

	using MYOB.CSS;
	using MYOB.AF.Core.DataObjects;

	public partial class frmFind : Renladex.VPM.Client.UIHelperClasses.frmBase, ICSSDisplayMainArea, ICSSDisplayModalForm, ICSSAlternativeHelpName, ICSSMainTabChange
	{
		#region Constructors

		public frmFind(Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork.Find Find)
		{
			KeyDown += new KeyEventHandler(frmFind_KeyDown);

			InitializeComponent();

			_FindType = Find.FindType;
			_SearchString = Find.SearchString;
			if (Find.FamilyGroup != null)
			{
				_familyGroupId = Find.FamilyGroup.Value;
			}

			GridEXFormatStyle formatStyle = GridEX1.FormatStyles.Add();
			formatStyle.Key = "Hyperlink";
			formatStyle.ForeColor = Color.MediumBlue;
			formatStyle.FontUnderline = TriState.True;

			if (Find.OptColumns > 0)
				_isCalledFromTS = true;

			this.ShowClosedCheckboxVisibility = Find.ShowClosedCheckboxVisibility;
			InitGrid();
			Renladex.VPM.Client.UIHelperClasses.UIHelperClass.RestoreGridLayout("MyFindFields" + _FindType, GridEX1);
			FormatScreen();

			//set ok to disabled before start searching
			btnOK.Enabled = false;


			if (!string.IsNullOrEmpty(_SearchString))
			{
				txtSearchFor.Text = _SearchString;
			}

			//to overcome the issue of Show Checked Column not refreshed when file is closed or the object refreshed
			mShowCheckedColumn = Find.ShowCheckedColumn;

			MYOB.CSSInterface.CSSFormEventHandler.Instance.AddHandle("Renladex.VPM.Client.ClientFrameWork.frmFind", "WizardClosed", new EventHandler(UpdateData));
		}

		#endregion

		#region Properties

		protected bool IsModal
		{
			get { return bisModal; }
			set { bisModal = value; }
		}

		private bool PreviewVisible
		{
			get
			{
				if (_FindType == Enums.eFindType.Assignments
						|| _FindType == Enums.eFindType.EmployeeCodes
						|| _FindType == Enums.eFindType.ClientSupplierCodes
						|| _FindType == Enums.eFindType.Jobs)
				{
					return false;
				}
				return _PreviewVisible;
			}
			set
			{
				if (_FindType == Enums.eFindType.Assignments || _FindType == Enums.eFindType.EmployeeCodes || _FindType == Enums.eFindType.ClientSupplierCodes || _FindType == Enums.eFindType.Jobs)
				{
					_PreviewVisible = false;
				}
				else
				{
					_PreviewVisible = value;
				}
			}
		}

		private int PreviewHeight
		{
			get { return _PreviewHeight > 300 ? 300 : _PreviewHeight; }
			set { _PreviewHeight = value; }
		}

		protected Enums.eFindType FindType
		{
			get { return _FindType; }
		}

		public bool ShowClosedCheckboxVisibility
		{
			get { return _ShowClosedOption; }
			set { _ShowClosedOption = value; }
		}

		#endregion

		#region Interface Implementaiton

		// ICSSDisplayMainArea Methods

		public int CollectionID
		{
			get { return _CollectionID; }
			set
			{
				_CollectionID = value;
				txtSearchFor.Focus();
			}
		}

		#endregion

		#region Private Methods

		private void SetModalSize()
		{
			this.Width = MODAL_WIDTH;
			this.Height = MODAL_HEIGHT;
			GridEX1.Width = GRIDEX_MODAL_WIDTH;
			GridEX1.Height = GRIDEX_MODAL_HEIGHT;
			pnlPreview.Visible = false;
			GridEX1.GroupByBoxVisible = false;
			GridEX1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;

			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
		}

		private void SetupSearchBoxForFindClients()
		{
			StartFormUpdate();
			string connKey = LocalSettings.ConnectionStringKey;
			MYOB.AF.Core.DataObjects.ContactClientSupplierSearch.AutoCompleteListTypes type = ContactClientSupplierSearch.AutoCompleteListTypes.FindClient;
			NameBoxHelper.Configure(connKey, type, txtSearchFor);
			txtSearchFor.AutoCompleteMode = AutoCompleteMode.Suggest;
			EndFormUpdate();
		}

		private void UpdateSearchDate()
		{
			System.IO.StringWriter stWriter;
			string newDate = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");

			stWriter = new System.IO.StringWriter();
			System.Xml.XmlTextWriter xtw = new XmlTextWriter(stWriter);

			xtw.WriteStartDocument();
			xtw.WriteStartElement(this.GetKeyName());
			xtw.WriteAttributeString("LastUpdatedDate", newDate);
			xtw.WriteEndElement();
			xtw.WriteEndDocument();
			xtw.Flush();

			string stContent = stWriter.ToString();

			EmployeeCache.EmployeeCacheWrite(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, this.GetKeyName(), stContent);

		}

		private void GetLastSearchDate()
		{

			string content = string.Empty;

			content = EmployeeCache.EmployeeCacheRead(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, this.GetKeyName());

			if (string.IsNullOrEmpty(content) == false)
			{
				string _lastUpdatedDate;
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.InnerXml = content;
				XmlElement rootNode = doc.DocumentElement;
				_lastUpdatedDate = rootNode.GetAttribute("LastUpdatedDate");
				_dateOpened = _lastUpdatedDate;
			}
			else
			{
				_dateOpened = (ClientFindBlo.GetAfInstalledDate()).ToString("dd/MM/yyyy HH:mm:ss");
			}

		}

		private string GetKeyName()
		{
			string key = string.Empty;
			switch (_FindType)
			{
				case Enums.eFindType.ClientSupplierNames:
					key = "ClientFind";
					break;
				case Enums.eFindType.ClientPersonalNames:
					key = "ContactFind";
					break;
				case Enums.eFindType.ClientSupplierCodes:
					key = "SupplierFind";
					break;
				default:
					break;
			}

			return key;
		}
		private void Search()
		{			//0 - get active only, 1 - get active and inactive
			short getInactive = 0;
			DataSet ds = new DataSet();
			string searchString = txtSearchFor.Text;

			getInactive = 0;
			if (chkIncludeInactive.Checked == true)
			{
				getInactive = 1;
			}

			//for Find Members, spaces is wildcard, don't remove
			//only applies to find members, jump to account is doing exact search, spaces mean exact match (with space)
			if (optName.Checked == false && _FindType == Enums.eFindType.ClientSupplierNames)
			{
				searchString = searchString.Replace(" ", "");
			}

			if (chkSearchAnyPart.Checked == true)
			{
				//this is for PW fields, needs the % at the beginning, it is used to search name and code fields
				searchString = "%" + searchString;				
			}

			StartFormUpdate();
			try
			{
				switch (_FindType)
				{
					case Enums.eFindType.Jobs:
						//Get Jobs
						if (LocalSettings.IsVPMPresent)
						{
							if (chkIncludeInactive.Checked)
								ds = Find.Search(LocalSettings.ConnectionStringKey, _FindType, searchString.Trim(), LocalSettings.EmployeeID, Enums.SearchOptions.GetInactive | Enums.SearchOptions.GetProjects);
							else
								ds = Find.Search(LocalSettings.ConnectionStringKey, _FindType, searchString.Trim(), LocalSettings.EmployeeID, Enums.SearchOptions.GetProjects);
						}
						else
						{
							if (chkIncludeInactive.Checked)
								ds = Find.Search(LocalSettings.ConnectionStringKey, _FindType, searchString.Trim(), LocalSettings.EmployeeID, Enums.SearchOptions.GetInactive);
							else
								ds = Find.Search(LocalSettings.ConnectionStringKey, _FindType, searchString.Trim(), LocalSettings.EmployeeID);
						}
						break;

					case Enums.eFindType.EmployeeCodes:
					case Enums.eFindType.ClientSupplierNames:
					case Enums.eFindType.ClientSupplierCodes:
					case Enums.eFindType.ContactCodes:
						if (_FindType == Enums.eFindType.ClientSupplierNames)
						{
							ds = ClientSearch();
						}
						else if (_FindType == Enums.eFindType.ClientSupplierCodes)
						{
							List<ClientFindInfo> suppliers = ClientFindBlo.SupplierSearchResults(searchString.Trim(), LocalSettings.EmployeeID, 1, getInactive, _isGetAllRows);

							if (suppliers.Count > 0)
							{
								ds = UIHelperClass.GetDataSetFromList<ClientFindInfo>(ref suppliers);
							}
							else
							{
								ds = GetEmptyDataSet();
							}

						}
						else
						{
							if (chkIncludeInactive.Checked)
								ds = Find.Search(LocalSettings.ConnectionStringKey, _FindType, searchString.Trim(), LocalSettings.EmployeeID, Enums.SearchOptions.GetInactive);
							else
								ds = Find.Search(LocalSettings.ConnectionStringKey, _FindType, searchString.Trim(), LocalSettings.EmployeeID);
						}
						break;
					case Enums.eFindType.Assignments:
						if (chkIncludeClosedAssign.Checked)
							if (IsModal)
								ds = Find.Search(LocalSettings.ConnectionStringKey, _FindType, searchString.Trim(), LocalSettings.EmployeeID, Enums.SearchOptions.GetClosedAssignments | Enums.SearchOptions.ExcludeInsertedAssignments);
							else
								ds = Find.Search(LocalSettings.ConnectionStringKey, _FindType, searchString.Trim(), LocalSettings.EmployeeID, Enums.SearchOptions.GetClosedAssignments);
						else
							if (IsModal)
								ds = Find.Search(LocalSettings.ConnectionStringKey, _FindType, searchString.Trim(), LocalSettings.EmployeeID, Enums.SearchOptions.ExcludeInsertedAssignments);
							else
								ds = Find.Search(LocalSettings.ConnectionStringKey, _FindType, searchString.Trim(), LocalSettings.EmployeeID);
						break;
					case Enums.eFindType.ClientPersonalNames:
						{
							//Get Inactive
							List<ClientFindInfo> suppliers = ClientFindBlo.GetInactiveContactClients(searchString.Trim().ToString(),
																								LocalSettings.EmployeeID,
																								1,
																								getInactive,
																								_familyGroupId,
																								_isGetAllRows,
																								(short)(LocalSettings.IsAOMode == false && LocalSettings.IsVPMPresent ? 1 : 0)
																								);

							if (suppliers.Count > 0)
							{
								ds = UIHelperClass.GetDataSetFromList<ClientFindInfo>(ref suppliers);
							}
							else
							{
								ds = GetEmptyDataSet();
							}

							break;

						}
					default:
						ds = Find.Search(LocalSettings.ConnectionStringKey, _FindType, searchString.Trim());
						break;
				}

				_PreviewRequired = false;
				GridEX1.SetDataBinding(ds, ds.Tables[0].TableName);
				_PreviewRequired = true;
			}
			catch (Exception ex)
			{
				string Caption;
				string Message;
				Message = LocalSettings.VPMRSErrors.GetString("frmFind.Search.Error.Message");
				Caption = LocalSettings.VPMRSErrors.GetString("frmFind.Search.Error.Caption");
				MYOB.Central.Common.AppServices.MessageService.ShowError(this, this, ex, Message, Caption);
				EndFormUpdate();
				return;
			}

			if (_FindType == Enums.eFindType.Assignments)
			{
				GridEXSortKey key = new GridEXSortKey(GridEX1.RootTable.Columns["Code"], Janus.Windows.GridEX.SortOrder.Descending);
				GridEX1.RootTable.SortKeys.Add(key);
				if (GridEX1.RowCount > 0)
					GridEX1.MoveFirst();
			}

			this.UpdateSearchCount();
			EndFormUpdate();

			if (chkHide.Checked)
			{
				int rowCount = 0;
				if (GridEX1.DataSource.GetType() == typeof(DataSet))
				{
					rowCount = ((DataSet)GridEX1.DataSource).Tables[0].Rows.Count;
				}
				else if (GridEX1.DataSource.GetType() == typeof(DataTable))
				{
					rowCount = ((DataTable)GridEX1.DataSource).Rows.Count;
				}

				if (rowCount == 1)
				{
					if (IsModal)
					{
						Cancelled = false;
						this.Hide();
					}
					else if (this.Parent != null)
					{
						OpenDetails();
						Cancelled = false;
						_SuppressShowDialog = true;
						CloseForm(null, null);
						return;
					}
					else
					{
						Cancelled = false;
						this.Hide();
						_SuppressShowDialog = true;
					}
				}
			}

			PreviewResult();
			GridEX1.MoveFirst();
			GridEX1.Focus();
		}

		private void AddColumn(string Key, string DataMember, string Caption = "", bool Visible = true, bool ShowInFieldChooser = false)
		{
			if (Key == "selected")
				return;
			else
			{
				Janus.Windows.GridEX.GridEXColumn gridColumn = GridEX1.RootTable.Columns.Add(Key);
				{
					var withBlock = gridColumn;
					withBlock.DataMember = DataMember;
					withBlock.Caption = Caption;
					withBlock.Visible = Visible;
					withBlock.Selectable = false;
					withBlock.ShowInFieldChooser = ShowInFieldChooser;

					if (DataMember == "Email")
					{
						withBlock.CellStyle = GridEX1.FormatStyles["Hyperlink"];
					}
				}

				//release reference
				gridColumn = null;
			}

		}

		private void OpenDetails()
		{
			StartFormUpdate();
			try
			{
				if (GridEX1.Row > -1)
				{
					switch (_FindType)
					{
						case Enums.eFindType.Assignments:
							LocalSettings.WriteTraceItem("Loading Assignment with ID " + GridEX1.GetValue("Id").ToString());
							MYOB.CSS.CssContext.Instance.Host.OpenAssignment(System.Convert.ToInt32(GridEX1.GetValue("Id")));
							break;
						case Enums.eFindType.ClientSupplierNames:
							if (((System.Data.DataRowView)GridEX1.GetRow().DataRow)["ClientSupplierType"] != DBNull.Value)	//this is the ContactClient Table
							{
								if (System.Convert.ToInt32(((System.Data.DataRowView)GridEX1.GetRow().DataRow)["ClientSupplierType"]) == 1)
								{
									LocalSettings.WriteTraceItem("Loading Client with ClientId " + GridEX1.GetValue("Id").ToString());
									MYOB.CSS.CssContext.Instance.Host.OpenClient(System.Convert.ToInt32(GridEX1.GetValue("Id")));
								}
							}
							break;
						case Enums.eFindType.ClientPersonalNames:
							if (Microsoft.VisualBasic.Information.IsDBNull(GridEX1.GetValue("ClientId")))
							{
								LocalSettings.WriteTraceItem("Loading Contact with ContactId " + GridEX1.GetValue("Id").ToString());
								MYOB.CSS.CssContext.Instance.Host.OpenContact(System.Convert.ToInt32(GridEX1.GetValue("Id")));
							}
							else
							{
								if (Conversions.ToInteger(((System.Data.DataRowView)GridEX1.GetRow().DataRow)["ClientSupplierType"]) == 1)
								{
									LocalSettings.WriteTraceItem("Loading Client with ClientId " + GridEX1.GetValue("Id").ToString());

									MYOB.CSS.CssContext.Instance.Host.OpenClient(System.Convert.ToInt32(GridEX1.GetValue("ClientId")));
								}
								else
								{
									LocalSettings.WriteTraceItem("Loading Supplier with ClientId " + GridEX1.GetValue("Id").ToString());
									Renladex.VPM.Client.UIHelperClasses.FormFactory.Client.SupplierDetails SuppDetails;
									SuppDetails = new Renladex.VPM.Client.UIHelperClasses.FormFactory.Client.SupplierDetails(System.Convert.ToInt32(GridEX1.GetValue("ClientId")), System.Convert.ToInt32(GridEX1.GetValue("Id")));
									if (SuppDetails.CanOpen)
									{
										SuppDetails.Register(_CollectionID, false);
									}
									else
									{
										Microsoft.VisualBasic.Interaction.MsgBox(LocalSettings.VPMRSForms.GetString("InvalidTeamSecuritySupplier.Text"), Microsoft.VisualBasic.MsgBoxStyle.Exclamation, LocalSettings.VPMRSForms.GetString("TeamSecurity.Title"));
									}
								}

							}
							break;
						case Enums.eFindType.EmployeeCodes:
						case Enums.eFindType.Jobs:
							int preEmployee = MYOB.Central.WS.WebServices.Employee.GetEmployeeId(LocalSettings.ConnectionStringKey, System.Convert.ToInt32(GridEX1.GetValue("ContactID")));
							if (preEmployee > 0)
							{
								LocalSettings.WriteTraceItem("Loading Employee with EmployeeId " + GridEX1.GetValue("Id").ToString());
								var emp = new Renladex.VPM.Client.UIHelperClasses.FormFactory.Employee.EmployeeDetails(System.Convert.ToInt32(GridEX1.GetValue("Id")));
								emp.Register(_CollectionID, false);
							}
							else
							{
								string entityName;
								string msgDeleted = LocalSettings.VPMRSErrors.GetString("frmFind.DeletedEntity.Message");
								entityName = LocalSettings.VPMRSForms.GetString("Global.Employee");
								string message = string.Format("{0} {1}", entityName + "with EmployeeID -" + GridEX1.GetValue("Id").ToString(), msgDeleted);
								LocalSettings.WriteTraceItem(message);
								MessageService.ShowMessage(string.Format("{0} {1}", entityName, msgDeleted));
							}

							break;
						case Enums.eFindType.ClientSupplierCodes:
							if (Conversions.ToInteger(((System.Data.DataRowView)GridEX1.GetRow().DataRow)["ClientSupplierType"]) == 2 || Conversions.ToInteger(((System.Data.DataRowView)GridEX1.GetRow().DataRow)["ClientSupplierType"]) == 3)
							{
								LocalSettings.WriteTraceItem("Loading Supplier with ClientId " + GridEX1.GetValue("Id").ToString());
								Renladex.VPM.Client.UIHelperClasses.FormFactory.Client.SupplierDetails SuppDetails;
								SuppDetails = new Renladex.VPM.Client.UIHelperClasses.FormFactory.Client.SupplierDetails(System.Convert.ToInt32(GridEX1.GetValue("Id")), System.Convert.ToInt32(GridEX1.GetValue("ClientId")));
								if (SuppDetails.CanOpen)
								{
									SuppDetails.Register(_CollectionID, false);
								}
								else
								{
									Microsoft.VisualBasic.Interaction.MsgBox(LocalSettings.VPMRSForms.GetString("InvalidTeamSecurity.Text"), Microsoft.VisualBasic.MsgBoxStyle.Exclamation, LocalSettings.VPMRSForms.GetString("TeamSecurity.Title"));
								}
							}
							break;
					}
				}
			}
			catch (Exception ex)
			{
				EndFormUpdate();
				Logger.Instance.Error("frmFind.OpenDetails", ex);
			}
			txtSearchFor.Focus();
			EndFormUpdate();
		}

		#endregion

		#region Event Handlers
				private void GridEX1_ColumnHeaderClick(System.Object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
		{
			StartFormUpdate();
			if (_FindType == Enums.eFindType.Assignments)
			{
				if (e.Column.Key != "selected")
				{		//Selected display column cannot sort
					switch (e.Column.Key)
					{
						case "Code":
							if (e.Column.SortOrder != Janus.Windows.GridEX.SortOrder.Ascending)
							{
								GridEXSortKey key = new GridEXSortKey(GridEX1.RootTable.Columns["Code"], Janus.Windows.GridEX.SortOrder.Ascending);
								GridEX1.RootTable.SortKeys.Clear();
								GridEX1.RootTable.SortKeys.Add(key);
							}
							else
							{
								GridEXSortKey key = new GridEXSortKey(GridEX1.RootTable.Columns["Code"], Janus.Windows.GridEX.SortOrder.Descending);
								GridEX1.RootTable.SortKeys.Clear();
								GridEX1.RootTable.SortKeys.Add(key);
							}
							break;
						default:
							string columnKey;
							GridEXSortKey sortKey;
							GridEXSortKey key1;
							GridEXSortKey key2;
							if (e.Column.SortOrder != Janus.Windows.GridEX.SortOrder.Ascending)
							{
								columnKey = "Sort" + e.Column.DataMember;
								sortKey = new GridEXSortKey(GridEX1.RootTable.Columns[columnKey], Janus.Windows.GridEX.SortOrder.Ascending);
								key1 = new GridEXSortKey(GridEX1.RootTable.Columns["Code"], Janus.Windows.GridEX.SortOrder.Descending);

								//Then sort by the column the user has asked to sort by
								key2 = new GridEXSortKey(e.Column, Janus.Windows.GridEX.SortOrder.Ascending);

								GridEX1.RootTable.SortKeys.Clear();
								GridEX1.RootTable.SortKeys.Add(sortKey);
								GridEX1.RootTable.SortKeys.Add(key1);
								GridEX1.RootTable.SortKeys.Add(key2);
							}
							else
							{
								columnKey = "Sort" + e.Column.DataMember;
								sortKey = new GridEXSortKey(GridEX1.RootTable.Columns[columnKey], Janus.Windows.GridEX.SortOrder.Descending);
								key1 = new GridEXSortKey(GridEX1.RootTable.Columns["Code"], Janus.Windows.GridEX.SortOrder.Descending);

								//Then sort by the column the user has asked to sort by
								key2 = new GridEXSortKey(e.Column, Janus.Windows.GridEX.SortOrder.Descending);

								GridEX1.RootTable.SortKeys.Clear();
								GridEX1.RootTable.SortKeys.Add(sortKey);
								GridEX1.RootTable.SortKeys.Add(key1);
								GridEX1.RootTable.SortKeys.Add(key2);
							}
							break;
					}
				}
				if (GridEX1.RowCount > 0)
					GridEX1.MoveFirst();
			}
			EndFormUpdate();
		}
	}
		#endregion
}

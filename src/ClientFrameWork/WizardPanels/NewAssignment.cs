using System;
using System.ComponentModel;
using Microsoft.VisualBasic;
using System.Windows;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Xml.XPath;
using System.Reflection;
using Renladex.VPM.Client.UIHelperClasses;
using MYOB.Central.WS;
using MYOB.Central.Common;
using System.IO;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;

namespace Renladex.VPM.Client.ClientFrameWork
{
	public partial class NewAssignment : UserControl
	{
		public NewAssignment(int clientId)
		{
			COMPANY = 0;
			OFFICE = 1;
			DEPT = 2;
			CENTRE = 3;
			NOMINAL = 4;
			EMPLOYEES = 5;
			ASSIGNEDTO = 6;
			ASSIGNMENT_TYPES = "ASSIGNMENT_TYPES";
			m_IsVpmPresent = false;
			m_EnableJobDetails = false;
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			m_ClientId = clientId;
			//Set screen properties and other initial settings
			if (!DesignMode)
			{
				CheckSettings();
				FormatScreen();
			}
			LoadData();
		}
		
		public bool IsValid()
		{
			//Check for empty name & code fields
			if (Operators.CompareString(txtAssignmentName.Text.Trim(), string.Empty, false) != 0 && Operators.CompareString(txtAssignmentCode.Text.Trim(), string.Empty, false) != 0 && Operators.CompareString(cboAssignmentType.Text.Trim(), string.Empty, false) != 0)
			{
				DataSet dsAssignmentCodes = default(DataSet);
				//check whether class code already exist
				dsAssignmentCodes = WebServices.Client.RetrieveAssignmentCodes(LocalSettings.ConnectionStringKey, m_ClientId);
				if (dsAssignmentCodes.Tables.Count > 0 && dsAssignmentCodes.Tables[0].Select(string.Format("CodeRight='{0}'", txtAssignmentCode.Text.Trim().Replace("'", "''"))).Length > 0)
				{
					{
						MYOB.Central.Common.AppServices.MessageService.ShowError(this, LocalSettings.VPMRSErrors.GetString("NewAssignment.CodeAlreadyExist"), LocalSettings.VPMRSErrors.GetString("NewAssignment.MessageTitle"));
					}
					return false;
				}
				//make sure budget is not null
				if (txtBudget.Text.Trim().Length == 0)
				{
					txtBudget.Value = 0;
				}
				return true;
			}
			else
			{
				MessageBox.Show(LocalSettings.VPMRSErrors.GetString("NewAssignment.MissingAssignmentDetails"), LocalSettings.VPMRSErrors.GetString("NewAssignment.MessageTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
		}
		
		public void WriteJobXml(XmlTextWriter xmlWriter, string jobName)
		{
			if (xmlWriter == null)
			{
				throw new ArgumentNullException("xmlWriter");
			}
			if (jobName == null)
			{
				throw new ArgumentNullException("jobName");
			}
			bool blnWriteJob = (!string.IsNullOrEmpty(jobName)) && (Operators.CompareString(jobName, "None", false) != 0);
			try
			{
				xmlWriter.WriteStartElement("JobDetails");
				if (m_EnableJobDetails)
				{
					if (blnWriteJob)
					{
						//write job
						xmlWriter.WriteStartElement("Job");
						xmlWriter.WriteAttributeString("JobName", jobName);
						if (this.txtAssignedTo.TypeReturned.Id > 0)
						{
							xmlWriter.WriteAttributeString("AssignTo", this.txtAssignedTo.TypeReturned.Id.ToString());
						}
						xmlWriter.WriteAttributeString("Budget", this.txtBudget.Text.ToString());
						if (!(dtTarget.IsNullDate))
						{
							xmlWriter.WriteAttributeString("Target", dtTarget.Value.Date.ToString("s"));
						}
						xmlWriter.WriteEndElement();
						//write note
						xmlWriter.WriteRaw(GetNoteXml());
					}
				}
				//Write Job Stationed Data
				xmlWriter.WriteRaw(GetStationedXml());
				xmlWriter.WriteEndElement();

			}
			catch (Exception ex)
			{
				string strMethodName = this.GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name;
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Exclamation, strMethodName);
			}
		}
		
		
		public void ShowJobControls(bool isEnabling)
		{
			if (m_EnableJobDetails)
			{
				jobPanel.Enabled = isEnabling;
			}
			else
			{
				jobPanel.Enabled = false;
			}
		}
		
		public void SetupClientDeails(int intClientId)
		{
			try
			{
				//retrive station default data
				m_dsStationedDefaults = WebServices.Assignment.RetrieveJobStationedDefaults(LocalSettings.ConnectionStringKey, -1, intClientId);
				MakeDefaultSelections();
			}
			catch (Exception ex)
			{
				string strMethodName = this.GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name;
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Exclamation, strMethodName);
			}
		}

		private string GetNoteXml()
		{
			string xmlData = string.Empty;
			try
			{
				string noteText = this.txtNotes.Rtf;
				System.IO.StringWriter objStringWriter = new System.IO.StringWriter();
				XmlTextWriter xmlWriter = new XmlTextWriter(objStringWriter);
				xmlWriter.WriteStartElement("Notes");
				//create new NoteXML
				xmlWriter.WriteStartElement("NoteXML");
				//create new Note
				xmlWriter.WriteStartElement("Note");
				//Create new NoteText
				xmlWriter.WriteStartElement("NoteText");
				//write notes
				xmlWriter.WriteString(noteText);
				//close NoteText
				xmlWriter.WriteEndElement();
				//close Note
				xmlWriter.WriteEndElement();
				//close NoteXML
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();
				xmlWriter.Flush();
				xmlData = objStringWriter.ToString();
				objStringWriter = null;
				xmlWriter = null;

			}
			catch (Exception ex)
			{
				xmlData = "<Notes />";
				string strMethodName = this.GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name;
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Exclamation, strMethodName);
			}
			return xmlData;
		}
		
		
		private string GetStationedXml()
		{
			string xmlData = string.Empty;
			try
			{
				System.IO.StringWriter objStringWriter = new System.IO.StringWriter();
				XmlTextWriter xmlWriter = new XmlTextWriter(objStringWriter);
				//Start this Session
				xmlWriter.WriteStartElement("Stationed");
				xmlWriter.WriteAttributeString("JobAssignTemplate", "-1");
				if (this.cboJobPartner.SelectedValue == null)
				{
					xmlWriter.WriteAttributeString("Partner", "7");
				}
				else
				{
					//Start Partner
					xmlWriter.WriteAttributeString("Partner", this.cboJobPartner.SelectedValue.ToString());
				}
				if (this.cboJobManager.SelectedValue == null)
				{
					xmlWriter.WriteAttributeString("Manager", "7");
				}
				else
				{
					//Start Manager
					xmlWriter.WriteAttributeString("Manager", this.cboJobManager.SelectedValue.ToString());
				}
				xmlWriter.WriteAttributeString("Company", this.cboCompany.SelectedValue.ToString());
				xmlWriter.WriteAttributeString("Centre", this.cboCentre.SelectedValue.ToString());
				xmlWriter.WriteAttributeString("Dept", this.cboJobDept.SelectedValue.ToString());
				xmlWriter.WriteAttributeString("Office", this.cboJobOffice.SelectedValue.ToString());
				if (cboNominal.Visible && this.cboNominal.SelectedValue != null)
				{
					xmlWriter.WriteAttributeString("Nominal", this.cboNominal.SelectedValue.ToString());
				}
				else
				{
					xmlWriter.WriteAttributeString("Nominal", Convert.ToString(0));
				}
				//close station
				xmlWriter.WriteEndElement();
				xmlWriter.Flush();
				xmlData = objStringWriter.ToString();
				objStringWriter = null;
				xmlWriter = null;
			}
			catch (Exception ex)
			{
				xmlData = "<Stationed />";
				string strMethodName = this.GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name;
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Exclamation, strMethodName);
			}
			return xmlData;
		}
		
		public string AssignmentXml {
			get {
				BuildAssignmentXml();
				return m_AssignmentXml;
			}
		}
		private void BuildAssignmentXml()
		{
			try
			{
				System.IO.StringWriter objStringWriter = new System.IO.StringWriter();
				XmlTextWriter xmlWriter = new XmlTextWriter(objStringWriter);
				//Create new Assignment
				xmlWriter.WriteStartElement("Assign");
				//now for all other data
				xmlWriter.WriteStartElement("Table");
				xmlWriter.WriteAttributeString("AssignTemplateId", "-1");
				xmlWriter.WriteAttributeString("AssignName", txtAssignmentName.Text.Trim());
				xmlWriter.WriteAttributeString("AssignCode", txtAssignmentCode.Text.Trim());
				xmlWriter.WriteAttributeString("AssignmentType", this.cboAssignmentType.SelectedValue.ToString());
				//Close New Assignment Element
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();
				xmlWriter.Flush();
				m_AssignmentXml = objStringWriter.ToString();
				objStringWriter = null;
				xmlWriter = null;
			}
			catch (Exception ex)
			{
				m_AssignmentXml = "<Assign />";
				string strMethodName = this.GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name;
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Exclamation, strMethodName);
			}
		}

		private void LoadData()
		{
			m_dsTemplateData = WebServices.Core.WzdRetrieveAssign(LocalSettings.ConnectionStringKey);
			m_dsStationed = WebServices.Assignment.RetrieveJobStationedData(LocalSettings.ConnectionStringKey);
			BindDataToControls();
			//Now make the defaults selections, can only work if there is a Client assigned
			if (m_ClientId > 0)
			{
				//retrive station default data
				m_dsStationedDefaults = WebServices.Assignment.RetrieveJobStationedDefaults(LocalSettings.ConnectionStringKey, -1, m_ClientId);
				MakeDefaultSelections();
			}

		}
		
		private void BindDataToControls()
		{
			// Setup Combobox binding
			cboAssignmentType.DataSource = m_dsTemplateData.Tables[ASSIGNMENT_TYPES];
			cboAssignmentType.ValueMember = "AssignmentTypeId";
			cboAssignmentType.DisplayMember = "AssignmentDescription";
			
			cboCompany.DataSource = m_dsStationed.Tables[COMPANY];
			cboCompany.ValueMember = "CompanyID";
			cboCompany.DisplayMember = "CompanyName";
			
			if (this.cboNominal.Visible)
			{
				cboNominal.DataSource = m_dsStationed.Tables[NOMINAL];
				cboNominal.ValueMember = "NominalID";
				cboNominal.DisplayMember = "LongDescription";
			}
			
			cboJobOffice.DataSource = m_dsStationed.Tables[OFFICE];
			cboJobOffice.ValueMember = "OfficeID";
			cboJobOffice.DisplayMember = "OfficeName";
			
			cboJobDept.DataSource = m_dsStationed.Tables[DEPT];
			cboJobDept.ValueMember = "DepartmentID";
			cboJobDept.DisplayMember = "DepartmentName";
			
			cboCentre.DataSource = m_dsStationed.Tables[CENTRE];
			cboCentre.ValueMember = "CentreID";
			cboCentre.DisplayMember = "CentreName";
			
			cboJobManager.DataSource = m_dsStationed.Tables[ASSIGNEDTO];
			cboJobManager.ValueMember = "EmployeeID";
			cboJobManager.DisplayMember = "EmployeeName";
			
			cboJobPartner.DataSource = m_dsStationed.Tables[ASSIGNEDTO];
			cboJobPartner.ValueMember = "EmployeeID";
			cboJobPartner.DisplayMember = "EmployeeName";

            dtTarget.Value = DateTime.Now.AddDays(7);
		}
		
		private void MakeDefaultSelections()
		{
			//add defaults and if the value has not been defaulted, chose the first value
			DataView dv = new DataView(m_dsStationed.Tables[COMPANY]);
			
			dv.RowFilter = ("CompanyID = '" + Convert.ToString(Convert.ToInt32(UIHelperClass.NZ(m_dsStationedDefaults.Tables[0].Rows[0]["Company"], "1"))) + "'");
			if (dv.Count > 0)
			{
				cboCompany.SelectedValue = Convert.ToInt32(UIHelperClass.NZ(m_dsStationedDefaults.Tables[0].Rows[0]["Company"], "1"));
			}
			
			dv = new DataView(m_dsStationed.Tables[DEPT]);
			
			dv.RowFilter = ("DepartmentID = '" + Convert.ToString(Convert.ToInt32(UIHelperClass.NZ(m_dsStationedDefaults.Tables[0].Rows[0]["Dept"], "1"))) + "'");
			if (dv.Count > 0)
			{
				cboJobDept.SelectedValue = Convert.ToInt32(UIHelperClass.NZ(m_dsStationedDefaults.Tables[0].Rows[0]["Dept"], "1"));
			}
			
			
			dv = new DataView(m_dsStationed.Tables[OFFICE]);
			
			dv.RowFilter = ("OfficeID = '" + Convert.ToString(Convert.ToInt32(UIHelperClass.NZ(m_dsStationedDefaults.Tables[0].Rows[0]["Office"], "1"))) + "'");
			if (dv.Count > 0)
			{
				cboJobOffice.SelectedValue = Convert.ToInt32(UIHelperClass.NZ(m_dsStationedDefaults.Tables[0].Rows[0]["Office"], "1"));
			}
			
			
			Convert.ToString(UIHelperClass.NZ(m_dsStationedDefaults.Tables[0].Rows[0]["PartnerName"], "-UNSPEC"));
			if (!(m_dsStationedDefaults.Tables[0].Rows[0]["Manager"] == DBNull.Value))
			{
				dv = new DataView(m_dsStationed.Tables[ASSIGNEDTO]);
				dv.RowFilter = ("EmployeeID = '" + Convert.ToString(Convert.ToInt32(UIHelperClass.NZ(m_dsStationedDefaults.Tables[0].Rows[0]["Manager"], "7"))) + "'");
				if (dv.Count > 0)
				{
					cboJobManager.SelectedValue = Convert.ToInt32(UIHelperClass.NZ(m_dsStationedDefaults.Tables[0].Rows[0]["Manager"], "7"));
				}
			}
			
			if (!(m_dsStationedDefaults.Tables[0].Rows[0]["Partner"] == DBNull.Value))
			{
				dv = new DataView(m_dsStationed.Tables[ASSIGNEDTO]);
				dv.RowFilter = ("EmployeeID = '" + Convert.ToString(Convert.ToInt32(UIHelperClass.NZ(m_dsStationedDefaults.Tables[0].Rows[0]["Partner"], "7"))) + "'");
				if (dv.Count > 0)
				{
					cboJobPartner.SelectedValue = Convert.ToInt32(UIHelperClass.NZ(m_dsStationedDefaults.Tables[0].Rows[0]["Partner"], "7"));
				}
			}
			
			if (!(m_dsStationedDefaults.Tables[0].Rows[0]["Centre"] == DBNull.Value))
			{
				dv = new DataView(m_dsStationed.Tables[CENTRE]);
				dv.RowFilter = ("CentreID = '" + Convert.ToString(Convert.ToInt32(UIHelperClass.NZ(m_dsStationedDefaults.Tables[0].Rows[0]["Centre"], "1"))) + "'");
				if (dv.Count > 0)
				{
					cboCentre.SelectedValue = Convert.ToInt32(UIHelperClass.NZ(m_dsStationedDefaults.Tables[0].Rows[0]["Centre"], "1"));
				}
				else
				{
					cboCentre.SelectedValue = 1;
				}
			}
			else
			{
				cboCentre.SelectedValue = 1;
			}
			if (cboNominal.Visible)
			{
				if (!(m_dsStationedDefaults.Tables[0].Rows[0]["Nominal"] == DBNull.Value))
				{
					dv = new DataView(m_dsStationed.Tables[NOMINAL]);
					dv.RowFilter = ("NominalID = '" + Convert.ToString(Convert.ToInt32(UIHelperClass.NZ(m_dsStationedDefaults.Tables[0].Rows[0]["Nominal"], "1"))) + "' and CompanyId = '" + Convert.ToString(Convert.ToInt32(cboCompany.SelectedValue)) + "'");
					if (dv.Count > 0)
					{
						cboNominal.SelectedValue = Convert.ToInt32(UIHelperClass.NZ(m_dsStationedDefaults.Tables[0].Rows[0]["Nominal"], "1"));
					}
				}
				if (!(cboNominal.SelectedValue == null))
				{
					RetrieveNominalAccounts();
				}
				else
				{
					RetrieveNominalAccounts(true);
				}
			}
		}
		


		private void RetrieveNominalAccounts(bool blnSetDefNomAcc = false)
		{
			try
			{
				if (!(cboCompany.SelectedValue == null))
				{
					DataTable dtNominal = m_dsStationed.Tables[NOMINAL].Copy();
					DataView dv = new DataView(dtNominal);
					dv.RowFilter = "CompanyId = '" + Convert.ToString(cboCompany.SelectedValue) + "'";
					if (dv.Count > 0)
					{
						object objNominal = cboNominal.SelectedValue;
						cboNominal.ValueMember = "NominalID";
						cboNominal.DisplayMember = "LongDescription";
						cboNominal.DataSource = dv;
						if (blnSetDefNomAcc)
						{
							cboNominal.SelectedValue = dv[0]["NominalId"];
						}
						else
						{
							//the new list starts at its first account: keep the one chosen before where the company has it
							cboNominal.SelectedValue = objNominal;
							if (cboNominal.SelectedIndex < 0) cboNominal.SelectedIndex = 0;
						}
					}
				}
			}
			catch (Exception ex)
			{
				string strMethodName = this.GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name;
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Exclamation, strMethodName);

			}

		}
		
		private void CheckSettings()
		{
			m_IsVpmPresent = LocalSettings.IsVPMPresent;
			
			//Job Stationed enabled - not the same as DataFeedJobs.
			bool blnJobsEnabled = false;
			
			if (LocalSettings.ConfigurationTable.ContainsKey("UseJobs") && Conversions.ToInteger(LocalSettings.ConfigurationTable["UseJobs"]) > 0)
			{
				blnJobsEnabled = true;
			}
			
			//check to see if user can add new jobs
			bool blnUserSecured = false;
			if (Security.SecForm("#Client #Add Job"))
			{
				blnUserSecured = true;
			}
			
			if (blnJobsEnabled)
			{
				if (blnUserSecured)
				{
					m_EnableJobDetails = true;
				}
			}
		}
		
		private void FormatScreen()
		{
			this.hJobDetails.Text = LocalSettings.VPMRSForms.GetString("frmJobDetails.JobHeading.Text");
			lblTarget.Text = LocalSettings.VPMRSForms.GetString("EmployeeRecentActivity.lblTarget.Text");
			lblAssignedTo.Text = LocalSettings.VPMRSForms.GetString("frmJobDetails.lblAssignedTo.Text");
			this.lblBudget.Text = LocalSettings.VPMRSForms.GetString("frmEmployeeDetails.tabBudget.Text");
			this.hJobStationData.Text = LocalSettings.VPMRSForms.GetString("frmJobDetails.lblStationData.Text");
			this.lblJobPartner.Text = LocalSettings.VPMRSForms.GetString("Global.Partner");
			this.lblJobManager.Text = LocalSettings.VPMRSForms.GetString("Global.Manager");
			this.lblJobDept.Text = LocalSettings.VPMRSForms.GetString("lblDept.Text");
			this.lblJobOffice.Text = LocalSettings.VPMRSForms.GetString("Global.Office");
			this.lblNotes.Text = LocalSettings.VPMRSForms.GetString("lblNotes.Text");
			this.lblCompany.Text = LocalSettings.VPMRSForms.GetString("Global.Company");
			this.lblNominal.Text = LocalSettings.VPMRSForms.GetString("lblNominal.Text");
			this.lblCentre.Text = LocalSettings.VPMRSForms.GetString("Global.Centre");
			
			if (!(m_IsVpmPresent))
			{
				this.lblNominal.Visible = false;
				this.cboNominal.Visible = false;
			}
			
			if (!(m_EnableJobDetails))
			{
				this.jobPanel.Enabled = false;
			}
		}
		
		private readonly int COMPANY;
		private readonly int OFFICE;
		private readonly int DEPT;
		private readonly int CENTRE;
		private readonly int NOMINAL;
		private readonly int EMPLOYEES;
		private readonly int ASSIGNEDTO;
		private readonly string ASSIGNMENT_TYPES;
		DataSet m_dsStationed;
		DataSet m_dsStationedDefaults;
		DataSet m_dsTemplateData;
		string m_AssignmentXml;
		private int m_ClientId;
		private bool m_IsVpmPresent;


		private bool m_EnableJobDetails;
	}
}

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using MYOB.CSSInterface;
using MYOB.Central.Common;
using MYOB.Central.Common.Enums;
using Janus.Windows.GridEX;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
    public partial class frmJobDetails : UIHelperClasses.frmBase
    {
        #region Private variables

        private DataSet dsStationed;
        private DataSet dsJobDetails;
        private DataSet dsStationedDefaults;
        private DataSet dsSchedules = new DataSet();

        private bool blnInitialise = false;
        private DataTable dtSchedules = new DataTable();

        private DataTable Schedules
        {
            get	{ return dtSchedules; }
            set	{ dtSchedules = value; }
        } 

        private DataSet dsTimeProcCatTypes;
        private DataSet dsPredecessor;
        private DataView dvView;

        private int intAssignTemplateId;
        private Hashtable ExistingJobNames = new Hashtable();
        private UIHelperClasses.modEnums.JobMode JobMode;
        private string TabTitle  ;
        private bool blnIsSchedule = false;
        private string  OrigJobName = "";
        private UIHelperClasses.modEnums.JobScheduleMode JobSchedMode;

        private bool blnNone = false;
        private bool blnStationed = false;

        private int _originalJobNameIndex;

        #region Alias for tabStation

        private int COMPANY = 0;
        private int OFFICE = 1;
        private int DEPT = 2;
        private int CENTRE  = 3 ;
        private int NOMINAL = 4;
        private int EMPLOYEES = 5 ;
        private int ASSIGNEDTO = 6;

        #endregion

        #endregion


        #region Designer Constructors

        public frmJobDetails()
        {
            InitializeComponent();
        }

        public frmJobDetails(PropertyBag pptBag )
        {
            blnInitialise = true;

            InitializeComponent();

            // Check and Evaluate where the task is called from
            // Called from ClientAssign/Job/Schedule dependent on Process Mode

            JobSchedMode = (UIHelperClasses.modEnums.JobScheduleMode ) Conversions.ToInteger( pptBag["JobScheduleMode"]);

            if ( Conversions.ToBoolean( !(pptBag.Contains("AssignmentId"))) )
            {
                JobMode = modEnums.JobMode.AssignModePriorSave;
                int i = Conversions.ToInteger(Strings.Format( DateAndTime.Now.Year, "") + "");
                i -= 1;
                int max;
                if(LocalSettings.IsAOMode)
                {
                    max = i + 4;
                }
                else
                {
                    max = i + 4;
                }
                for (int cnt = i; cnt <= max; cnt++)
                {
                    try
                    {
                        cboJobName.Items.Add( "" + cnt );
                    }
                    catch (Exception ex)
                    {
                    }
                }
                cboJobName.ComboStyle = Janus.Windows.EditControls.ComboStyle.Combo;


                if (!(cboJobName.Items.Contains(pptBag["JobName"].ToString())))
                {
                    cboJobName.Items.Add (pptBag["JobName"].ToString());
                }


                cboJobName.SelectedValue = pptBag["JobName"].ToString();

                if (Conversions.ToBoolean( pptBag.Contains("JobNames") ))
                {
                    int cnt = 0;
                    DataSet ds = (DataSet)pptBag["JobNames"];
                    while (cnt < ds.Tables[0].Rows.Count)
                    {
                        try
                        {
                            ExistingJobNames.Add(ds.Tables[0].Rows[cnt]["Description"],"");
                            cnt += 1;
                        }
                        catch (ArgumentException a)
                        {
                            cnt += 1;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }                        
                    }
                }
                intAssignTemplateId = Conversions.ToInteger(pptBag["AssignTemplateId"]);

                dsStationed = (DataSet)pptBag["StationedDetails"];
                dsStationedDefaults = (DataSet)pptBag["StationedDefaults"];

                if (Conversions.ToBoolean( pptBag.Contains("ScheduleDetails") ))
                {
                    blnIsSchedule = true;
                    dsSchedules = (DataSet)pptBag["ScheduleDetails"];
                }

                TabTitle = pptBag["AssignName"].ToString() + "/" + pptBag["AssignCode"].ToString();

            }
            else
            { // Edit existing Job/Schedule 

                dsJobDetails = (DataSet )pptBag["JobDetails"];
				int i = Conversions.ToInteger(Strings.Format( DateAndTime.Now.Year, "") + "");
				i -= 1;
                int max;
                if(LocalSettings.IsAOMode)
                {
                    max = i + 4;
                }
                else
                {
                    max = i + 4;
                }

                for (int cnt = i; cnt <= max; cnt++)
                {
                    try
                    {
                        cboJobName.Items.Add( "" +  cnt  );
                    }
                    catch (Exception ex)
                    {
                    }
                }

                cboJobName.ComboStyle = Janus.Windows.EditControls.ComboStyle.Combo;
                dsStationed = (DataSet )pptBag["StationedDetails"];

                if ( Conversions.ToBoolean( dsJobDetails.Tables["StageDetails"].Rows.Count > 0) ) 
                {
                    blnIsSchedule = true;   
                }

                TabTitle = dsJobDetails.Tables["AssignmentDetails"].Rows[0]["NameRight"].ToString() + "/" + dsJobDetails.Tables["AssignmentDetails"].Rows[0]["CodeRight"].ToString() ;

                intAssignTemplateId = Conversions.ToInteger( Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(dsJobDetails.Tables["AssignmentDetails"].Rows[0]["AssignTemplateId"],0) );

				for (int cnt = 0; cnt < dsJobDetails.Tables["JobNames"].Rows.Count; cnt++)
				{
					try
					{
						ExistingJobNames.Add(dsJobDetails.Tables["JobNames"].Rows[cnt]["Description"],"");
					}
                    catch (ArgumentException a)
                    {
                    }
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
				}

				// New schedule: use the first year not already taken as job name
                if (Conversions.ToInteger(pptBag["AssignmentScheduleId"]) == 0)
                {
                    var exists = true;
                    var year = Strings.Format(DateAndTime.Now.Year, "");
                    var i2 = 0;
                    while (exists)
                    {
						if (!ExistingJobNames.Contains((string)year)) {
							exists = false;
						}
						else
						{
							i2 += 1;
							year = Strings.Format(DateAndTime.Now.AddYears(i2), "yyyy");
						}
                    }
                    if (!(cboJobName.Items.Contains(year)))
                    {
                        cboJobName.Items.Add(year);
                    }
                    cboJobName.SelectedValue = year;
                    JobMode = modEnums.JobMode.AssignModeBeforeSave;
                    OrigJobName = year.ToString();
                }
                else
                {
                    if (!(cboJobName.Items.Contains(dsJobDetails.Tables["ScheduleDetails"].Rows[0]["Description"])))
                    {
                        cboJobName.Items.Add((dsJobDetails.Tables["ScheduleDetails"].Rows[0]["Description"]));
                    }
                    cboJobName.SelectedValue = dsJobDetails.Tables["ScheduleDetails"].Rows[0]["Description"];
                    JobMode = modEnums.JobMode.AssignModeAfterSave;
                    OrigJobName = dsJobDetails.Tables["ScheduleDetails"].Rows[0]["Description"].ToString();
                }
                _originalJobNameIndex = cboJobName.SelectedIndex;
            }
			
        }

        #endregion


        #region Public methods

        public void LoadDetails()
        {
            txtBudget.Value = 0;
            dtTarget.IsNullDate = true;

            LoadData();
            DefineDataTables();
            
            if ( blnIsSchedule )
            {
               InitSchedGrid();
               InitSchedStageGrid();
            }

            switch (JobMode)
            {
                case UIHelperClasses.modEnums.JobMode.AssignModePriorSave:

                    if (dsSchedules.Tables.Count > 0)
                    {
                        pnlSchedDetails.Show();
                        pnlStationed.Show();
                        grdSched.Select();
                        pnlNoSched.Hide();
                        pnlJobDetails.Hide();
                        blnStationed = true;
                    }
                    else if ((JobSchedMode == UIHelperClasses.modEnums.JobScheduleMode.JobOnly) | (JobSchedMode == UIHelperClasses.modEnums.JobScheduleMode.Either))
                    {
                        pnlJobDetails.Show();
                        cboJobName.Select();
                        pnlNoSched.Hide();
                        pnlSchedDetails.Hide();
                        pnlStationed.Show();
                        blnStationed = true;
                    }
                    else
                    {
                        pnlNoSched.Show();
                        pnlStationed.Hide();
                        pnlJobDetails.Hide();
                        pnlSchedDetails.Hide();
                        blnNone = true;
                    }
                    break;
                case UIHelperClasses.modEnums.JobMode.AssignModeBeforeSave:

                    if (dsJobDetails.Tables["StageDetails"].Rows.Count > 0)
                    {
                        pnlSchedDetails.Show();
                        grdSched.Select();
                        pnlJobDetails.Hide();
                        pnlStationed.Hide();
                        pnlNoSched.Hide();
                    }
                    else if ((JobSchedMode == UIHelperClasses.modEnums.JobScheduleMode.JobOnly) | (JobSchedMode == UIHelperClasses.modEnums.JobScheduleMode.Either))
                    {
                        pnlJobDetails.Show();
                        cboJobName.Select();
                        pnlNoSched.Hide();
                        pnlSchedDetails.Hide();
                        pnlStationed.Hide();
                    }
                    else
                    {
                        pnlNoSched.Show();
                        pnlJobDetails.Hide();
                        pnlSchedDetails.Hide();
                        pnlStationed.Hide();
                        blnNone = true;
                    }

                    break;
                case UIHelperClasses.modEnums.JobMode.AssignModeAfterSave:
                    if (dsJobDetails.Tables["StageDetails"].Rows.Count > 0)
                    {
                        pnlSchedDetails.Show();
                        grdSched.Select();
                        pnlJobDetails.Hide();
                        pnlStationed.Hide();
                        pnlNoSched.Hide();
                    }
                    else if ((JobSchedMode == UIHelperClasses.modEnums.JobScheduleMode.JobOnly) | (JobSchedMode == UIHelperClasses.modEnums.JobScheduleMode.Either))
                    {
                        pnlJobDetails.Show();
                        blnStationed = true;
                        cboJobName.Select();
                        pnlNoSched.Hide();
                        pnlSchedDetails.Hide();
                        pnlStationed.Show();
                    }
                    else
                    {
                        pnlNoSched.Show();
                        pnlJobDetails.Hide();
                        pnlSchedDetails.Hide();
                        pnlStationed.Hide();
                        blnNone = true;
                    }

                    break;
            }

        }

        public bool IsValid()
        {
            if (!blnIsSchedule)
            {
                if (cboJobName.Text.Trim().Length == 0)
                {
                    MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmJobClientAssign.MissingJob.Message"),LocalSettings.VPMRSErrors.GetString("frmJobClientAssign.MissingJob.Caption"),MessageBoxButtons.OK ,MessageBoxIcon .Exclamation );
                    return false;
                }

                if (txtBudget.Text.Trim().Length == 0)
                {
                    txtBudget.Value = 0;
                }


                if (this.JobMode ==  UIHelperClasses.modEnums.JobMode.AssignModeBeforeSave | this.JobMode ==  UIHelperClasses.modEnums.JobMode.AssignModePriorSave)
                {
                    if (ExistingJobNames.Contains(cboJobName.Text))
                    {
                        MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmJobDetails.DuplicateJobName.ErrorMessage"),LocalSettings.VPMRSErrors.GetString("frmJobDetails.DuplicateJobName.Caption"),MessageBoxButtons.OK,MessageBoxIcon .Exclamation );
                        return false;
                    }
                }

            }

            return true;

        }

        public void Save()
        {
            if (blnIsSchedule)
            {
                UIHelperClasses.UIHelperClass.SaveGridLayout("MyJobSchedDetailsGrid", grdSched);
                UIHelperClasses.UIHelperClass.SaveGridLayout("MyJobSchedStagesGrid", grdSchedStages);
            }

        }

        public void WriteJobXml(XmlTextWriter xw)
        {
            if ( Conversions.ToBoolean( !blnNone) ) 
            {
                try
                {

                    xw.WriteStartElement("JobDetails");

                    if ( Conversions.ToBoolean( !blnIsSchedule) ) 
                    {
                        xw.WriteStartElement("Job");
                        xw.WriteAttributeString("JobName", cboJobName.Text);


                        if(txtAssignedTo.TypeReturned.Id > 0)
                        {
                            xw.WriteAttributeString("AssignTo", txtAssignedTo.TypeReturned.Id.ToString());
                        }


                        xw.WriteAttributeString("Budget", txtBudget.Text.ToString() );

                        if (!dtTarget.IsNullDate)
                        {
                            xw.WriteAttributeString("Target", dtTarget.Value.Date.ToString("s"));
                        }

                        xw.WriteEndElement();
                        xw.WriteStartElement("Notes");
                        xw.WriteRaw(GetNoteAsXML());
                        xw.WriteEndElement();
                    }
                    else
                    { // schedule task

                        xw.WriteStartElement("Schedule");

                        if (dtSchedules.Rows.Count > 0)
                        {
                            xw.WriteAttributeString("Description", UIHelperClass.NZ(dtSchedules.Rows[0]["Description"],"").ToString());

                            if (dtSchedules.Rows[0]["StartDate"] != System.DBNull.Value)
                            {
                                xw.WriteAttributeString("StartDate",Conversions.ToDate(dtSchedules.Rows[0]["StartDate"]).ToString("s"));
                            }

                            if (dtSchedules.Rows[0]["EndDate"] != System.DBNull.Value)
                            {
                                xw.WriteAttributeString("EndDate",Conversions.ToDate(dtSchedules.Rows[0]["EndDate"] ).ToString("s"));
                            }

                            xw.WriteAttributeString("FeeBudget", UIHelperClass.NZ(dtSchedules.Rows[0]["FeeBudget"],"0").ToString());

                            if (dtSchedules.Rows[0]["TimeProcessingCategoryTypeId"] != System.DBNull.Value)
                            {
                                xw.WriteAttributeString("TimeProcCatType", dtSchedules.Rows[0]["TimeProcessingCategoryTypeId"].ToString());
                            }

                        }

                        xw.WriteEndElement();
                    }// End of schedule job

                    xw.WriteStartElement("Stationed");

                    xw.WriteAttributeString("JobAssignTemplate", intAssignTemplateId.ToString());

                    if ( blnStationed )
                    {
                        if ( cboJobManager.SelectedValue == null )
                        {
                            xw.WriteAttributeString("Manager", "7");
                        }
                        else
                        {
                            xw.WriteAttributeString("Manager", cboJobManager.SelectedValue.ToString());
                        }

                        if ( cboJobPartner.SelectedValue == null)
                        {
                            xw.WriteAttributeString("Partner", "7");
                        }
                        else
                        {
                            xw.WriteAttributeString("Partner", cboJobPartner.SelectedValue.ToString() );
                        }

                        xw.WriteAttributeString("Company", cboCompany.SelectedValue.ToString());
                        xw.WriteAttributeString("Centre", cboCentre.SelectedValue.ToString());

                        xw.WriteAttributeString("Dept", cboJobDept.SelectedValue.ToString());
                        xw.WriteAttributeString("Office", cboJobOffice.SelectedValue.ToString());

                        if (cboNominal.SelectedValue != null)
                        {
                            xw.WriteAttributeString("Nominal", cboNominal.SelectedValue.ToString());
                        }
                        else
                        {
                            xw.WriteAttributeString("Nominal", "0");
                        }

                    }
                    
                    xw.WriteEndElement();

                    xw.WriteEndElement();


                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }


        }

        #endregion


        #region Overridden Events

        protected override void OnLoad(System.EventArgs e)
        {
            if (!this.DesignMode)
            {
                FormatScreen();                
            }
            blnInitialise = false;
        }

        #endregion


        #region Private methods

        private void FormatScreen()
        {

            hJobDetails.Text = LocalSettings.VPMRSForms.GetString("frmJobDetails.JobHeading.Text"); 
            hJobDetails.Text =  hJobDetails.Text + " - " + TabTitle ;
            lblJobName.Text = LocalSettings.VPMRSForms.GetString("frmJobClientAssign.JobName.Caption"); 
            lblTarget.Text  = LocalSettings.VPMRSForms.GetString("EmployeeRecentActivity.lblTarget.Text") ;
            lblAssignedTo.Text  = LocalSettings.VPMRSForms.GetString("frmJobDetails.lblAssignedTo.Text") ;
            lblBudget .Text = LocalSettings.VPMRSForms.GetString("frmEmployeeDetails.tabBudget.Text") ;
            hJobStationData .Text = LocalSettings.VPMRSForms.GetString("frmJobDetails.lblStationData.Text") ;
            lblJobPartner .Text = LocalSettings.VPMRSForms.GetString("Global.Partner") ;
            lblJobManager .Text = LocalSettings.VPMRSForms.GetString("Global.Manager") ;
            lblJobDept.Text = LocalSettings.VPMRSForms.GetString("lblDept.Text") ;
            lblJobOffice .Text = LocalSettings.VPMRSForms.GetString("Global.Office") ;
            lblNotes .Text = LocalSettings.VPMRSForms.GetString("lblNotes.Text") ;
            lblCompany .Text = LocalSettings.VPMRSForms.GetString("Global.Company") ;
            lblNominal .Text = LocalSettings.VPMRSForms.GetString("lblNominal.Text") ;
            lblCentre .Text = LocalSettings.VPMRSForms.GetString("Global.Centre") ;
            hSchedDetail .Text = LocalSettings.VPMRSForms.GetString("frmJobDetails.lblSchedDetail.Text") ;
            hSchedStages .Text = LocalSettings.VPMRSForms.GetString("frmJobDetails.lblSchedStage.Text") ;

			txtNoSched.Text = LocalSettings.VPMRSForms.GetString("frmJobDetails.NoSchedTemplate.Text.Line1") + "\r\n\r\n";	
			txtNoSched.Text += LocalSettings.VPMRSForms.GetString("frmJobDetails.NoSchedTemplate.Text.Line2") + "\r\n\r\n";	
			txtNoSched.Text += LocalSettings.VPMRSForms.GetString("frmJobDetails.NoSchedTemplate.Text.Line3") + "\r\n\r\n";	
			txtNoSched.Text += LocalSettings.VPMRSForms.GetString("frmJobDetails.NoSchedTemplate.Text.Line4") ;	

            if (!(LocalSettings.IsVPMPresent))
            {
                this.lblNominal.Visible = false;
                this.cboNominal.Visible = false;
            }
            if(LocalSettings.IsAOMode)
            {
                this.lblCentre.Visible = false;
                this.cboCentre.Visible = false;
                this.lblNominal.Visible = false;
                this.cboNominal.Visible = false;
            }

        }

        private void LoadData()
        {
            cboCompany.DataSource = dsStationed.Tables[COMPANY];
            cboCompany.ValueMember = ("CompanyID");
            cboCompany.DisplayMember = ("CompanyName");

            // Get the Nominal details for the current company
            cboNominal.DataSource = dsStationed.Tables[NOMINAL];
            cboNominal.ValueMember = ("NominalID");
            cboNominal.DisplayMember = "LongDescription";


            cboJobOffice.DataSource = dsStationed.Tables[OFFICE];
            cboJobOffice.ValueMember = ("OfficeID");
            cboJobOffice.DisplayMember = ("OfficeName");

            cboJobDept.DataSource = dsStationed.Tables[DEPT];
            cboJobDept.ValueMember = ("DepartmentID");
            cboJobDept.DisplayMember = ("DepartmentName");

            cboCentre.DataSource = dsStationed.Tables[CENTRE];
            cboCentre.ValueMember = ("CentreID");
            cboCentre.DisplayMember = ("CentreName");

            cboJobManager.DataSource = dsStationed.Tables[ASSIGNEDTO];
            cboJobManager.ValueMember = ("EmployeeID");
            cboJobManager.DisplayMember = ("EmployeeName");

            cboJobPartner.DataSource = dsStationed.Tables[ASSIGNEDTO];
            cboJobPartner.ValueMember = ("EmployeeID");
            cboJobPartner.DisplayMember = ("EmployeeName");

            dsTimeProcCatTypes = MYOB.Central.WS.WebServices.Core.WzdRetrieveTimeProcCatTypes(LocalSettings.ConnectionStringKey);

            DataView dvView;
            if (JobMode == modEnums.JobMode.AssignModePriorSave)
            {

                dvView = new DataView(dsStationed.Tables[COMPANY]);
                dvView.RowFilter = "CompanyID = '" + Conversions.ToString(Conversions.ToInteger(Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(((DataSet)dsStationedDefaults).Tables[0].Rows[0]["Company"],"1"))) + "'";
                if ((dvView.Count > 0))
                {
                    cboCompany.SelectedValue = Conversions.ToInteger(Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(((DataSet)dsStationedDefaults).Tables[0].Rows[0]["Company"], "1"));
                }


                dvView = new DataView(dsStationed.Tables[DEPT]);
                dvView.RowFilter = "DepartmentID = '" + Conversions.ToString(Conversions.ToInteger(Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(((DataSet)dsStationedDefaults).Tables[0].Rows[0]["Dept"],"1"))) + "'";
                if ((dvView.Count > 0))
                {
                    cboJobDept.SelectedValue = Conversions.ToInteger(Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(((DataSet)dsStationedDefaults).Tables[0].Rows[0]["Dept"], "1"));
                }

                dvView = new DataView(dsStationed.Tables[OFFICE]);
                dvView.RowFilter = "OfficeID = '" + Conversions.ToString(Conversions.ToInteger(Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(((DataSet)dsStationedDefaults).Tables[0].Rows[0]["Office"],"1"))) + "'";
                if ((dvView.Count > 0))
                {
                    cboJobOffice.SelectedValue = Conversions.ToInteger(Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(((DataSet)dsStationedDefaults).Tables[0].Rows[0]["Office"], "1"));
                }

                if (!(Convert.IsDBNull(((DataSet)dsStationedDefaults).Tables[0].Rows[0]["Manager"])))
                {
                    dvView = new DataView(dsStationed.Tables[ASSIGNEDTO]);
                    dvView.RowFilter = "EmployeeID = '" + Conversions.ToString(Conversions.ToInteger( ((DataSet)dsStationedDefaults).Tables[0].Rows[0]["Manager"])) + "'";
                    if ((dvView.Count > 0))
                    {
                        cboJobManager.SelectedValue = Conversions.ToInteger(((DataSet)dsStationedDefaults).Tables[0].Rows[0]["Manager"]);
                    }

                }

                if (!(Convert.IsDBNull(((DataSet)dsStationedDefaults).Tables[0].Rows[0]["Partner"])))
                {
                    dvView = new DataView(dsStationed.Tables[ASSIGNEDTO]);
                    dvView.RowFilter = "EmployeeID = '" + Conversions.ToString(Conversions.ToInteger(((DataSet)dsStationedDefaults). Tables[0].Rows[0]["Partner"])) + "'";
                    if ((dvView.Count > 0))
                    {
                        cboJobPartner.SelectedValue = Conversions.ToInteger(((DataSet)dsStationedDefaults).Tables[0].Rows[0]["Partner"]);
                    }

                }

                if (Convert.IsDBNull(((DataSet)dsStationedDefaults).Tables[0].Rows[0]["Centre"]))
                {
                    cboCentre.SelectedValue = 1;
                }
                else
                {
                    dvView = new DataView(dsStationed.Tables[CENTRE]);
                    dvView.RowFilter = "CentreID = '" + Conversions.ToString(Conversions.ToInteger(Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(((DataSet)dsStationedDefaults).Tables[0].Rows[0]["Centre"],"1"))) + "'";
                    if ((dvView.Count > 0))
                    {
                        cboCentre.SelectedValue = Conversions.ToInteger(Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(((DataSet)dsStationedDefaults).Tables[0].Rows[0]["Centre"],"1"));
                    }
                    else
                    {
                        cboCentre.SelectedValue = 1;
                    }

                }

                if (!(Convert.IsDBNull(((DataSet)dsStationedDefaults).Tables[0].Rows[0]["Nominal"])))
                {
                    dvView = new DataView(dsStationed.Tables[NOMINAL]);
                    dvView.RowFilter = "NominalID = '" + Conversions.ToString(Conversions.ToInteger(Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(((DataSet)dsStationedDefaults).Tables[0].Rows[0]["Nominal"],"1"))) + "' and CompanyId = '" + Conversions.ToString(Conversions.ToInteger(cboCompany.SelectedValue)) + "'";
                    if ((dvView.Count > 0))
                    {
                        cboNominal.SelectedValue = Conversions.ToInteger(Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(((DataSet)dsStationedDefaults).Tables[0].Rows[0]["Nominal"],"1"));
                    }
                }

                if (cboNominal.SelectedValue != null)
                {
                    RetrieveNominalAccounts(false);
                }
                else
                {
                    RetrieveNominalAccounts(true);
                }
                
            }
            else
            {
				cboCompany.SelectedValue = Conversions.ToInteger(UIHelperClass.NZ(dsJobDetails.Tables["AssignmentDetails"].Rows[0]["CompanyId"],1));
                
				cboJobDept.SelectedValue = Conversions.ToInteger(UIHelperClass.NZ(dsJobDetails.Tables["AssignmentDetails"].Rows[0]["DepartmentId"],1));

				cboJobOffice.SelectedValue = Conversions.ToInteger(UIHelperClass.NZ(dsJobDetails.Tables["AssignmentDetails"].Rows[0]["OfficeId"],1));

                cboJobManager.SelectedValue = Conversions.ToInteger(dsJobDetails.Tables["AssignmentDetails"].Rows[0]["ManagerId"]);
                cboJobPartner.SelectedValue = Conversions.ToInteger(dsJobDetails.Tables["AssignmentDetails"].Rows[0]["PartnerId"]);
				
				cboCentre.SelectedValue = Conversions.ToInteger(UIHelperClass.NZ(dsJobDetails.Tables["AssignmentDetails"].Rows[0]["CentreId"],1));

				cboNominal.SelectedValue = Conversions.ToInteger(UIHelperClass.NZ(dsJobDetails.Tables["AssignmentDetails"].Rows[0]["NominalId"],1));

                if (!blnIsSchedule)
                {
					if (dsJobDetails.Tables["ScheduleDetails"].Rows.Count > 0)
					{
						txtAssignedTo.TypeReturned.Id = Conversions.ToInteger(Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(((DataSet)dsJobDetails).Tables["ScheduleDetails"].Rows[0]["AssignedToEmployeeId"], -1));
                        txtAssignedTo.Text = Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(((DataSet)dsJobDetails).Tables["ScheduleDetails"].Rows[0]["AssignedToEmployeeName"].ToString(), "").ToString();
                        txtBudget.Value = Conversions.ToDecimal(Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(((DataSet)dsJobDetails).Tables["ScheduleDetails"].Rows[0]["FeeBudget"], 0));
                        if (!(dsJobDetails.Tables["ScheduleDetails"].Rows[0]["EndDate"] == System.DBNull.Value))
                        {
                            dtTarget.IsNullDate = false;
                            dtTarget.Value = Conversions.ToDate(dsJobDetails.Tables["ScheduleDetails"].Rows[0]["EndDate"]);
                        }
                        txtNotes.Rtf = Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(dsJobDetails.Tables["ScheduleDetails"].Rows[0]["Note"],"").ToString();
                    }
                }
                
            }
        }

        private void RetrieveNominalAccounts(bool blnSetDefNomAcc)
        {
            try
            {
                if (cboCompany.SelectedValue != null)
                {
                    DataTable dtNominalAcc = dsStationed.Tables[NOMINAL].Copy();
                    DataView dvNomAcc = new DataView(dtNominalAcc);
                    dvNomAcc.RowFilter = "CompanyId = '" + Conversions.ToString(cboCompany.SelectedValue) + "'";
                    if (dvNomAcc.Count > 0)
                    {
                        cboNominal.ValueMember ="NominalID";
                        cboNominal.DisplayMember = "LongDescription";
                        cboNominal.DataSource =dvNomAcc;
                        if (blnSetDefNomAcc)
                        {
                            cboNominal.SelectedValue = dvNomAcc[0]["NominalId"];
                        }
                    }

                }
            }
            catch (Exception ex)
            { 
            }
        }

        private void DefineDataTables()
        {
            DataColumn dcol  ;

            dcol = Schedules.Columns.Add("Description", typeof(string));
            dcol = Schedules.Columns.Add("StartDate", typeof(DateTime));
            dcol = Schedules.Columns.Add("EndDate", typeof(DateTime));
            dcol = Schedules.Columns.Add("FeeBudget", typeof(decimal));
            dcol = Schedules.Columns.Add("TimeProcessingCategoryTypeId", typeof(int));
        }

        private void InitSchedGrid()
        {

            GridEXTable table = new GridEXTable(); ;
            grdSched.RootTable = table;
            GridEXColumn col;

            col = table.Columns.Add("Description");
            col.Caption = LocalSettings.VPMRSForms.GetString("lblDescription.Text");
            col.Visible = true;
            col.EditType = EditType.TextBox;
            col.DataMember = "Description";
            col.AllowSize = true;
            col.Selectable = true;
            col.Width = 120;
            col.Key = "Description";
            col = null;

            col = table.Columns.Add("StartDate");
            col.Caption =  LocalSettings.VPMRSForms.GetString("lblStartDate.Text");
            col.Visible = true;
            col.EditType = EditType.CalendarCombo;
            col.FormatString = "d";
            col.DataMember = "StartDate";
            col.AllowSize = true;
            col.Selectable = true;
            col.Width = 90;
            col.Key = "StartDate";
            col = null;

            col = table.Columns.Add("EndDate");
            col.Caption = LocalSettings.VPMRSForms.GetString("lblEndDate.Text");
            col.Visible = true;
            col.EditType = EditType.CalendarCombo;
            col.FormatString = "d";
            col.DataMember = "EndDate";
            col.AllowSize = true;
            col.Selectable = true;
            col.Width = 90;
            col.Key = "EndDate";
            col = null;

            GridEXDropDown drop;

            // Configure Time Processing Data
            drop = grdSched.DropDowns.Add("TimeProcessingDropDown");
            GridEXColumnCollection cols = drop.Columns;

            col = cols.Add("TimeProcessingCategoryTypeId");
            col.DataMember = "TimeProcessingCategoryTypeId";
            col.Visible = false;

            col = cols.Add("Description");
            col.DataMember = "Description";
            col.Visible = true;
            col.AutoSize();

            cols = null;

            drop.ValueMember = "TimeProcessingCategoryTypeId";
            drop.DisplayMember = "Description";
            drop.RowFormatStyle.BackColor = System.Drawing.Color.PowderBlue;
            drop.ColumnAutoResize = true;

            col = table.Columns.Add("TimeProcessingCategoryTypeDetails");
            col.Visible = true;
            col.AllowSize = true;
            col.DataMember = "TimeProcessingCategoryTypeId";
            col.EditType = EditType.DropDownList;
            col.Caption = "Frequency";
            col.DropDown = drop;
            col.Selectable = true;
            col = null;

            col = table.Columns.Add("FeeBudget");
            col.Caption = LocalSettings.VPMRSForms.GetString("frmSelectSchedule.FeeBudget.Column.Caption");
            col.Visible = true;
            col.Key = "FeeBudget";
            col.FormatString = "c";
            col.TextAlignment = TextAlignment.Far;
            col.Width = 95;
            col.AllowSize = true;
            col.DataMember = "FeeBudget";
            col.Selectable = true;
            col.ColumnType = Janus.Windows.GridEX.ColumnType.Text;
            col.EditType = Janus.Windows.GridEX.EditType.TextBox;
            col.InputMask = "currency";
            col = null;

            DataRow dr = Schedules.NewRow();

            switch (JobMode)
            {
                case modEnums.JobMode.AssignModePriorSave:
                case modEnums.JobMode.AssignModeBeforeSave:
                    dr["Description"] =cboJobName.Text;
                    dr["StartDate"] = new DateTime(DateAndTime.Now.Year, 1, 1);
                    dr["EndDate"] =new DateTime(DateAndTime.Now.Year, 12, 31);
                    break;
                case modEnums.JobMode.AssignModeAfterSave:
                default:
                    if (dsJobDetails.Tables["ScheduleDetails"].Rows.Count > 0)
                    {
                        dr["Description"] =dsJobDetails.Tables["ScheduleDetails"].Rows[0]["Description"].ToString() ;
                        dr["StartDate"] = Conversions.ToDate(dsJobDetails.Tables["ScheduleDetails"].Rows[0]["StartDate"]);
                        dr["EndDate"] = Conversions.ToDate(dsJobDetails.Tables["ScheduleDetails"].Rows[0]["EndDate"]);
                        dr["FeeBudget"] = dsJobDetails.Tables["ScheduleDetails"].Rows[0]["FeeBudget"];
                        dr["TimeProcessingCategoryTypeId"] = dsJobDetails.Tables["ScheduleDetails"].Rows[0]["TimeProcessingCategoryTypeId"];
                    }
                    else
                    {
                        dr["Description"] =cboJobName.Text;
                        dr["StartDate"] = new DateTime(DateAndTime.Now.Year, 1, 1);
                        dr["EndDate"] = new DateTime(DateAndTime.Now.Year, 12, 31);
                    }
                    break;
            }

            Schedules.Rows.Add(dr);

            grdSched.SetDataBinding(Schedules, "");
            dsTimeProcCatTypes.Tables[0].TableName = "TimeProcessingCategoryTypes";
            grdSched.DropDowns["TimeProcessingDropDown"].SetDataBinding(dsTimeProcCatTypes.Tables["TimeProcessingCategoryTypes"], "");

            UIHelperClasses.UIHelperClass.RestoreGridLayout("MyJobSchedDetailsGrid", grdSched);
        }

        private void InitSchedStageGrid()
        {

            GridEXColumn col;

            GridEXTable table = new GridEXTable(); ;
            grdSchedStages.AllowColumnDrag = false;
            grdSchedStages.RootTable = table;

            table.Key = "StageTemplates";

            col = table.Columns.Add("Step");
            col.Caption = LocalSettings.VPMRSForms.GetString("Global.Step");
            col.Visible = true;
            col.Width = 30;
            col.AllowSize = true;
            col.DataMember = "Step";
            col.Selectable = true;
            col.ColumnType = Janus.Windows.GridEX.ColumnType.Text;
            col.EditType = Janus.Windows.GridEX.EditType.TextBox;
            col = null;

            col = table.Columns.Add("StageDescription");
            col.Visible = true;
            col.Selectable = true;
            col.DataMember = "StageDescription";
            col.Caption = LocalSettings.VPMRSForms.GetString("lblStageDescription.Text");
            col.ColumnType = Janus.Windows.GridEX.ColumnType.Text;
            col.EditType = Janus.Windows.GridEX.EditType.TextBox;
            col = null;

            col = table.Columns.Add("TotalBudgetedTime");
            col.Caption = LocalSettings.VPMRSForms.GetString("Global.BudgetedHours");
            col.InputMask = "Number";
            col.FormatString = "n";
            col.Visible = true;
            col.DataMember = "TotalBudgetedTime";
            col.Selectable = false;
            col.AggregateFunction = AggregateFunction.Sum;
            col.TotalFormatString = "n";
            col.EditType = EditType.NoEdit;
            col.TextAlignment = TextAlignment.Far;
            col.AutoSize();
            col = null;

            col = table.Columns.Add("DueComplete");
            col.EditType = EditType.CalendarCombo;
            col.Caption = LocalSettings.VPMRSForms.GetString("Global.DueComplete");
            col.Visible = true;
            col.Width = 80;
            col.AllowSize = true;
            col.DataMember = "MaxProjEndDate";
            col.FormatString = "d";
            col.Selectable = false;
            col.ColumnType = Janus.Windows.GridEX.ColumnType.Text;
            col.CellStyle.TextAlignment = TextAlignment.Far;
            col.AutoSize();
            col = null;

            col = table.Columns.Add("MilestoneDesc");
            col.Caption = LocalSettings.VPMRSForms.GetString("Global.Milestone");
            col.EditType = EditType.NoEdit;
            col.Visible = true;
            col.DataMember = "MilestoneDescription";
            col.Selectable = false;
            col.AutoSize();
            col.ColumnType = Janus.Windows.GridEX.ColumnType.Text;
            col = null;

            if (JobMode == modEnums.JobMode.AssignModePriorSave)
            {
                grdSchedStages.SetDataBinding(dsSchedules.Tables["StageTemplates"], "");
            }
            else
            {
                grdSchedStages.SetDataBinding(dsJobDetails.Tables["StageDetails"], "");
            }
            UIHelperClasses.UIHelperClass.RestoreGridLayout("MyJobSchedStagesGrid", grdSchedStages);

        }

        private string GetNoteAsXML()
        {
            try
            {
                XmlElement xn;
                XmlElement xi;
                XmlDocument xDoc = new XmlDocument();

                XmlElement xRoot = xDoc.CreateElement("NoteXML");
                xi = xDoc.CreateElement("Note");

                xn = xDoc.CreateElement("NoteText");
                xn.InnerText = txtNotes.Rtf.ToString();
                xi.AppendChild(xn);

                xRoot.AppendChild(xi);

                return xRoot.OuterXml.Replace("&#x0;", "");
            }
            catch (Exception ex)
            { 
            }
            
            return "";

        }

        #endregion


        #region Events

        private void cboCompany_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
			if (!(blnInitialise))
                RetrieveNominalAccounts(true);	
        }


        private void grdSched_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (grdSched.CurrentColumn == null) {
                return;
            }

            if (grdSched.CurrentColumn.Key == null)
            {
                return;
            }

            string columnKey = grdSched.CurrentColumn.Key;

            if (columnKey == "StartDate" || columnKey=="EndDate")
            {
                if (!(char.IsDigit(e.KeyChar) | e.KeyChar == char.Parse("/") | e.KeyChar == Convert.ToChar(8)))
                {
                    e.Handled = true;
                }
            }            
        }
        
        private void grdSched_Leave(System.Object sender, System.EventArgs e)
        {

            if (grdSched.GetRow() != null)
            {
                // Description data can't be empty and date time must be valid
                if ((grdSched.GetValue("Description") == null || grdSched.GetValue("Description") == System.DBNull.Value))
                {
                    grdSched.CancelCurrentEdit();
                }
                else
                {
                    if ((grdSched.GetValue("StartDate") == null || grdSched.GetValue("StartDate") == System.DBNull.Value) ||
                         (grdSched.GetValue("EndDate") == null || grdSched.GetValue("EndDate") == System.DBNull.Value))
                    {
                        grdSched.CancelCurrentEdit();
                    }
                    else if (System.DateTime.Compare(System.DateTime.Parse(grdSched.GetValue("StartDate").ToString()), new System.DateTime(1900, 1, 1, 0, 0, 0, 0)) < 0 ||
                        System.DateTime.Compare(System.DateTime.Parse(grdSched.GetValue("StartDate").ToString()), new System.DateTime(2079, 6, 6, 0, 0, 0, 0)) > 0 ||
                        System.DateTime.Compare(System.DateTime.Parse(grdSched.GetValue("EndDate").ToString()), new System.DateTime(1900, 1, 1, 0, 0, 0, 0)) < 0 ||
                        System.DateTime.Compare(System.DateTime.Parse(grdSched.GetValue("EndDate").ToString()), new System.DateTime(2079, 6, 6, 0, 0, 0, 0)) > 0)
                    {
                        grdSched.CancelCurrentEdit();
                    }
                    else if (System.DateTime.Compare(Conversions.ToDate(grdSched.GetValue("StartDate")), Conversions.ToDate(grdSched.GetValue("EndDate"))) > 0 |
                        System.DateTime.Compare(Conversions.ToDate(grdSched.GetValue("EndDate")), Conversions.ToDate(grdSched.GetValue("StartDate"))) < 0)
                    {
                        grdSched.CancelCurrentEdit();
                    }
                    else {

                        grdSched.UpdateData();
                    }
                }
            }
                
        }

        private void grdSched_UpdatingCell(object sender, UpdatingCellEventArgs e)
        {

            if (grdSched.RootTable.Columns[grdSched.Col].Key == "StartDate" | grdSched.RootTable.Columns[grdSched.Col].Key == "EndDate" | grdSched.RootTable.Columns[grdSched.Col].Key == "Description") {

                string key = e.Column.Key;

                if (key == "StartDate") {

                    if ((e.Value == System.DBNull.Value)) {
                        e.Cancel = true;
                        MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmEmployeeSalary.StartDateMissing.ErrorMessage"), LocalSettings.VPMRSForms.GetString("DateValidation.Caption"),MessageBoxButtons.OK, MessageBoxIcon.Hand );	
                    }
                    else {

                        try {

                                if (System.DateTime.Compare(System.DateTime.Parse(e.Value.ToString()), new System.DateTime(1900, 1, 1, 0, 0, 0, 0)) < 0 |
                                    System.DateTime.Compare(System.DateTime.Parse(e.Value.ToString()), new System.DateTime(2079, 6, 6, 0, 0, 0, 0)) > 0)
                                {
                                    e.Cancel = true;
                                    MessageBox.Show(LocalSettings.VPMRSForms.GetString("DateValidation.Message"), LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }

                                if (grdSched.GetRow().Cells["EndDate"].Value != System.DBNull.Value && System.DateTime.Compare(Conversions.ToDate(e.Value), Conversions.ToDate(grdSched.GetRow().Cells["EndDate"].Value)) > 0)
                                {
                                    e.Cancel = true;
                                    MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmEmployeeMain.InvalidStationedDate.Error.Message"), LocalSettings.VPMRSForms.GetString("DateValidation.Caption"),MessageBoxButtons.OK,MessageBoxIcon.Hand );
                                }

                        }
                        catch (Exception ex) {
                            e.Cancel = true;
                            MessageBox.Show(LocalSettings.VPMRSForms.GetString("DateValidation.Message"), LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                else if (key == "EndDate") {

                        if ((e.Value == System.DBNull.Value)) {
                        e.Cancel = true;
                        MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmSelectSchedule.MissingEndDate.Message"), LocalSettings.VPMRSForms.GetString("DateValidation.Caption"),MessageBoxButtons.OK,MessageBoxIcon.Hand );	
                    }
                    else {

                        try {

                                if (System.DateTime.Compare(System.DateTime.Parse(e.Value.ToString()), new System.DateTime(1900, 1, 1, 0, 0, 0, 0)) < 0 |
                                    System.DateTime.Compare(System.DateTime.Parse(e.Value.ToString()), new System.DateTime(2079, 6, 6, 0, 0, 0, 0)) > 0)
                                {
                                    e.Cancel = true;
                                    MessageBox.Show(LocalSettings.VPMRSForms.GetString("DateValidation.Message"), LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }

                                if (grdSched.GetRow().Cells["StartDate"].Value != System.DBNull.Value && System.DateTime.Compare(Conversions.ToDate(e.Value), Conversions.ToDate( grdSched.GetRow().Cells["StartDate"].Value)) < 0) {
                                e.Cancel = true;
                                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmEmployeeSalary.EndDateBeforeStartDate"), LocalSettings.VPMRSForms.GetString("DateValidation.Caption"),MessageBoxButtons.OK,MessageBoxIcon.Hand );	
                            }

                        }
                        catch (Exception ex) {
                            e.Cancel = true;
                            MessageBox.Show(LocalSettings.VPMRSForms.GetString("DateValidation.Message"), LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                else if (key == "Description") {

                    if (e.Value == System.DBNull.Value) {
                        e.Cancel = true;
                        MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmSelectSchedule.DescriptionMissing.ErrorMessage"), LocalSettings.VPMRSErrors.GetString("frmSelectSchedule.MissingDescription.ErrorCaption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (e.Value.ToString().Length > 50)
                    {
                        AppServices.MessageService.ShowError(LocalSettings.VPMRSErrors.GetString("frmSelectSchedule.JobDescriptionLength.Message"), LocalSettings.VPMRSErrors.GetString("GenericError"));
                        e.Value = e.InitialValue;
                        e.Cancel = true;
                    }
                    
                    
                
                }


            }


        }

        private void cboJobName_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            if (!blnInitialise && cboJobName.Text.Length > 0 && cboJobName.Text.Length <= 50)
            {
                if (!cboJobName.Text.Equals(OrigJobName) && ExistingJobNames.Contains(cboJobName.Text)) {
                    MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmJobDetails.DuplicateJobName.ErrorMessage"), LocalSettings.VPMRSErrors.GetString("frmJobDetails.DuplicateJobName.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    if (OrigJobName.Trim().Length > 0)
                    {
                        cboJobName.Text = OrigJobName;
                    }
                    
                }
                else
                {
                    if (cboJobName.SelectedIndex == -1)
                    {
                        cboJobName.Items.Add(cboJobName.Text);
                        cboJobName.SelectedIndex = cboJobName.Items.Count - 1;
                    }
                    _originalJobNameIndex = cboJobName.SelectedIndex;
                }
            }
        }

        private void cboJobName_TextChanged(object sender, System.EventArgs e)
        {
            if (Strings.Len(cboJobName.Text) > 50)
            {
                AppServices.MessageService.ShowError(LocalSettings.VPMRSErrors.GetString("frmJobClientAssign.JobDescriptionLength.Message"), LocalSettings.VPMRSErrors.GetString("GenericError"));
                cboJobName.Text = Strings.Mid(cboJobName.Text, 1, 50);
                cboJobName.SelectedIndex = _originalJobNameIndex;
            }
        }

        #endregion

    }
}

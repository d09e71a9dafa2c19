using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using Microsoft.VisualBasic.CompilerServices;
using Janus.Windows.UI.Tab;
using MYOB.CSSInterface;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;

namespace Renladex.VPM.Client.ClientFrameWork
{
    [DesignerGenerated()]
    public class frmJobWizard : frmWizard
    {
        private IContainer components;
        private UITabPage pagClientAssign;
        private UITabPage pagJob;
        private frmJobClientAssign frmJobClient;
        private frmJobDetails frmJob;
        private DataSet dsJobStationed;
        private DataSet dsJobSchedules;
        private DataSet dsJobDetails;
        private UIHelperClasses.modEnums.JobMode JobMode;
        private DataSet CreatedScheds;
        private bool blnAOMode;
        private UIHelperClasses.modEnums.JobScheduleMode eJobSchedMode;
        private bool blnUseJobs;
        private int intKeyCount;

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "frmJobWizard";
        }

        public frmJobWizard() : base()
        {
            pagClientAssign = new UITabPage(UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.ClientAssign.TabTitle"));

            InitializeComponent();

            this.Height = 557;
            this.Width = 638;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }

        public frmJobWizard(UIHelperClasses.FormFactory.ClientFrameWork.JobWizard Framework) : base()
        {
            const bool blnAssignScheduleMode = true;
            const bool blnJobMode = false;

            pagClientAssign = new UITabPage(UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.ClientAssign.TabTitle"));

            InitializeComponent();

            //set the client
            mPropertyBag.ClientId = Framework.ClientId;
            mPropertyBag.Write("CurrentClientAssigns", Framework.CurrentAssign);
            mPropertyBag.Write("AssignmentId", Framework.AssignmentId);
            mPropertyBag.Write("AssignmentScheduleId", Framework.AssignmentScheduleId);

            this.Height = 557;
            this.Width = 638;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            CSSFormEventHandler.Instance.AddHandle("frmJobWizard", "AddJobTab", this.AddJobTab);
            CSSFormEventHandler.Instance.AddHandle("frmJobWizard", "RemoveJobTab", this.RemoveJobTab);
            CSSFormEventHandler.Instance.AddHandle("frmJobWizard", "RemoveAllJobTabs", this.RemoveAllJobTabs);
            CSSFormEventHandler.Instance.AddHandle("frmJobWizard", "UpdateTitle", this.UpdateTitle);
            CSSFormEventHandler.Instance.AddHandle("frmJobWizard", "UpdateTabTitle", this.UpdateTabTitle);
            CSSFormEventHandler.Instance.AddHandle("frmJobWizard", "UpdateClientId", this.UpdateClient);

            //set the job assignment type based on if there's a schedule id and if there's a job id
            if (Conversions.ToInteger(mPropertyBag["AssignmentId"]) == 0)
            {
                this.JobMode = UIHelperClasses.modEnums.JobMode.JobModeAssignClient;
            }
            else if (Conversions.ToInteger(mPropertyBag["AssignmentScheduleId"]) == 0)
            {
                this.JobMode = UIHelperClasses.modEnums.JobMode.JobModeAddJob;
            }
            else
            {
                this.JobMode = UIHelperClasses.modEnums.JobMode.JobModeEditJob;
            }

            //set the job schedule mode
            if (!UIHelperClasses.LocalSettings.IsAOMode)
            {
                if (UIHelperClasses.LocalSettings.IsJobManagerOn == blnAssignScheduleMode)
                {
                    this.eJobSchedMode = UIHelperClasses.modEnums.JobScheduleMode.FullScheduling;
                }
                else if (UIHelperClasses.LocalSettings.IsVPMPresent == true)
                {
                    this.eJobSchedMode = UIHelperClasses.modEnums.JobScheduleMode.BasicScheduling;
                }
                else
                {
                    this.eJobSchedMode = UIHelperClasses.modEnums.JobScheduleMode.NoScheduling;
                }
            }
            else if (UIHelperClasses.LocalSettings.IsAOMode == true)
            {
                if (UIHelperClasses.LocalSettings.IsJobManagerOn == blnJobMode)
                {
                    this.eJobSchedMode = UIHelperClasses.modEnums.JobScheduleMode.NoScheduling;
                }
                else if (UIHelperClasses.LocalSettings.IsJobManagerOn == blnAssignScheduleMode)
                {
                    this.eJobSchedMode = UIHelperClasses.modEnums.JobScheduleMode.SeperateScheduling;
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (this.DesignMode == false)
            {
                FormatScreen();
                LoadData();
                DefineTabs();
                SetText();
                DefineButtons();
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            CSSFormEventHandler.Instance.RemoveHandle("frmJobWizard", "AddJobTab", this.AddJobTab);
            CSSFormEventHandler.Instance.RemoveHandle("frmJobWizard", "RemoveJobTab", this.RemoveJobTab);
            CSSFormEventHandler.Instance.RemoveHandle("frmJobWizard", "RemoveAllJobTabs", this.RemoveAllJobTabs);
            CSSFormEventHandler.Instance.RemoveHandle("frmJobWizard", "UpdateTitle", this.UpdateTitle);
            CSSFormEventHandler.Instance.RemoveHandle("frmJobWizard", "UpdateTabTitle", this.UpdateTabTitle);
            CSSFormEventHandler.Instance.RemoveHandle("frmJobWizard", "UpdateClientId", this.UpdateClient);
        }

        #region  Overrides 

        protected override void DefineTabs()
        {
            UITabPage[] _ReturnProp2;
            
            // Insert first tab (Client Assignment)
            if (this.JobMode == UIHelperClasses.modEnums.JobMode.JobModeAssignClient)
            {
                pagClientAssign.Key = Conversions.ToString((long)UIHelperClasses.modEnums.WizardEnums.ePanels.ClientAssignment);
                blnInsertingTab = true;
                {
                    _ReturnProp2 = new UITabPage[]{ pagClientAssign };
                    utWizard.TabPages.AddRange(_ReturnProp2);
                }
                blnInsertingTab = false;
            }
            else
            {
                pagJob = new UITabPage(dsJobDetails.Tables["AssignmentDetails"].Rows[0]["NameRight"].ToString() + "/" + dsJobDetails.Tables["AssignmentDetails"].Rows[0]["CodeRight"].ToString());
                pagJob.Key = Conversions.ToString((long)UIHelperClasses.modEnums.WizardEnums.ePanels.JobDetails);
                blnInsertingTab = true;
                {
                    _ReturnProp2 = new UITabPage[]{ pagJob };
                    utWizard.TabPages.AddRange(_ReturnProp2);
                }
                blnInsertingTab = false;
            }

            //' Put in client assignment tab
            if (this.JobMode == UIHelperClasses.modEnums.JobMode.JobModeAssignClient)
            {
                if (frmJobClient == null)
                {
                    frmJobClient = new frmJobClientAssign(mPropertyBag.ClientId, mPropertyBag["CurrentClientAssigns"].ToString(), this.eJobSchedMode, UIHelperClasses.LocalSettings.IsJobManagerOn);
                }
                var argObjChildForm = frmJobClient;
                argObjChildForm.TopLevel = false;
                argObjChildForm.Parent = utWizard.TabPages[pagClientAssign.Key];
                argObjChildForm.Dock = DockStyle.Fill;
                argObjChildForm.Width = pagClientAssign.Width;
                argObjChildForm.FormBorderStyle = FormBorderStyle.None;
                argObjChildForm.Show();
            }
            //' Put in job details tab
            else
            {
                var argNewBag = new PropertyBag();
                argNewBag.Write("StationedDetails", dsJobStationed);
                argNewBag.Write("AssignmentId", RuntimeHelpers.GetObjectValue(mPropertyBag["AssignmentId"]));
                argNewBag.Write("AssignmentScheduleId", RuntimeHelpers.GetObjectValue(mPropertyBag["AssignmentScheduleId"]));
                argNewBag.Write("JobScheduleMode", this.eJobSchedMode);
                argNewBag.Write("JobDetails", dsJobDetails);

                if (frmJob == null)
                {
                    frmJob = new frmJobDetails(argNewBag);
                }

                var argObjChildForm1 = frmJob;
                argObjChildForm1.TopLevel = false;
                argObjChildForm1.Parent = utWizard.TabPages[pagJob.Key];
                argObjChildForm1.Dock = DockStyle.Fill;
                argObjChildForm1.Width = pagJob.Width;
                argObjChildForm1.FormBorderStyle = FormBorderStyle.None;
                argObjChildForm1.Show();
                argObjChildForm1.LoadDetails();
            }


        }

        protected override void SetText()
        {
            string strStepMarker = "    ";

            lblTitle.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("Global.Step") + " " + Conversions.ToString(utWizard.SelectedIndex + 1) + " " + UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmWizard.Step.Of.Caption") + " " + Conversions.ToString(utWizard.TabPages.Count);

            if (this.JobMode == UIHelperClasses.modEnums.JobMode.JobModeAssignClient)
            {
                this.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.AddClientJob.Caption");
                if (frmJobClient != null)
                {
                    if (frmJobClient.txtClient.Text.Length > 0)
                    {
                        this.Text = this.Text + " - " + frmJobClient.txtClient.Text;
                    }
                }
            }
            else if (this.JobMode == UIHelperClasses.modEnums.JobMode.JobModeAddJob)
            {
                this.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.AddJobOrSchedule.Caption") + " - " + dsJobDetails.Tables["AssignmentDetails"].Rows[0]["ClientName"].ToString();
            }
            else
            {
                this.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.EditJobOrSchedule.Caption") + " - " + dsJobDetails.Tables["AssignmentDetails"].Rows[0]["ClientName"].ToString();
            }

            string tabKey = utWizard.SelectedTab.Key;
            if (Operators.CompareString(tabKey, pagClientAssign.Key, false) == 0)
            {
                lblTitle.Text = lblTitle.Text + strStepMarker + UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.CreateJob.TabTitle.Text");
                lblSubtitle.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.AddJob.SubTitle.Text");
            }
            else
            {
                lblTitle.Text = lblTitle.Text + strStepMarker + UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.EditJob.TitleCaption");
                lblSubtitle.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobDetails.EditJob.SubTitle.Text");
            }
        }

        protected override void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult answer;

            if (UIHelperClasses.LocalSettings.IsAOMode)
            {
                if (this.JobMode == UIHelperClasses.modEnums.JobMode.JobModeEditJob)
                {
                    answer = MessageBox.Show(UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.CancelButton.ConfirmCancelEdit.Message"), UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.CancelButton.ConfirmCancelJobSchedule.Caption"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                }
                else
                {
                    answer = MessageBox.Show(UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.CancelButton.ConfirmCancelJobType.Message"), UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.CancelButton.ConfirmCancelJobType.Caption"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                }
            }
            else
            {
                if (this.JobMode == UIHelperClasses.modEnums.JobMode.JobModeEditJob)
                {
                    answer = MessageBox.Show(UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.CancelButton.ConfirmCancelEdit.Message"), UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.CancelButton.ConfirmCancelJobSchedule.Caption"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                }
                else
                {
                    answer = MessageBox.Show(UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.CancelButton.ConfirmCancelAssignment.Message"), UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.CancelButton.ConfirmCancelAssignment.Caption"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                }
            }

            if (answer == DialogResult.OK)
            {
                this.Close();
            }
        }

        protected override void DefineButtons()
        {
            cmdFinish.Enabled = true;
            cmdCancel.Enabled = true;

            if (this.JobMode != UIHelperClasses.modEnums.JobMode.JobModeEditJob)
            {
                // Always enable cmdFinish, the Next button takes the place of cmdFinish until last step.
                cmdNext.Enabled = true;
                cmdBack.Enabled = true;

                if (utWizard.SelectedIndex + 1 == utWizard.TabPages.Count)
                {
                    // last step reached.
                    cmdNext.Enabled = false;
                }
                if (utWizard.SelectedIndex - 1 < 0)
                {
                    // first step reached.
                    cmdBack.Enabled = false;
                }
            }

            else
            {
                SetupButtonsAsOkCancel();
            }
        }

        protected override void DisplayPage(UIHelperClasses.modEnums.WizardEnums.ePanels intSelectedTab)
        {
            if (utWizard.SelectedTab.Controls.Count > 0)
            {
                switch (intSelectedTab)
                {
                    case UIHelperClasses.modEnums.WizardEnums.ePanels.ClientAssignment:
                        // Client Assignment form

                        var argObjChildForm = frmJobClient;
                        argObjChildForm.TopLevel = false;
                        argObjChildForm.Parent = utWizard.TabPages[utWizard.SelectedTab.Key];
                        argObjChildForm.Dock = DockStyle.Fill;
                        argObjChildForm.Width = pagClientAssign.Width;
                        argObjChildForm.FormBorderStyle = FormBorderStyle.None;
                        argObjChildForm.Show();

                        break;
                    case UIHelperClasses.modEnums.WizardEnums.ePanels.JobDetails:
                        // Job Details form
                        if (utWizard.SelectedTab.Controls.Count > 0)
                        {
                            var argObjChildForm1 = (frmJobDetails)utWizard.SelectedTab.Controls[0];
                            argObjChildForm1.TopLevel = false;
                            argObjChildForm1.Parent = utWizard.TabPages[utWizard.SelectedTab.Key];
                            argObjChildForm1.Dock = DockStyle.Fill;
                            argObjChildForm1.Width = pagJob.Width;
                            argObjChildForm1.FormBorderStyle = FormBorderStyle.None;
                            argObjChildForm1.Show();
                        }

                        break;
                }
            }
        }

        protected override void cmdFinish_Click(object sender, EventArgs e)
        {
            bool blnValid = true;
            FrameworkEventArgs _obj;

            try
            {
                foreach (UITabPage _tab in utWizard.TabPages)
                {
                    if (_tab.Controls[0] is frmJobClientAssign)
                    {
                        blnValid = ((frmJobClientAssign)_tab.Controls[0]).IsValid();
                    }
                    else
                    {
                        blnValid = ((frmJobDetails)_tab.Controls[0]).IsValid();
                    }

                    if (blnValid == false)
                    {
                        break;
                    }
                }

                if (blnValid)
                {
                    if (this.JobMode == UIHelperClasses.modEnums.JobMode.JobModeAssignClient)
                    {
                        CreateJobs();
                    }
                    else
                    {
                        UpdateAddJobs();
                    }

                    _obj = new FrameworkEventArgs();
                    _obj.PropertyBag.Add("CreatedSchedules", CreatedScheds);
                    mPropertyBag.Add("CreatedSchedules", CreatedScheds);
                    _obj.PropertyBag.ClientId = mPropertyBag.ClientId;
                    _obj.PropertyBag.AssignmentId = mPropertyBag.AssignmentId;
                    CSSFormEventHandler.Instance.FrameWorkEvent("Renladex.VPM.Client.Assignment.frmAssignment", "FormClosed", null);
                    CSSFormEventHandler.Instance.FrameWorkEvent("Renladex.VPM.Client.ClientFrameWork.frmFind", "WizardClosed", null);
                    if (CreatedScheds != null)
                    {
                        if (CreatedScheds.Tables.Count > 0)
                        {
                            if (CreatedScheds.Tables[0].Rows.Count > 0)
                            {
                                CSSFormEventHandler.Instance.FrameWorkEvent("Renladex.VPM.MYOB_Central_JobManagement.JobSheet",
                                    "CreatedScheds", _obj);
                            }
                        }
                    }
                    this.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Database Functions for Job

        private void LoadData()
        {
            dsJobStationed = MYOB.Central.WS.WebServices.Assignment.RetrieveJobStationedData(UIHelperClasses.LocalSettings.ConnectionStringKey);

            if (this.JobMode == UIHelperClasses.modEnums.JobMode.JobModeAddJob | this.JobMode == UIHelperClasses.modEnums.JobMode.JobModeEditJob)
            {
                dsJobDetails = MYOB.Central.WS.WebServices.Assignment.RetrieveJobDetails(UIHelperClasses.LocalSettings.ConnectionStringKey, Conversions.ToInteger(mPropertyBag["AssignmentId"]), Conversions.ToInteger(mPropertyBag["AssignmentScheduleId"]));
            }
        }

        private void CreateJobs()
        {
            try
            {
                CreatedScheds = MYOB.Central.WS.WebServices.Assignment.CreateJobs(
                    UIHelperClasses.LocalSettings.ConnectionStringKey, ConstructJobsXML());
            }
            catch (Exception _err)
            {
                MessageBox.Show(UIHelperClasses.LocalSettings.VPMRSErrors.GetString(
                    "frmJobWizard.CreateJobs.Error") + "\r\n" + (_err is SoapException _soap ? new UIHelperClasses.ErrorHandling(_soap).Message : _err.Message),
                    UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmJobWizard.CreateJobs.Caption"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw _err;
            }
        }

        private void UpdateAddJobs()
        {
            try
            {
                CreatedScheds = MYOB.Central.WS.WebServices.Assignment.UpdateAddJobs(UIHelperClasses.LocalSettings.ConnectionStringKey,
                Conversions.ToInteger(mPropertyBag["AssignmentId"].ToString()), Conversions.ToInteger(mPropertyBag["AssignmentScheduleId"].ToString()),
                ConstructJobsXML());
            }
            catch (Exception _err)
            {
                if (this.JobMode == UIHelperClasses.modEnums.JobMode.JobModeAssignClient)
                {
                    MessageBox.Show(UIHelperClasses.LocalSettings.VPMRSErrors.GetString(
                        "frmJobWizard.CreateJobs.Error") + "\r\n" + (_err is SoapException _soap ? new UIHelperClasses.ErrorHandling(_soap).Message : _err.Message),
                        UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmJobWizard.CreateJobs.Caption"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(UIHelperClasses.LocalSettings.VPMRSErrors.GetString(
                        "frmJobWizard.UpdateJobs.Error") + "\r\n" + (_err is SoapException _soap ? new UIHelperClasses.ErrorHandling(_soap).Message : _err.Message),
                        UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmJobWizard.UpdateJobs.Caption"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                throw _err;
            }
        }

        private string ConstructJobsXML()
        {
            string _ret;
            var _sw = new StringWriter();
            var _x = new XmlTextWriter(_sw);
            try
            {
                _x.WriteStartElement("NewJobs");

                //-- write the job information from the job assignment tab
                if (frmJobClient != null)
                {
                    frmJobClient.WriteAssignXml(_x);
                    frmJobClient.WriteJobXml(_x);
                }

                //-- write the job details
                foreach (UITabPage _tab in utWizard.TabPages)
                {
                    if (_tab.Controls[0] is frmJobDetails)
                    {
                        ((frmJobDetails)_tab.Controls[0]).WriteJobXml(_x);
                    }
                }

                _x.WriteEndElement();
                _x.Flush();
                _ret = _sw.ToString();
            }
            catch (Exception _err)
            {
                Interaction.MsgBox(_err.Message, MsgBoxStyle.OkOnly, null);
                _ret = null;
            }

            return _ret;
        }

        #endregion

        #region Framework Events

        public void AddJobTab(object Sender, EventArgs e)
        {
            int intTabIndex = 0;
            var _bag = ((FrameworkEventArgs)e).PropertyBag;

            foreach (UITabPage _tab in utWizard.TabPages)
            {
                if (_tab.Text.Equals(_bag["AssignName"].ToString() + "/" + _bag["AssignCode"].ToString()))
                {
                    if (_tab.Tag.Equals(_bag["AssignTemplateId"].ToString()))
                    {
                        intTabIndex = _tab.Index;
                        break;
                    }
                }
            }

            if (intTabIndex > 0)
            {
                utWizard.SelectedIndex = intTabIndex;
            }
            else
            {
                //-- Create and add a new tab to the tab list
                pagJob = new UITabPage(_bag["AssignName"].ToString() + "/" + _bag["AssignCode"].ToString());
                pagJob.Tag = _bag["AssignTemplateId"].ToString();
                pagJob.Key = Conversions.ToString(UIHelperClasses.modEnums.WizardEnums.ePanels.JobDetails + intKeyCount);
                intKeyCount += 1;
                utWizard.TabPages.Add(pagJob);

                _bag.Write("JobType", _bag["AssignName"].ToString());
                _bag.Write("JobName", frmJobClient.cboJobName.Text);
                _bag.Write("StationedDetails", dsJobStationed);
                DataSet _defaults = MYOB.Central.WS.WebServices.Assignment.RetrieveJobStationedDefaults(UIHelperClasses.LocalSettings.ConnectionStringKey, Conversions.ToInteger(_bag["AssignTemplateId"]), mPropertyBag.ClientId);
                _bag.Write("StationedDefaults", _defaults);

                //-- set the schedule details to be displayed
                if (frmJobClient.rdoAssignTemplate.Checked)
                {
                    dsJobSchedules = MYOB.Central.WS.WebServices.Assignment.RetrieveJobSchedDetails(UIHelperClasses.LocalSettings.ConnectionStringKey, Conversions.ToInteger(_bag["AssignTemplateId"]));

                    if (dsJobSchedules.Tables.Count > 0)
                    {
                        if (dsJobSchedules.Tables[0].Rows.Count > 0)
                        {
                            _bag.Write("ScheduleDetails", dsJobSchedules);
                        }
                        else
                        {
                            _bag.Remove("ScheduleDetails");
                        }
                    }
                    else
                    {
                        _bag.Remove("ScheduleDetails");
                    }
                }
                else
                {
                    _bag.Remove("ScheduleDetails");
                }
                _bag.Write("JobScheduleMode", this.eJobSchedMode);

                //-- create the job details form
                var _frmjobdetails = new frmJobDetails(_bag);
                var argObjChildForm = _frmjobdetails;
                argObjChildForm.TopLevel = false;
                argObjChildForm.Parent = utWizard.TabPages[pagJob.Key];
                argObjChildForm.Dock = DockStyle.Fill;
                argObjChildForm.Width = pagJob.Width;
                argObjChildForm.FormBorderStyle = FormBorderStyle.None;
                argObjChildForm.Show();
                _frmjobdetails.LoadDetails();

                //-- Update the form title
                SetText();

                //-- Update buttons
                DefineButtons();
            }
        }

        public void UpdateTitle(object Sender, EventArgs e)
        {
            if (this.JobMode == UIHelperClasses.modEnums.JobMode.JobModeAssignClient)
            {
                if (UIHelperClasses.LocalSettings.IsAOMode)
                {
                    this.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmWizard.ClientAddJobType.Caption");
                }
                else
                {
                    this.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmAddAssignment.Text");
                }

                if (frmJobClient != null)
                {
                    if (frmJobClient.txtClient.Text.Length > 0)
                    {
                        if (UIHelperClasses.LocalSettings.IsAOMode)
                        {
                            this.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmWizard.ClientAddJobType.Caption") + " - " + frmJobClient.txtClient.Text;
                        }
                        else
                        {
                            this.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmAddAssignment.Text") + " - " + frmJobClient.txtClient.Text;
                        }
                    }
                }
            }
            else if (this.JobMode == UIHelperClasses.modEnums.JobMode.JobModeAddJob)
            {
                if (UIHelperClasses.LocalSettings.IsAOMode)
                {
                    this.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.AddJob.Caption") + " - " + dsJobDetails.Tables["AssignmentDetails"].Rows[0]["ClientName"].ToString();
                }
                else
                {
                    this.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.AddJobSchedule.Caption") + " - " + dsJobDetails.Tables["AssignmentDetails"].Rows[0]["ClientName"].ToString();
                }
            }
            else
            {
                if (UIHelperClasses.LocalSettings.IsAOMode)
                {
                    this.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.EditJob.Caption") + " - " + dsJobDetails.Tables["AssignmentDetails"].Rows[0]["ClientName"].ToString();
                }
                else
                {
                    this.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmJobWizard.EditJobSchedule.Caption") + " - " + dsJobDetails.Tables["AssignmentDetails"].Rows[0]["ClientName"].ToString();
                }
            }
        }

        public void RemoveAllJobTabs(object Sender, EventArgs e)
        {
            //-- remove all tabs except the first one - client info
            for (int i = utWizard.TabPages.Count - 1; i >= 0; i += -1)
            {
                if (utWizard.TabPages[i].Controls.Count > 0 && utWizard.TabPages[i].Controls[0] is frmJobDetails)
                {
                    ((frmJobDetails)utWizard.TabPages[i].Controls[0]).Close();
                    utWizard.TabPages.RemoveAt(i);
                }
            }

            //-- Update the form title
            SetText();

            //-- Update buttons
            DefineButtons();
        }

        public void UpdateClient(object Sender, EventArgs e)
        {
            try
            {
                PropertyBag _bag = ((FrameworkEventArgs)e).PropertyBag;
                mPropertyBag.ClientId = Conversions.ToInteger(_bag["UpdatedClient"]);
            }
            catch (Exception)
            {
            }
        }

        public void UpdateTabTitle(object Sender, EventArgs e)
        {
            try
            {
                PropertyBag _bag = ((FrameworkEventArgs)e).PropertyBag;
                foreach (UITabPage _tab in utWizard.TabPages)
                {
                    if (_tab.Tag != null && _tab.Tag.Equals(_bag["AssignTemplateId"].ToString()))
                    {
                        _tab.Text = _bag["AssignName"].ToString() + "/" + _bag["AssignCode"].ToString();
                        break;
                    }
                }
            }
            catch (Exception _err)
            {
                MessageBox.Show(_err.Message);
            }
        }

        public void RemoveJobTab(object Sender, EventArgs e)
        {
            int intTabIndex = 0;
            try
            {
                var _bag = ((FrameworkEventArgs)e).PropertyBag;

                foreach (UITabPage _tab in utWizard.TabPages)
                {
                    if (_tab.Text.Equals(_bag["AssignName"].ToString() + "/" + _bag["AssignCode"].ToString()))
                    {
                        if (_tab.Tag.Equals(_bag["AssignTemplateId"].ToString()))
                        {
                            intTabIndex = _tab.Index;
                            break;
                        }
                    }
                }

                if (utWizard.TabPages[intTabIndex].Controls.Count > 0)
                {
                    if (utWizard.TabPages[intTabIndex].Controls[0] is frmJobDetails)
                    {
                        ((frmJobDetails)utWizard.TabPages[intTabIndex].Controls[0]).Close();
                        utWizard.TabPages.RemoveAt(intTabIndex);
                    }
                }
                else
                {
                    utWizard.TabPages.RemoveAt(intTabIndex);
                }
                //-- Update the form title
                SetText();

                //-- Update buttons
                DefineButtons();
            }
            catch (Exception _e)
            {
                MessageBox.Show(_e.Message);
            }
        }

        #endregion
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

using Keyoti.RapidSpell;

using MYOB.AF.Core.LangResources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MYOB.AF.BusinessLogic;
using MYOB.AF.Core.DataObjects.Documents;
using DocumentDataType = MYOB.AF.Core.DataObjects.Documents.DocumentPathInfo.DocumentDataType;
using AF = MYOB.AF;
using Central = MYOB.Central;
using WS = MYOB.Central.WS;
using CSSInterface = MYOB.CSSInterface;


namespace Renladex.VPM.Client.ClientFrameWork
{
    public class Host : MYOB.CSSInterface.CSSHost, MYOB.CSSTaskManagement.ICSSTaskProvider
    {
        internal frmMain MainForm;
        private readonly Personalisation _personalisation;
        private MYOB.CSSInterface.Host.Token _adminToken;
        private MYOB.CSSInterface.Host.Token _employeeToken;
        private MYOB.AF.BusinessLogic.BulkEmail.BulkEmailService _bulkEmailService;
        private readonly AF.BusinessLogic.Security.PracticeSecurityService _practiceSecurityService;
        private readonly AF.BusinessLogic.Security.EmployeeSecurityService _employeeSecurityService;
        private bool mbRegisterExternal;
        private bool mbRegister;

        public Host()
        {
            this._personalisation = new Personalisation();
            _practiceSecurityService = new AF.BusinessLogic.Security.PracticeSecurityService();
            _employeeSecurityService = new AF.BusinessLogic.Security.EmployeeSecurityService();
        }

        private delegate void NoArgsDelegate();
        private delegate void RegisterDelegate(MYOB.CSSInterface.FrameworkForm frameworkForm);
        private delegate void RegisterFormDelegate(MYOB.CSSInterface.FrameworkForm frameworkForm, int collectionId, bool callerIsParent);

        MYOB.CSSInterface.PropertyBag MYOB.CSSTaskManagement.ICSSTaskProvider.GetNote()
        {
            UIHelperClasses.FormFactory.UIHelperClasses.Note frmTemp = new UIHelperClasses.FormFactory.UIHelperClasses.Note();
            return this.RegisterModalForm(frmTemp);
        }

        public MYOB.CSSInterface.PropertyBag GetNote(string title, string note)
        {
            UIHelperClasses.FormFactory.UIHelperClasses.Note frmTemp = new UIHelperClasses.FormFactory.UIHelperClasses.Note(title, note);
            return this.RegisterModalForm(frmTemp);
        }

        public override bool HasBeenProvisioned(int productId)
        {
            MYOB.AF.BusinessLogic.Maintenance.ProvisioningService provisioning =
                new MYOB.AF.BusinessLogic.Maintenance.ProvisioningService();
            return provisioning.HasBeenProvisionedOnline(productId);
        }

        public override string GetProvisionedDataSetId(int productId)
        {
            MYOB.AF.BusinessLogic.Maintenance.ProvisioningService provisioning = new MYOB.AF.BusinessLogic.Maintenance.ProvisioningService();
            return provisioning.GetProvisionedOnlineDataSetId(productId);
        }

        public override int EmployeeId
        {
            get
            {
                return UIHelperClasses.LocalSettings.EmployeeID;
            }
        }

        public override bool HasAuthority(string taskName)
        {
            return UIHelperClasses.Security.SecForm(taskName);
        }

        public override Form CentralForm
        {
            get { return this.MainForm as Form; }
        }
        public override string CurrentContext
        {
            get { return UIHelperClasses.LocalSettings.CSSContext; }
        }

        public override MYOB.CSSInterface.ICSSPersonalisation Personalisation
        {
            get
            {
                return _personalisation;
            }
        }

        public override MYOB.CSSInterface.Host.Token AdminToken
        {
            get
            {
                if (_adminToken == null)
                {
                    _adminToken = new MYOB.CSSInterface.Host.Token();
                }

                if (_adminToken.HasTokenExpired)
                {
                    _adminToken = _practiceSecurityService.RefreshAndPopulateToken();
                }

                return _adminToken;
            }

            set
            {
                _adminToken = value;
            }
        }

        public override MYOB.CSSInterface.Host.Token EmployeeToken
        {
            get
            {
                if (_employeeToken == null)
                {
                    _employeeToken = new MYOB.CSSInterface.Host.Token();
                }

                if (_employeeToken.HasTokenExpired)
                {
                    _employeeSecurityService.EmployeeId = EmployeeId;
                    _employeeToken = _employeeSecurityService.RefreshAndPopulateToken();
                }

                return _employeeToken;
            }

            set
            {
                _employeeToken = value;
            }
        }

        public override bool IsSignedOn
        {
            get
            {
                if (_employeeToken == null || _employeeToken.HasTokenExpired)
                {
                    return false;
                }

                return true;
            }
        }

        public override bool LoginWithMyMyob
        {
            get
            {
                var bmmlFile = Path.Combine(Central.Common.AppServices.EnvironmentHelper.DeployFolder, "bmml.txt");
                return !File.Exists(bmmlFile);
            }
        }

        public override void OpenClient(int clientId)
        {
            int contactId = WS.WebServices.Client.GetContactId(UIHelperClasses.LocalSettings.ConnectionStringKey, clientId);
            UIHelperClasses.modEnums.ContactEnums.ContactType clientSupplierType = (UIHelperClasses.modEnums.ContactEnums.ContactType)WS.WebServices.Client.GetClientSupplierType(UIHelperClasses.LocalSettings.ConnectionStringKey, clientId);

            switch (clientSupplierType)
            {
                case UIHelperClasses.modEnums.ContactEnums.ContactType.Client:
                    bool canOpen = WS.WebServices.Client.CanOpenContact(UIHelperClasses.LocalSettings.ConnectionStringKey, contactId, UIHelperClasses.LocalSettings.EmployeeID);
                    if (canOpen)
                    {
                        var frmClient = new UIHelperClasses.FormFactory.Client.Client(clientId, contactId);
                        frmClient.Register();
                    }
                    else
                    {
                        Interaction.MsgBox(UIHelperClasses.LocalSettings.VPMRSForms.GetString("InvalidTeamSecurity.Text"), MsgBoxStyle.Exclamation, UIHelperClasses.LocalSettings.VPMRSForms.GetString("TeamSecurity.Title"));
                    }
                    break;
                case UIHelperClasses.modEnums.ContactEnums.ContactType.Supplier:
                    var frmSupplier = new UIHelperClasses.FormFactory.Client.SupplierDetails(clientId, contactId, 0);
                    if (frmSupplier.CanOpen)
                    {
                        this.Register(frmSupplier);
                    }
                    else
                    {
                        Interaction.MsgBox(UIHelperClasses.LocalSettings.VPMRSForms.GetString("InvalidTeamSecuritySupplier.Text"), MsgBoxStyle.Exclamation, UIHelperClasses.LocalSettings.VPMRSForms.GetString("TeamSecurity.Title"));
                    }
                    break;
            }
        }

        public override void OpenClient(int clientId, MYOB.CSSInterface.ICSSClientFormPlugIn.CoreTabs coreTabToLoad)
        {

            int contactId = WS.WebServices.Client.GetContactId(UIHelperClasses.LocalSettings.ConnectionStringKey, clientId);
            var canOpen = WS.WebServices.Client.CanOpenContact(UIHelperClasses.LocalSettings.ConnectionStringKey, contactId, UIHelperClasses.LocalSettings.EmployeeID);
            if (canOpen)
            {
                UIHelperClasses.FormFactory.Client.Client frmClient = new UIHelperClasses.FormFactory.Client.Client(clientId, contactId, coreTabToLoad);
                frmClient.Register();
            }
            else
            {
                Interaction.MsgBox(UIHelperClasses.LocalSettings.VPMRSForms.GetString("InvalidTeamSecurity.Text"), MsgBoxStyle.Exclamation, UIHelperClasses.LocalSettings.VPMRSForms.GetString("TeamSecurity.Title"));
            }
        }

        public override void OpenClient(int clientId, string tabKeyToLoad)
        {

            int contactId = WS.WebServices.Client.GetContactId(UIHelperClasses.LocalSettings.ConnectionStringKey, clientId);
            var canOpen = WS.WebServices.Client.CanOpenContact(UIHelperClasses.LocalSettings.ConnectionStringKey, contactId, UIHelperClasses.LocalSettings.EmployeeID);
            if (canOpen)
            {
                UIHelperClasses.FormFactory.Client.Client frmClient = new UIHelperClasses.FormFactory.Client.Client(clientId, contactId, tabKeyToLoad);
                frmClient.Register();
            }
            else
            {
                Interaction.MsgBox(UIHelperClasses.LocalSettings.VPMRSForms.GetString("InvalidTeamSecurity.Text"), MsgBoxStyle.Exclamation, UIHelperClasses.LocalSettings.VPMRSForms.GetString("TeamSecurity.Title"));
            }
        }

        public override void OpenClient(string clientCode)
        {
            var clientId = WS.WebServices.Client.GetClientId(UIHelperClasses.LocalSettings.ConnectionStringKey, clientCode);
            var contactId = WS.WebServices.Client.GetContactId(UIHelperClasses.LocalSettings.ConnectionStringKey, clientId);
            var canOpen = WS.WebServices.Client.CanOpenContact(UIHelperClasses.LocalSettings.ConnectionStringKey, contactId, UIHelperClasses.LocalSettings.EmployeeID);
            if (canOpen)
            {
                UIHelperClasses.FormFactory.Client.Client frmClient = new UIHelperClasses.FormFactory.Client.Client(clientCode);
                frmClient.Register();
            }
            else
            {
                Interaction.MsgBox(UIHelperClasses.LocalSettings.VPMRSForms.GetString("InvalidTeamSecurity.Text"), MsgBoxStyle.Exclamation, UIHelperClasses.LocalSettings.VPMRSForms.GetString("TeamSecurity.Title"));
            }
        }

        public override void OpenClient(string clientCode, MYOB.CSSInterface.ICSSClientFormPlugIn.CoreTabs coreTabToLoad)
        {
            var clientId = WS.WebServices.Client.GetClientId(UIHelperClasses.LocalSettings.ConnectionStringKey, clientCode);
            var contactId = WS.WebServices.Client.GetContactId(UIHelperClasses.LocalSettings.ConnectionStringKey, clientId);
            var canOpen = WS.WebServices.Client.CanOpenContact(UIHelperClasses.LocalSettings.ConnectionStringKey, contactId, UIHelperClasses.LocalSettings.EmployeeID);
            if (canOpen)
            {
                UIHelperClasses.FormFactory.Client.Client frmClient = new UIHelperClasses.FormFactory.Client.Client(clientCode, coreTabToLoad);
                frmClient.Register();
            }
            else
            {
                Interaction.MsgBox(UIHelperClasses.LocalSettings.VPMRSForms.GetString("InvalidTeamSecurity.Text"), MsgBoxStyle.Exclamation, UIHelperClasses.LocalSettings.VPMRSForms.GetString("TeamSecurity.Title"));
            }
        }

        public override void OpenClient(string clientCode, string tabKeyToLoad)
        {
            var clientId = WS.WebServices.Client.GetClientId(UIHelperClasses.LocalSettings.ConnectionStringKey, clientCode);
            var contactId = WS.WebServices.Client.GetContactId(UIHelperClasses.LocalSettings.ConnectionStringKey, clientId);
            var canOpen = WS.WebServices.Client.CanOpenContact(UIHelperClasses.LocalSettings.ConnectionStringKey, contactId, UIHelperClasses.LocalSettings.EmployeeID);
            if (canOpen)
            {
                UIHelperClasses.FormFactory.Client.Client frmClient = new UIHelperClasses.FormFactory.Client.Client(clientCode, tabKeyToLoad);
                frmClient.Register();
            }
            else
            {
                Interaction.MsgBox(UIHelperClasses.LocalSettings.VPMRSForms.GetString("InvalidTeamSecurity.Text"), MsgBoxStyle.Exclamation, UIHelperClasses.LocalSettings.VPMRSForms.GetString("TeamSecurity.Title"));
            }
        }

        public override void OpenClientAddress(string clientCode, string addressTypeMappingCode)
        {
            bool canOpen;
            var clientId = WS.WebServices.Client.GetClientId(UIHelperClasses.LocalSettings.ConnectionStringKey, clientCode);
            var contactId = WS.WebServices.Client.GetContactId(UIHelperClasses.LocalSettings.ConnectionStringKey, clientId);
            canOpen = WS.WebServices.Client.CanOpenContact(UIHelperClasses.LocalSettings.ConnectionStringKey, contactId, UIHelperClasses.LocalSettings.EmployeeID);
            if (canOpen)
            {
                CSSInterface.FrameworkEventArgs mpEventArgs = new CSSInterface.FrameworkEventArgs();
                var frmClient = new UIHelperClasses.FormFactory.Client.Client(clientCode, "1");
                frmClient.Register();
                Application.DoEvents();
                mpEventArgs.PropertyBag.Add("ClientCode", clientCode);
                mpEventArgs.PropertyBag.Add("AddressTypeMappingCode", addressTypeMappingCode);
                CSSInterface.CSSFormEventHandler.Instance.FrameWorkEvent("Renladex.VPM.Client.Client.frmClientAddress", "ToDisplayContactAddress", mpEventArgs);
            }
            else
            {
                Interaction.MsgBox(UIHelperClasses.LocalSettings.VPMRSForms.GetString("InvalidTeamSecurity.Text"), MsgBoxStyle.Exclamation, UIHelperClasses.LocalSettings.VPMRSForms.GetString("TeamSecurity.Title"));
            }
        }

        public override void OpenClientFinder()
        {
            UIHelperClasses.FormFactory.ClientFrameWork.Find frmFind = new UIHelperClasses.FormFactory.ClientFrameWork.Find(Central.Common.Enums.eFindType.Clients);
            frmFind.Register();
        }

        public override void OpenContact(int contactId)
        {
            var clientId = WS.WebServices.Client.GetClientId(UIHelperClasses.LocalSettings.ConnectionStringKey, contactId, true);
            if (clientId == 0)
            {
                bool canOpen = WS.WebServices.Client.CanOpenContact(UIHelperClasses.LocalSettings.ConnectionStringKey, contactId, UIHelperClasses.LocalSettings.EmployeeID);
                if (canOpen)
                {
                    var frmContact = new UIHelperClasses.FormFactory.Client.ContactDetails(UIHelperClasses.modEnums.ContactEnums.ContactType.Contact, contactId);
                    frmContact.Register();
                }
                else
                {
                    Interaction.MsgBox(UIHelperClasses.LocalSettings.VPMRSForms.GetString("InvalidTeamSecurity.Text"), MsgBoxStyle.Exclamation, UIHelperClasses.LocalSettings.VPMRSForms.GetString("TeamSecurity.Title"));
                }
            }
            else
            {
                this.OpenClient(clientId);
            }
        }

        public override void OpenContact(int contactId, MYOB.CSSInterface.ICSSClientFormPlugIn.CoreTabs coreTabToLoad)
        {
            var clientId = WS.WebServices.Client.GetClientId(UIHelperClasses.LocalSettings.ConnectionStringKey, contactId);
            if (clientId == 0)
            {
                bool canOpen = WS.WebServices.Client.CanOpenContact(UIHelperClasses.LocalSettings.ConnectionStringKey, contactId, UIHelperClasses.LocalSettings.EmployeeID);
                if (canOpen)
                {
                    var frmContact = new UIHelperClasses.FormFactory.Client.ContactDetails(UIHelperClasses.modEnums.ContactEnums.ContactType.Contact, contactId, (int)coreTabToLoad);
                    frmContact.Register();
                }
                else
                {
                    Interaction.MsgBox(UIHelperClasses.LocalSettings.VPMRSForms.GetString("InvalidTeamSecurity.Text"), MsgBoxStyle.Exclamation, UIHelperClasses.LocalSettings.VPMRSForms.GetString("TeamSecurity.Title"));
                }
            }
            else
            {
                this.OpenClient(clientId, coreTabToLoad);
            }
        }

        public override void OpenContact(int contactId, string tabKeyToLoad)
        {
            var clientId = WS.WebServices.Client.GetClientId(UIHelperClasses.LocalSettings.ConnectionStringKey, contactId);
            if (clientId == 0)
            {
                bool canOpen = WS.WebServices.Client.CanOpenContact(UIHelperClasses.LocalSettings.ConnectionStringKey, contactId, UIHelperClasses.LocalSettings.EmployeeID);
                if (canOpen)
                {
                    var frmContact = new UIHelperClasses.FormFactory.Client.ContactDetails(UIHelperClasses.modEnums.ContactEnums.ContactType.Contact, contactId, tabKeyToLoad);
                    frmContact.Register();
                }
                else
                {
                    Interaction.MsgBox(UIHelperClasses.LocalSettings.VPMRSForms.GetString("InvalidTeamSecurity.Text"), MsgBoxStyle.Exclamation, UIHelperClasses.LocalSettings.VPMRSForms.GetString("TeamSecurity.Title"));
                }
            }
            else
            {
                this.OpenClient(clientId, tabKeyToLoad);
            }
        }

        public override void OpenEmployee(int employeeId)
        {
            UIHelperClasses.FormFactory.Employee.EmployeeDetails frmEmployee = new UIHelperClasses.FormFactory.Employee.EmployeeDetails(employeeId);
            frmEmployee.Register();
        }

        public override void OpenEmployee(int employeeId, MYOB.CSSInterface.ICSSClientFormPlugIn.CoreTabs coreTabToLoad)
        {
            UIHelperClasses.FormFactory.Employee.EmployeeDetails frmEmployee = new UIHelperClasses.FormFactory.Employee.EmployeeDetails(employeeId, (int)coreTabToLoad);
            frmEmployee.Register();
        }

        public override void OpenEmployee(int employeeId, string tabKeyToLoad)
        {
            UIHelperClasses.FormFactory.Employee.EmployeeDetails frmEmployee = new UIHelperClasses.FormFactory.Employee.EmployeeDetails(employeeId, tabKeyToLoad);
            frmEmployee.Register();
        }

        public override void OpenAssignment(int assignmentId)
        {
            UIHelperClasses.FormFactory.Assignment.Assignment frmAssignment = new UIHelperClasses.FormFactory.Assignment.Assignment(assignmentId);
            frmAssignment.Register();
        }

        public override void OpenAssignment(int assignmentId, MYOB.CSSInterface.ICSSClientFormPlugIn.CoreTabs coreTabToLoad)
        {
            UIHelperClasses.FormFactory.Assignment.Assignment frmAssignment = new UIHelperClasses.FormFactory.Assignment.Assignment(assignmentId, (int)coreTabToLoad);
            frmAssignment.Register();
        }

        public override void OpenAssignment(int assignmentId, string tabKeyToLoad)
        {
            UIHelperClasses.FormFactory.Assignment.Assignment frmAssignment = new UIHelperClasses.FormFactory.Assignment.Assignment(assignmentId, tabKeyToLoad);
            frmAssignment.Register();
        }

        public override void OpenAssignment(int assignmentId, string tabKeyToLoad, MYOB.CSSInterface.PropertyBag extraInfoToLoad)
        {
            UIHelperClasses.FormFactory.Assignment.Assignment frmAssignment = new UIHelperClasses.FormFactory.Assignment.Assignment(assignmentId, tabKeyToLoad, extraInfoToLoad);
            frmAssignment.Register();
        }

        public override bool OpenReportTemplates()
        {
            bool result = false;
            if (UIHelperClasses.Security.SecForm("#Report #Enter Smart Reports"))
            {
                var frmPluginArea = new UIHelperClasses.FormFactory.Reports.ReportTemplates();
                frmPluginArea.Register();
                result = true;
            }
            else
            {
                string caption = UIHelperClasses.LocalSettings.VPMRSErrors.GetString("PermissionDenied");
                string message = UIHelperClasses.LocalSettings.VPMRSErrors.GetString("Errors.PermissionDeniedOfReports");
                Central.Common.AppServices.MessageService.ShowMessage(message, caption);
            }
            return result;
        }

        public override void OpenReportTemplates(int reportId)
        {
            if (reportId < 1)
            {
                throw new ArgumentException("Invalid reportId");
            }

            if (!OpenReportTemplates())
            {
                return;
            }

            DataSet ds = WS.WebServices.Report.GetReportingAreas(UIHelperClasses.LocalSettings.ConnectionStringKey, UIHelperClasses.LocalSettings.EmployeeID);
            string selectClause = string.Format("ReportId = {0}", reportId);
            DataRow[] rows;
            DataRow rowToShowProperties = null;

            rows = ds.Tables[0].Select(selectClause);
            if (rows.Length > 0)
            {
                rowToShowProperties = rows[0];
                if (Conversions.ToBoolean(rowToShowProperties["SecurityRights"]))
                {
                    Form frm = this.MainForm.FindReportTemplatesForm();
                    if (frm != null)
                    {
                        ((Reports.frmReportTemplates)frm).ShowReportArea(rowToShowProperties);
                    }
                }
                else
                {
                    string caption = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("PermissionDenied");
                    string message = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("Errors.PermissionDeniedOfOneReportArea");
                    message = string.Format(message, Conversions.ToString(rowToShowProperties["Description"]));
                    Central.Common.AppServices.MessageService.ShowMessage(message, caption);
                }
            }
        }

        public override string AddEmployeeToClientFile(int clientId, string fileGuid, string clientName)
        {
            var employeeIdList = new List<int>();
            employeeIdList.Add(EmployeeId);
            var cloudFileService = new MYOB.AF.BusinessLogic.Employee.CloudFileService();
            return cloudFileService.AddEmployeesToClientFile(clientId, fileGuid, employeeIdList, clientName).Message;
        }

        public override string AddRemoveTeamMembers(string fileId, int clientId, EventArgs e)
        {
            var teamArg = e as MYOB.AF.Core.DataObjects.Contact.TeamChangeEvent;
            if (teamArg != null)
            {
                if (MessageBox.Show(
                        UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmContactResponsibility.RemoveFileUserAccessPrompt.Message"),
                        UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmContactResponsibility.RemoveFileUserAccessPrompt.Caption"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    teamArg.Cancel = true;
                    return string.Empty;
                }

                var cloudFileService = new MYOB.AF.BusinessLogic.Employee.CloudFileService();
                return cloudFileService.AddRemoveCloudFileAccessForNonTeamMembers(teamArg, clientId, fileId);
            }
            return string.Empty;
        }

        public override void UpdateCloudFileLastAccess(int clientId, string fileId)
        {
            var cloudFileService = new MYOB.AF.BusinessLogic.Employee.CloudFileService();
            cloudFileService.UpdateLastAccessDate(EmployeeId, clientId, fileId);
        }

        public override Task<bool> ProvisionOnlineDatabase(int productId)
        {
            MYOB.AF.BusinessLogic.Maintenance.ProvisioningService provisioning =
                new MYOB.AF.BusinessLogic.Maintenance.ProvisioningService();

            return provisioning.CreateProvisionedProduct(productId);
        }

        private void MenuChanged(object sender, EventArgs e)
        {
        }

        public override void Logout()
        {
            if (this.MainForm.InvokeRequired)
            {
                this.MainForm.Invoke(new NoArgsDelegate(Logout));
            }
            else
            {
                this.MainForm.LogOut();
                MainApplication.LogOut();
            }
        }

        public override string GetContactDocumentRootPath(int contactId)
        {
            var path = UIHelperClasses.DocumentPathHelper.GetDocumentPathForDirectoryViewMode(contactId, DocumentDataType.Contact);
            try
            {
                //make sure the folder exists so it doesn't throw errors
                //User can manually delete the root folder and we need to recreate it
                if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch (Exception excp)
            {
                //log then continue. We still go ahead and return the path, if there is any error then it will be handled by other code
                Central.Common.AppServices.Logger.Instance.Warning(string.Format("Contact doc directory {0} cannot be created. Reason : {1}", path, excp.Message));
            }

            return path;
        }

        public override string GetDocumentPath(int contactId, int assignmentId, string typeOfDocument)
        {
            return GetDocumentPath(contactId, assignmentId, typeOfDocument, true);
        }

        public override string GetDocumentPath(int contactId, int assignmentId, string typeOfDocument, bool includeStartupPath)
        {
            DataSet ds, ds1;
            var createDoc = new UIHelperClasses.DocumentCreation();

            //Client
            ds1 = WS.WebServices.Client.GetNameDetails(UIHelperClasses.LocalSettings.ConnectionStringKey, contactId);
            if (ds1.Tables.Count > 1 && ds1.Tables[0].Rows.Count > 0)
            {
                createDoc.ContactFullName = Conversions.ToString(UIHelperClasses.UIHelperClass.NZ(ds1.Tables[0].Rows[0]["Pref"], ""))
                                           + Conversions.ToString(UIHelperClasses.UIHelperClass.NZ(ds1.Tables[0].Rows[0]["FName"], ""))
                                           + Conversions.ToString(UIHelperClasses.UIHelperClass.NZ(ds1.Tables[0].Rows[0]["MName"], ""))
                                           + Conversions.ToString(UIHelperClasses.UIHelperClass.NZ(ds1.Tables[0].Rows[0]["LName"], ""))
                                           + Conversions.ToString(UIHelperClasses.UIHelperClass.NZ(ds1.Tables[0].Rows[0]["Suff"], ""));
                createDoc.ContactMiddleName = Conversions.ToString(ds1.Tables[0].Rows[0]["MName"]);
                createDoc.ContactName = Conversions.ToString(UIHelperClasses.UIHelperClass.NZ(ds1.Tables[0].Rows[0]["FName"], "")) + Conversions.ToString(UIHelperClasses.UIHelperClass.NZ(ds1.Tables[0].Rows[0]["LName"], ""));
                createDoc.ContactPrefix = Conversions.ToString(ds1.Tables[0].Rows[0]["Pref"]);
                createDoc.ContactSuffix = Conversions.ToString(ds1.Tables[0].Rows[0]["Suff"]);
                createDoc.PartnerUserName = ds1.Tables[0].Rows[0]["Partner"];
                createDoc.ClientCode = ds1.Tables[0].Rows[0]["ClientCode"];
                createDoc.ClientDepartment = ds1.Tables[0].Rows[0]["Department"];
                createDoc.ClientFirstName = Conversions.ToString(ds1.Tables[0].Rows[0]["FName"]);
                createDoc.ClientLastName = ds1.Tables[0].Rows[0]["LName"];
                createDoc.ClientOffice = ds1.Tables[0].Rows[0]["Office"];
                createDoc.ClientSalutation = Conversions.ToString(ds1.Tables[0].Rows[0]["Salutation"]);
            }

            //Assignment
            ds = WS.WebServices.Assignment.Get_Assignment_Data(UIHelperClasses.LocalSettings.ConnectionStringKey, assignmentId, UIHelperClasses.LocalSettings.EmployeeID);
            if (ds.Tables.Count > 1 && ds.Tables[0].Rows.Count > 0)
            {
                createDoc.AssignmentCode = Conversions.ToString(ds.Tables[0].Rows[0]["Code"]);
                createDoc.AssignmentDepartment = ds.Tables[0].Rows[0]["DepartmentName"];
                createDoc.AssignmentDescription = Conversions.ToString(ds.Tables[0].Rows[0]["AssignmentDescription"]);
                createDoc.AssignmentName = Conversions.ToString(ds.Tables[0].Rows[0]["Name"]);
                createDoc.AssignmentOffice = ds.Tables[0].Rows[0]["OfficeName"];
            }

            createDoc.CreatedByUserName = UIHelperClasses.LocalSettings.UserName;
            return createDoc.GetDocumentPath(typeOfDocument, includeStartupPath);
        }

        public override string GetDocumentPath(int contactId, string typeOfDocument)
        {
            return this.GetDocumentPath(contactId, 0, typeOfDocument, true);
        }

        public override string GetDocumentPath(int contactId, string typeOfDocument, bool includeStartupPath)
        {
            return this.GetDocumentPath(contactId, 0, typeOfDocument, includeStartupPath);
        }

        public override string GetDocumentPath(string typeOfDocument, int assignmentId)
        {
            return this.GetDocumentPath(0, assignmentId, typeOfDocument, true);
        }

        public override string GetDocumentPath(string typeOfDocument, int assignmentId, bool includeStartupPath)
        {
            return this.GetDocumentPath(0, assignmentId, typeOfDocument, includeStartupPath);
        }

        public override string GetDocumentPath(string typeOfDocument)
        {
            return this.GetDocumentPath(0, 0, typeOfDocument, true);
        }

        public override string GetDocumentPath(string typeOfDocument, bool includeStartupPath)
        {
            return this.GetDocumentPath(0, 0, typeOfDocument, includeStartupPath);
        }


        public override int[] RetrieveEntityId(MYOB.CSSInterface.CSSFormEventHandler.CSSEventArea type)
        {

            MYOB.CSSInterface.EntityType et = default(MYOB.CSSInterface.EntityType);
            switch (type)
            {
                case MYOB.CSSInterface.CSSFormEventHandler.CSSEventArea.Admin:
                    et = MYOB.CSSInterface.EntityType.Admin;
                    break;
                case MYOB.CSSInterface.CSSFormEventHandler.CSSEventArea.Clients:
                    et = MYOB.CSSInterface.EntityType.Client;
                    break;
                case MYOB.CSSInterface.CSSFormEventHandler.CSSEventArea.Employees:
                    et = MYOB.CSSInterface.EntityType.Employee;
                    break;
                case MYOB.CSSInterface.CSSFormEventHandler.CSSEventArea.Reports:
                    et = MYOB.CSSInterface.EntityType.Reports;
                    break;
            }

            MYOB.CSSInterface.PropertyBag prop = UIHelperClasses.UIHelperClass.GetResultFromCoreDialog(et, null);
            int[] result = null;

            if (prop.Contains("CheckedIds"))
            {
                result = (int[])prop["CheckedIds"];
            }
            else if (prop.Contains("Id"))
            {
                result = new int[] { prop.Id };
            }
            return result;
        }

        #region Utility Methods

        public override void WriteTrace(string product, string message)
        {
            Central.Common.AppServices.Logger.Instance.Debug(product, message);
        }

        public override void WriteDebug(string product, string message)
        {
            Central.Common.AppServices.Logger.Instance.Debug(product, message);
        }

        public override void WriteDebug(string product, string message, System.Exception exception)
        {
            Central.Common.AppServices.Logger.Instance.Debug(product, message, exception);
        }

        public override void WriteInfo(string product, string message)
        {
            Central.Common.AppServices.Logger.Instance.Info(product, message);
        }

        public override void WriteInfo(string product, string message, System.Exception exception)
        {
            Central.Common.AppServices.Logger.Instance.Info(product, message, exception);
        }

        public override void WriteWarning(string product, string message)
        {
            Central.Common.AppServices.Logger.Instance.Warning(product, message);
        }

        public override void WriteWarning(string product, string message, System.Exception exception)
        {
            Central.Common.AppServices.Logger.Instance.Warning(product, message, exception);
        }

        public override void WriteError(string product, string message)
        {
            Central.Common.AppServices.Logger.Instance.Error(product, message);
        }

        public override void WriteError(string product, string message, System.Exception exception)
        {
            Central.Common.AppServices.Logger.Instance.Error(product, message, exception);
        }

        public override void WriteFatal(string product, string message)
        {
            Central.Common.AppServices.Logger.Instance.Fatal(product, message);
        }

        public override void WriteFatal(string product, string message, System.Exception exception)
        {
            Central.Common.AppServices.Logger.Instance.Fatal(product, message, exception);
        }

        #endregion

        #region Form Registration

        public override void RegisterExternalForm(MYOB.CSSInterface.FrameworkForm frameWorkForm)
        {

            base.Register(frameWorkForm);

            Form oForm = default(Form);

            UIHelperClasses.Plugins.PlugIn plugIn = UIHelperClasses.LocalSettings.HomePageApplets[typeof(MYOB.CSSInterface.ICSSDisplayMainArea).ToString()][frameWorkForm.FullyQualifiedName];

            if (plugIn == null)
            {
                return;
            }
            try
            {
                if (mbRegisterExternal)
                {
                    return;
                }

                mbRegisterExternal = true;

                try
                {
                    oForm = plugIn.CreateInstance(frameWorkForm);

                    if (oForm == null)
                    {
                        return;
                    }
                }
                catch (TargetInvocationException exc)
                {
                    Central.Common.AppServices.MessageService.ShowError(exc);
                    return;
                }
                catch (Exception ex)
                {
                    Central.Common.AppServices.MessageService.ShowError(ex);
                    return;
                }

                UIHelperClasses.LocalSettings.ICSSPlugInSetContext(oForm);
                mbRegisterExternal = false;
            }
            catch (Exception exc1)
            {
                string exception = "Failed to create an instance of form type " + frameWorkForm.FullyQualifiedName;
                Central.Common.AppServices.MessageService.ShowError(exc1, exception);
                return;
            }

            finally
            {
                mbRegisterExternal = false;
            }

            // Lets make it visible
            oForm.ShowInTaskbar = true;
            oForm.Show();

        }

        public override MYOB.CSSInterface.PropertyBag RegisterModalForm(MYOB.CSSInterface.FrameworkForm frameworkForm)
        {
            // Get the Form the is being requested to display
            // retrieve the assembly name
            // retrieve the type
            // create the instance form form created assembly
            // call display for the returned object
            string assemblyName = null;
            Form theForm = default(Form);
            string nameSpace = null;
            bool usePlugIn = true;
            MYOB.CSSInterface.PropertyBag propertyBag = null;
            nameSpace = null;
            if (frameworkForm is Renladex.VPM.Client.UIHelperClasses.FrameworkForm)
            {
                assemblyName = ((Renladex.VPM.Client.UIHelperClasses.FrameworkForm)frameworkForm).LocalAssemblyName;
                nameSpace = ((Renladex.VPM.Client.UIHelperClasses.FrameworkForm)frameworkForm).RootNameSpace;
                usePlugIn = ((Renladex.VPM.Client.UIHelperClasses.FrameworkForm)frameworkForm).UsePlugIn;
            }

            if (usePlugIn)
            {
                try
                {
                    UIHelperClasses.Plugins.PlugIn plugIn = UIHelperClasses.LocalSettings.HomePageApplets[typeof(MYOB.CSSInterface.ICSSDisplayMainArea).ToString()][frameworkForm.FullyQualifiedName];
                    if (plugIn == null)
                    {
                        Interaction.MsgBox("The form " + frameworkForm.FullyQualifiedName + "\n" + "cannot be found or the constructer" + "\n" + "is missing a framework form argument", MsgBoxStyle.Exclamation, "Important Information");
                        return null;
                    }
                    try
                    {
                        theForm = plugIn.CreateInstance(frameworkForm);
                    }
                    catch (TargetInvocationException exc)
                    {
                        Central.Common.AppServices.MessageService.ShowError(exc);
                        return null;
                    }
                    catch (Exception ex)
                    {
                        Central.Common.AppServices.MessageService.ShowError(ex);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    throw;
                }



            }
            else
            {
                try
                {
                    Type formType = null;
                    if (Environment.Version.Major == 1)
                    {
                        formType = Type.GetType(frameworkForm.FullyQualifiedName + ", " + Assembly.CreateQualifiedName(nameSpace, assemblyName));
                    }
                    else
                    {
                        formType = Type.GetType(frameworkForm.FullyQualifiedName + ", " + assemblyName);
                    }

                    theForm = (Form)Activator.CreateInstance(formType, new object[] { frameworkForm });

                    if (theForm == null)
                    {
                        return null;
                    }
                }
                catch (TypeLoadException exc)
                {
                    Central.Common.AppServices.Logger.Instance.Error("Host.RegisterModalForm() ", exc);
                    throw;

                }
                catch (Exception ex)
                {
                    string exception = "Failed to create an instance of form associated with " + frameworkForm.FullyQualifiedName;
                    Central.Common.AppServices.MessageService.ShowError(ex, exception);
                    throw;
                }

            }

            //Show the form as a modal window and pass back the returned arguments
            if (theForm is MYOB.CSSInterface.ICSSDisplayModalForm)
            {
                try
                {
                    if (MainForm.pnlExplorerBar.AutoHide == true)
                    {
                        //Fudge to make the panel unhide itself before displaying the modal form.
                        MainForm.pnlExplorerBar.AutoHide = false;
                        MainForm.pnlExplorerBar.AutoHide = true;
                    }

                    UIHelperClasses.LocalSettings.ICSSPlugInSetContext(theForm);

                    // Mono's ShowDialog without an owner leaves the window that opened the form disabled: it takes clicks again
                    List<Form> enabledForms = Application.OpenForms.Cast<Form>().Where(f => f.Enabled).ToList();
                    propertyBag = ((MYOB.CSSInterface.ICSSDisplayModalForm)theForm).Display();
                    enabledForms.ForEach(f => f.Enabled = true);
                }
                catch (Exception exc)
                {
                    throw;
                }

            }
            else
            {
                throw new InvalidCastException(string.Format("Form {0} does not implement MYOB.CSSInterface.ICSSDisplayModalForm.", theForm.Name));
            }

            return propertyBag;

        }

        public override void RunReport(string ReportName, params object[] Params)
        {
            var rpt = new Reports.RunReport(ReportName);
            foreach (object param in Params)
            {
                DictionaryEntry pair = param == null ? default(DictionaryEntry) : (DictionaryEntry)param;
                rpt.ReportParameters.Add(pair);
            }
            rpt.Display();
        }

        public override void ShowHelpWindowForTag(string helpTag)
        {
            UIHelperClasses.HelpFunctions.ShowHelpWindowForTag(helpTag);
        }

        public override void ShowHelpWindowForTag(string helpTag, bool isModal)
        {
            UIHelperClasses.HelpFunctions.ShowHelpWindowForTag(helpTag, isModal);
        }

        public override void ShowHelp(string typeNameOfControl)
        {
            UIHelperClasses.HelpFunctions.ShowHelp(typeNameOfControl);
        }

        public override void ShowHelp(string typeNameOfControl, bool isModal)
        {
            UIHelperClasses.HelpFunctions.ShowHelp(typeNameOfControl, isModal);
        }

        public override bool ShowHelp(object keyDownSender)
        {
            return UIHelperClasses.HelpFunctions.ShowHelp(keyDownSender);
        }

        public override bool ShowHelp(object keyDownSender, bool isModal)
        {
            return UIHelperClasses.HelpFunctions.ShowHelp(keyDownSender, isModal);
        }

        public override void Register(MYOB.CSSInterface.FrameworkForm frameworkForm)
        {
            if (this.MainForm.InvokeRequired)
            {
                this.MainForm.Invoke(new RegisterDelegate(Register), frameworkForm);
            }
            else
            {
                this.RegisterForm(frameworkForm, 0, false);
            }
        }

        public override void RegisterForm(MYOB.CSSInterface.FrameworkForm frameworkForm, int collectionId, bool callerIsParent)
        {
            Stopwatch watch = new Stopwatch();
            watch.Start();

            if (this.MainForm.InvokeRequired)
            {
                this.MainForm.Invoke(new RegisterFormDelegate(RegisterForm), frameworkForm, collectionId, callerIsParent);
            }
            else
            {
                if (mbRegister)
                {
                    return;
                }

                mbRegister = true;
                try
                {
                    base.Register(frameworkForm);

                    // See if form exists first
                    if (MainForm.CheckForFormExists(frameworkForm))
                    {
                        return;
                    }

                    string assemblyName = null;
                    Form oForm = default(Form);
                    string nameSpace = null;
                    bool usePlugIn = true;
                    assemblyName = null;

                    if (frameworkForm is Renladex.VPM.Client.UIHelperClasses.FrameworkForm)
                    {
                        assemblyName = ((Renladex.VPM.Client.UIHelperClasses.FrameworkForm)frameworkForm).LocalAssemblyName;
                        nameSpace = ((Renladex.VPM.Client.UIHelperClasses.FrameworkForm)frameworkForm).RootNameSpace;
                        usePlugIn = ((Renladex.VPM.Client.UIHelperClasses.FrameworkForm)frameworkForm).UsePlugIn;
                    }

                    if (usePlugIn)
                    {
                        UIHelperClasses.Plugins.PlugIn plugIn = UIHelperClasses.LocalSettings.HomePageApplets[typeof(MYOB.CSSInterface.ICSSDisplayMainArea).ToString()][frameworkForm.FullyQualifiedName];
                        if (plugIn == null)
                        {
                            Interaction.MsgBox("The form " + frameworkForm.FullyQualifiedName + " cannot be found", MsgBoxStyle.Exclamation, "Important Information");
                            return;
                        }
                        oForm = plugIn.CreateInstance(frameworkForm);
                    }
                    else
                    {
                        Type formType = null;
                        if (Environment.Version.Major == 1)
                        {
                            formType = Type.GetType(frameworkForm.FullyQualifiedName + ", " + Assembly.CreateQualifiedName(nameSpace, assemblyName));
                        }
                        else
                        {
                            formType = Type.GetType(frameworkForm.FullyQualifiedName + ", " + assemblyName);
                        }

                        oForm = (Form)Activator.CreateInstance(formType, new object[] { frameworkForm });
                    }

                    if (oForm != null)
                    {
                        UIHelperClasses.LocalSettings.ICSSPlugInSetContext(oForm);
                        MYOB.CSSInterface.SideBarGroups group = MainForm.RegisterFormInternal(oForm, collectionId, callerIsParent);
                        if (group != null)
                        {
                            group.FrameworkForm = frameworkForm;

                            if (group.FrameworkForm.DisableAutoScroll)
                            {
                                group.Form.AutoScroll = false;
                            }
                        }
                    }

                }
#pragma warning disable 168, 219
                catch (System.Reflection.TargetInvocationException exc)
#pragma warning restore 168, 219
                {
                    if ((exc.InnerException != null) && (exc.InnerException.InnerException != null) && (exc.InnerException.InnerException is UIHelperClasses.Exceptions.EmptyFormException))
                    {
                        return;
                    }
                    Central.Common.AppServices.MessageService.ShowError(exc);
                }
#pragma warning disable 168, 219
                catch (Exception exc)
#pragma warning restore 168, 219
                {
                    Central.Common.AppServices.MessageService.ShowError(exc);
                }
                finally
                {
                    mbRegister = false;
                }
            }

            watch.Stop();
            Central.Common.AppServices.Logger.Instance.Debug("Host.RegisterForm() took " + watch.ElapsedMilliseconds + " milliseconds");
        }

        #endregion

        #region Navigation Methods

        public override Form FindHomepage(MYOB.Central.Common.Enums.eHomeType homeType)
        {
            return this.MainForm.FindHomepage(homeType);
        }

        public override int GetExistingFramworkFormCollectionId(MYOB.CSSInterface.FrameworkForm frameworkForm)
        {
            return this.MainForm.GetExistingFrameworkFormCollectionId(frameworkForm);
        }

        public override MYOB.CSSInterface.FrameworkForm GetExistingFramworkForm(int collectionId)
        {
            return this.MainForm.GetExistingFramworkForm(collectionId);
        }

        #endregion

        public override string RetrieveConfigurationKey(string configurationKeyName)
        {
            foreach (object key in ((Hashtable)UIHelperClasses.LocalSettings.ConfigurationTable).Keys)
            {
                string sectionName = Conversions.ToString(key);
                if (Operators.CompareString(configurationKeyName.ToUpper(), sectionName.ToUpper(), false) == 0)
                    return Conversions.ToString(((Hashtable)UIHelperClasses.LocalSettings.ConfigurationTable)[sectionName]);
            }
            return null;
        }

        public override Collection RetrieveMenus(string productName)
        {
            return (Microsoft.VisualBasic.Collection)this.MainForm.PluginMenus[productName];
        }

        public override void MailMerge(MYOB.CSSInterface.MergeType type, int[] ids)
        {
            if (ids == null)
            {
                MessageBox.Show("No ids have been passed to merge", "Important Central Information", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else if (Information.UBound(ids, 1) == -1)
            {
                MessageBox.Show("No ids have been passed to merge", "Important Central Information", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            System.Collections.ArrayList array = new System.Collections.ArrayList();
            foreach (int id in ids)
            {
                array.Add(id);
            }

            try
            {
                Central.Common.Enums.eFindType findType = default(Central.Common.Enums.eFindType);
                switch (type)
                {
                    case MYOB.CSSInterface.MergeType.Admin:
                        findType = Central.Common.Enums.eFindType.Contacts;
                        break;
                    case MYOB.CSSInterface.MergeType.Clients:
                        findType = Central.Common.Enums.eFindType.Clients;
                        break;
                    case MYOB.CSSInterface.MergeType.Employees:
                        findType = Central.Common.Enums.eFindType.Employees;
                        break;
                    case MYOB.CSSInterface.MergeType.Reports:
                        findType = Central.Common.Enums.eFindType.Reports;
                        break;
                }

                frmMailMerge frmTempTrace = new frmMailMerge();
                frmTempTrace.MergeArray = array;
                frmTempTrace.ReportData = null;
                frmTempTrace.ReportTitle = "";
                frmTempTrace.FindType = findType;
                frmTempTrace.ExtraGroupId = default(Central.Common.Enums.ExtraFieldGroupEnum);
                frmTempTrace.ShowDialog(MainForm);
                frmTempTrace = null;
            }
            catch (System.Reflection.TargetInvocationException exc)
            {
                Central.Common.AppServices.MessageService.ShowError(exc);
            }
            catch (System.Exception exc)
            {
                Central.Common.AppServices.MessageService.ShowError(exc);
            }
        }

        MYOB.CSSTaskManagement.CSSTaskAction MYOB.CSSTaskManagement.ICSSTaskProvider.GetTaskAction(string fullName)
        {
            if (UIHelperClasses.LocalSettings.HomePageApplets["MYOB.CSSTaskManagement.CSSTaskAction"] != null)
            {
                foreach (DictionaryEntry o in UIHelperClasses.LocalSettings.HomePageApplets["MYOB.CSSTaskManagement.CSSTaskAction"])
                {
                    UIHelperClasses.Plugins.PlugIn plugIn = (UIHelperClasses.Plugins.PlugIn)o.Value;
                    try
                    {
                        MYOB.CSSTaskManagement.CSSTaskAction obj = (MYOB.CSSTaskManagement.CSSTaskAction)plugIn.CreateInstance();

                        if (obj == null)
                        {
                            continue;
                        }
                        else
                        {
                            if (Operators.CompareString(obj.ToString(), fullName, false) == 0)
                                return obj;

                        }
                    }
                    catch (System.Reflection.TargetInvocationException exc)
                    {
                        Central.Common.AppServices.MessageService.ShowError(exc);
                    }
                    catch (Exception ex)
                    {
                        Central.Common.AppServices.MessageService.ShowError(ex);
                    }
                }
            }
            return null;
        }

        public override string RetrieveScreenText(string text)
        {
            DataRow[] foundRows;
            DataTable dataTable = UIHelperClasses.LocalSettings.ScreenText;

            foundRows = dataTable.Select("ResourceFile = 'Forms' AND CentralValue = '" + (text ?? string.Empty).Replace("'", "''") + "'");
            if (foundRows.GetUpperBound(0) > -1)
            {
                if (Conversions.ToString(UIHelperClasses.UIHelperClass.NZ(foundRows[0]["NewValue"], "")) != "")
                {
                    return Conversions.ToString(foundRows[0]["NewValue"]);
                }
            }

            return text;
        }

        public override MYOB.CSSInterface.CSSMRUItem[] RetrieveMRU()
        {
            int index = 0;
            UIHelperClasses.RecentActivity recentActivity = new UIHelperClasses.RecentActivity();
            MYOB.CSSInterface.CSSMRUItem[] results = null;

            foreach (UIHelperClasses.ActivityItem item in recentActivity)
            {
                //Make the list bigger
                results = (MYOB.CSSInterface.CSSMRUItem[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(results, new MYOB.CSSInterface.CSSMRUItem[index + 1]);
                //Add the new row

                results[index] = new MYOB.CSSInterface.CSSMRUItem(item.ID, item.Description.Substring(item.Description.IndexOf(":") + 2), item.Type, item.PluginName);
                index++;
            }

            if (results == null)
                return new MYOB.CSSInterface.CSSMRUItem[0];
            else
                return results;
        }

        //Get recently used items just by type
        public override MYOB.CSSInterface.CSSMRUItem[] RetrieveMRU(MYOB.CSSInterface.MRUItemType type)
        {
            int index = 0;
            UIHelperClasses.RecentActivity recentActivity = new UIHelperClasses.RecentActivity();
            MYOB.CSSInterface.CSSMRUItem[] results = null;

            foreach (UIHelperClasses.ActivityItem item in recentActivity)
            {

                if (item.Type == type)
                {
                    //Make the list bigger
                    results = (MYOB.CSSInterface.CSSMRUItem[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(results, new MYOB.CSSInterface.CSSMRUItem[index + 1]);
                    //Add the new row
                    results[index] = new MYOB.CSSInterface.CSSMRUItem(item.ID, item.Description.Substring(item.Description.IndexOf(":") + 2), item.Type, item.PluginName);

                    index++;
                }
            }
            if (results == null)
                return new MYOB.CSSInterface.CSSMRUItem[0];
            else
                return results;

        }

        //Get recently used items based on where they've been used.
        public override MYOB.CSSInterface.CSSMRUItem[] RetrieveMRU(string pluginName)
        {
            int index = 0;
            UIHelperClasses.RecentActivity recentActivity = new UIHelperClasses.RecentActivity();
            MYOB.CSSInterface.CSSMRUItem[] results = null;

            foreach (UIHelperClasses.ActivityItem item in recentActivity)
            {
                if (item.Type == MYOB.CSSInterface.MRUItemType.CSSForm &
                Operators.CompareString(item.PluginName, pluginName, false) == 0)
                {
                    //Make the list bigger
                    results = (MYOB.CSSInterface.CSSMRUItem[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(results, new MYOB.CSSInterface.CSSMRUItem[index + 1]);
                    //Add the new row
                    results[index] = new MYOB.CSSInterface.CSSMRUItem(item.ID, item.Description.Substring(item.Description.IndexOf(":") + 2), item.Type, item.PluginName);

                    index++;
                }
            }
            if (results == null)
                return new MYOB.CSSInterface.CSSMRUItem[0];
            else
                return results;
        }

        //Create a new task
        public override int NewTask()
        {
            MYOB.CSSTaskManagement.Classes.FormFactory.TaskForm frmTemp = new MYOB.CSSTaskManagement.Classes.FormFactory.TaskForm();
            MYOB.CSSInterface.PropertyBag returnInfo = this.RegisterModalForm(frmTemp);
            MYOB.CSSTaskManagement.CSSTask task = returnInfo["Task"] as MYOB.CSSTaskManagement.CSSTask;
            if ((task != null))
            {
                return task.TaskId;
            }

            return -1;
        }

        //Open a task for edit
        public override void OpenTask(int taskId)
        {
            MYOB.CSSTaskManagement.Classes.FormFactory.TaskForm frmTemp = new MYOB.CSSTaskManagement.Classes.FormFactory.TaskForm(MYOB.CSSTaskManagement.CSSTask.Open(taskId));
            this.RegisterModalForm(frmTemp);
        }

        //get all the tasks the host can perform
        MYOB.CSSTaskManagement.CSSTaskAction[] MYOB.CSSTaskManagement.ICSSTaskProvider.GetTaskActions()
        {
            int count = 0;
            UIHelperClasses.Plugins.PlugIns templates = UIHelperClasses.LocalSettings.HomePageApplets[typeof(MYOB.CSSTaskManagement.CSSTaskAction).ToString()];
            MYOB.CSSTaskManagement.CSSTaskAction[] results = new MYOB.CSSTaskManagement.CSSTaskAction[1];

            if (templates != null)
            {
                foreach (DictionaryEntry oItem in templates)
                {
                    UIHelperClasses.Plugins.PlugIn plugIn = (UIHelperClasses.Plugins.PlugIn)oItem.Value;
                    try
                    {
                        MYOB.CSSTaskManagement.CSSTaskAction obj = (MYOB.CSSTaskManagement.CSSTaskAction)plugIn.CreateInstance();

                        if (obj == null)
                        {
                            continue;
                        }
                        else
                        {
                            results = (MYOB.CSSTaskManagement.CSSTaskAction[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(results, new MYOB.CSSTaskManagement.CSSTaskAction[count + 1]);
                            results[count] = obj;

                            count = checked(count + 1);
                        }
                    }
                    catch (System.Reflection.TargetInvocationException exc)
                    {
                        Central.Common.AppServices.MessageService.ShowError(exc);
                    }
                    catch (Exception ex)
                    {
                        Central.Common.AppServices.MessageService.ShowError(ex);
                    }
                }
            }

            return results;

        }

        public override string EmployeeName
        {
            get
            {
                return UIHelperClasses.LocalSettings.EmployeeName;
            }
        }

        public override MYOB.CSSInterface.SegmentationMode CurrentSegmentationMode
        {
            get
            {
                if (UIHelperClasses.LocalSettings.IsAOMode)
                {
                    return MYOB.CSSInterface.SegmentationMode.Time;
                }

                return MYOB.CSSInterface.SegmentationMode.Timeless;
            }
        }

        public override DataTable GetMailMergeData(string context, DataTable reportData, DataSet extraFieldsAndResponsibilities, MYOB.CSSInterface.PropertyBag propertyBag)
        {
            DataSet mailMergeData;
            var frmTemp = new frmMailMerge();
            DateTime? dateTime = null;

            if (reportData != null)
            {
                frmTemp.ReportData = reportData.Copy();
                if (propertyBag != null)
                {
                    if (propertyBag.Contains("ReportId"))
                    {
                        frmTemp.ReportId = Conversions.ToInteger(propertyBag["ReportId"]);
                    }
                    if (propertyBag.Contains("ReportEndDate"))
                    {
                        frmTemp.ReportEndDate = (propertyBag["ReportEndDate"] as DateTime?) ?? dateTime;
                    }
                    if (propertyBag.Contains("ReportStartDate"))
                    {
                        frmTemp.ReportStartDate = (propertyBag["ReportStartDate"] as DateTime?) ?? dateTime;
                    }
                }
            }
            else
            {
                frmTemp.ReportData = null;
            }

            frmTemp.FindType = Central.Common.Enums.eFindType.Employees;
            mailMergeData = frmTemp.GetMailMergeData(context, reportData, extraFieldsAndResponsibilities);
            frmTemp.Close();

            if (mailMergeData.Tables.Count > 2)
            {
                return mailMergeData.Tables[2];
            }
            else
            {
                return null;
            }
        }

        public override void AddMRUItem(int id, string description, string pluginName)
        {
            var recentActivity = new UIHelperClasses.RecentActivity();
            recentActivity.Add(pluginName + id.ToString(), description, MYOB.CSSInterface.MRUItemType.CSSForm, id, pluginName);
        }

        public override void RemoveMRUItem(int id, string pluginName)
        {
            var recentActivity = new UIHelperClasses.RecentActivity();
            recentActivity.Remove(id, MYOB.CSSInterface.MRUItemType.CSSForm, pluginName);
        }

        public override Form GetExtrasFrom(MYOB.CSSInterface.ExtrasType type)
        {
            switch (type)
            {
                case MYOB.CSSInterface.ExtrasType.CustomFields:
                    UIHelperClasses.FormFactory.Maintenance.CustomFields bss1 = new UIHelperClasses.FormFactory.Maintenance.CustomFields();
                    Maintenance.frmCustomFields frmTemp1 = new Maintenance.frmCustomFields(bss1);
                    frmTemp1.HideButtonsAndMaximiseGrid();
                    return frmTemp1;

                case MYOB.CSSInterface.ExtrasType.CustomCategories:
                    UIHelperClasses.FormFactory.Maintenance.CustomCategories bss = new UIHelperClasses.FormFactory.Maintenance.CustomCategories();
                    Maintenance.frmCustomCategories frmTemp = new Maintenance.frmCustomCategories(bss);
                    frmTemp.HideButtonsAndMaximiseGrid();
                    return frmTemp;
            }
            return null;
        }

        public List<MYOB.CSSTaskManagement.ICSSDeleteTask> GetDeleteTasks()
        {
            var deleteTasks = new List<MYOB.CSSTaskManagement.ICSSDeleteTask>();

            if (UIHelperClasses.LocalSettings.HomePageApplets[typeof(MYOB.CSSTaskManagement.ICSSDeleteTask).ToString()] != null)
            {
                foreach (object oItem in (System.Collections.IEnumerable)UIHelperClasses.LocalSettings.HomePageApplets[typeof(MYOB.CSSTaskManagement.ICSSDeleteTask).ToString()])
                {
                    UIHelperClasses.Plugins.PlugIn plugIn = (UIHelperClasses.Plugins.PlugIn)((DictionaryEntry)oItem).Value;
                    try
                    {
                        MYOB.CSSTaskManagement.ICSSDeleteTask obj = (MYOB.CSSTaskManagement.ICSSDeleteTask)plugIn.CreateInstance();

                        if (obj == null)
                        {
                            continue;
                        }
                        else
                        {
                            deleteTasks.Add(obj);
                        }
                    }
                    catch (System.Reflection.TargetInvocationException exc)
                    {
                        Central.Common.AppServices.MessageService.ShowError(exc);
                    }
                    catch (Exception ex)
                    {
                        Central.Common.AppServices.MessageService.ShowError(ex);
                    }
                }
            }

            return deleteTasks;
        }

        public void OpenNewTask(int taskId)
        {
            MYOB.CSSTaskManagement.Classes.FormFactory.TaskForm frmTemp = new MYOB.CSSTaskManagement.Classes.FormFactory.TaskForm(MYOB.CSSTaskManagement.CSSTask.Open(taskId));
            frmTemp.NewTask = true;
            this.RegisterModalForm(frmTemp);
        }

        public override void UpdateTabTitle()
        {
            this.MainForm.UpdateTabTitle();
        }

        public override MYOB.CSSInterface.SideBarGroups RetrieveCurrentSideBarGroups()
        {
            return MainForm.CurrentSideBarGroups;
        }

        public override void RefreshDropdownMenus(string menuName)
        {
            MainForm.RefreshDropdownMenus(menuName);
        }

        public override bool LogIntoMyMyob()
        {
            if (AdminToken != null && AdminToken.HasRefreshToken)
            {
                return CheckEmployeeToken();
            }

            using (var settingForm = new AF.UI.Maintenance.PracticeMyMYOBSettingsForm())
            {
                settingForm.ScreenResource.TaskPermissionDenyMessage = AF.BusinessLogic.Employee.SettingsService.GetMessageForNotAbleToShowMyMyobPracticeDetails();

                if (settingForm.DisplayPracticeMyMyobSettingsNonEmptyFieldAllowed())
                {
                    return CheckEmployeeToken();
                }

                AdminToken.HasRefreshToken = false;
                return false;
            }
        }

        private bool ValidateMyMyobLogin()
        {
            using (var loginForm = new AF.UI.Employee.MyMyobLoginForm(EmployeeId))
            {
                if (loginForm.ShowDialog() == DialogResult.OK)
                {
                    this._employeeToken = null;
                    return true;
                }
            }

            return false;
        }

        private bool CheckEmployeeToken()
        {
            if (EmployeeToken != null && EmployeeToken.HasRefreshToken)
            {
                return true;
            }

            if (!string.IsNullOrEmpty(EmployeeToken.Login))
            {
                return ValidateMyMyobLogin();
            }

            using (var loginForm = new AF.UI.Employee.EmployeeMyMyobDetailsForm(EmployeeId))
            {
                loginForm.ScreenResource.TaskPermissionDenyMessage = AF.BusinessLogic.Employee.SettingsService.GetMessageForNotAbleToShowMyMyobDetailsWhenLogin();

                if (loginForm.ShowDialog() == DialogResult.OK)
                {
                    return ValidateMyMyobLogin();
                }
            }

            return false;
        }

        public override string PublishFileToClientPortal(string localFilePath, MYOB.CSSInterface.ClientPortalPublishFileSetting setting)
        {
            var practiceOnlineService = new AF.BusinessLogic.PracticeOnline.PracticeOnlineService();
            return practiceOnlineService.PublishFileToClientPortal(localFilePath, setting);
        }

        public override List<AF.Core.DMAPI.PortalPublishFileResult> PublishFilesToPortal(int clientId, List<AF.Core.DataObjects.PortalPublishFileInfo> infoList, Action<AF.Core.DataObjects.PortalPublishFileProgressStatus> progressCallback)
        {
            var practiceOnlineService = new AF.BusinessLogic.PracticeOnline.PracticeOnlineService();
            return practiceOnlineService.PublishFilesToPortal(clientId, infoList, progressCallback);
        }

        public override MYOB.CSSInterface.FilePublishedStatus IsClientPortalFilePublished(string fileId)
        {
            var practiceOnlineService = new AF.BusinessLogic.PracticeOnline.PracticeOnlineService();
            return practiceOnlineService.IsClientPortalFilePublished(fileId);
        }

        public override bool DownloadPortalFile(string fileId, string saveAsFileName)
        {
            var downloadUrl = GetPortalFileDownloadUrl(fileId);

            var downloadFileForm = new AF.UI.PracticeOnline.DownloadFileForm();
            downloadFileForm.SaveAsFileName = saveAsFileName;
            downloadFileForm.DownloadUrl = downloadUrl;
            downloadFileForm.ShowDialog();

            if (downloadFileForm.ErrorException != null)
            {
                throw downloadFileForm.ErrorException;
            }

            return !downloadFileForm.Cancelled;
        }

        public override string GetPortalFileDownloadUrl(string fileId)
        {
            var practiceOnlineService = new AF.BusinessLogic.PracticeOnline.PracticeOnlineService();
            return practiceOnlineService.GetPortalFileDownloadUrl(fileId);
        }

        public override void ShowEmailTemplatesForm()
        {
            var emailTemplateListForm = new AF.UI.Client.EmailTemplateListForm();
            emailTemplateListForm.ShowDialog();
        }

        public override List<AF.Core.DataObjects.BulkEmail.EmailTemplateInfo> GetEmailTemplates()
        {
            return AF.BusinessLogic.Client.ClientBlo.GetEmailTemplates();
        }

        public override AF.Core.DataObjects.BulkEmail.EmailTemplateInfo GetEmailTemplateById(int templateId)
        {
            return AF.BusinessLogic.Client.ClientBlo.GetEmailTemplateById(templateId);
        }

        public override AF.Core.DataObjects.BulkEmail.BulkEmailResults CreateMailFilesAndReturnPaths(
            AF.Core.DataObjects.BulkEmail.BulkEmailInfo bulkEmailInfo)
        {
            var bulkEmailService = new MYOB.AF.BusinessLogic.BulkEmail.BulkEmailService();
            bulkEmailService.SendEmailProgressUpdated += Host_SendEmailProgressUpdated;
            bulkEmailService.ConfirmSendEmailIssueUserAction += Host_ConfirmSendEmailIssueUserAction;
            return bulkEmailService.CreateMailFilesAndReturnPaths(bulkEmailInfo);
        }

        void Host_ConfirmSendEmailIssueUserAction(object sender, AF.Core.DataObjects.OutlookEmailSystem.ConfirmUserEventArgs e)
        {
            OnConfirmSendEmailIssueUserAction(sender, e);
        }

        void Host_SendEmailProgressUpdated(object sender, AF.Core.DataObjects.OutlookEmailSystem.OutlookSendEmailProgressEventArgs e)
        {
            OnSendEmailProgressUpdated(sender, e);
        }

        public override bool VerifykOutlookStatus(string messageBoxCaption)
        {
            AF.Core.BusinessLogic.OutlookEmailSystem.OutlookBusinessLogic outlookBusinessLogic = new AF.Core.BusinessLogic.OutlookEmailSystem.OutlookBusinessLogic();
            var status = outlookBusinessLogic.VerifyLoadingOutlookObject();
            outlookBusinessLogic.Release();

            if (status == AF.Core.BusinessLogic.OutlookEmailSystem.OutlookBusinessLogic.OutlookVerficiationStatus.ApplicationIsNotRunning)
            {
                Central.Common.AppServices.MessageService.ShowMessage(
                    UIHelperClasses.LocalSettings.VPMRSErrors.GetString("OutlookNotRunningMessage"), messageBoxCaption);
                return false;
            }
            
            if (status == AF.Core.BusinessLogic.OutlookEmailSystem.OutlookBusinessLogic.OutlookVerficiationStatus.ConnectionCannotBeEstablished)
            {
                Central.Common.AppServices.MessageService.ShowMessage(
                    UIHelperClasses.LocalSettings.VPMRSErrors.GetString("OutlookConnectionError"), messageBoxCaption);
                return false;
            }

            if (status == AF.Core.BusinessLogic.OutlookEmailSystem.OutlookBusinessLogic.OutlookVerficiationStatus.SessionNotAvailable)
            {
                Central.Common.AppServices.MessageService.ShowMessage(
                    UIHelperClasses.LocalSettings.VPMRSErrors.GetString("OutlookSessionError"), messageBoxCaption);
                return false;
            }
            if (AF.BusinessLogic.OutlookEmailSystem.OutlookEmailService.CheckInternetConnection() == false)
            {
                Central.Common.AppServices.MessageService.ShowMessage(
                        UIHelperClasses.LocalSettings.VPMRSErrors.GetString("OutlookNoInternetConnectionError"), messageBoxCaption);
                return false;
            }

            return true;
        }

        public override AF.Core.DataObjects.Response ShowSendViaEmailForm(AF.Core.DataObjects.BulkEmail.SendViaEmailInfo info)
        {
            AF.Core.DataObjects.Response resultResponse = new AF.Core.DataObjects.Response();
            bool result = ValidateDMPluginLicense();

            if (result == true)
            {
                MYOB.AF.BusinessLogic.Helpers.DocumentManagerHelper helper = new MYOB.AF.BusinessLogic.Helpers.DocumentManagerHelper();
                resultResponse = helper.ShowSendViaEmailWizard(info);
            }
            else
            {
                var frmSendViaEmail = new AF.UI.Client.SendViaEmailForm(info);

                if (!VerifykOutlookStatus(
                        UIHelperClasses.LocalSettings.VPMRSErrors.GetString("SendViaEmailForm.Error.Caption")))
                {
                    return resultResponse;
                }

                var dialogResult = frmSendViaEmail.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    if (info.CanSendEmail == true)
                    {
                        resultResponse.ResponseObject = frmSendViaEmail.BillsSent;
                    }
                    else
                    {
                        resultResponse.ResponseObject = frmSendViaEmail.SelectedTemplatebasedEmailInfo;
                    }
                }

                frmSendViaEmail.Close();
            }

            return resultResponse;
        }

        public override List<string> ReturnInvalidCompanyNames(List<int> contactIdList)
        {
            return AF.BusinessLogic.Helpers.EmailHelper.ReturnInvalidCompanyNames(contactIdList);
        }

        public override string ValidateAllowableEmailFileTypes(string filename)
        {
            if (_bulkEmailService == null)
            {
                _bulkEmailService = new MYOB.AF.BusinessLogic.BulkEmail.BulkEmailService();
            }

            return _bulkEmailService.ValidateAllowableEmailFileTypes(filename);
        }

        [Obsolete("This ValidateClientCompanyEmailProfile is deprecated, don't use it.")]
        public override AF.Core.DataObjects.Response ValidateClientCompanyEmailProfile(List<int> contactIds)
        {
            var response = new AF.Core.DataObjects.Response();
            response.WasSuccessful = true;
            return response;
        }

        [Obsolete("This IsCurrentUserEmailProfiled is deprecated, don't use it.")]
        public override AF.Core.DataObjects.Response IsCurrentUserEmailProfiled()
        {
            var response = new AF.Core.DataObjects.Response();
            response.WasSuccessful = true;
            return response;
        }

        public override AF.Core.DataObjects.Response PrepareBillsReadyForEmailing(List<AF.Core.DataObjects.BulkEmail.ContactBillInfo> contactBillsList, AF.Core.DataObjects.BulkEmail.BulkEmailInfo info)
        {
            var feeNote = new UIHelperClasses.FeeNote();
            List<AF.Core.DataObjects.BulkEmail.ContactBillInfo> billContacts = feeNote.ReturnContactIdsAndFilePaths(contactBillsList);
            AF.Core.DataObjects.BulkEmail.EmailTemplateInfo emailTemplateInfo = GetEmailTemplateInfo(((AF.Core.DataObjects.BulkEmail.TemplatebasedEmailInfo)info).Template.Id, ((AF.Core.DataObjects.BulkEmail.TemplatebasedEmailInfo)info).Template.SubjectRtf);
            var bulkEmailService = new MYOB.AF.BusinessLogic.BulkEmail.BulkEmailService();
            bulkEmailService.SendEmailProgressUpdated += Host_SendEmailProgressUpdated;
            bulkEmailService.ConfirmSendEmailIssueUserAction += Host_ConfirmSendEmailIssueUserAction;
            var result = bulkEmailService.SendEmailInvoices(emailTemplateInfo, billContacts, AF.BusinessLogic.Employee.EmployeeService.CurrentEmployeeId, info.SendFromEmailAccountList, ((AF.Core.DataObjects.BulkEmail.TemplatebasedEmailInfo)info).DocumentName, info.DestinationEmailType);
            return result;
        }

        public override AF.Core.DataObjects.Response SendAndSaveTemplatebasedEmail(
            AF.Core.DataObjects.BulkEmail.TemplatebasedEmailInfo templatebasedEmailInfo,
            AF.Core.DataObjects.BulkEmail.ContactBillInfo contactBill,
            AF.Core.DataObjects.EmailTypes destinationEmailType,
            List<AF.Core.DataObjects.OutlookEmailSystem.SendFromEmailAccount> sendFromEmailAccountList)
        {
            var contactBillTemplatebasedEmailInfo = new AF.Core.DataObjects.BulkEmail.ContactBillTemplatebasedEmailInfo { TemplatebasedEmailInfo = templatebasedEmailInfo, ContactBillInfo = contactBill, Key = Guid.Empty.ToString() };
            var contactBillTemplatebasedEmailInfoList = new List<AF.Core.DataObjects.BulkEmail.ContactBillTemplatebasedEmailInfo>();
            contactBillTemplatebasedEmailInfoList.Add(contactBillTemplatebasedEmailInfo);
            return BulkSendAndSaveTemplatebasedEmail(contactBillTemplatebasedEmailInfoList, destinationEmailType, sendFromEmailAccountList).FirstOrDefault().ResultResponse;
        }

        public override List<AF.Core.DataObjects.BulkEmail.SendAndSaveAsEmailResult> BulkSendAndSaveTemplatebasedEmail(
            List<AF.Core.DataObjects.BulkEmail.ContactBillTemplatebasedEmailInfo> contactBillTemplatebasedEmailInfoList,
            AF.Core.DataObjects.EmailTypes destinationEmailType,
            List<AF.Core.DataObjects.OutlookEmailSystem.SendFromEmailAccount> sendFromEmailAccountList)
        {
            var bulkEmailService = new MYOB.AF.BusinessLogic.BulkEmail.BulkEmailService();
            bulkEmailService.SendEmailProgressUpdated += Host_SendEmailProgressUpdated;
            bulkEmailService.ConfirmSendEmailIssueUserAction += Host_ConfirmSendEmailIssueUserAction;

            foreach (AF.Core.DataObjects.BulkEmail.ContactBillTemplatebasedEmailInfo item in contactBillTemplatebasedEmailInfoList)
            {
                var localTemplate = item.TemplatebasedEmailInfo.Template;

                if (localTemplate != null)
                {
                    item.TemplatebasedEmailInfo.Template = GetEmailTemplateInfo(localTemplate.Id, localTemplate.SubjectRtf);
                }
            }

            bulkEmailService.SetSelectedSenderEmailaccounts(sendFromEmailAccountList);
            var result = bulkEmailService.BulkSendAndSaveTemplatebasedEmail(contactBillTemplatebasedEmailInfoList, destinationEmailType);
            bulkEmailService.SendEmailProgressUpdated -= Host_SendEmailProgressUpdated;
            bulkEmailService.ConfirmSendEmailIssueUserAction -= Host_ConfirmSendEmailIssueUserAction;

            return result;
        }

        private AF.Core.DataObjects.BulkEmail.EmailTemplateInfo GetEmailTemplateInfo(int templateId, string subjectRtf)
        {
            AF.Core.DataObjects.BulkEmail.EmailTemplateInfo emailTemplateInfo = AF.BusinessLogic.Client.ClientBlo.GetEmailTemplateById(templateId);
            emailTemplateInfo.SubjectRtf = subjectRtf;
            return emailTemplateInfo;
        }

        public override AF.Core.DataObjects.Response SendAndSaveTemplatebasedEmail(AF.Core.DataObjects.BulkEmail.TemplatebasedEmailInfo templatebasedEmailInfo, AF.Core.DataObjects.BulkEmail.ContactBillInfo contactBill, List<AF.Core.DataObjects.OutlookEmailSystem.SendFromEmailAccount> sendFromEmailAccountList)
        {
            return SendAndSaveTemplatebasedEmail(templatebasedEmailInfo, contactBill, AF.Core.DataObjects.EmailTypes.UserDefined, sendFromEmailAccountList);
        }

        public override void AttachFileToClientDocuments(DocumentPathInfo documentPathInfo, string templateName, string filePath, string fileDescription)
        {
            var createDoc = new UIHelperClasses.DocumentCreation(documentPathInfo);
            createDoc.TemplateName = templateName;
            createDoc.AttachFileToClientDocuments(documentPathInfo, filePath, fileDescription);
        }

        public override MYOB.AF.Core.DataObjects.Response ImportFilesToClientDocuments(MYOB.AF.Core.DataObjects.BulkEmail.ContactBillInfo contactBill, Dictionary<string, object> additionalInfo)
        {
            var helper = new MYOB.AF.BusinessLogic.Helpers.DocumentManagerHelper();
            return helper.ImportFilesToClientDocuments(contactBill, additionalInfo);
        }

        public override void ShowBulkEmailResultMessageAndAction(IWin32Window owner, string caption, int emailCount, int emailSentCount)
        {
            if (emailCount == 0)
            {
                return;
            }

            if (emailCount == emailSentCount)
            {
                var message = string.Format(
                    UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmMailMerge.AllEmailSent.Format"),
                    emailSentCount, emailCount);
                Central.Common.AppServices.MessageService.ShowMessage(owner, message, caption);
            }
            else
            {
                var message = string.Format(
                        UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmMailMerge.SomeEmailSent.Format"),
                        emailSentCount,
                        emailCount);

                if (!Central.Common.AppServices.MessageService.AskQuestion(owner, message, caption))
                {
                    return;
                }

                var unsentEmailFilePath = AF.BusinessLogic.OutlookEmailSystem.UnsentEmailLogFileService.GetUnsentLogFile();
                try
                {
                    if (System.IO.File.Exists(unsentEmailFilePath))
                    {
                        System.Diagnostics.Process.Start(unsentEmailFilePath);
                    }

                }
                catch (Exception exc)
                {
                    Central.Common.AppServices.MessageService.ShowMessage(owner, string.Format("Fail to open log file '{0}'", unsentEmailFilePath), caption);
                }
            }
        }

        public override bool ValidateDMPluginLicense()
        {
            var result = UIHelperClasses.LocalSettings.IsDmLicensed();
            return result;
        }

        public void CleanUpBulkEmailService()
        {
            if (this._bulkEmailService != null)
            {
                this._bulkEmailService.CleanUp();
                this._bulkEmailService = null;
            }
        }

        public override void MergeExtraFields(DataSet extraData, DataTable resultTable, MYOB.Central.Common.Enums.ExtraFieldGroupEnum extraGroupId = MYOB.Central.Common.Enums.ExtraFieldGroupEnum.PracticeClients, MYOB.Central.Common.Enums.eFindType findType = MYOB.Central.Common.Enums.eFindType.Employees, bool useDateType = false, bool surNameFirst = false)
        {
            var createDoc = new UIHelperClasses.DocumentCreation();
            createDoc.MergeExtraFields(extraData, resultTable, extraGroupId, findType, useDateType, surNameFirst, false);
        }

        public override List<int> ShowInvalidEmailAddressFrom(List<int> contactIdList, MYOB.AF.Core.DataObjects.EmailTypes destinationEmail, int? otherEmailPhoneNumTypeId)
        {
            var frm = new MYOB.AF.UI.Client.InvalidEmailAddressForm(contactIdList, destinationEmail, otherEmailPhoneNumTypeId);

            var validContactIds = frm.Model.ValidContactIds;

            if (frm.Model.InvalidEmailAddressList.Count == 0)
            {
                return validContactIds;
            }           

            if (frm.ShowDialog() == DialogResult.OK)
            {
                return validContactIds;
            }

            return new List<int>();
        }

        public override List<int> ShowInvalidEmailAddressFrom(List<int> contactIdList, MYOB.AF.Core.DataObjects.EmailTypes destinationEmail)
        {
            return ShowInvalidEmailAddressFrom(contactIdList, destinationEmail, null);
        }

        public override List<int> ShowInvalidEmailAddressFrom(List<int> contactIdList)
        {
            return ShowInvalidEmailAddressFrom(contactIdList, MYOB.AF.Core.DataObjects.EmailTypes.UserDefined);
        }

        public override List<AF.Core.DataObjects.OutlookEmailSystem.EmailContactCompanyInfo> GetContactCompanyInfo(List<int> contactIdList)
        {
            var bulkEmailService = new MYOB.AF.BusinessLogic.BulkEmail.BulkEmailService();
            var result = bulkEmailService.GetContactCompanyInfo(contactIdList);
            return result;
        }
    }
}

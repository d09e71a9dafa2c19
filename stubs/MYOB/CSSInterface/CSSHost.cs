// Stand-in for the MYOB CSSInterface plug-in host contract: the members the product's Host overrides.
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MYOB.CSSInterface
{
    public interface ICSSHost
    {
        void OpenClientFinder();
        void OpenClient(string clientCode, ICSSClientFormPlugIn.CoreTabs coreTabToLoad);
        void OpenClientAddress(string clientCode, string addressTypeMappingCode);
    }

    /// <summary>The host the plug-ins talk to. MarshalByRefObject so another instance can reach it over IPC.</summary>
    public abstract partial class CSSHost : MarshalByRefObject, ICSSHost
    {
        public override object InitializeLifetimeService() { return null; }

        /// <summary>Common part of every registration: checks the descriptor.</summary>
        public virtual void Register(FrameworkForm frameworkForm)
        {
            if (frameworkForm == null) throw new ArgumentNullException(nameof(frameworkForm));
        }

        public abstract bool HasBeenProvisioned(int productId);
        public abstract string GetProvisionedDataSetId(int productId);
        public abstract int EmployeeId { get; }
        public abstract bool HasAuthority(string taskName);
        public abstract Form CentralForm { get; }
        public abstract string CurrentContext { get; }
        public abstract ICSSPersonalisation Personalisation { get; }
        public abstract Host.Token AdminToken { get; set; }
        public abstract Host.Token EmployeeToken { get; set; }
        public abstract bool IsSignedOn { get; }
        public abstract bool LoginWithMyMyob { get; }
        public abstract void OpenClient(int clientId);
        public abstract void OpenClient(int clientId, ICSSClientFormPlugIn.CoreTabs coreTabToLoad);
        public abstract void OpenClient(int clientId, string tabKeyToLoad);
        public abstract void OpenClient(string clientCode);
        public abstract void OpenClient(string clientCode, ICSSClientFormPlugIn.CoreTabs coreTabToLoad);
        public abstract void OpenClient(string clientCode, string tabKeyToLoad);
        public abstract void OpenClientAddress(string clientCode, string addressTypeMappingCode);
        public abstract void OpenClientFinder();
        public abstract void OpenContact(int contactId);
        public abstract void OpenContact(int contactId, ICSSClientFormPlugIn.CoreTabs coreTabToLoad);
        public abstract void OpenContact(int contactId, string tabKeyToLoad);
        public abstract void OpenEmployee(int employeeId);
        public abstract void OpenEmployee(int employeeId, ICSSClientFormPlugIn.CoreTabs coreTabToLoad);
        public abstract void OpenEmployee(int employeeId, string tabKeyToLoad);
        public abstract void OpenAssignment(int assignmentId);
        public abstract void OpenAssignment(int assignmentId, ICSSClientFormPlugIn.CoreTabs coreTabToLoad);
        public abstract void OpenAssignment(int assignmentId, string tabKeyToLoad);
        public abstract void OpenAssignment(int assignmentId, string tabKeyToLoad, PropertyBag extraInfoToLoad);
        public abstract bool OpenReportTemplates();
        public abstract void OpenReportTemplates(int reportId);
        public abstract string AddEmployeeToClientFile(int clientId, string fileGuid, string clientName);
        public abstract string AddRemoveTeamMembers(string fileId, int clientId, EventArgs e);
        public abstract void UpdateCloudFileLastAccess(int clientId, string fileId);
        public abstract Task<bool> ProvisionOnlineDatabase(int productId);
        public abstract void Logout();
        public abstract string GetContactDocumentRootPath(int contactId);
        public abstract string GetDocumentPath(int contactId, int assignmentId, string typeOfDocument);
        public abstract string GetDocumentPath(int contactId, int assignmentId, string typeOfDocument, bool includeStartupPath);
        public abstract string GetDocumentPath(int contactId, string typeOfDocument);
        public abstract string GetDocumentPath(int contactId, string typeOfDocument, bool includeStartupPath);
        public abstract string GetDocumentPath(string typeOfDocument, int assignmentId);
        public abstract string GetDocumentPath(string typeOfDocument, int assignmentId, bool includeStartupPath);
        public abstract string GetDocumentPath(string typeOfDocument);
        public abstract string GetDocumentPath(string typeOfDocument, bool includeStartupPath);
        public abstract int[] RetrieveEntityId(CSSFormEventHandler.CSSEventArea type);
        public abstract void WriteTrace(string product, string message);
        public abstract void WriteDebug(string product, string message);
        public abstract void WriteDebug(string product, string message, Exception exception);
        public abstract void WriteInfo(string product, string message);
        public abstract void WriteInfo(string product, string message, Exception exception);
        public abstract void WriteWarning(string product, string message);
        public abstract void WriteWarning(string product, string message, Exception exception);
        public abstract void WriteError(string product, string message);
        public abstract void WriteError(string product, string message, Exception exception);
        public abstract void WriteFatal(string product, string message);
        public abstract void WriteFatal(string product, string message, Exception exception);
        public abstract void RegisterExternalForm(FrameworkForm frameWorkForm);
        public abstract PropertyBag RegisterModalForm(FrameworkForm frameworkForm);
        public abstract void RunReport(string ReportName, params object[] Params);
        public abstract void ShowHelpWindowForTag(string helpTag);
        public abstract void ShowHelpWindowForTag(string helpTag, bool isModal);
        public abstract void ShowHelp(string typeNameOfControl);
        public abstract void ShowHelp(string typeNameOfControl, bool isModal);
        public abstract bool ShowHelp(object keyDownSender);
        public abstract bool ShowHelp(object keyDownSender, bool isModal);
        public abstract void RegisterForm(FrameworkForm frameworkForm, int collectionId, bool callerIsParent);
        public abstract Form FindHomepage(MYOB.Central.Common.Enums.eHomeType homeType);
        public abstract int GetExistingFramworkFormCollectionId(FrameworkForm frameworkForm);
        public abstract FrameworkForm GetExistingFramworkForm(int collectionId);
        public abstract string RetrieveConfigurationKey(string configurationKeyName);
        public abstract void MailMerge(MergeType type, int[] ids);
        public abstract string RetrieveScreenText(string text);
        public abstract CSSMRUItem[] RetrieveMRU();
        public abstract CSSMRUItem[] RetrieveMRU(MRUItemType type);
        public abstract CSSMRUItem[] RetrieveMRU(string pluginName);
        public abstract int NewTask();
        public abstract void OpenTask(int taskId);
        public abstract string EmployeeName { get; }
        public abstract SegmentationMode CurrentSegmentationMode { get; }
        public abstract DataTable GetMailMergeData(string context, DataTable reportData, DataSet extraFieldsAndResponsibilities, PropertyBag propertyBag);
        public abstract void AddMRUItem(int id, string description, string pluginName);
        public abstract void RemoveMRUItem(int id, string pluginName);
        public abstract Form GetExtrasFrom(ExtrasType type);
        public abstract void UpdateTabTitle();
        public abstract SideBarGroups RetrieveCurrentSideBarGroups();
        public abstract void RefreshDropdownMenus(string menuName);
        public abstract bool LogIntoMyMyob();
        public abstract string PublishFileToClientPortal(string localFilePath, ClientPortalPublishFileSetting setting);
        public abstract FilePublishedStatus IsClientPortalFilePublished(string fileId);
        public abstract bool DownloadPortalFile(string fileId, string saveAsFileName);
        public abstract string GetPortalFileDownloadUrl(string fileId);
        public abstract void ShowEmailTemplatesForm();
        public abstract bool VerifykOutlookStatus(string messageBoxCaption);
        public abstract List<string> ReturnInvalidCompanyNames(List<int> contactIdList);
        public abstract string ValidateAllowableEmailFileTypes(string filename);
        public abstract void ShowBulkEmailResultMessageAndAction(IWin32Window owner, string caption, int emailCount, int emailSentCount);
        public abstract bool ValidateDMPluginLicense();
        public abstract void MergeExtraFields(DataSet extraData, DataTable resultTable, MYOB.Central.Common.Enums.ExtraFieldGroupEnum extraGroupId = MYOB.Central.Common.Enums.ExtraFieldGroupEnum.PracticeClients, MYOB.Central.Common.Enums.eFindType findType = MYOB.Central.Common.Enums.eFindType.Employees, bool useDateType = false, bool surNameFirst = false);
        public abstract List<int> ShowInvalidEmailAddressFrom(List<int> contactIdList);
    }
}

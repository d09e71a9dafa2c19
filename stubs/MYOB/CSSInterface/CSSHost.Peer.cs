// Stand-in for the MYOB CSSInterface plug-in host contract: the members typed with AF data objects and the VB Collection.
// Needs the AF stand-ins and the Microsoft.VisualBasic stand-in (left out of a build run with -p:NoPeers=true).
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using MYOB.AF.Core.DataObjects.Documents;
using AF = MYOB.AF;

namespace MYOB.CSSInterface
{
    public abstract partial class CSSHost
    {
        public event EventHandler<AF.Core.DataObjects.OutlookEmailSystem.OutlookSendEmailProgressEventArgs> SendEmailProgressUpdated;
        public event EventHandler<AF.Core.DataObjects.OutlookEmailSystem.ConfirmUserEventArgs> ConfirmSendEmailIssueUserAction;

        protected virtual void OnSendEmailProgressUpdated(object sender, AF.Core.DataObjects.OutlookEmailSystem.OutlookSendEmailProgressEventArgs e)
        {
            SendEmailProgressUpdated?.Invoke(sender, e);
        }

        protected virtual void OnConfirmSendEmailIssueUserAction(object sender, AF.Core.DataObjects.OutlookEmailSystem.ConfirmUserEventArgs e)
        {
            ConfirmSendEmailIssueUserAction?.Invoke(sender, e);
        }

        public abstract Collection RetrieveMenus(string productName);
        public abstract List<AF.Core.DMAPI.PortalPublishFileResult> PublishFilesToPortal(int clientId, List<AF.Core.DataObjects.PortalPublishFileInfo> infoList, Action<AF.Core.DataObjects.PortalPublishFileProgressStatus> progressCallback);
        public abstract List<AF.Core.DataObjects.BulkEmail.EmailTemplateInfo> GetEmailTemplates();
        public abstract AF.Core.DataObjects.BulkEmail.EmailTemplateInfo GetEmailTemplateById(int templateId);
        public abstract AF.Core.DataObjects.BulkEmail.BulkEmailResults CreateMailFilesAndReturnPaths( AF.Core.DataObjects.BulkEmail.BulkEmailInfo bulkEmailInfo);
        public abstract AF.Core.DataObjects.Response ShowSendViaEmailForm(AF.Core.DataObjects.BulkEmail.SendViaEmailInfo info);
        public abstract AF.Core.DataObjects.Response ValidateClientCompanyEmailProfile(List<int> contactIds);
        public abstract AF.Core.DataObjects.Response IsCurrentUserEmailProfiled();
        public abstract AF.Core.DataObjects.Response PrepareBillsReadyForEmailing(List<AF.Core.DataObjects.BulkEmail.ContactBillInfo> contactBillsList, AF.Core.DataObjects.BulkEmail.BulkEmailInfo info);
        public abstract AF.Core.DataObjects.Response SendAndSaveTemplatebasedEmail( AF.Core.DataObjects.BulkEmail.TemplatebasedEmailInfo templatebasedEmailInfo, AF.Core.DataObjects.BulkEmail.ContactBillInfo contactBill, AF.Core.DataObjects.EmailTypes destinationEmailType, List<AF.Core.DataObjects.OutlookEmailSystem.SendFromEmailAccount> sendFromEmailAccountList);
        public abstract List<AF.Core.DataObjects.BulkEmail.SendAndSaveAsEmailResult> BulkSendAndSaveTemplatebasedEmail( List<AF.Core.DataObjects.BulkEmail.ContactBillTemplatebasedEmailInfo> contactBillTemplatebasedEmailInfoList, AF.Core.DataObjects.EmailTypes destinationEmailType, List<AF.Core.DataObjects.OutlookEmailSystem.SendFromEmailAccount> sendFromEmailAccountList);
        public abstract AF.Core.DataObjects.Response SendAndSaveTemplatebasedEmail(AF.Core.DataObjects.BulkEmail.TemplatebasedEmailInfo templatebasedEmailInfo, AF.Core.DataObjects.BulkEmail.ContactBillInfo contactBill, List<AF.Core.DataObjects.OutlookEmailSystem.SendFromEmailAccount> sendFromEmailAccountList);
        public abstract void AttachFileToClientDocuments(DocumentPathInfo documentPathInfo, string templateName, string filePath, string fileDescription);
        public abstract AF.Core.DataObjects.Response ImportFilesToClientDocuments(AF.Core.DataObjects.BulkEmail.ContactBillInfo contactBill, Dictionary<string, object> additionalInfo);
        public abstract List<int> ShowInvalidEmailAddressFrom(List<int> contactIdList, AF.Core.DataObjects.EmailTypes destinationEmail, int? otherEmailPhoneNumTypeId);
        public abstract List<int> ShowInvalidEmailAddressFrom(List<int> contactIdList, AF.Core.DataObjects.EmailTypes destinationEmail);
        public abstract List<AF.Core.DataObjects.OutlookEmailSystem.EmailContactCompanyInfo> GetContactCompanyInfo(List<int> contactIdList);
    }
}

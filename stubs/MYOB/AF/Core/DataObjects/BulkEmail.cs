// Stand-in for MYOB AF bulk e-mail and Outlook data objects: plain classes carrying what src/ reads and writes.
using System;
using System.Collections.Generic;
using MYOB.AF.Core.DataObjects.OutlookEmailSystem;

namespace MYOB.AF.Core.DataObjects.BulkEmail
{
    public class EmailTemplateInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Subject { get; set; }
        public string SubjectRtf { get; set; }
        /// <summary>The message text the template gives each e-mail.</summary>
        public string Body { get; set; }
    }

    /// <summary>One contact's bill: the contact, the address it goes to and the bill file.</summary>
    public class ContactBillInfo
    {
        public int ContactId { get; set; }
        public string EmailAddress { get; set; }
        public string FilePath { get; set; }
    }

    public class SendViaEmailInfo
    {
        /// <summary>True: the dialog sends the bills; false: it only returns the chosen template.</summary>
        public bool CanSendEmail { get; set; }
        public List<ContactBillInfo> ContactBills { get; set; } = new List<ContactBillInfo>();
    }

    public class BulkEmailInfo
    {
        public List<SendFromEmailAccount> SendFromEmailAccountList { get; set; } = new List<SendFromEmailAccount>();
        public EmailTypes DestinationEmailType { get; set; }
    }

    public class TemplatebasedEmailInfo : BulkEmailInfo
    {
        public EmailTemplateInfo Template { get; set; }
        public string DocumentName { get; set; }
    }

    public class ContactBillTemplatebasedEmailInfo
    {
        public TemplatebasedEmailInfo TemplatebasedEmailInfo { get; set; }
        public ContactBillInfo ContactBillInfo { get; set; }
        public string Key { get; set; }
    }

    public class SendAndSaveAsEmailResult
    {
        public string Key { get; set; }
        public Response ResultResponse { get; set; }
    }

    /// <summary>The mail files written for a bulk e-mail.</summary>
    public class BulkEmailResults
    {
        public List<string> MailFilePaths { get; set; } = new List<string>();
    }
}

namespace MYOB.AF.Core.DataObjects.OutlookEmailSystem
{
    /// <summary>The mailbox an e-mail to a company's clients is sent from.</summary>
    public class SendFromEmailAccount
    {
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string EmailAccount { get; set; }
    }

    public class EmailContactCompanyInfo
    {
        public int ContactId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
    }

    /// <summary>What the user chose when sending an e-mail failed.</summary>
    public enum ConfirmationResult
    {
        Continue,
        Stop
    }

    public class ConfirmUserEventArgs : EventArgs
    {
        public string Message { get; set; }
        public ConfirmationResult ConfirmationResult { get; set; }
    }

    public class OutlookSendEmailProgressEventArgs : EventArgs
    {
        public string StatusMessage { get; set; }
    }
}

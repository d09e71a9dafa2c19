// Stand-in for MYOB AF bulk e-mail (Outlook) services: each message is written to a file in the outbox folder
// ($VPM_OUTBOX, else ~/.local/share/VPM/Outbox) holding To, Cc, Bcc, From, Subject, the attachment names and the body.
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using MYOB.AF.Core.DataObjects;
using MYOB.AF.Core.DataObjects.BulkEmail;
using MYOB.AF.Core.DataObjects.OutlookEmailSystem;
using MYOB.AF.DataObjects.Client;

namespace MYOB.AF.BusinessLogic.OutlookEmailSystem
{
    /// <summary>The outbox folder the e-mail stand-in writes its messages to.</summary>
    public static class Outbox
    {
        public static string Folder =>
            Environment.GetEnvironmentVariable("VPM_OUTBOX") is string folder && folder.Length > 0
                ? folder
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VPM", "Outbox");

        /// <summary>Writes one message to its own file in the outbox and returns the file's path.</summary>
        public static string Write(string from, IEnumerable<string> to, IEnumerable<string> cc, IEnumerable<string> bcc,
            string subject, string body, IEnumerable<string> attachments)
        {
            Directory.CreateDirectory(Folder);
            var text = new StringBuilder();
            if (!string.IsNullOrEmpty(from)) text.AppendLine("From: " + from);
            text.AppendLine("To: " + string.Join("; ", to ?? Enumerable.Empty<string>()));
            if (cc != null && cc.Any()) text.AppendLine("Cc: " + string.Join("; ", cc));
            if (bcc != null && bcc.Any()) text.AppendLine("Bcc: " + string.Join("; ", bcc));
            text.AppendLine("Subject: " + (subject ?? string.Empty));
            foreach (var attachment in attachments ?? Enumerable.Empty<string>())
                text.AppendLine("Attachment: " + Path.GetFileName(attachment));
            text.AppendLine();
            text.AppendLine(body ?? string.Empty);
            string path = Path.Combine(Folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt");
            File.WriteAllText(path, text.ToString(), new UTF8Encoding(false));
            return path;
        }
    }

    public static class OutlookEmailService
    {
        /// <summary>The outbox is a local folder: no connection is needed to queue mail.</summary>
        public static bool CheckInternetConnection() => true;
    }

    public static class UnsentEmailLogFileService
    {
        /// <summary>The log of messages that could not be sent, beside the outbox.</summary>
        public static string GetUnsentLogFile() => Path.Combine(Outbox.Folder, "Unsent.log");

        internal static void Log(string recipient, string subject, string reason)
        {
            Directory.CreateDirectory(Outbox.Folder);
            File.AppendAllText(GetUnsentLogFile(), string.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}\t{3}{4}", DateTime.Now, recipient, subject, reason, Environment.NewLine));
        }
    }
}

namespace MYOB.AF.Core.BusinessLogic.OutlookEmailSystem
{
    public class OutlookBusinessLogic
    {
        public enum OutlookVerficiationStatus
        {
            Ok,
            ApplicationIsNotRunning,
            ConnectionCannotBeEstablished,
            SessionNotAvailable
        }

        /// <summary>The e-mail stand-in is ready when its outbox folder can be created.</summary>
        public OutlookVerficiationStatus VerifyLoadingOutlookObject()
        {
            try
            {
                Directory.CreateDirectory(MYOB.AF.BusinessLogic.OutlookEmailSystem.Outbox.Folder);
                return OutlookVerficiationStatus.Ok;
            }
            catch (Exception)
            {
                return OutlookVerficiationStatus.ConnectionCannotBeEstablished;
            }
        }

        public void Release()
        {
        }
    }
}

namespace MYOB.AF.BusinessLogic.BulkEmail
{
    using MYOB.AF.BusinessLogic.OutlookEmailSystem;

    public partial class BulkEmailService
    {
        private static readonly string[] BlockedExtensions =
        {
            ".ade", ".adp", ".app", ".bat", ".chm", ".cmd", ".com", ".cpl", ".exe", ".hta", ".inf", ".ins", ".isp", ".jar",
            ".js", ".jse", ".lnk", ".msc", ".msi", ".msp", ".pif", ".reg", ".scr", ".sct", ".shb", ".sys", ".vb", ".vbe",
            ".vbs", ".ws", ".wsc", ".wsf", ".wsh"
        };

        private const int MaxFileNameLength = 100;
        private List<SendFromEmailAccount> _senderAccounts = new List<SendFromEmailAccount>();

        public event EventHandler<OutlookSendEmailProgressEventArgs> SendEmailProgressUpdated;
        public event EventHandler<ConfirmUserEventArgs> ConfirmSendEmailIssueUserAction;

        public void SetSelectedSenderEmailaccounts(List<SendFromEmailAccount> accounts)
        {
            _senderAccounts = accounts ?? new List<SendFromEmailAccount>();
        }

        /// <summary>"" when the file may be attached, else the reason it may not.</summary>
        public string ValidateAllowableEmailFileTypes(string fileName)
        {
            string extension = Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant();
            return BlockedExtensions.Contains(extension)
                ? string.Format("Files of type '{0}' can't be sent by e-mail.", extension)
                : string.Empty;
        }

        /// <summary>Removes the characters a file name can't hold and cuts it to 100 characters.</summary>
        public string CleanAndTruncateFileName(string fileName)
        {
            var invalid = Path.GetInvalidFileNameChars().Concat(new[] { ':', '*', '?', '"', '<', '>', '|', '\\', '/' }).ToArray();
            string clean = new string((fileName ?? string.Empty).Where(c => !invalid.Contains(c) && !char.IsControl(c)).ToArray()).Trim();
            return clean.Length > MaxFileNameLength ? clean.Substring(0, MaxFileNameLength).TrimEnd() : clean;
        }

        /// <summary>One e-mail per merge row of the contacts (contactsXml is the mail-merge request, see
        /// List.ReturnMailMergeData): one for the contact and one per associated contact, the template's subject and body
        /// with each &lt;&lt;Field&gt;&gt; / «Field» filled from the row. Returns a List&lt;ContactAssociationEmailInfo&gt;.</summary>
        public object GenerateAndReturnBulkEmail(List<int> contactIds, int employeeId, EmailTemplateInfo template, string contactsXml)
        {
            var rows = string.IsNullOrEmpty(contactsXml) ? new List<DataRow>()
                : Central.WS.WebServices.List.ReturnMailMergeData("", contactsXml, employeeId).Tables[2].Rows.Cast<DataRow>().ToList();
            var result = new List<ContactAssociationEmailInfo>();
            foreach (int contactId in contactIds)
            {
                var contactRows = rows.Where(r => Convert.ToInt32(r["ContactId"]) == contactId).ToList();
                if (contactRows.Count == 0) contactRows.Add(null);
                foreach (DataRow row in contactRows)
                    result.Add(new ContactAssociationEmailInfo
                    {
                        OriginalContactId = contactId,
                        TargetContactId = row == null || row["AssociatedContactId"] == DBNull.Value ? 0 : Convert.ToInt32(row["AssociatedContactId"]),
                        ContactEmailInfo = new EmailInfo { Subject = MergeFields(template?.Subject, row), Body = MergeFields(template?.Body, row) }
                    });
            }
            return result;
        }

        private static string MergeFields(string text, DataRow row)
        {
            if (text == null || row == null) return text;
            foreach (DataColumn column in row.Table.Columns)
            {
                string value = row[column] == DBNull.Value ? "" : Convert.ToString(row[column]);
                text = text.Replace("<<" + column.ColumnName + ">>", value).Replace("«" + column.ColumnName + "»", value);
            }
            return text;
        }

        /// <summary>The contact's own merge row (see List.ReturnMailMergeData), or null for no such contact.</summary>
        private static DataRow MergeRow(int contactId) =>
            Central.WS.WebServices.List.ReturnMailMergeData("", "<MailMerge FindType=\"Contacts\"><Contact ID=\"" + contactId + "\"/></MailMerge>", 0)
                .Tables[2].Rows.Cast<DataRow>().FirstOrDefault();

        /// <summary>A working folder for the files of one bulk e-mail run.</summary>
        public string GetTempBulkEmailDataLocation()
        {
            string path = Path.Combine(Path.GetTempPath(), "VPM", "BulkEmail");
            Directory.CreateDirectory(path);
            return path;
        }

        public void DeleteTempBulkEmailDataLocation()
        {
            string path = Path.Combine(Path.GetTempPath(), "VPM", "BulkEmail");
            try
            {
                if (Directory.Exists(path)) Directory.Delete(path, true);
            }
            catch (IOException)
            {
                // A file still open (Word); the folder is cleared on the next run.
            }
        }

        public void CleanUp()
        {
            _senderAccounts = new List<SendFromEmailAccount>();
        }

        /// <summary>Sends one message to the outbox and, when saveAsPath is given, keeps a copy of it there.</summary>
        public Response SendAndSaveEmail(EmailInfo email, int companyId, string saveAsPath)
        {
            return Send(email.ToRecipients, email.CcRecipients, email.BccRecipients, email.Subject, email.Body, email.Attachments, companyId, saveAsPath);
        }

        /// <summary>Writes one mail file for the template into the bulk e-mail working folder.</summary>
        public BulkEmailResults CreateMailFilesAndReturnPaths(BulkEmailInfo info)
        {
            var results = new BulkEmailResults();
            var template = (info as TemplatebasedEmailInfo)?.Template;
            if (template == null)
                return results;
            string folder = GetTempBulkEmailDataLocation();
            string path = Path.Combine(folder, CleanAndTruncateFileName(string.IsNullOrEmpty(template.Name) ? "Email" : template.Name) + ".txt");
            File.WriteAllText(path, "Subject: " + template.Subject + Environment.NewLine + Environment.NewLine + template.Body);
            results.MailFilePaths.Add(path);
            return results;
        }

        /// <summary>E-mails each bill (file attached) to its contact, the template filled from the contact's merge row;
        /// ResponseObject holds the bills sent.</summary>
        public Response SendEmailInvoices(EmailTemplateInfo template, List<ContactBillInfo> bills, int employeeId,
            List<SendFromEmailAccount> senderAccounts, string documentName, EmailTypes destination)
        {
            if (senderAccounts != null) SetSelectedSenderEmailaccounts(senderAccounts);
            var sent = new List<ContactBillInfo>();
            foreach (var bill in bills ?? new List<ContactBillInfo>())
            {
                var row = MergeRow(bill.ContactId);
                var result = Send(new List<string> { bill.EmailAddress }, null, null, MergeFields(template?.Subject, row), MergeFields(template?.Body, row),
                    string.IsNullOrEmpty(bill.FilePath) ? new List<string>() : new List<string> { bill.FilePath }, 0, null);
                if (result.WasSuccessful)
                    sent.Add(bill);
                else if (!ContinueAfterIssue(result.Message))
                    break;
            }
            return new Response { WasSuccessful = sent.Count == (bills?.Count ?? 0), ResponseObject = sent, Message = string.Format("{0} of {1} e-mails sent.", sent.Count, bills?.Count ?? 0) };
        }

        /// <summary>Sends each bill with its template filled from the contact's merge row; one result (with the item's Key) per item.</summary>
        public List<SendAndSaveAsEmailResult> BulkSendAndSaveTemplatebasedEmail(List<ContactBillTemplatebasedEmailInfo> items, EmailTypes destination)
        {
            var results = new List<SendAndSaveAsEmailResult>();
            foreach (var item in items)
            {
                var template = item.TemplatebasedEmailInfo?.Template;
                var bill = item.ContactBillInfo;
                var row = bill == null ? null : MergeRow(bill.ContactId);
                var response = bill == null
                    ? new Response { WasSuccessful = false, Message = "No bill to send." }
                    : Send(new List<string> { bill.EmailAddress }, null, null, MergeFields(template?.Subject, row), MergeFields(template?.Body, row),
                        string.IsNullOrEmpty(bill.FilePath) ? new List<string>() : new List<string> { bill.FilePath }, 0, null);
                results.Add(new SendAndSaveAsEmailResult { Key = item.Key, ResultResponse = response });
                if (!response.WasSuccessful && !ContinueAfterIssue(response.Message))
                    break;
            }
            return results;
        }

        private Response Send(List<string> to, List<string> cc, List<string> bcc, string subject, string body, List<string> attachments, int companyId, string saveAsPath)
        {
            var recipients = (to ?? new List<string>()).Where(a => !string.IsNullOrWhiteSpace(a)).Select(a => a.Trim()).ToList();
            if (recipients.Count == 0 || recipients.Any(a => !a.Contains("@")))
            {
                string reason = recipients.Count == 0 ? "No e-mail address." : "Invalid e-mail address.";
                UnsentEmailLogFileService.Log(string.Join("; ", recipients), subject, reason);
                return new Response { WasSuccessful = false, Message = reason };
            }
            var missing = (attachments ?? new List<string>()).FirstOrDefault(a => !File.Exists(a));
            if (missing != null)
            {
                UnsentEmailLogFileService.Log(string.Join("; ", recipients), subject, "Attachment not found: " + missing);
                return new Response { WasSuccessful = false, Message = "Attachment not found: " + missing };
            }

            SendEmailProgressUpdated?.Invoke(this, new OutlookSendEmailProgressEventArgs { StatusMessage = "Sending e-mail to " + string.Join("; ", recipients) });
            var account = _senderAccounts.FirstOrDefault(a => a.CompanyId == companyId) ?? _senderAccounts.FirstOrDefault();
            string path = Outbox.Write(account?.EmailAccount, recipients, cc, bcc, subject, body, attachments);
            if (!string.IsNullOrEmpty(saveAsPath))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(saveAsPath)));
                File.Copy(path, saveAsPath, true);
            }
            return new Response { WasSuccessful = true, ResponseObject = path };
        }

        private bool ContinueAfterIssue(string message)
        {
            var args = new ConfirmUserEventArgs { Message = message, ConfirmationResult = ConfirmationResult.Continue };
            ConfirmSendEmailIssueUserAction?.Invoke(this, args);
            return args.ConfirmationResult == ConfirmationResult.Continue;
        }
    }
}

namespace MYOB.AF.BusinessLogic.Helpers
{
    public class DocumentManagerHelper
    {
        public const string NotAvailableMessage = "Document Manager is not available.";

        /// <summary>The Document Manager plug-in's send wizard: the plug-in is not installed here.</summary>
        public Response ShowSendViaEmailWizard(SendViaEmailInfo info)
        {
            return new Response { WasSuccessful = false, Message = NotAvailableMessage };
        }

        /// <summary>The Document Manager plug-in's import: the plug-in is not installed here.</summary>
        public Response ImportFilesToClientDocuments(ContactBillInfo contactBill, Dictionary<string, object> additionalInfo)
        {
            return new Response { WasSuccessful = false, Message = NotAvailableMessage };
        }
    }

    public static class WordAttachmentHelper
    {
        /// <summary>Converts a Word document to PDF beside it: Word opens it and saves it as PDF (format 17); "" when it can't.</summary>
        public static string ConvertToPdf(string documentPath)
        {
            try
            {
                string pdf = Path.ChangeExtension(Path.GetFullPath(documentPath), ".pdf");
                var word = new Word.WordApplication();
                var document = word.Documents.Open(documentPath);
                document.SaveAs(pdf, 17);
                word.Quit();
                return File.Exists(pdf) ? pdf : string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}

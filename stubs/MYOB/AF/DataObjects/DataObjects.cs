// Stand-in for MYOB AF data objects (client, employee, auto-update): plain classes carrying what src/ reads and writes.
using System;
using System.Collections.Generic;

namespace MYOB.AF.DataObjects
{
    /// <summary>Named only by a using alias in src/.</summary>
    public static class StringConstants { }

    /// <summary>Named only by a using alias in src/.</summary>
    public static class StringTagInfo { }
}

namespace MYOB.AF.DataObjects.Client
{
    /// <summary>A contact to e-mail and the address to use.</summary>
    public class ClientEmailInfo
    {
        public int ContactId { get; set; }
        public bool IsValid { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string ClientEmailAddress { get; set; }
    }

    public class EmailCompanyInfo
    {
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
    }

    public class EmailInfo
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public List<string> Attachments { get; set; } = new List<string>();
        public List<string> ToRecipients { get; set; } = new List<string>();
        public List<string> CcRecipients { get; set; } = new List<string>();
        public List<string> BccRecipients { get; set; } = new List<string>();
    }

    /// <summary>The e-mail generated for a contact, or for one of its associated contacts (TargetContactId, 0 for none).</summary>
    public class ContactAssociationEmailInfo
    {
        public int OriginalContactId { get; set; }
        public int TargetContactId { get; set; }
        public EmailInfo ContactEmailInfo { get; set; }
    }

    public class EmailMailMergeInfo
    {
        public string Identifier { get; set; }
        public ClientEmailInfo ClientEmailInfo { get; set; }
        public string DocumentSavePath { get; set; }
        public EmailInfo EmailInfo { get; set; }
        public string EmailSavePath { get; set; }
        public string FileName { get; set; }
        public string FileNamePrefix { get; set; }
        public string PdfFileName { get; set; }
        public string WordDocTempSavePath { get; set; }
    }
}

namespace MYOB.AF.DataObjects.AutoUpdate
{
    public class ServerSetting
    {
        /// <summary>Folder the launcher's install files are published to.</summary>
        public string InstallFileLocation { get; set; }
    }
}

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
    /// <summary>One row of a client/supplier/contact search (columns as the find screen reads them).</summary>
    public class ClientFindInfo
    {
        public int ID { get; set; }
        public int? ClientID { get; set; }
        public int ContactId { get; set; }
        public string DirectoryPath { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string ParentName { get; set; }
        public string Partner { get; set; }
        public string CompanyName { get; set; }
        public string OfficeName { get; set; }
        public string DepartmentName { get; set; }
        public string Business { get; set; }
        public string BusinessFax { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string MailingName { get; set; }
        public DateTime? Closed { get; set; }
        public string CopyName { get; set; }
        public string ClientManager { get; set; }
        public string FamilyGroupDesc { get; set; }
        public string TFN { get; set; }
        public string IRD { get; set; }
        public string ABN { get; set; }
        public DateTime? DOB { get; set; }
        public string ACN { get; set; }
        public int? BALMTH { get; set; }
        public string ContactTypes { get; set; }
        public string InvoiceEmail { get; set; }
        public string TaxClientText { get; set; }
        public bool? AMLComplete { get; set; }
        public DateTime? AML_CDD_Date { get; set; }
        public string AMLStatus { get; set; }
        public string NZBN { get; set; }
        public string TaxEmail { get; set; }
        public int ClientSupplierType { get; set; }
    }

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

namespace MYOB.AF.DataObjects.Employee
{
    public class EmployeeDetail
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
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

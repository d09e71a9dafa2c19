// Stand-in for the AF data object of the client/contact/supplier find (one property per column of the find grid).
using System;

namespace MYOB.AF.DataObjects.Client
{
    public class ClientFindInfo
    {
        public int ID { get; set; }
        /// <summary>For a client or supplier row, its contact id; for a contact row, its client id (null for a plain contact).</summary>
        public int? ClientID { get; set; }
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
        public string DOB { get; set; }
        public string ACN { get; set; }
        public string BALMTH { get; set; }
        public string ContactTypes { get; set; }
        public string InvoiceEmail { get; set; }
        public string TaxClientText { get; set; }
        public bool? AMLComplete { get; set; }
        public DateTime? AML_CDD_Date { get; set; }
        public string AMLStatus { get; set; }
        public string NZBN { get; set; }
        public string TaxEmail { get; set; }
        public int ClientSupplierType { get; set; }

        // Used when saving a contact's document directory.
        public int ContactId { get; set; }
        public string DirectoryPath { get; set; }
    }
}

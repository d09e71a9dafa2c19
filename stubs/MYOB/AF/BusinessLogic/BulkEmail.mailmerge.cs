// Stand-in for MYOB AF bulk e-mail look-ups on the Central data: a contact's e-mail address (PhoneNumbers of an e-mail
// type) and the practice company it is mailed from (its client's CompanyId, else the first company).
using System.Collections.Generic;
using System.Linq;
using MYOB.AF.Core.DataObjects.OutlookEmailSystem;
using MYOB.Central.WS;

namespace MYOB.AF.BusinessLogic.BulkEmail
{
    /// <summary>Contacts' e-mail addresses and companies, read from the stored rows.</summary>
    internal static class ContactEmailDirectory
    {
        /// <summary>The contact's address of the given e-mail type; without a type, the primary e-mail type's address
        /// first, then any other e-mail address. "" when the contact has none.</summary>
        public static string EmailAddress(int contactId, int? phoneNumTypeId)
        {
            var emailTypes = Db.Where("PhoneNumTypes", t => t["IsEmail"] is bool e && e)
                .OrderByDescending(t => Db.Int(t["PrimaryEmail"]))
                .Select(t => Db.Int(t["PhoneNumTypeId"]))
                .Where(t => phoneNumTypeId == null || t == phoneNumTypeId.Value)
                .ToList();
            var numbers = Db.Where("PhoneNumbers", p => Db.Int(p["ContactId"]) == contactId && Db.Str(p["PhoneNumber"]).Trim().Length > 0).ToList();
            return emailTypes.Select(t => numbers.FirstOrDefault(p => Db.Int(p["PhoneNumTypeId"]) == t))
                .Where(p => p != null).Select(p => Db.Str(p["PhoneNumber"]).Trim()).FirstOrDefault() ?? string.Empty;
        }

        public static string ContactName(int contactId) => Db.ContactName(contactId);

        /// <summary>The company id of the contact's client (or employee record), else the practice's first company; 0 when
        /// there is no company at all.</summary>
        public static int CompanyId(int contactId)
        {
            var owner = Db.ClientOfContact(contactId) ?? Db.Where("Employees", e => Db.Int(e["ContactId"]) == contactId).FirstOrDefault();
            if (owner != null && Db.Int(owner["CompanyId"]) != 0)
                return Db.Int(owner["CompanyId"]);
            return Db.Where("Companies", c => true).Select(c => Db.Int(c["CompanyId"])).DefaultIfEmpty(0).Min();
        }

        /// <summary>The company's name, or null when no such company is stored.</summary>
        public static string CompanyName(int companyId)
        {
            var row = Db.Get("Companies", companyId);
            return row == null ? null : Db.Str(row["CompanyName"]);
        }
    }

    public partial class BulkEmailService
    {
        /// <summary>The company each contact is e-mailed from (see ContactEmailDirectory.CompanyId).</summary>
        public List<EmailContactCompanyInfo> GetContactCompanyInfo(List<int> contactIds)
        {
            return (contactIds ?? new List<int>()).Distinct().Select(id =>
            {
                int companyId = ContactEmailDirectory.CompanyId(id);
                return new EmailContactCompanyInfo { ContactId = id, CompanyId = companyId, CompanyName = ContactEmailDirectory.CompanyName(companyId) ?? string.Empty };
            }).ToList();
        }
    }
}

namespace MYOB.AF.BusinessLogic.Helpers
{
    using MYOB.AF.BusinessLogic.BulkEmail;

    public static class EmailHelper
    {
        /// <summary>The companies the contacts would be e-mailed from that can't send: a company id with no stored company
        /// (or no name), shown as "Company n".</summary>
        public static List<string> ReturnInvalidCompanyNames(List<int> contactIds)
        {
            return (contactIds ?? new List<int>()).Select(ContactEmailDirectory.CompanyId).Distinct()
                .Where(id => string.IsNullOrWhiteSpace(ContactEmailDirectory.CompanyName(id)))
                .Select(id => "Company " + id)
                .ToList();
        }
    }
}

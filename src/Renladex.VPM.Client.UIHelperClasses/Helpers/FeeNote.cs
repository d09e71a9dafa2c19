using System.Collections.Generic;
using System.IO;
using System.Linq;
using MYOB.AF.Core.DataObjects;
using MYOB.AF.Core.DataObjects.BulkEmail;
using MYOB.AF.UI.Client;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>Fee notes (bills) to e-mail to clients.</summary>
    public class FeeNote
    {
        /// <summary>
        /// The bills ready to e-mail: one per bill that names a contact, with the bill file's full path and, where the bill
        /// has no address, the contact's client e-mail address.
        /// </summary>
        public List<ContactBillInfo> ReturnContactIdsAndFilePaths(List<ContactBillInfo> contactBills)
        {
            var bills = (contactBills ?? new List<ContactBillInfo>()).Where(b => b != null && b.ContactId > 0).ToList();
            var addresses = new InvalidEmailAddressModel(bills.Select(b => b.ContactId).Distinct().ToList(), EmailTypes.ToClient, null)
                .ClientEmailAddressList.ToDictionary(c => c.ContactId, c => c.ClientEmailAddress);
            return bills.Select(b => new ContactBillInfo
            {
                ContactId = b.ContactId,
                EmailAddress = string.IsNullOrWhiteSpace(b.EmailAddress) ? addresses[b.ContactId] : b.EmailAddress.Trim(),
                FilePath = string.IsNullOrEmpty(b.FilePath) ? b.FilePath : Path.GetFullPath(b.FilePath)
            }).ToList();
        }
    }
}

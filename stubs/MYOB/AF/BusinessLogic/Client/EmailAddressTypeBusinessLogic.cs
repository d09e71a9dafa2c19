// Stand-in for the AF e-mail address type data service: the phone-number types that hold e-mail addresses.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MYOB.Central.WS;

namespace MYOB.AF.BusinessLogic.Client
{
    public class EmailAddressTypeBusinessLogic
    {
        public EmailAddressTypeBusinessLogic(string connectionString) { }

        /// <summary>The e-mail kinds, the primary e-mail first.</summary>
        public List<EmailAddressType> GetEmailAddressTypes() =>
            DataStore.Table("PhoneNumTypes").Rows.Cast<DataRow>()
                .Where(r => r["IsEmail"] is bool e && e)
                .OrderByDescending(r => (int)r["PrimaryEmail"])
                .Select(r => new EmailAddressType { PhoneNumTypeId = (int)r["PhoneNumTypeId"], Description = r["PhoneNumDesc"] as string })
                .ToList();
    }

    public class EmailAddressType
    {
        public int PhoneNumTypeId { get; set; }
        public string Description { get; set; }
    }
}

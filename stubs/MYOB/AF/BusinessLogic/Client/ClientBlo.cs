// Stand-in for the AF client data service: one-page (AO mode) creation of a client or contact, document directories and
// e-mail templates, on the Central data.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using MYOB.AF.Core.DataObjects.BulkEmail;
using MYOB.AF.DataObjects.Client;
using MYOB.Central.WS;
using WS = MYOB.Central.WS.WebServices;

namespace MYOB.AF.BusinessLogic.Client
{
    public static class ClientBlo
    {
        /// <summary>Stores the &lt;NewEntity&gt; (main, further and extra-field parts): entryMode 0 a client with its contact,
        /// 1 a contact only. Returns the new contact id.</summary>
        public static int CreateClientInAoMode(string xml, short entryMode)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            if (entryMode == 1) return WS.Core.CreateContact(doc.DocumentElement, WS.Core.MainDetails(doc.DocumentElement));
            return WS.Core.CreateClient(doc.DocumentElement, 1).ContactId;
        }

        /// <summary>Records the document folder of a contact.</summary>
        public static void UpdateDocumentDirectories(ClientFindInfo clientInfo)
        {
            var contact = DataStore.Table("Contacts").Rows.Find(clientInfo.ContactId)
                          ?? throw new ArgumentException("Contact " + clientInfo.ContactId + " does not exist.");
            contact["DirectoryPath"] = clientInfo.DirectoryPath;
            DataStore.Save();
        }

        public static List<EmailTemplateInfo> GetEmailTemplates() =>
            DataStore.Table("EmailTemplates").Rows.Cast<DataRow>().OrderBy(r => r["Name"] as string).Select(ToInfo).ToList();

        /// <summary>The template with that id, or null.</summary>
        public static EmailTemplateInfo GetEmailTemplateById(int id)
        {
            var row = DataStore.Table("EmailTemplates").Rows.Find(id);
            return row == null ? null : ToInfo(row);
        }

        public static void DeleteEmailTemplate(int id)
        {
            var row = DataStore.Table("EmailTemplates").Rows.Find(id);
            if (row == null) return;
            row.Delete();
            row.Table.AcceptChanges();
            DataStore.Save();
        }

        private static EmailTemplateInfo ToInfo(DataRow r) => new EmailTemplateInfo
        {
            Id = (int)r["Id"], Name = r["Name"] as string, Subject = r["Subject"] as string, SubjectRtf = r["SubjectRtf"] as string,
            Body = r["Body"] as string,
        };
    }
}

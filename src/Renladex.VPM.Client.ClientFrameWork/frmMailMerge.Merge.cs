using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using MYOB.AF.BusinessLogic.BulkEmail;
using MYOB.AF.Core.DataObjects.OutlookEmailSystem;
using MYOB.AF.DataObjects.Client;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
    public partial class frmMailMerge
    {
        /// <summary>
        /// The merge request for the server: the people to merge and the precedence chosen on the address and
        /// relationship pages, as &lt;MailMerge FindType="Contacts"&gt;&lt;Contact ID=".."/&gt;...&lt;AddressType ID=".." Precedence="n"/&gt;...
        /// &lt;Relationship ID=".." Inverse="0|1" Precedence="n"/&gt;...&lt;/MailMerge&gt;. Without contactIds the ids handed to the
        /// wizard (MergeArray) are sent: contact ids, whichever way the wizard was opened (the finds hand in their grids'
        /// contact ids, and the e-mail pages read them so too).
        /// </summary>
        private string ReturnContactsAndPrecedenceInfoXml(List<int> contactIds)
        {
            IEnumerable<int> ids = contactIds ?? (MergeArray ?? new System.Collections.ArrayList()).Cast<object>().Select(Convert.ToInt32);

            var root = new XElement("MailMerge", new XAttribute("FindType", "Contacts"));
            foreach (int id in ids.Distinct())
            {
                root.Add(new XElement("Contact", new XAttribute("ID", id)));
            }

            int precedence = 0;
            foreach (List.MyListItem item in lstAddress2.Items)
            {
                root.Add(new XElement("AddressType", new XAttribute("ID", item.Value), new XAttribute("Precedence", ++precedence)));
            }

            precedence = 0;
            foreach (List.MyListItem item in lstRel2.Items)
            {
                int inverse = item.Tag == null ? 0 : Convert.ToInt32(item.Tag);
                root.Add(new XElement("Relationship", new XAttribute("ID", item.Value), new XAttribute("Inverse", inverse),
                                      new XAttribute("Precedence", ++precedence)));
            }

            return root.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Sends each merged e-mail from the company's chosen mailbox and saves it in the client's documents; each one sent
        /// is recorded in the history (with its attachments). When one can't be sent the user chooses to go on or stop.
        /// Shows the result and returns the number sent.
        /// </summary>
        private int BulkSendAndSaveEmail(List<EmailMailMergeInfo> emailMailMergeInfoList, BulkEmailService bulkMailService,
                                         DocumentCreation documentCreation, FileHelper fileHelper)
        {
            int sent = 0;
            bulkMailService.SendEmailProgressUpdated += SendEmailProgressUpdated;
            bulkMailService.ConfirmSendEmailIssueUserAction += ConfirmSendEmailIssueUserAction;
            try
            {
                bulkMailService.SetSelectedSenderEmailaccounts(_sendFromEmailAccountList);
                foreach (EmailMailMergeInfo info in emailMailMergeInfoList)
                {
                    var response = bulkMailService.SendAndSaveEmail(info.EmailInfo, info.ClientEmailInfo.CompanyId, info.EmailSavePath);
                    if (response.WasSuccessful)
                    {
                        sent++;
                        OnEmailingSuccessed(info.ClientEmailInfo, info.FileName, info.DocumentSavePath, info.FileNamePrefix,
                                            info.EmailSavePath, documentCreation, info.PdfFileName);
                        continue;
                    }

                    var confirm = new ConfirmUserEventArgs { Message = response.Message, ConfirmationResult = ConfirmationResult.Continue };
                    ConfirmSendEmailIssueUserAction(bulkMailService, confirm);
                    if (confirm.ConfirmationResult != ConfirmationResult.Continue)
                    {
                        break;
                    }
                }
            }
            finally
            {
                bulkMailService.SendEmailProgressUpdated -= SendEmailProgressUpdated;
                bulkMailService.ConfirmSendEmailIssueUserAction -= ConfirmSendEmailIssueUserAction;
            }

            MYOB.CSS.CssContext.Instance.Host.ShowBulkEmailResultMessageAndAction(this, Text, emailMailMergeInfoList.Count, sent);
            return sent;
        }
    }
}

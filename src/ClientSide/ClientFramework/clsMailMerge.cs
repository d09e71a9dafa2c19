using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Renladex.VPM.Client.UIHelperClasses;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;

using ComponentFactory.Krypton.Toolkit;

using Janus.Windows.GridEX;

using MYOB.AF.BusinessLogic;
using MYOB.AF.BusinessLogic.BulkEmail;
using MYOB.AF.BusinessLogic.Helpers;
using MYOB.AF.Core.CommonControls;
using MYOB.AF.Core.DataObjects;
using MYOB.AF.DataObjects.Client;
using MYOB.Central.Common;
using MYOB.Central.Common.AppServices;
using MYOB.Central.Common.Enums;
using MYOB.Central.WS;
using MYOB.Central.WS.WebServices;


namespace Renladex.VPM.Client.ClientFrameWork
{
    public partial class frmMailMerge : Form, MYOB.CSSInterface.ICSSDisplayModalForm
    {

        private void DoEmailMerge()
        {
            this.Cursor = Cursors.WaitCursor;
            DocumentCreation documentCreation = new DocumentCreation();
            BulkEmailService bulkMailService = new BulkEmailService();
            int numberOfEmailQueuedForSendingAndSaving = 0;
            object wordApp = null;
            try
            {
                var mergeFieldData = new DataSet();
                var mergeData = new DataSet();
                var contactIds = _validClientEmailInfoList.Select(n => n.ContactId).ToList();
                if (contactIds.Count <= 0)
                {
                    return;
                }
                PrepareModifiedSubject();
                var contactsAndPrecedenceInfoXml = ReturnContactsAndPrecedenceInfoXml(contactIds);
                var contactAssociations =
                    (List<ContactAssociationEmailInfo>)(bulkMailService.GenerateAndReturnBulkEmail(contactIds,
                        LocalSettings.EmployeeID, _selectedEmailTemplateDetails, contactsAndPrecedenceInfoXml));
                string modifiedWordDoc = string.Empty;
                if (chkAttachWordDocument.Checked && grdTemplate.GetValue(0) != null)
                {
                    _templateFile = Path.Combine(_templatePath, grdTemplate.GetValue(0).ToString());
                    wordApp = Interaction.CreateObject("Word.Application");
                }

                mergeFieldData = ReturnMergeFieldsData(contactsAndPrecedenceInfoXml);

                var mergeFieldTable = mergeFieldData.Tables[2];
       
                //refer to bug #32775 - it is posibble to have the same client's person set for more than one email alias - duplicate email as result
                mergeData = ReturnMultiMergeFieldData(mergeFieldData);
                var fileHelper = new FileHelper();
                var contactIdList = new List<int>();                
                var emailMailMergeInfoList = new List<EmailMailMergeInfo>();
                foreach (DataRow dataRow in mergeFieldTable.Rows)
                {
                    string fileName = string.Empty;
                    string pdfFileName = string.Empty;
                    var contactId = Conversions.ToInteger(dataRow["ContactId"]);
                    if (contactIdList.Contains(contactId))
                    {
                        continue;
                    }
                    contactIdList.Add(contactId);
                    var filteredMergeFieldCollection = mergeFieldTable.Select(string.Format("ContactId = {0}", contactId));
                    foreach (DataRow row in filteredMergeFieldCollection)
                    {
                        mergeData.Tables[2].ImportRow(row);
                    }
                    
                    var clientEmailInfo = _validClientEmailInfoList.FirstOrDefault(client => client.ContactId == contactId);

                    List<string> emailAddressTypes = new List<string>();

                    EmailInfo emailInfo = PrepareEmailInfo(dataRow, clientEmailInfo, contactAssociations, mergeData, ref emailAddressTypes, ref wordApp, ref fileName, ref pdfFileName);
                    if (emailInfo != null)
                    {
                        var clientDocPath = GetClientDocumentsPath(dataRow);
                        var filePrefix = fileHelper.GetFilePrefix(clientDocPath, frmMailMerge.MailMergePrefix);
                        var filePath = Path.Combine(clientDocPath, filePrefix + fileName + frmMailMerge.MessageExtension);

                        var emailMailMergeInfo = new EmailMailMergeInfo
                        {
                            Identifier = Guid.NewGuid().ToString(),
                            ClientEmailInfo = clientEmailInfo,
                            DocumentSavePath = clientDocPath,
                            EmailInfo = emailInfo,
                            EmailSavePath = filePath,
                            FileName = fileName,
                            FileNamePrefix = filePrefix,
                            PdfFileName = pdfFileName,
                            WordDocTempSavePath = modifiedWordDoc
                        };
                        emailMailMergeInfoList.Add(emailMailMergeInfo);
                    }

                    mergeData.Tables[2].Rows.Clear();
                }

                if (emailMailMergeInfoList.Count > 0)
                {
                    numberOfEmailQueuedForSendingAndSaving = BulkSendAndSaveEmail(emailMailMergeInfoList, bulkMailService, documentCreation, fileHelper);
                }                
            }
            catch (Exception ex)
            {
                //Exception Handling
                MessageService.ShowError(string.Format(LocalSettings.VPMRSErrors.GetString("frmMailMerge.IncompleteMailMergeProcess.Message.Text"), numberOfEmailQueuedForSendingAndSaving, _validClientEmailInfoList.Count, ex.Message));
            }
            finally
            {
                DeleteTempDirectory();
                bulkMailService.CleanUp();
                if (wordApp != null && Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(wordApp, null, "Documents", new object[0], null, null, null), null, "Count", new object[0], null, null, null), 0, false))
                {
                    NewLateBinding.LateSetComplex(NewLateBinding.LateGet(wordApp, null, "NormalTemplate", new object[0], null, null, null), null, "Saved", new object[]
                        {
                            true
                        }, null, null, false, true);
                    NewLateBinding.LateCall(wordApp, null, "Quit", new object[0], null, null, null, true);
                    documentCreation.NullAllReferences(ref wordApp);
                    documentCreation = null;
                }
            }
        }

        private string SaveMergedWordToTempPath(DataSet multiMergeFieldData, DataRow dataRow, string fileName, ref object wordApp, int contactId)
        {
            DocumentCreation documentCreation = new DocumentCreation();
            BulkEmailService bulkMailService = new BulkEmailService();

            var modifiedWordDoc = bulkMailService.GetTempBulkEmailDataLocation();
            modifiedWordDoc = Path.Combine(modifiedWordDoc, contactId.ToString());
            modifiedWordDoc = Path.Combine(modifiedWordDoc, fileName);
          
            documentCreation.MergeAndSaveDocumentToTempPath(multiMergeFieldData.Copy(), _templateFile, modifiedWordDoc, ref wordApp);
            multiMergeFieldData.Tables[2].Rows.Clear();
            return modifiedWordDoc;
        }

        private DataSet ReturnMergeFieldsData(string contactsAndPrecedenceInfoXml)
        {
            var mergeField = new MergeField();
            Application.DoEvents(); //FOR slow computers           


            DataSet mergeFieldData = MYOB.Central.WS.WebServices.List.ReturnMailMergeData(LocalSettings.ConnectionStringKey, contactsAndPrecedenceInfoXml, LocalSettings.EmployeeID);
            DataSet postProcessedsMergeFields = mergeField.PostProcessMergeData(mergeFieldData);
            
            
            Application.DoEvents(); //FOR slow computers

            var documentCreator = new DocumentCreation();
            

            if (!string.IsNullOrEmpty(_templateFile))
            {
                DataSet dsExtraFields = documentCreator.GetDocumentExtraFields(_templateFile);
                if (dsExtraFields.Tables["ExtraFields"].Rows.Count > 0 | dsExtraFields.Tables["ResponsibilityType"].Rows.Count > 0)
                {
                    if (ExtraGroupId == 0)
                    {
                        ExtraGroupId = ExtraFieldGroupEnum.Contacts;
                    }

                    documentCreator.MergeExtraFields(dsExtraFields, postProcessedsMergeFields.Tables[2], ExtraGroupId, mFindType, false, false, false);

                }
            }
            documentCreator.MergeExtraFieldsIntoDocument = false;


            if (mReportData != null)
            {
                postProcessedsMergeFields = MergeReportData(postProcessedsMergeFields);
            }

            return postProcessedsMergeFields;
        }

        private string ReturnContactsAndPrecedenceInfoXml()
        {
            return ReturnContactsAndPrecedenceInfoXml(null);
        }

        private DataSet ReturnMultiMergeFieldData(DataSet mergeFieldData)
        {
            var wordMailMergeSource = new DataSet();

            var temp = new DataTable();

            foreach (DataColumn dataColumn in mergeFieldData.Tables[2].Columns)
            {
                temp.Columns.Add(dataColumn.ColumnName, dataColumn.DataType);
            }

            wordMailMergeSource.Tables.Add("Temp1");
            wordMailMergeSource.Tables.Add("Temp2");
            wordMailMergeSource.Tables.Add(temp);

            return wordMailMergeSource;
        }

        private string GetClientDocumentsPath(DataRow dataRow)
        {
            DocumentCreation documentCreation = new DocumentCreation();
            string templateName;
            if (optEmail.Checked)
            {
                templateName = _selectedEmailTemplateDetails.Name + MessageExtension;
            }
            else
            {
                templateName = Path.GetFileName(_templateFile);
            }
            DocumentCreation argDocumentCreation = documentCreation;
            argDocumentCreation.AssignmentCode = "";
            argDocumentCreation.AssignmentDepartment = "";
            argDocumentCreation.AssignmentDescription = "";
            argDocumentCreation.AssignmentName = "";
            argDocumentCreation.AssignmentOffice = "";
            argDocumentCreation.TemplateName = templateName;
            argDocumentCreation.CreatedByUserName = LocalSettings.UserName;
            argDocumentCreation.ClientCode = RuntimeHelpers.GetObjectValue(UIHelperClass.NZ(dataRow["ClientCode"], ""));
            argDocumentCreation.ClientOffice = RuntimeHelpers.GetObjectValue(UIHelperClass.NZ(dataRow["OfficeName"], ""));
            argDocumentCreation.ClientDepartment = RuntimeHelpers.GetObjectValue(UIHelperClass.NZ(dataRow["DepartmentName"], ""));
            argDocumentCreation.ClientFirstName = Conversions.ToString(UIHelperClass.NZ(dataRow["FName"], ""));
            argDocumentCreation.ClientLastName = RuntimeHelpers.GetObjectValue(UIHelperClass.NZ(dataRow["LName"], ""));
            argDocumentCreation.ContactFullName = Conversions.ToString(UIHelperClass.NZ(dataRow["Subject"], ""));
            argDocumentCreation.ContactName = UIHelperClass.NZ(dataRow["FName"], "").ToString() + UIHelperClass.NZ(dataRow["LName"], "").ToString();
            argDocumentCreation.PartnerUserName = RuntimeHelpers.GetObjectValue(UIHelperClass.NZ(dataRow["PartnerUsername"], ""));

            string clientDocPath = documentCreation.GetDocumentSavePath(Conversions.ToInteger(dataRow["ContactId"]), Conversions.ToInteger(UIHelperClass.NZ(dataRow["ClientId"], 0)));
            
            
            return clientDocPath;
        }

        private void DeleteTempDirectory()
        {
            var bulkMailService = new BulkEmailService();
            bulkMailService.DeleteTempBulkEmailDataLocation();
        }

        private void PrepareModifiedSubject()
        {
            if (!(txtEmailSubject.Text.Equals(_selectedEmailTemplateDetails.Subject)))
            {
                RichTextBox richTextBox = new RichTextBox();
                richTextBox.Rtf = _selectedEmailTemplateDetails.SubjectRtf;
                richTextBox.Text = txtHistoryDesc.Text;
                _selectedEmailTemplateDetails.Subject = txtHistoryDesc.Text;
                _selectedEmailTemplateDetails.SubjectRtf = richTextBox.Rtf;
            }
        }

        private void frmMailMerge_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.F1))
            {
                string controlName = sender.GetType().FullName + "." + ctrlWizard.TabControl.SelectedTab.Name;
                MYOB.CSS.CssContext.Instance.Host.ShowHelp(controlName);
            }
        }

        public void DisplayProgressForm()
        {
            var callback = new SendOrPostCallback(state => ShowProgressForm());
            _uiContext.Send(callback, null);
            Application.DoEvents();
        }

        #region ICSSProgress Members

        public void ShowProgressForm()
        {
            _progressForm.Show(LocalSettings.VPMRSForms.GetString("frmMailMerge.ProgressBar.Message") + "                             ... ", this);
        }

        public void HideProgressForm()
        {
            _progressForm.Hide();
        }

        public void SetProgressFormMessage(string message)
        {
            Application.DoEvents();
            _progressForm.StatusLine = message;
            Application.DoEvents();
        }

        #endregion

        private void ctrlWizard_Load(object sender, EventArgs e)
        {
            LoadSendEmailsToCombo();
            this.selectEmailAccountControl.LaunchShareMailBoxhHelp += LaunchShareMailBoxhHelp;
        }

        private void LaunchShareMailBoxhHelp(object sender, MYOB.AF.Core.DataObjects.Util.LaunchHelpEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.HelpId))
            {
                MYOB.CSS.CssContext.Instance.Host.ShowHelpWindowForTag(e.HelpId);
            }
        }
        
        private void SendEmailProgressUpdated(object sender, MYOB.AF.Core.DataObjects.OutlookEmailSystem.OutlookSendEmailProgressEventArgs e)
        {
            SetProgressFormMessage(e.StatusMessage);
        }

        private void ConfirmSendEmailIssueUserAction(object sender, MYOB.AF.Core.DataObjects.OutlookEmailSystem.ConfirmUserEventArgs e)
        {
            e.ConfirmationResult = MYOB.AF.Core.UI.Forms.SendEmailIssueMessageForm.ShowForm(this, LocalSettings.VPMRSErrors.GetString("frmMailMerge.Error.Caption"));
        }

        private enum EnumWizardPage : int
        {
            PageZero = 0,
            PageOne = 1,
            PageTwo = 2,
            PageThree = 3,
            PageFour = 4,
            PageFive = 5,
            PageSix = 6
        }

        private delegate bool LoadTemplateDelegate();

    }
}

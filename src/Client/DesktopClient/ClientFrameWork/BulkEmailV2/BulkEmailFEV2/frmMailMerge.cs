using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Menus;
using Janus.Windows.GridEX;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MYOB.AF.BusinessLogic;
using MYOB.AF.BusinessLogic.BulkEmail;
using MYOB.AF.BusinessLogic.Client;
using MYOB.AF.BusinessLogic.Helpers;
using MYOB.AF.Core.DataObjects.BulkEmail;
using MYOB.AF.Core.UI.Helpers;
using MYOB.AF.DataObjects.Client;
using MYOB.CSSInterface;
using MYOB.Central.Common;
using MYOB.Central.Common.AppServices;
using MYOB.Central.Common.Enums;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
    public partial class frmMailMerge : Form, ICSSDisplayModalForm
    {
        #region Templates

        private void grdTemplate_MouseUp(object sender, MouseEventArgs e)
        {
            MenuCommand menuEdit;
            MenuCommand menuPreview;
            Point position;

            if (e.Button == MouseButtons.Right)
            {
                position = grdTemplate.PointToClient(MousePosition);

                //Check if the mouse is over a record in the listview
                if (grdTemplate.RowPositionFromPoint(position.X, position.Y) >= 0 && grdTemplate.ColumnFromPoint(position.X, position.Y) != null)
                {
                    //Create the actual popup menu
                    var popupMenu = new PopupMenu();

                    //Show the options for file types that can be opened
                    menuEdit = new MenuCommand("Edit Template");
                    menuPreview = new MenuCommand("Preview Template");
                    popupMenu.MenuCommands.AddRange(new[] { menuEdit, menuPreview });

                    MenuCommand selectedPopupMenuItem = popupMenu.TrackPopup(grdTemplate.PointToScreen(new Point(e.X, e.Y)));
                    if (selectedPopupMenuItem == menuPreview)
                    {
                        var templatePath = grdTemplate.GetValue("TemplatePath").ToString();
                        try
                        {
                            Process.Start(templatePath);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("The document link could not be opened.", "Attachment", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else if (selectedPopupMenuItem == menuEdit)
                    {
                        OpenEditTemplateInWord();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the selected template in Word with its merge fields as data source.
        /// </summary>
        private void OpenEditTemplateInWord()
        {
            var templatePath = grdTemplate.GetValue("TemplatePath").ToString();

            int extraGroupId = 0;
            int reportId = 0;

            int homeKeyUnit = 6;
            int viewType = 3;
            int windowState = 1;

            DataSet dsTemplateMergeFields = null;

            var firstDataSet = WebServices.Core.RetrieveDocumentMergeFields(LocalSettings.ConnectionStringKey, extraGroupId, reportId, dsTemplateMergeFields);

            var mergeFieldTable = firstDataSet.Tables[0];
            var mergeFieldString = ConvertToTemplateMergeFieldsStringBuilder(ref mergeFieldTable);

            var mergeFieldsText = mergeFieldString.ToString() + "\r\n" + mergeFieldString.ToString();
            var mergeFieldsPath = Path.Combine(Path.GetTempPath(), "MergeFields.txt");

            try
            {
                File.Delete(mergeFieldsPath);
            }
            catch (Exception)
            {
                mergeFieldsPath = Path.GetTempFileName();
            }

            using (var writer = new StreamWriter(mergeFieldsPath))
            {
                writer.Write(mergeFieldsText);
                writer.Flush();
            }

            try
            {
                object wordApp = null;

                try
                {
                    wordApp = Interaction.GetObject(null, "Word.Application");
                }
                catch (Exception)
                {
                    //nothing to do
                }

                if (wordApp == null)
                {
                    wordApp = Interaction.CreateObject("Word.Application", "");
                    if (wordApp == null)
                    {
                        Interaction.MsgBox("Please ensure Microsoft Word is installed and working.", MsgBoxStyle.Information, "Generate Document");
                        return;
                    }
                }

                object documents = NewLateBinding.LateGet(wordApp, null, "Documents", new object[0], null, null, null);
                object document = NewLateBinding.LateGet(documents, null, "Open", new object[] { templatePath }, null, null, null);

                object mailMerge = NewLateBinding.LateGet(document, null, "Mailmerge", new object[0], null, null, null);
                NewLateBinding.LateCall(mailMerge, null, "OpenDataSource", new object[] { mergeFieldsPath }, null, null, null, true);

                NewLateBinding.LateSet(wordApp, null, "Visible", new object[] { true }, null, null);

                object activeView = NewLateBinding.LateGet(NewLateBinding.LateGet(wordApp, null, "ActiveWindow", new object[0], null, null, null), null, "View", new object[0], null, null, null);
                NewLateBinding.LateSetComplex(activeView, null, "ShowFieldCodes", new object[] { false }, null, null, false, true);

                object selection = NewLateBinding.LateGet(wordApp, null, "Selection", new object[0], null, null, null);
                NewLateBinding.LateCall(selection, null, "HomeKey", new object[] { homeKeyUnit }, null, null, null, true);

                NewLateBinding.LateSet(wordApp, null, "WindowState", new object[] { windowState }, null, null);

                object documentsView = NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(wordApp, null, "Documents", new object[0], null, null, null), null, "Application", new object[0], null, null, null), null, "ActiveWindow", new object[0], null, null, null), null, "View", new object[0], null, null, null);
                NewLateBinding.LateSetComplex(documentsView, null, "Type", new object[] { viewType }, null, null, false, true);

                NewLateBinding.LateCall(wordApp, null, "Activate", new object[0], null, null, null, true);
            }
            catch (Exception)
            {
                MessageBox.Show("The template could not be opened.", "Attachment", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void grdTemplate_FormattingRow(object sender, RowLoadEventArgs e)
        {
        }

        /// <summary>
        /// Generates the new template.
        /// </summary>
        /// <param name="extraGroupId">The extra group id.</param>
        /// <param name="reportId">The report id.</param>
        /// <param name="reportData">The report data.</param>
        /// <returns></returns>
        public bool GenerateNewTemplate(int extraGroupId, int reportId, DataTable reportData)
        {
            DataSet templateMergeFields = null;
            if (reportData != null)
            {
                templateMergeFields = new DataSet();
                templateMergeFields.Tables.Add(reportData.Clone());
            }

            var mergeFieldDataset = WebServices.Core.RetrieveDocumentMergeFields(LocalSettings.ConnectionStringKey, extraGroupId, reportId, templateMergeFields);
            var documentCreation = new DocumentCreation();

            var mergeFieldTable = mergeFieldDataset.Tables[0];
            documentCreation.ShowNewTemplateInWord(ConvertToTemplateMergeFieldsStringBuilder(ref mergeFieldTable));
            return true;
        }

        /// <summary>
        /// Build the merge field to be displayed in the template dialog
        /// in the form of a StringBuilder object
        /// </summary>
        /// <param name="mergeFieldTable"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private StringBuilder ConvertToTemplateMergeFieldsStringBuilder(ref DataTable mergeFieldTable)
        {
            bool colFlag = true;

            StringBuilder newTemplate = new StringBuilder();

            foreach (DataColumn col in mergeFieldTable.Columns)
            {
                if (colFlag)
                {
                    newTemplate.Append("\"" + col.ColumnName + "\"");
                    colFlag = false;
                }
                else
                {
                    newTemplate.Append(String.Format(",\"{0}\"", col.ColumnName));
                }
            }

            newTemplate.Append(",\"FileName\"");
            return newTemplate;
        }

        /// <summary>
        /// Retrieve the mailmerge data from DB.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="reportData"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public DataSet GetMailMergeData(string context, DataTable reportData, DataSet extraFieldsAndResponsibilities)
        {
            var mergeData = WebServices.List.ReturnMailMergeData(LocalSettings.ConnectionStringKey, context, LocalSettings.EmployeeID);

            var mergeField = new MergeField();
            var dataset1 = mergeField.PostProcessMergeData(mergeData);

            var documentCreation = new DocumentCreation();

            if (extraFieldsAndResponsibilities != null && (extraFieldsAndResponsibilities.Tables[0].Rows.Count > 0 | extraFieldsAndResponsibilities.Tables[1].Rows.Count > 0))
            {
                if (ExtraGroupId == ExtraFieldGroupEnum.ViewAll)
                {
                    ExtraGroupId = ExtraFieldGroupEnum.Organisations;
                }
                
                documentCreation.MergeExtraFields(extraFieldsAndResponsibilities, dataset1.Tables[2], ExtraGroupId, mFindType, allowHTML:false, usePlainMarkupTags:false, useDoubleQuoteInFieldName: false);
            }

            documentCreation.MergeExtraFieldsIntoDocument = false;
          
            if (mReportData != null)
            {
                dataset1 = MergeReportData(dataset1);
            }

            return dataset1;
        }

        #endregion

        #region "Interfaces"

        /// <summary>
        /// Closes Current form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>Used by Menu Control</remarks>
        public void CloseForm(object sender, CSSCancelEventArgs e)
        {
            Close();
        }

        public int CollectionID
        {
            get
            {
                return mCollectionId;
            }
            set
            {
                mCollectionId = value;
            }
        }

        /// <summary>
        /// Return sidebar groups to display (style managed by the control)
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public SideBarGroups Register()
        {
            return new SideBarGroups("Empty");
        }

        /// <summary>
        /// Executes display behaviour for the control, usually ShowDialog()
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public PropertyBag Display()
        {
            ShowDialog();
            return new PropertyBag();
        }

        #endregion

        #region CtrlEvents

        private void btnNewTemplate_Click(object sender, EventArgs e)
        {
            GenerateNewTemplate((int)ExtraGroupId, mReportId, mReportData);
        }

        /// <summary>
        /// make sure all events map against this one.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void optLetterOrLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (optWord.Checked)
            {
                SetUpWizardStep();
            }
        }

        private void optEmailAttachment_CheckedChanged(object sender, EventArgs e)
        {
            if (optEmail.Checked)
            {
                SetUpWizardStep();
            }

            uxSendEmailsToCombo.Enabled = optEmail.Checked;
        }

        private void btnNewEmailTemplate_Click(object sender, EventArgs eventArgs)
        {
            DisplayEditTemplateDialog(0);
        }

        private void grdEmailTemplate_MouseUp(object sender, MouseEventArgs e)
        {
            int templateId = 0;
            if (grdEmailTemplate.RowCount > 0)
            {
                templateId = Conversions.ToInteger(grdEmailTemplate.GetValue(0).ToString());
            }

            //Display the context menu
            if (e.Button == MouseButtons.Right)
            {
                var position = grdEmailTemplate.PointToClient(MousePosition);

                //Check if the mouse is over a record in the listview
                if (grdEmailTemplate.RowPositionFromPoint(position.X, position.Y) >= 0 &&
                    grdEmailTemplate.ColumnFromPoint(position.X, position.Y) != null)
                {
                    var popupMenu = new PopupMenu();
                    var menuEdit = new MenuCommand(LocalSettings.VPMRSForms.GetString("frmMailMerge.PnlTwo.EditTemplate.ContextMenu.Text"));
                    var menuDelete = new MenuCommand(LocalSettings.VPMRSForms.GetString("frmMailMerge.PnlTwo.DeleteTemplate.ContextMenu.Text"));
                    popupMenu.MenuCommands.AddRange(new[] {menuEdit, menuDelete});

                    MenuCommand selectedPopupMenuItem = popupMenu.TrackPopup(grdEmailTemplate.PointToScreen(new Point(e.X, e.Y)));
                    if (selectedPopupMenuItem == menuEdit)
                    {
                        DisplayEditTemplateDialog(templateId);
                    }
                    else if (selectedPopupMenuItem == menuDelete)
                    {
                        bool accepted = MessageService.AskQuestion(this,
                                                                   string.Format(LocalSettings.VPMRSErrors.GetString("frmMailMerge.PnlTwo.DeleteTemplate.Error.Message"), ClientBlo.GetEmailTemplateById(templateId).Name),
                                                                   LocalSettings.VPMRSErrors.GetString("frmMailMerge.Error.Caption"));

                        if (accepted)
                        {
                            ClientBlo.DeleteEmailTemplate(templateId);
                            LoadEmailTemplateList();
                        }
                    }
                }
            }
            else //Display the status indicator marker
            {
                ctrlWizard.NextButton.Enabled = true;
                if (grdEmailTemplate.RowCount > 0)
                {
                    _selectedEmailTemplateDetails = ClientBlo.GetEmailTemplateById(templateId);
                }
            }
        }

        private void grdEmailTemplate_SelectionChanged(object sender, EventArgs e)
        {
            if (grdEmailTemplate.RowCount > 0)
            {
                ctrlWizard.NextButton.Enabled = true;
            }
        }

        private void cmdBrowseFile_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = @"All Files|*.*";
            openFileDialog.Title = @"Select a file";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtFilePath.Text = openFileDialog.FileName;
            }
        }

         private void chkAttachFile_CheckedChanged(object sender, EventArgs e)
        {
            txtFilePath.Enabled = chkAttachFile.Checked;
            if (chkAttachFile.Checked == false)
            {
                txtFilePath.Text = string.Empty;
            }
        }

        private void txtFilePath_OnButtonClick(object sender, EventArgs eventArgs)
        {
            openFileDialog.FileName = txtFilePath.Text;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo fileinfo = new FileInfo(openFileDialog.FileName);
                if (fileinfo.Length > FileSize)
                {
                    txtFilePath.Text = string.Empty;
                    MessageService.ShowMessage(LocalSettings.VPMRSErrors.GetString("frmMailMerge.PnlThree.txtFilePath.Restricted.Error.Message"), LocalSettings.VPMRSErrors.GetString("frmMailMerge.Error.Caption"));

                    return;
                }

                var bulkEmailService = new BulkEmailService();
                string errorMessage = bulkEmailService.ValidateAllowableEmailFileTypes(openFileDialog.FileName);

                if (string.IsNullOrEmpty(errorMessage))
                {
                    txtFilePath.Text = openFileDialog.FileName;
                }
                else
                {
                    MessageService.ShowError(errorMessage, LocalSettings.ProductName);
                    txtFilePath.Text = string.Empty;
                }
            }
        }

        #endregion

        #region Private methods: Load Email Sending Information
        private EmailInfo PrepareEmailInfo(DataRow dataRow, ClientEmailInfo clientEmailInfo, List<ContactAssociationEmailInfo> bulkEmailInfos, DataSet multiMergeFieldData, ref List<string> mailIds, ref object wordApp, ref string fileName, ref string pdfFileName)
        {
            var contactId = Conversions.ToInteger(dataRow["ContactId"]);
            var associatedContactId = Conversions.ToInteger(UIHelperClass.NZ(dataRow["AssociatedContactId"], 0));
            var associatedEmail = Conversions.ToString(UIHelperClass.NZ(dataRow["AssociatedEmail"], string.Empty));

            var contactAssociationEmail = bulkEmailInfos.FirstOrDefault(x => x.OriginalContactId == contactId && x.TargetContactId == associatedContactId);
           
            var emailInfo = contactAssociationEmail.ContactEmailInfo;

            emailInfo.Attachments = new List<string>();

            if (string.IsNullOrEmpty(emailInfo.Subject))
            {
                emailInfo.Subject = LocalSettings.VPMRSErrors.GetString("frmMailMerge.Email.Subject.Unknown");
            }

            fileName = emailInfo.Subject.Trim().Replace(Environment.NewLine, string.Empty); 
            var bulkEmailService = new BulkEmailService();
            fileName = bulkEmailService.CleanAndTruncateFileName(fileName);

            if (associatedEmail.IsValidEmail())
            {
                mailIds.Add(associatedEmail.Trim());
            }
            else
            {
                mailIds.Add(clientEmailInfo.ClientEmailAddress.Trim());
            }

            emailInfo.ToRecipients = mailIds;
            emailInfo.CcRecipients = new List<string>();
            emailInfo.BccRecipients = new List<string>();

            if ((chkAttachWordDocument.Checked))
            {            
                var savePath = SaveMergedWordToTempPath(multiMergeFieldData, dataRow,
                                                        string.Concat(fileName, ".doc"), ref wordApp,clientEmailInfo.ContactId  );

                pdfFileName = WordAttachmentHelper.ConvertToPdf(savePath);
                if (!string.IsNullOrEmpty(pdfFileName))
                {
                    emailInfo.Attachments.Add(pdfFileName);
                }
                else
                {
                    //Log fault and continue processing other contacts
                    Logger.Instance.Error(string.Format("An error occured whilst trying to convert Word document, {0}, into PDF", string.Concat(fileName, ".doc")));
                }
            }
           
            if (chkAttachFile.Checked)
            {
                emailInfo.Attachments.Add(txtFilePath.Text);
            }

            return emailInfo;
        }

        private void OnEmailingSuccessed(ClientEmailInfo clientEmailInfo, string fileName, string documentSavePath, string fileNamePrefix, string emailSavePath, DocumentCreation docCreation, string pdfFileName)
        {
            docCreation.UpdateActivityDocument(clientEmailInfo.ContactId, emailSavePath, fileName);

            if (chkAttachFile.Checked)
            {
                docCreation.AttachFileToClientDocuments(clientEmailInfo.ContactId, txtFilePath.Text, documentSavePath,
                                                        fileName, fileNamePrefix);
            }

            if (chkAttachWordDocument.Checked)
            {
                docCreation.AttachFileToClientDocuments(clientEmailInfo.ContactId, pdfFileName, documentSavePath,
                                                        fileName, fileNamePrefix);
            }
        }

        #endregion
    }
}

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using MYOB.AF.Core.BusinessLogic.Documents;
using MYOB.AF.Core.DataObjects;
using MYOB.AF.Core.DataObjects.Documents;
using MYOB.AF.BusinessLogic.Client;
using MYOB.AF.Core.CommonControls;
using MYOB.AF.Core.UXControls;
using MYOB.AF.DataObjects;
using MYOB.AF.DataObjects.Client;
using Renladex.VPM.Client.UIHelperClasses;
using MYOB.CSS;
using MYOB.CSSInterface;
using System.Threading;
using MYOB.AF.Core.BusinessLogic;
using MYOB.AF.UI.Client;
using System.Linq;
using MYOB.Central.Common.Enums;

namespace Renladex.VPM.Client.ClientFrameWork
{
  public partial class frmMailMerge : Form, ICSSDisplayModalForm
  {
    public ArrayList MergeArray
    {
      get { return mMergeArray; }
      set { mMergeArray = value; }
    }

    public DataTable ReportData
    {
      get { return mReportData; }
      set { mReportData = value; }
    }

    public ExtraFieldGroupEnum ExtraGroupId
    {
      get { return mExtraGroupId; }
      set { mExtraGroupId = value; }
    }

    public int ReportId
    {
      get { return mReportId; }
      set { mReportId = value; }
    }

    public string ReportTitle
    {
      get { return mReportTitle; }
      set { mReportTitle = value; }
    }

    public eFindType FindType
    {
      get { return mFindType; }
      set { mFindType = value; }
    }

    /// <summary>
    /// End Date for the Report
    /// </summary>
    public DateTime? ReportEndDate
    {
      get { return mReportEndDate; }
      set { mReportEndDate = value; }
    }

    /// <summary>
    /// Start Date for the Report
    /// </summary>
    public DateTime? ReportStartDate
    {
      get { return mReportStartDate; }
      set { mReportStartDate = value; }
    }

    private void frmMailMerge_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (_folderWatcher != null)
      {
        _folderWatcher.Created -= FolderChange;
        _folderWatcher.Changed -= FolderChange;
        _folderWatcher.Deleted -= FolderChange;
        _folderWatcher.Renamed -= FolderRename;
      }
    }

    private void frmMailMerge_Load(object sender, EventArgs e)
    {
      Width = 500;
      Height = 350;

      CenterToParent();

      _progressForm = new MYOBProgressForm { Size = new Size(480, 80) };
      var wizardBannerHeader = MYOB.Central.Common.AppServices.ResourceService.GetCustomBitmap("MYOB.Branding", "WizardBannerImage");
      ctrlWizard.HeaderPanel.BackgroundImage = wizardBannerHeader;

      var wizardBannerFooter = MYOB.Central.Common.AppServices.ResourceService.GetCustomBitmap("MYOB.Branding", "WizardBannerLowerBackground");
      ctrlWizard.TrailerPanel.BackgroundImage = wizardBannerFooter;

      ctrlWizard.Title = LocalSettings.VPMRSForms.GetString("frmMailMerge.PnlZero.Title");

      ctrlWizard.WizardPages[0].Control = pnlZero;
      ctrlWizard.WizardPages[1].Control = panOne;
      ctrlWizard.WizardPages[2].Control = panFour;
      ctrlWizard.WizardPages[3].Control = panFive;
      ctrlWizard.WizardPages[4].Control = panSix;

      lblEmailOptionsMessage.Text = LocalSettings.VPMRSForms.GetString("frmMailMerge.PnlZero.lblEmailOptionsMessage.Text");
      optWord.Text = LocalSettings.VPMRSForms.GetString("frmMailMerge.PnlZero.optLetterOrLabel.Text");
      optEmail.Text = LocalSettings.VPMRSForms.GetString("frmMailMerge.PnlZero.optEmail.Text");
      lblSendEmailsTo.Text = LocalSettings.VPMRSForms.GetString("frmMailMerge.PnlZero.lblSendEmailsTo.Text");

      btnNewEmailTemplate.Text = LocalSettings.VPMRSForms.GetString("frmMailMerge.PnlTwo.btnNewEmailTemplate.Text");

      lblEmailSubject.Text = LocalSettings.VPMRSForms.GetString("frmMailMerge.PnlThree.lblEmailSubject.Text");
      chkAttachWordDocument.Text = LocalSettings.VPMRSForms.GetString("frmMailMerge.PnlThree.chkAttachWordDocument.Text");
      chkAttachFile.Text = LocalSettings.VPMRSForms.GetString("frmMailMerge.PnlThree.chkAttachFile.Text");

      ctrlWizard.FinishButton.Enabled = false;
      ctrlWizard.Dock = DockStyle.Fill;

      lstAddress.RelatedList = lstAddress2;
      lstAddress2.RelatedList = lstAddress;

      lstRel.RelatedList = lstRel2;
      lstRel2.RelatedList = lstRel;

      _documentsBL = new DocumentsBusinessLogic(LocalSettings.CurrentConnectionString);
      DocumentTabViewMode documentViewMode = _documentsBL.GetCurrentDocumentTabViewMode();
      _useDocumentDirectoryMode = (documentViewMode.CurrentMode == DocumentTabViewMode.ViewMode.DocumentDirectory);

      if (_useDocumentDirectoryMode)
      {
        var distance = lblHistoryDesc.Top - chkHistory.Top;

        lblHistoryDesc.Top = chkHistory.Top;
        txtHistoryDesc.Top -= distance;

        chkHistory.Visible = false;
        GroupBox2.Text = "Other Information";
      }
    }

    void FolderChange(object source, FileSystemEventArgs e)
    {
      var loadTemplateDelegate = new LoadTemplateDelegate(LoadTemplatesList);

      grdTemplate.Invoke(loadTemplateDelegate);
    }

    public void FolderRename(object source, RenamedEventArgs e)
    {
      var loadTemplateDelegate = new LoadTemplateDelegate(LoadTemplatesList);

      grdTemplate.Invoke(loadTemplateDelegate);
    }

    private void GetTemplatePath()
    {
      string templatePath;
      try
      {
        templatePath = LocalSettings.ConfigurationTable["DocumentCreationTemplatesPath"].ToString();
      }
      catch {
        templatePath = "";
      }      

      if (!string.IsNullOrEmpty(templatePath))
      {
        if (templatePath.IndexOf('*') > -1)
        {
          _templatePath = templatePath.Substring(0, templatePath.IndexOf('*') - 1);
        }
        else
        {
          _templatePath = templatePath;
        }
      }
    }

    private bool LoadTemplatesList()
    {
      grdTemplate.RootTable = new Janus.Windows.GridEX.GridEXTable();
      grdTemplate.GroupByBoxVisible = false;
      grdTemplate.ColumnAutoResize = true;
      grdTemplate.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
      grdTemplate.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.NoSelection;
      grdTemplate.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
      grdTemplate.FocusCellFormatStyle.BackColor = SystemColors.Highlight;
      grdTemplate.FocusCellFormatStyle.ForeColor = SystemColors.HighlightText;

      var gridCol = grdTemplate.RootTable.Columns.Add("TemplateName");
      gridCol.DataMember = "TemplateName";
      gridCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;

      gridCol = grdTemplate.RootTable.Columns.Add("TemplatePath");
      gridCol.Visible = false;
      gridCol.DataMember = "TemplatePath";

      gridCol = grdTemplate.RootTable.Columns.Add("TemplateNameNoExtension");
      gridCol.Visible = false;
      gridCol.DataMember = "TemplateNameNoExtension";

      if (string.IsNullOrEmpty(_templatePath))
      {
        MessageBox.Show(
          "No template path is setup. Please ensure a template path is entered.",
          "Template Path", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return false;
      }

      var fileSpec = "*.dot";

      // loading all files with ".dot" from the template folder
      var dataTable = new DataTable();
      dataTable.Columns.Add("TemplateName");
      dataTable.Columns.Add("TemplatePath");
      dataTable.Columns.Add("TemplateNameNoExtension");

      if (!Directory.Exists(_templatePath))
      {
        MessageBox.Show(
          "The template path entered does not exist.",
          "Template Path", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return false;
      }

      var filePaths = Directory.GetFiles(_templatePath, fileSpec);
      foreach (var filePath in filePaths)
      {
        if (filePath.IndexOf("~$") == -1)
        {
          var row = dataTable.NewRow();
          row["TemplatePath"] = filePath;
          row["TemplateName"] = Path.GetFileName(filePath);
          row["TemplateNameNoExtension"] = Path.GetFileNameWithoutExtension(filePath);
          dataTable.Rows.Add(row);
        }
      }

      grdTemplate.SetDataBinding(dataTable, "");

      return true;
    }

    private void InitEmailTemplateGrid()
    {
      grdEmailTemplate.RootTable = new Janus.Windows.GridEX.GridEXTable();
      grdEmailTemplate.GroupByBoxVisible = false;
      grdEmailTemplate.ColumnAutoResize = true;
      grdEmailTemplate.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
      grdEmailTemplate.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.NoSelection;
      grdEmailTemplate.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
      grdEmailTemplate.FocusCellFormatStyle.BackColor = SystemColors.Highlight;
      grdEmailTemplate.FocusCellFormatStyle.ForeColor = SystemColors.HighlightText;

      var gridCol = grdEmailTemplate.RootTable.Columns.Add("Id");
      gridCol.DataMember = "Id";
      gridCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      gridCol.Visible = false;

      gridCol = grdEmailTemplate.RootTable.Columns.Add(LocalSettings.VPMRSForms.GetString("frmMailMerge.PnlTwo.TemplateNameColumn.Text"));
      gridCol.DataMember = "Name";
      gridCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
    }

    private void LoadEmailTemplateList()
    {
      _emailTemplateList = ClientBlo.GetEmailTemplates();
      grdEmailTemplate.SetDataBinding(_emailTemplateList, string.Empty);

      if (grdEmailTemplate.RowCount > 0)
      {
        grdEmailTemplate.Select();
      }
    }

    private void ctrlWizard_CancelClick(object sender, EventArgs e)
    {
      Cancel();
    }

    private void Cancel()
    {
      if (_folderWatcher != null)
      {
        _folderWatcher.Created -= FolderChange;
        _folderWatcher.Changed -= FolderChange;
        _folderWatcher.Deleted -= FolderChange;
        _folderWatcher.Renamed -= FolderRename;
      }

      Close();
    }

    private void ctrlWizard_FinishClick(object sender, EventArgs e)
    {
      //In case wizard got faster than threads could finish, this method could be called twice
      if (_ignoreFinish)
      {
        return;
      }

      try
      {
        _ignoreFinish = true;
        DoWizardFinish();
      }
      finally
      {
        _ignoreFinish = false;
      }
    }

    private void DoWizardFinish()
    {
      Cursor = Cursors.WaitCursor;

      var isWord = true;

      if (isWord == optWord.Checked)
      {
        if (grdTemplate.GetValue(0) != null)
        {
          _templateFile = Path.Combine(_templatePath, grdTemplate.GetValue(0).ToString());

          if (_folderWatcher != null)
          {
            _folderWatcher.Created -= FolderChange;
            _folderWatcher.Changed -= FolderChange;
            _folderWatcher.Deleted -= FolderChange;
            _folderWatcher.Renamed -= FolderRename;
          }

          DoMerge();

          Close();
        }
      }
      else if (isWord == optEmail.Checked
        && CssContext.Instance.Host.VerifykOutlookStatus(LocalSettings.VPMRSErrors.GetString("frmMailMerge.Error.Caption"))
        && grdEmailTemplate.GetValue(0) != null)
      {
        //run another thread to display the progress bar form
        var progressThread = new Thread(DisplayProgressForm);
        progressThread.Start();

        DoEmailMerge();

        HideProgressForm();

        Close();
      }

      Cursor = Cursors.Default;
    }

    private void ctrlWizard_SelectionChanged(object sender, EventArgs e)
    {
      SuspendLayout();

      switch (ctrlWizard.TabControl.SelectedIndex)
      {
        case 0:
          LoadWelcomeScreen();
          break;

        case 1:
          if (optWord.Checked)
          {
            LoadWordTemplates();
          }
          else if (optEmail.Checked)
          {
            LoadEmailTemplates();
          }
          break;

        case 2:
          if (optWord.Checked)
          {
            LoadAddressTypes();
          }
          else if (optEmail.Checked)
          {
            LoadEmailDetails();
          }
          break;

        case 3:
          if (optWord.Checked)
          {
            LoadRelationships();
          }
          else if (optEmail.Checked)
          {
            if (chkAttachWordDocument.Checked)
            {
              LoadWordTemplates();
            }
            else
            {
              LoadRelationships();
            }
          }
          break;

        case 4:
          if (optWord.Checked)
          {
            LoadHistoryOptions();
          }
          else if (optEmail.Checked)
          {
            if (chkAttachWordDocument.Checked)
            {
              LoadAddressTypes();
            }
            else
            {
              LoadHistoryOptions();
            }
          }
          break;

        case 5:
          if (optWord.Checked)
          {
            LoadRelationships();
          }
          else if (optEmail.Checked && chkAttachWordDocument.Checked)
          {
            LoadRelationships();
          }
          break;

        case 6:
          LoadHistoryOptions();
          break;
      }
      ResumeLayout(true);
    }

    private void ctrlWizard_NextClick(object sender, CancelEventArgs e)
    {
      Cursor = Cursors.WaitCursor;
      SuspendLayout();

      switch (ctrlWizard.TabControl.SelectedIndex)
      {
        case 0:
          if (optEmail.Checked)
          {
            if (!ValidateClientEmailAddresses())
            {
              e.Cancel = true;
            }
            else if (!CssContext.Instance.Host.VerifykOutlookStatus(LocalSettings.VPMRSErrors.GetString("frmMailMerge.Error.Caption")))
            {
              e.Cancel = true;
            }
          }
          break;

        case 1:
          if (optEmail.Checked)
          {
            if (grdEmailTemplate.RowCount == 0)
            {
              MYOB.Central.Common.AppServices.MessageService.ShowMessage(LocalSettings.VPMRSErrors.GetString("frmMailMerge.PnlTwo.NoEmailTemplates.Message"), LocalSettings.VPMRSErrors.GetString("frmMailMerge.Error.Caption"));
              e.Cancel = true;
            }
            else if (!CssContext.Instance.Host.VerifykOutlookStatus(LocalSettings.VPMRSErrors.GetString("frmMailMerge.Error.Caption")))
            {
              e.Cancel = true;
            }
            //reset the flag to force reload
            _isPageThreeLoaded = false;
          }
          break;

        case 2:
          if (optEmail.Checked)
          {
            _validClientEmailInfoList =
              _clientEmailInfoList.Where(h => h.IsValid)
                .Select(i => i)
                .ToList();

            if (!ValidateInputs())
            {
              e.Cancel = true;
            }
            else
            {
              //get Email configurations for the company to send emails
              _sendFromEmailAccountList = selectEmailAccountControl.CompanyEmailAccountDataList;

              ReArrangeWizardSteps();
            }
          }
          break;

        default: break;
      }

      Cursor = Cursors.Default;
    }

    private void SetUpWizardStep()
    {
      ClearWizardSteps();

      var isWord = true;

      if (isWord == optWord.Checked)
      {
        ctrlWizard.WizardPages.Add(WizardPage1);
        ctrlWizard.WizardPages.Add(WizardPage4);
        ctrlWizard.WizardPages.Add(WizardPage5);
        ctrlWizard.WizardPages.Add(WizardPage6);
      }
      else if (isWord == optEmail.Checked)
      {
        ctrlWizard.WizardPages.Add(WizardPage2);
        ctrlWizard.WizardPages.Add(WizardPage3);
        ctrlWizard.WizardPages.Add(WizardPage5);
        ctrlWizard.WizardPages.Add(WizardPage6);

        //need to set the control back to correct tab pages
        ctrlWizard.WizardPages[1].Control = pnlTwo;
        ctrlWizard.WizardPages[2].Control = pnlThree;
        ctrlWizard.WizardPages[3].Control = panFive;
        ctrlWizard.WizardPages[4].Control = panSix;
      }

      //Always disable the Finish button as user needs to select at least
      //one option in the Relationship and History pages to enable Finish button
      ctrlWizard.FinishButton.Enabled = false;
    }

    private void ClearWizardSteps()
    {
      if (ctrlWizard.WizardPages.Contains(WizardPage1))
      {
        ctrlWizard.WizardPages.Remove(WizardPage1);
      }

      if (ctrlWizard.WizardPages.Contains(WizardPage2))
      {
        ctrlWizard.WizardPages.Remove(WizardPage2);
      }

      if (ctrlWizard.WizardPages.Contains(WizardPage3))
      {
        ctrlWizard.WizardPages.Remove(WizardPage3);
      }

      if (ctrlWizard.WizardPages.Contains(WizardPage4))
      {
        ctrlWizard.WizardPages.Remove(WizardPage4);
      }

      if (ctrlWizard.WizardPages.Contains(WizardPage5))
      {
        ctrlWizard.WizardPages.Remove(WizardPage5);
      }

      if (ctrlWizard.WizardPages.Contains(WizardPage6))
      {
        ctrlWizard.WizardPages.Remove(WizardPage6);
      }
    }

    /// <summary>
    /// Validate if user has entered Email Subject and also validate 
    /// if user has entered the File when "Attach File" checkbox is checked.
    /// </summary>
    private bool ValidateInputs()
    {
      if (txtEmailSubject.Text.Trim().Length == 0)
      {
        MYOB.Central.Common.AppServices.MessageService.ShowMessage(LocalSettings.VPMRSErrors.GetString("frmMailMerge.PnlThree.EmailSubject.Error.Message"), LocalSettings.VPMRSErrors.GetString("frmMailMerge.Error.Caption"));
        return false;
      }

      if (chkAttachFile.Checked && txtFilePath.TextLength == 0)
      {
        MYOB.Central.Common.AppServices.MessageService.ShowMessage(LocalSettings.VPMRSErrors.GetString("frmMailMerge.PnlThree.txtFilePath.Error.Message"), LocalSettings.VPMRSErrors.GetString("frmMailMerge.Error.Caption"));
        return false;
      }

      return selectEmailAccountControl.ValidateAndSaveData();
    }

    /// <summary>
    /// Load the form to validate Client Email Addresses before 
    /// user can proceed to the next wizard setup
    /// </summary>
    private bool ValidateClientEmailAddresses()
    {
      var propToWhichEmailsAreToBeSent = uxSendEmailsToCombo.SelectedValue as int?;
      var invalidEmailAddressForm = new InvalidEmailAddressForm( MergeArray.Cast<int>().ToList(), EmailTypes.ToClient, propToWhichEmailsAreToBeSent);

      _clientEmailInfoList = invalidEmailAddressForm.Model.ClientEmailAddressList;

      if (invalidEmailAddressForm.Model.InvalidEmailAddressList.Count == 0
        || invalidEmailAddressForm.ShowDialog() == DialogResult.OK)
      {
        return true;
      }

      Cancel();

      return false;
    }

    /// <summary>
    /// Load the form to update Email Template
    /// </summary>
    private void DisplayEditTemplateDialog(int templateId = 0)
    {
      EditEmailTemplateForm editEmailTemplateForm;

      if (templateId > 0)
      {
        editEmailTemplateForm = new EditEmailTemplateForm(templateId);
      }
      else
      {
        editEmailTemplateForm = new EditEmailTemplateForm();
      }

      var dialogResult = editEmailTemplateForm.ShowDialog();
      if (dialogResult == DialogResult.OK)
      {
        LoadEmailTemplateList();
      }
    }

    /// <summary>
    /// Rearrange sequence of wizard steps
    /// </summary>
    private void ReArrangeWizardSteps()
    {
      if (ctrlWizard.WizardPages.Contains(WizardPage1))
      {
        ctrlWizard.WizardPages.Remove(WizardPage1);
      }

      if (ctrlWizard.WizardPages.Contains(WizardPage4))
      {
        ctrlWizard.WizardPages.Remove(WizardPage4);
      }

      if (ctrlWizard.WizardPages.Contains(WizardPage5))
      {
        ctrlWizard.WizardPages.Remove(WizardPage5);
      }

      if (ctrlWizard.WizardPages.Contains(WizardPage6))
      {
        ctrlWizard.WizardPages.Remove(WizardPage6);
      }

      if (chkAttachWordDocument.Checked)
      {
        ctrlWizard.WizardPages.Add(WizardPage1);
        ctrlWizard.WizardPages.Add(WizardPage4);
        ctrlWizard.WizardPages.Add(WizardPage5);
        ctrlWizard.WizardPages.Add(WizardPage6);

        //need to set the control back to correct tab pages
        ctrlWizard.WizardPages[3].Control = panOne;
        ctrlWizard.WizardPages[4].Control = panFour;
        ctrlWizard.WizardPages[5].Control = panFive;
        ctrlWizard.WizardPages[6].Control = panSix;
      }
      else
      {
        ctrlWizard.WizardPages.Add(WizardPage5);
        ctrlWizard.WizardPages.Add(WizardPage6);

        //need to set the control back to correct tab pages
        ctrlWizard.WizardPages[3].Control = panFive;
        ctrlWizard.WizardPages[4].Control = panSix;
      }
    }

    /// <summary>
    /// Loads Welcome Screen
    /// </summary>
    private void LoadWelcomeScreen()
    {
      ctrlWizard.Title = LocalSettings.VPMRSForms.GetString("frmMailMerge.PnlZero.Title");
      ctrlWizard.FinishButton.Enabled = false;
    }

    private void LoadWordTemplates()
    {
      ctrlWizard.Title = LocalSettings.VPMRSForms.GetString("frmMailMerge.PanOne.Title");
      if (string.IsNullOrEmpty(mReportTitle))
      {
        WizardPage1.SubTitle = "Select a template";
      }
      else
      {
        WizardPage1.SubTitle = "Select a template (" + mReportTitle + ")";
      }

      ctrlWizard.FinishButton.Enabled = false;
      
      if (!_isPageOneLoaded)
      {
        GetTemplatePath();
        if (LoadTemplatesList())
        {
          //Folder Watcher to Check whether the Directory Changes
          _folderWatcher = new FileSystemWatcher();

          _folderWatcher.Path = _templatePath;
          _folderWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName;

          _folderWatcher.Created += FolderChange;
          _folderWatcher.Changed += FolderChange;
          _folderWatcher.Deleted += FolderChange;
          _folderWatcher.Renamed += FolderRename;

          _folderWatcher.EnableRaisingEvents = true;

          _isPageOneLoaded = true;
        }
      }
    }

    private void LoadSendEmailsToCombo()
    {
      var phoneTypeBLO = new EmailAddressTypeBusinessLogic(LocalSettings.CurrentConnectionString);
      var addressTypeHashForCombo = phoneTypeBLO.GetEmailAddressTypes();

      // Add a new ControlItem to the Combo
      uxSendEmailsToCombo.DataSource = addressTypeHashForCombo;
      uxSendEmailsToCombo.SelectInDataSource = true;
      uxSendEmailsToCombo.ValueMember = "PhoneNumTypeId";
      uxSendEmailsToCombo.DisplayMember = "Description";

      var itemToSelect = addressTypeHashForCombo.FirstOrDefault(e => true);

      if (uxSendEmailsToCombo.Items.Count > 0)
      {
        if (itemToSelect != null)
        {
          uxSendEmailsToCombo.SelectedValue = itemToSelect.PhoneNumTypeId;
        }
        else
        {
          uxSendEmailsToCombo.SelectedIndex = 0;
        }
      }
    }

    private void LoadEmailTemplates()
    {
      ctrlWizard.Title = LocalSettings.VPMRSForms.GetString("frmMailMerge.PnlTwo.Title");
      ctrlWizard.FinishButton.Enabled = false;
      ctrlWizard.NextButton.Enabled = false;

      if (!_isPageTwoLoaded)
      {
        GetTemplatePath();
        InitEmailTemplateGrid();
        LoadEmailTemplateList();
        _isPageTwoLoaded = true;
      }
    }

    private void LoadEmailDetails()
    {
      ctrlWizard.Title = LocalSettings.VPMRSForms.GetString("frmMailMerge.PnlThree.Title");
      ctrlWizard.FinishButton.Enabled = false;

      if (!_isPageThreeLoaded)
      {
        var selectedIndex = int.Parse(grdEmailTemplate.GetValue(0).ToString());
        _selectedEmailTemplateDetails = ClientBlo.GetEmailTemplateById(selectedIndex);
        if (_selectedEmailTemplateDetails != null)
        {
          txtEmailSubject.Text = _selectedEmailTemplateDetails.Subject;
        }

        //recheck list to exclude any client with no email address or any selected as "invalid"
        _validClientEmailInfoList = _clientEmailInfoList.Where(k => k.IsValid)
            .Select(l => l)
            .ToList();

        _isPageThreeLoaded = true;
      }

      if (!selectEmailAccountControl.Initialise(GetDistinctCompanyInfo(), LocalSettings.EmployeeID, LocalSettings.CurrentConnectionString))
      {
        Close();
      }
    }
  }
}

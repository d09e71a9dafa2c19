using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using System.Data;
using System.Data.SqlClient;
using Renladex.VPM.Client.UIHelperClasses;
using static Renladex.VPM.Client.UIHelperClasses.DocumentCreation;
using MYOB.AF.BusinessLogic.Client;
using MYOB.AF.BusinessLogic.Client.Schema;
using MYOB.AF.BusinessLogic.Employee;
using MYOB.AF.BusinessLogic.Maintenance;
using MYOB.AF.Core.BusinessLogic;
using MYOB.AF.DataObjects;
using MYOB.AF.DataObjects.Client;
using MYOB.Central.Common.AppServices;
using MYOB.Central.WS.WebServices;
using mDependancyChecking = MYOB.AF.Core.BusinessLogic.DependancyChecking;
using System.Xml;

namespace Renladex.VPM.Client.ClientFrameWork {
  public partial class frmMainDetails : frmBase, MYOB.CSSInterface.ICSSAlternativeHelpName {
    #region Private Method

    private void txtABN_Validating(object sender, CancelEventArgs e)
    {
      if (!string.IsNullOrEmpty(txtABN.Text)) {
        if (ComplianceRegions.ComplianceRegion == ComplianceRegion.Australia) {
          ValidationFormat vf = ValidationFormatFactory.RetrieveValidationFormat(SystemExtraField.ABN, txtABN.Text, default(Int32), ContactEntityType);
          e.Cancel = ! ValidateAndFormatBusinessNumber(txtABN, vf);
        }
      }
    }

    /// <summary>
    /// This function retreives the value that the user has chosen to set as the balance month for the entity. If the user has not chosen any month this returns an empty string.
    /// </summary>
    /// <returns>The selected balance month value, or an empty string.</returns>
    private string GetBalanceMonthValue()
    {
      var retValue = string.Empty;
      if (cmbBalanceMonth.SelectedValue != null) {
        retValue = Convert.ToString(cmbBalanceMonth.SelectedValue);
      }
      return retValue;
    }

    private void txtTFN_Validating(object sender, CancelEventArgs e)
    {

      if (!string.IsNullOrEmpty(txtTFN.Text)) {

        if (ComplianceRegions.ComplianceRegion == ComplianceRegion.UK) {
          ValidationFormat vf = ValidationFormatFactory.RetrieveValidationFormat(SystemExtraField.IRD, txtTFN.Text, default(Int32), ContactEntityType);
          e.Cancel = ! ValidateAndFormatBusinessNumber(txtTFN, vf);
        } else if (ComplianceRegions.ComplianceRegion == ComplianceRegion.Australia) {
          ValidationFormat vf = ValidationFormatFactory.RetrieveValidationFormat(SystemExtraField.TFN, txtTFN.Text, default(Int32), ContactEntityType);
          e.Cancel = ! ValidateAndFormatBusinessNumber(txtTFN, vf);
        }
      }
    }

    /// <summary>
    /// Validate and Format the Business Number
    /// </summary>
    private bool ValidateAndFormatBusinessNumber(s6MediumTextBox curTextBox, ValidationFormat curValidationFormat)
    {
      bool retVal = true;
      //Do not validate controls that are invisible to the user
      if (curTextBox.Visible & curTextBox.Enabled) {
        if (!string.IsNullOrEmpty(curTextBox.Text)) {
          if (ComplianceRegions.ComplianceRegion == ComplianceRegion.Australia || ComplianceRegions.ComplianceRegion == ComplianceRegion.UK) {
            ValidationResult valResult = curValidationFormat.Validate();

            if (!valResult.IsValid) {
              retVal = false;
              MessageService.ShowMessage(valResult.Message, valResult.Caption);
            } else {
              curTextBox.Text = curValidationFormat.Format();
            }
          }
        }
      }
      return retVal;
    }

    /// <summary>
    /// Init value in Famiyl Group combobox
    /// </summary>
    private void InitFamilyGroup()
    {
      if (_wizType == modEnums.eDetailsFormType.eFormAdd || _wizType == modEnums.eDetailsFormType.eFormAddNewEntity) {
        try {
          lblFamilyGroup.Text = LocalSettings.VPMRSForms.GetString("lblFamilyGroup.Text");
          cboFamilyGroup.DataSource = FalimyGroupBlo.GetFamilyGroupList(true);
          cboFamilyGroup.DisplayMember = "FamilyGroupDesc";
          cboFamilyGroup.ValueMember = "FamilyGroupID";
          if (cboFamilyGroup.Items.Count > 0) {
            cboFamilyGroup.SelectedIndex = 0;
          }
        }
        catch (SqlException ex) {
          MessageService.ShowError(ex.Message, "Family Group Values");
        }
      } else {
        cboFamilyGroup.Visible = false;
        lblFamilyGroup.Visible = false;
      }
    }

    private void AddEventHandlers()
    {
      txtCode.TextChanged += OnTextBoxChanged;
      txtLastName.TextChanged += OnTextBoxChanged;
      txtUserName.TextChanged += OnTextBoxChanged;
    }

    private void RemoveEventHandlers()
    {
      txtCode.TextChanged -= OnTextBoxChanged;
      txtLastName.TextChanged -= OnTextBoxChanged;
      txtUserName.TextChanged -= OnTextBoxChanged;
    }

    #endregion
    #region Public Method

    #endregion
    #region Control Events

    /// <summary>
    /// Arranges the controls of the form for AO mode.
    /// </summary>
    private void DefineAOMode()
    {
      chkInternal.Location = new Point(400, 390);

      if (_wizType == modEnums.eDetailsFormType.eFormAddNewEntity) {
        chkContact.Checked = true;
        chkTaxClient.Visible = true;
        chkTaxClient.Checked = false;
        chkTaxClient.Enabled = false;
      } else {
        chkTaxClient.Visible = true;
        chkTaxClient.Checked = true;
      }

      txtACN.Enabled = true;
      chkContact.Text = LocalSettings.VPMRSForms.GetString("AddNewWizard.chkContact.Text");
      chkInternal.Text = LocalSettings.VPMRSForms.GetString("AddNewWizard.chkInternal.Text");
      chkTaxClient.Text = LocalSettings.VPMRSForms.GetString("AddNewWizard.chkTaxClient.Text");

      //AO Client userControl
      //Visible contact
      chkContact.Visible = true;
      lblSuffix.Visible = true;
      txtSuffix.Visible = true;
      lblUserName.Visible = false;
      txtUserName.Visible = false;
      rdoMan.Visible = false;
      rdoWoman.Visible = false;
      txtACN.Enabled = false;
      //Personal Detail
      lblPersonalDetail.Location = lblGender.Location;
      lblPersonalDetail.Text = LocalSettings.VPMRSForms.GetString("AddNewWizardMain.lblPersonalDetail.Text");
      cboGender.Visible = true;
      cboGender.Items.Add("Male", "0");
      cboGender.Items.Add("Female", "1");
      cboGender.SelectedIndex = 0;
      lblGender.Location = lblDOB.Location;
      cboGender.Location = dtDateOfBirth.Location;
      dtDateOfBirth.Visible = true;
      lblSalutation.Location = new Point(8, 184);
      txtSalutation.Location = new Point(104, 184);
      lblSuffix.Location = new Point(8, 210);
      txtSuffix.Location = new Point(104, 210);
      lblMailingName.Location = new Point(8, 236);
      txtMailingName.Location = new Point(104, 236);
      lblInitials.Location = new Point(8, 262);
      txtInitials.Location = new Point(104, 262);
      lblAddressee.Location = new Point(8, 288);
      txtAddressee.Location = new Point(104, 288);

      lblPersonalDetail.Location = new Point(8, 314);
      lblGender.Location = new Point(8, 340);
      cboGender.Location = new Point(104, 340);
      lblDOB.Location = new Point(8, 366);
      dtDateOfBirth.Location = new Point(104, 366);
      lblAge.Location = new Point(8, 392);
      txtAge.Location = new Point(104, 392);
      //Employment
      lblPartner.Location = lblDept.Location;
      cboPartner.Location = cboDept.Location;
      lblDept.Location = lblCompany.Location;
      cboDept.Location = cboCompany.Location;
      lblFamilyGroup.Location = lblCentre.Location;
      cboFamilyGroup.Location = cboCentre.Location;
      //Visible Invisible
      lblManager.Text = LocalSettings.VPMRSForms.GetString("AddNewWizard.lblManager.Text");
      cboManager.Visible = false;
      lblManager.Visible = false;
      lblDept.Location = lblCompany.Location;
      cboDept.Location = cboCompany.Location;
      lblTaxType.Visible = false;
      cboTaxType.Visible = false;
      lblStartDate.Visible = false;
      dtStartDate.Visible = false;
      lblNINumber.Visible = false;
      txtNINumber.Visible = false;
      lblUTR.Visible = false;
      txtUTR.Visible = false;

      lblSalutation.Visible = true;
      txtSalutation.Visible = true;
      lblAddressee.Visible = true;
      txtAddressee.Visible = true;
      lblCategory.Visible = false;
      cboCategory.Visible = false;
      lblCentre.Visible = false;
      cboCentre.Visible = false;
      lblCompany.Visible = false;
      cboCompany.Visible = false;
      lblPlaceOfBirth.Visible = false;
      txtPlaceOfBirth.Visible = false;

      //Adjust the tabindex
      txtSalutation.TabIndex = 6;
      txtSuffix.TabIndex = 7;
      txtMailingName.TabIndex = 8;
      txtInitials.TabIndex = 9;
      txtAddressee.TabIndex = 10;
      cboGender.TabIndex = 11;
      dtDateOfBirth.TabIndex = 12;
      txtAge.TabIndex = 13;
      txtPlaceOfBirth.TabIndex = 14;
      cboPartner.TabIndex = 15;
      cboManager.TabIndex = 16;
      cboOffice.TabIndex = 17;
      cboDept.TabIndex = 18;
      cboFamilyGroup.TabIndex = 19;
      txtTFN.TabIndex = 20;
      txtABN.TabIndex = 21;
      cmbBalanceMonth.TabIndex = 21;
      txtACN.TabIndex = 22;
      chkContact.TabIndex = 23;
      txtCode.MaxLength = 10;
      txtTitle.MaxLength = 50;
      txtFirstName.MaxLength = 50;
      txtMiddleName.MaxLength = 50;
      txtLastName.MaxLength = 60;
      txtMailingName.MaxLength = 255;
      txtInitials.MaxLength = 50;
      txtSalutation.MaxLength = 50;
      txtSuffix.MaxLength = 50;
      txtAddressee.MaxLength = 50;

      FillManager();

      if (_parentForm.isOpenedFromAssociated) {
        //If opened from Associated name property screen, which means contact here must be check and DISABLED
        if (LocalSettings.IsAOMode) {
          chkContact.Checked = true;
          chkContact.Enabled = false;
        } else {
          //If Spend management mode
          //Since the Spend management mode doesn't need compliance, to save the space for the company,
          //the four fields, 'Centre', 'Company', 'Office', 'Category', combined into two fields, 'Supplier' and 'Category'.
          lblCompany.Location = lblCategory.Location;
          cboCompany.Location = cboCategory.Location;
          lblCompany.Visible = true;
          cboCompany.Visible = true;
          chkContact.Visible = false;
        }
      }
    }

    private void chkContact_CheckedChanged(object sender, EventArgs e)
    {
      if (chkContact.Checked) {
        txtCode.Text = string.Empty;
        txtABN.Text = string.Empty;
        txtACN.Text = string.Empty;
        txtTFN.Text = string.Empty;
        cmbBalanceMonth.SelectedValue = null;
        txtCode.Enabled = false;
        txtABN.Enabled = false;
        cmbBalanceMonth.Enabled = false;
        txtACN.Enabled = false;
        txtTFN.Enabled = false;
        txtCode.HasImage = false;
        chkInternal.Checked = false;
        chkTaxClient.Checked = false;
        chkTaxClient.Enabled = false;
      } else {
        txtCode.Enabled = true;
        txtABN.Enabled = true;
        txtTFN.Enabled = true;
        cmbBalanceMonth.Enabled = true;
        txtCode.HasImage = true;
        if (_wizType == modEnums.eDetailsFormType.eFormAdd || _wizType == modEnums.eDetailsFormType.eFormAddNewEntity) {
          if (rdoOrganisation.Checked) {
            //Enable it only when adding and rdoOrganisaton is checked
            txtACN.Enabled = true;
          } else {
            txtACN.Enabled = false;
          }
        } else {
          txtACN.Enabled = false;
        }
        chkTaxClient.Checked = true;
        chkTaxClient.Enabled = true;
      }
    }

    private void chkInternal_CheckedChanged(object sender, EventArgs e)
    {
      if (chkInternal.Checked) {
        chkContact.Checked = false;
      } else {
        chkContact.Checked = true;
      }
    }

    private void FillManager()
    {
      if (cboManager.Visible) {
        try {
          cboManager.DataSource = global::MYOB.AF.BusinessLogic.Employee.EmployeeService.RetrieveManager();
          cboManager.ValueMember = "EmployeeId";
          cboManager.DisplayMember = "EmployeeName";
          if (cboManager.Items.Count > 0) {
            cboManager.SelectedIndex = 0;
          }
        }
        catch (SqlException ex) {
          MessageService.ShowError(ex.Message, "Manager Values");
        }
      } else {
        cboManager.SelectedIndex = -1;
      }
    }

    /// <summary>
    /// This function checks if the required information has been given for enabling the save button on this form.
    /// </summary>
    private bool CheckCodeAndLastName()
    {
      bool retVal = false;
      if (chkContact.Checked || _wizType == modEnums.eDetailsFormType.eFormAddNewEntity) {
        if (Microsoft.VisualBasic.Strings.Len(Microsoft.VisualBasic.Strings.LTrim(txtLastName.Text)) > 0) {
          retVal = true;
        }
      } else {
        if ((Microsoft.VisualBasic.Strings.Len(Microsoft.VisualBasic.Strings.LTrim(txtCode.Text)) > 0) && (Microsoft.VisualBasic.Strings.Len(Microsoft.VisualBasic.Strings.LTrim(txtLastName.Text)) > 0)) {
          retVal = true;
        }
      }
      return retVal;
    }

    private void OnTextBoxChanged(object sender, EventArgs e)
    {
      if (_wizType == modEnums.eDetailsFormType.eFormAddNewUser) {
        bool isMandatoryValuesProvided = false;

        if (CheckCodeAndLastName()) {
          if (LocalSettings.Host.LoginWithMyMyob) {
            isMandatoryValuesProvided = true;
          } else {
            isMandatoryValuesProvided = (Microsoft.VisualBasic.Strings.Len(Microsoft.VisualBasic.Strings.LTrim(txtUserName.Text)) > 0);
          }
        }

        //Raise the delegate event when mandatory field changed
        MandatoryFieldChangedEventHandler handler = MandatoryFieldChangedEvent;
        if (handler != null) {
          handler(isMandatoryValuesProvided);
        }
      } else if (_wizType == modEnums.eDetailsFormType.eFormAdd || _wizType == modEnums.eDetailsFormType.eFormAddNewEntity) {
        if (CheckCodeAndLastName()) {
          //Raise the delegate event when mandatory field changed
          MandatoryFieldChangedEventHandler handler = MandatoryFieldChangedEvent;
          if (handler != null) {
            handler(true);
          }
        } else {
          //Raise the delegate event when mandatory field changed
          MandatoryFieldChangedEventHandler handler = MandatoryFieldChangedEvent;
          if (handler != null) {
            handler(false);
          }
        }
      }
    }
    #endregion

    public void GetExtraFieldXML(XmlTextWriter xmlWriter)
    {
      try {
        DataSet dsExtraFields = global::MYOB.Central.WS.WebServices.Core.Retrieve_Entity_ExtraFields(LocalSettings.ConnectionStringKey, 2, 0);

        DataRow[] drArrayExtraFields = dsExtraFields.Tables[0].Select("ExtraFieldSystemTypeCode = 'TFN' or ExtraFieldSystemTypeCode = 'ABN'  or ExtraFieldSystemTypeCode = 'ACN' or ExtraFieldSystemTypeCode = 'DOB'  or ExtraFieldSystemTypeCode = 'IRD' or ExtraFieldSystemTypeCode = 'BALMTH'");
        xmlWriter.WriteStartElement("NewDataSet");
        string extraFieldSystemTypeCode = string.Empty;
        foreach (DataRow drExtra in drArrayExtraFields) {
          if (!Convert.ToBoolean(drExtra["AllowMultiple"])) {
            extraFieldSystemTypeCode = Convert.ToString(UIHelperClass.NZ(drExtra["ExtraFieldSystemTypeCode"], string.Empty));
            switch (extraFieldSystemTypeCode) {
              case "TFN":
                drExtra["Value"] = txtTFN.Text;
                break;
              case "ABN":
                drExtra["Value"] = txtABN.Text;
                break;
              case "ACN":
                drExtra["Value"] = txtACN.Text;
                break;
              case "IRD":
                drExtra["Value"] = txtTFN.Text;
                break;
              case "BALMTH":
                //In the UK region, a contact without a chosen balance month gets the default one.
                if (ComplianceRegions.ComplianceRegion == ComplianceRegion.UK && string.IsNullOrEmpty(GetBalanceMonthValue())) {
                  cmbBalanceMonth.SelectedValue = "3";
                }
                drExtra["Value"] = GetBalanceMonthValue();
                break;
            }
            string extraFieldValue = RemoveFormatting(drExtra);
            xmlWriter.WriteStartElement("Table");
            xmlWriter.WriteAttributeString("IsCategory", Convert.ToString(UIHelperClass.NZ(drExtra["IsCategory"], string.Empty)));
            xmlWriter.WriteAttributeString("ExtraValueID", Convert.ToString(UIHelperClass.NZ(drExtra["ExtraValueID"], string.Empty)));
            xmlWriter.WriteAttributeString("ExtraFieldID", Convert.ToString(UIHelperClass.NZ(drExtra["ExtraFieldID"], string.Empty)));
            xmlWriter.WriteAttributeString("Value", extraFieldValue);
            xmlWriter.WriteAttributeString("OrigExtraValueID", Convert.ToString(UIHelperClass.NZ(drExtra["ExtraValueID", DataRowVersion.Original], string.Empty)));
            xmlWriter.WriteEndElement(); //'end of table
          }

        }
        xmlWriter.WriteEndElement();
      }
      catch (XmlException ex) {
        MessageService.ShowError(ex.Message, LocalSettings.VPMRSErrors.GetString("frmWizard.CreateEntity.Caption"));
      }
    }

    public string RemoveFormatting(DataRow currentRow)
    {
      string tempValue;
      string extraFieldValue = Convert.ToString(UIHelperClass.NZ(currentRow["Value"], string.Empty));
      tempValue = Convert.ToString(UIHelperClass.NZ(currentRow["ExtraFieldSystemTypeCode"], string.Empty));
      if (tempValue.Length > 0) {
        SystemExtraField extraFieldType = UIHelperClass.GetSystemExtraField(tempValue);

        if (extraFieldType == SystemExtraField.TFN || extraFieldType == SystemExtraField.ABN || extraFieldType == SystemExtraField.ACN || extraFieldType == SystemExtraField.IRD) {
          BusinessNumberValidationFormat businessNum = new BusinessNumberValidationFormat(extraFieldValue, extraFieldType, default(Int32), ContactEntityType);
          extraFieldValue = businessNum.RemoveFormatting();
        }
      }
      return extraFieldValue;
    }


    /// <summary>
    /// This function obtains the mailing name associated with the entity and sets it as the default.
    /// </summary>
    private void ObtainMailingName()
    {
      if (rdoPerson.Checked & rdoMan.Checked & (txtFirstName.Text.Length > 0 | txtMiddleName.Text.Length > 0)) {
        txtMailingName.Text = ObtainDefaults(eParseOptions.eMailingName, true);
      } else {
        txtMailingName.Text = ObtainDefaults(eParseOptions.eMailingName, false);
      }
    }

    private void ObtainInitials()
    {
      const bool isOrg = true;
      bool chkOrg = rdoOrganisation.Checked;
      switch (chkOrg) {
        case isOrg:
          txtInitials.Text = string.Empty;
          break;
        default:
          txtInitials.Text = ObtainDefaults(eParseOptions.eInitials, false);
          break;
      }

    }

    private void txtCostHour_GotFocus(object sender, EventArgs e)
    {
      //this part of 4204 is not doable in FW#11 because of the import problem
      if (txtCostHour.Text == string.Empty) {
      }

    }
    /// <summary>
    /// Update the Salutation depending on the LastName.
    /// </summary>
    private void txtLastName_TextChanged(object sender, EventArgs e)
    {
      //Only display the salutation for a person
      if (rdoPerson.Checked)
      {
        txtSalutation.Text = ObtainDefaults(eParseOptions.eSalutation, false);
      }
      else
      {
        txtSalutation.Text = null;
      }
      if (LocalSettings.IsAOMode && _wizType != modEnums.eDetailsFormType.eFormAddNewUser) {
        ObtainInitials();
        ObtainMailingName();
      }
    }
  }
}

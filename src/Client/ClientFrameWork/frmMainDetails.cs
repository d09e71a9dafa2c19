using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{

    public partial class frmMainDetails : frmBase, MYOB.CSSInterface.ICSSAlternativeHelpName
    {
        #region Methods

        private void InitBalanceMonthCombo()
        {
            // This method intialized the Balance month combo, and also initializes the value
            if ((ComplianceRegions.ComplianceRegion == ComplianceRegion.NEW))
            {
                // Clear the existing items
                this.cmbBalanceMonth.Items.Clear();

                // Add the default ones

                // Balance Month List 
                this.cmbBalanceMonth.Items.Add("January", "1");
                this.cmbBalanceMonth.Items.Add("February", "2");
                this.cmbBalanceMonth.Items.Add("March", "3");
                this.cmbBalanceMonth.Items.Add("April", "4");
                this.cmbBalanceMonth.Items.Add("May ", "5");
                this.cmbBalanceMonth.Items.Add("June", "6");
                this.cmbBalanceMonth.Items.Add("July", "7");
                this.cmbBalanceMonth.Items.Add("August", "8");
                this.cmbBalanceMonth.Items.Add("September", "9");
                this.cmbBalanceMonth.Items.Add("October", "10");
                this.cmbBalanceMonth.Items.Add("November", "11");
                this.cmbBalanceMonth.Items.Add("December", "12");

                // Set the properties on this 

                this.cmbBalanceMonth.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            }
            return;
        }

        private string ObtainDefaults(DocumentCreation.eParseOptions epoOption, bool blnFormalMailing)
        {
            // This function takes whats currently on screen, and places it in the class, and parses it

            // Defaults for all types are set below here, then additional assignments are affected if necessary

            try
            {
                DocumentCreation objDoc = new DocumentCreation();
                string strResult = null;
                objDoc.AssignmentCode = "";
                objDoc.ClientDepartment = cboDept.SelectedText;
                objDoc.PartnerUserName = cboPartner.SelectedText;
                objDoc.AssignmentDepartment = "";
                objDoc.AssignmentDescription = "";
                objDoc.AssignmentName = "";
                objDoc.TemplateName = "";
                objDoc.AssignmentOffice = "";
                objDoc.ClientOffice = cboOffice.SelectedText;
                objDoc.ClientSalutation = txtSalutation.Text;

                switch (_wizType)
                {
                    case UIHelperClasses.modEnums.eDetailsFormType.Client:
                    case UIHelperClasses.modEnums.eDetailsFormType.Contact:
                    case UIHelperClasses.modEnums.eDetailsFormType.Supplier:
                    case UIHelperClasses.modEnums.eDetailsFormType.Employee:

                        //This begins the if block to check to see if you are creating an organisation, or a person
                        if ((rdoOrganisation.Checked))
                        {
                            objDoc.ClientFirstName = "";
                            objDoc.ClientLastName = txtLastName.Text;

                            // Calculate Full Name
                            // Display the full name
                            strResult += UIHelperClasses.UIHelperClass.NZ(txtLastName.Text, "").ToString();
                            objDoc.ContactFullName = strResult.Trim();

                            objDoc.ContactMiddleName = "";
                            objDoc.ContactName = strResult.Trim();
                            objDoc.ContactPrefix = txtFirstName.Text;
                            objDoc.ContactSuffix = "";

                            if ((_wizType == UIHelperClasses.modEnums.eDetailsFormType.Contact))
                            {
                                objDoc.ClientCode = "";
                            }
                            else if ((_wizType == UIHelperClasses.modEnums.eDetailsFormType.Client) | (_wizType == UIHelperClasses.modEnums.eDetailsFormType.Supplier))
                            {
                                objDoc.ClientCode = txtCode.Text;
                            }

                            objDoc.CreatedByUserName = UIHelperClasses.LocalSettings.UserName;
                        }
                        else
                        {
                            objDoc.ClientFirstName = txtFirstName.Text;
                            objDoc.ClientLastName = txtLastName.Text;

                            // Calculate Full Name
                            if (Strings.Len(UIHelperClasses.UIHelperClass.NZ(txtTitle.Text, "")) > 0)
                            {
                                strResult = UIHelperClasses.UIHelperClass.NZ(txtTitle.Text, "").ToString() + " ";
                            }
                            if (Strings.Len(UIHelperClasses.UIHelperClass.NZ(txtFirstName.Text, "")) > 0)
                            {
                                strResult = strResult + UIHelperClasses.UIHelperClass.NZ(txtFirstName.Text, "").ToString() + " ";
                            }

                            if (Strings.Len(UIHelperClasses.UIHelperClass.NZ(txtMiddleName.Text, "")) > 0)
                            {
                                strResult = strResult + UIHelperClasses.UIHelperClass.NZ(txtMiddleName.Text, "").ToString() + " ";
                            }
                            if (Strings.Len(UIHelperClasses.UIHelperClass.NZ(txtLastName.Text, "")) > 0)
                            {
                                strResult = strResult + UIHelperClasses.UIHelperClass.NZ(txtLastName.Text, "").ToString() + " ";
                            }

                            strResult += UIHelperClasses.UIHelperClass.NZ(txtSuffix.Text, "").ToString();

                            // Display the full name
                            objDoc.ContactFullName = strResult.Trim();

                            objDoc.ContactMiddleName = txtMiddleName.Text;

                            // Calculate Short Name
                            strResult = "";
                            if (Strings.Len(UIHelperClasses.UIHelperClass.NZ(txtFirstName.Text, "")) > 0)
                            {
                                strResult = UIHelperClasses.UIHelperClass.NZ(txtFirstName.Text, "").ToString() + " ";
                            }
                            strResult += UIHelperClasses.UIHelperClass.NZ(txtLastName.Text, "").ToString();

                            // Display the short name
                            objDoc.ContactName = strResult.Trim();

                            objDoc.ContactPrefix = txtTitle.Text;
                            objDoc.ContactSuffix = txtSuffix.Text;

                            if ((_wizType == UIHelperClasses.modEnums.eDetailsFormType.Contact))
                            {
                                objDoc.ClientCode = "";
                            }
                            else if ((_wizType == UIHelperClasses.modEnums.eDetailsFormType.Client) | (_wizType == UIHelperClasses.modEnums.eDetailsFormType.Supplier))
                            {
                                objDoc.ClientCode = txtCode.Text;
                            }

                            if ((_wizType == UIHelperClasses.modEnums.eDetailsFormType.Employee))
                            {
                                objDoc.CreatedByUserName = txtUserName.Text;
                            }
                            else
                            {
                                objDoc.CreatedByUserName = UIHelperClasses.LocalSettings.UserName;
                            }
                        }        //End of the If block to check if you are creating an organisation, or a person

                        break;
                }

                return objDoc.GenerateMailingResult(epoOption, blnFormalMailing, rdoOrganisation.Checked);
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        #endregion

        #region Events


        private void rdoOrganisation_CheckedChanged(object sender, System.EventArgs e)
        {
            const bool BoolNewRecord = true;

            // This event checks if the organisation radio button has been updated, ie enables or disables certain text fields
            if (this.rdoOrganisation.Checked == false)
            {
                // Set the Text controls
                this.txtTitle.Enabled = true;
                this.txtLastName.Enabled = true;
                this.txtMiddleName.Enabled = true;
                this.txtSuffix.Enabled = true;
                this.rdoMan.Enabled = true;
                this.rdoWoman.Enabled = true;
                this.txtInitials.Enabled = true;
                this.dtDateOfBirth.Enabled = true;
                this.txtPlaceOfBirth.Enabled = true;
                this.txtUTR.Enabled = true;
                this.txtNINumber.Enabled = true;
                this.txtACN.Enabled = false;
                //Set the visibility of the First Name, and Last Name Captions Captions
                this.lblFirstName.Text = (UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmAddNew.lblFirstName.Text"));
                this.lblLastName.Text = (UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmAddNew.lblLastName.Text"));

                this.cboGender.Enabled = true;
            }
            else if (this.rdoOrganisation.Checked == BoolNewRecord)
            {
                // Set the Text controls
                this.txtTitle.Enabled = false;
                this.txtLastName.Enabled = true;
                this.txtMiddleName.Enabled = false;
                this.txtSuffix.Enabled = false;

                this.rdoMan.Enabled = false;
                this.rdoWoman.Enabled = false;

                this.txtInitials.Enabled = false;
                this.dtDateOfBirth.Enabled = false;
                this.txtPlaceOfBirth.Enabled = false;
                this.txtUTR.Enabled = false;
                this.txtNINumber.Enabled = false;

                if (UIHelperClasses.LocalSettings.IsAOMode == false && _wizType == UIHelperClasses.modEnums.eDetailsFormType.Client || (
                    (_wizType == UIHelperClasses.modEnums.eDetailsFormType.Client || _wizType == UIHelperClasses.modEnums.eDetailsFormType.Contact) && (chkContact.Checked == false && UIHelperClasses.LocalSettings.IsAOMode)))
                {
                    this.txtACN.Enabled = true;
                }
                else
                {
                    this.txtACN.Enabled = false;
                }

                //Set the visibility of the First Name, and Last Name Captions Captions
                this.lblFirstName.Text = (UIHelperClasses.LocalSettings.VPMRSForms.GetString("lblPreName.Text"));
                this.lblLastName.Text = (UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmAddNew.lblLastName.Alt.Text"));

                this.cboGender.Enabled = false;
            }

            DefineContactTypes();
        }

        private void txtSuffix_Leave(object sender, System.EventArgs e)
        {
            if (this.rdoPerson.Checked == true)
            {
                this.txtSalutation.Text = ObtainDefaults(DocumentCreation.eParseOptions.parseOptionFormal, false);
            }
            else
            {
                this.txtSalutation.Text = null;
            }
        }

        private void txtSalutation_Leave(object sender, System.EventArgs e)
        {
            // This function is just the actual call to update the mailing name.
            ObtainMailingName();
            ObtainInitials();
        }

        private void txtUserName_Leave(object sender, EventArgs e)
        {
            this.ErrorProvider.Dispose();
            if (_wizType == UIHelperClasses.modEnums.eDetailsFormType.Employee)
            {
                this.txtSalutation.Text = ObtainDefaults(DocumentCreation.eParseOptions.parseOptionFormal, false);
            }
        }

        private void rdoMan_CheckedChanged(object sender, System.EventArgs e)
        {
            const bool BoolNewRecord = true;
            if (this.rdoMan.Checked == false)
            {
                this.rdoWoman.Checked = true;
            }
            else if (this.rdoMan.Checked == BoolNewRecord)
            {
                this.rdoWoman.Checked = false;
            }
        }

        private void dtDateOfBirth_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Don't call for the validation if a date isn't set
            if (dtDateOfBirth.IsNullDate == false)
            {
                // If the form type = contact, client, or employee then call the validation routines
                // Employees are only set to be created in Full Control mode.
                if (_wizType == UIHelperClasses.modEnums.eDetailsFormType.Contact ||
                    _wizType == UIHelperClasses.modEnums.eDetailsFormType.Client ||
                    _wizType == UIHelperClasses.modEnums.eDetailsFormType.Employee)
                {
                    ValidationFormat objFormatValidation = ValidationFormatFactory.RetrieveValidationFormat(SystemExtraField.DateOfBirth, dtDateOfBirth.Value, 0, ContactEntityType);
                    ValidationResult objValidationResult = objFormatValidation.Validate();

                    if (objValidationResult.IsValid == false)
                    {
                        e.Cancel = true;
                        MYOB.Central.Common.AppServices.MessageService.ShowMessage(objValidationResult.Message, objValidationResult.Caption);
                        var dobCombo = dtDateOfBirth;
                        MyobDate.SetValueInDateCombo(ref dobCombo, MyobDate.BlankDate);
                    }
                }
            }
        }

        private void dtDateOfBirth_ValueChanged(System.Object sender, System.EventArgs e)
        {
            // Calculates the age in years from the date of birth
            this.txtAge.Text = UIHelperClasses.GlobalFunctions.ReturnAgeInYears(DateTime.Parse(this.dtDateOfBirth.Value.ToString()));
            this._currentBirthDate = this.dtDateOfBirth.Value;
        }

        private void dtDateOfBirth_NoneButtonClick(System.Object sender, System.EventArgs e)
        {
            this.dtDateOfBirth.Text = string.Empty;
        }

        private void dtStartDate_ValueChanged(object sender, EventArgs e)
        {
            this._currentStartDate = this.dtStartDate.Value;
        }

        private void dtStartDate_NoneButtonClick(object sender, EventArgs e)
        {
            this.dtStartDate.Text = Conversions.ToString(_currentStartDate);
        }




        #endregion

        #region ICSSAlternativeHelpName Members

        public string HelpName()
        {
            string strHelpName = "";

            switch (_wizType)
            {
                case UIHelperClasses.modEnums.eDetailsFormType.Contact:
                    strHelpName = ".contact.maindet";
                    break;
                case UIHelperClasses.modEnums.eDetailsFormType.Client:
                    if (LocalSettings.IsAOMode)
                    {
                        strHelpName = ".client.maindet.AOMode";
                    }
                    else
                    {
                        strHelpName = ".client.maindet";
                    }
                    break;
                case UIHelperClasses.modEnums.eDetailsFormType.Supplier:
                    strHelpName = ".supplier.maindet";
                    break;
                case UIHelperClasses.modEnums.eDetailsFormType.Employee:
                    strHelpName = ".employee.maindet";
                    break;
            }

            strHelpName = this.GetType().FullName + strHelpName;
            return strHelpName;
        }

        #endregion

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.F1))
            {
                e.Handled = UIHelperClasses.HelpFunctions.ShowHelp(this, true);
            }
        }


        private void txtCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == char.Parse("~")
                        || e.KeyChar == char.Parse("?")
                        || e.KeyChar == char.Parse("*")
                        || e.KeyChar == char.Parse("|")
                        || e.KeyChar == char.Parse("-")
                        || e.KeyChar == char.Parse("+")
                        || e.KeyChar == char.Parse("=")
                        || e.KeyChar == char.Parse(",")
                        || e.KeyChar == char.Parse(".")
                        || e.KeyChar == char.Parse(":")
                        || e.KeyChar == char.Parse(";")
                        || e.KeyChar == char.Parse("\\")
                        || e.KeyChar == char.Parse("/")
                        || e.KeyChar == char.Parse("[")
                        || e.KeyChar == char.Parse("]")
                        || e.KeyChar == char.Parse("'")
                        || e.KeyChar == char.Parse("%")
                        || e.KeyChar == char.Parse("#")
                        || e.KeyChar == char.Parse("`")
                        || e.KeyChar == char.Parse("{")
                        || e.KeyChar == char.Parse("}")
                        || e.KeyChar == char.Parse("^")
                        || e.KeyChar == char.Parse("<")
                        || e.KeyChar == char.Parse(">")
                        || e.KeyChar == char.Parse("_")
                        || e.KeyChar == char.Parse(" "))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void txtCode_Leave(object sender, System.EventArgs e)
        {
            this.ErrorProvider.Dispose();
        }

        private void txtCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Tests if the code is less than the length
            if (this.txtCode.Text.Length > this.txtCode.MaxLength)
            {
                MessageBox.Show(UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmMainDetails.txtCode.MaxLength.Message").Replace("MAX", this.txtCode.MaxLength.ToString()), UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmMainDetails.txtCode.MaxLength.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }

        #region International Code Validation

        private void txtNINumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //displays error message box when Invalid
            try
            {
                if ((this.txtNINumber.Text.Trim().Length > 0) && (PerTaxNiUTRValidate.NiNumValidate(this.txtNINumber.Text) == false))
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                e.Cancel = true;
            }
        }

        private void txtUTR_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //displays error message box when Invalid
            try
            {
                if (this.txtUTR.Text.Trim().Length > 0)
                {
                    if ((PerTaxNiUTRValidate.UTRValidate(this.txtUTR.Text) == false))
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                e.Cancel = true;
            }
        }
        #endregion

        #region Extra Fields Events

        // Is raised when you go to the next main details page
        private void frmMainDetails_Leave(object sender, EventArgs e)
        {
            // Call the code to update the base editors with the extra fields values
            MYOB.CSSInterface.FrameworkEventArgs fargs = new MYOB.CSSInterface.FrameworkEventArgs();
            MYOB.CSSInterface.FrameworkEventArgs entityTagEventArgs;
            entityTagEventArgs = new MYOB.CSSInterface.FrameworkEventArgs();

            // Adding the entity tag in framework args
            if (this.EntityTag.Length > 0)
            {
                fargs.PropertyBag.Add(EntityTagLabel, this.EntityTag);
                entityTagEventArgs.PropertyBag.Add(EntityTagLabel, this.EntityTag);

                string strABN, strACN, strTFN;
                DateTime dateDOB;
                string strBalanceMonth;

                if (ComplianceRegions.ComplianceRegion == ComplianceRegion.NEW)
                {
                    if (cmbBalanceMonth.Enabled == true && string.IsNullOrEmpty(GetBalanceMonthValue()))
                    {
                        cmbBalanceMonth.SelectedValue = "3";
                    }
                    strBalanceMonth = GetBalanceMonthValue();
                    fargs.PropertyBag.Add(SystemExtraField.DocReference1.ToString(), strBalanceMonth);
                }
                else
                {
                    // Getting ABN from ABN control
                    if (!this.txtABN.Enabled)
                        strABN = string.Empty;
                    else
                        strABN = this.txtABN.Text;
                    fargs.PropertyBag.Add(SystemExtraField.ABN.ToString(), strABN);
                }

                // ACN Junk
                // Getting ACN from ACN control
                if (this.txtACN.Enabled)
                    strACN = this.txtACN.Text;
                else
                    strACN = String.Empty;
                {
                    if (ComplianceRegions.ComplianceRegion == ComplianceRegion.AUS)
                    {
                        fargs.PropertyBag.Add(SystemExtraField.ACN.ToString(), strACN);
                    }
                }

                // TFN Junk
                // Getting TFN from Document reference field
                if (this.txtTFN.Enabled)
                    strTFN = this.txtTFN.Text;
                else
                    strTFN = string.Empty;


                if (ComplianceRegions.ComplianceRegion == ComplianceRegion.NEW)
                {
                    fargs.PropertyBag.Add(SystemExtraField.TFN.ToString(), strTFN);
                }
                else
                {
                    fargs.PropertyBag.Add(SystemExtraField.DocReference2.ToString(), strTFN);
                }

                // Birth Junk
                // Getting DateOfBirth
                if (this.dtDateOfBirth.Enabled)
                    dateDOB = this.dtDateOfBirth.Value;
                else
                    dateDOB = MyobDate.BlankDate;
                fargs.PropertyBag.Add(SystemExtraField.DateOfBirth.ToString(), dateDOB);

                // Raise an event on the framework event handler to update the main details attributes
                MYOB.CSSInterface.CSSFormEventHandler.Instance.FrameWorkEvent("Renladex.VPM.Client.UIHelperClasses.frmMainDetails",
                    "ToUpdateContactKeyAttributes", fargs);

                // Raise an event with the entity type values
                entityTagEventArgs.PropertyBag.Add("ContactEntityTypeEnumTag", Interaction.IIf(rdoOrganisation.Checked, ContactEntityTypeEnum.Organisation, ContactEntityTypeEnum.Person));
                MYOB.CSSInterface.CSSFormEventHandler.Instance.FrameWorkEvent("Renladex.VPM.Client.UIHelperClasses.frmMainDetails", "ToUpdateContactEntityType", entityTagEventArgs);
            }
        }

        private void UpdateContactKeyAttributes(object sender, EventArgs e)
        {
            MYOB.CSSInterface.FrameworkEventArgs fargs = new MYOB.CSSInterface.FrameworkEventArgs();
            fargs = (MYOB.CSSInterface.FrameworkEventArgs)e;

            // You need to check the EntityTag and set the values since all the events are subscribed
            if (fargs.PropertyBag.Contains(EntityTagLabel))
            {
                string strEntityTag = Conversions.ToString(fargs.PropertyBag[EntityTagLabel]);

                if ((strEntityTag.CompareTo(this.EntityTag) == 0))
                {
                    // Update the main details page with the args
                    // ABN Junk
                    if (fargs.PropertyBag.Contains(SystemExtraField.ABN.ToString()))
                    {
                        // Assign the value onto the control
                        this.txtABN.Text = Conversions.ToString(fargs.PropertyBag["ABN"]);
                    }

                    // ACN Junk
                    if (fargs.PropertyBag.Contains(SystemExtraField.ACN.ToString()))
                    {
                        // Assign the value onto the control
                        this.txtACN.Text = Conversions.ToString(fargs.PropertyBag[SystemExtraField.ACN.ToString()]);
                    }

                    if (fargs.PropertyBag.Contains(SystemExtraField.TFN.ToString()))
                    {
                        // Assign the value onto the control
                        this.txtTFN.Text = Conversions.ToString(fargs.PropertyBag[SystemExtraField.TFN.ToString()]);
                    }

                    // Birth Junk
                    if (fargs.PropertyBag.Contains(SystemExtraField.DateOfBirth.ToString()))
                    {
                        var dobCombo = dtDateOfBirth;
                        MyobDate.SetValueInDateCombo(ref dobCombo, Conversions.ToDate(fargs.PropertyBag[SystemExtraField.DateOfBirth.ToString()]));
                        this.dtDateOfBirth.Update();
                    }
                }
            }
        }

        #endregion

        #region Private methods
        private ContactEntityTypeEnum ContactEntityType
        {
            get
            {
                if (this.rdoOrganisation.Checked)
                {
                    return ContactEntityTypeEnum.Organisation;
                }
                else
                {
                    return ContactEntityTypeEnum.Person;
                }
            }
        }

        private void txtACN_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Send to the basecontrol to validate the value based on the control.

            if (!string.IsNullOrEmpty(this.txtACN.Text) && ComplianceRegions.ComplianceRegion == ComplianceRegion.AUS)
            {
                ValidationFormat objFormatValidation = ValidationFormatFactory.RetrieveValidationFormat(SystemExtraField.ACN, this.txtACN.Text, 0, ContactEntityType);
                e.Cancel = !ValidateAndFormatBusinessNumber(this.txtACN, objFormatValidation);
            }
        }
        #endregion
    }
}

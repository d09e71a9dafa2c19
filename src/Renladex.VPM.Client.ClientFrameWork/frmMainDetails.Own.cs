using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
    // The main-details page of the universal wizard: construction, the mandatory-field signal, validation and the
    // XML of the entered details (read by WzdCreate*: the attributes of <MainDetails> and <FurtherMainDetails>).
    public partial class frmMainDetails
    {
        public frmMainDetails(modEnums.eDetailsFormType wizType, frmWizard parent, string entityTag)
        {
            InitializeComponent();
            _wizType = wizType;
            _parentForm = parent;
            _mainEntityTag = entityTag ?? string.Empty;
            Validated += frmMainDetails_Leave;   // Mono raises no Leave for a form, even a wizard page; it validates the page the focus leaves
            MYOB.CSSInterface.CSSFormEventHandler.Instance.AddHandle("Renladex.VPM.Client.UIHelperClasses.frmExtraFields", "ToUpdateContactKeyAttributes", new EventHandler(UpdateContactKeyAttributes));
            FormatScreen();
        }

        public event MandatoryFieldChangedEventHandler MandatoryFieldChanged
        {
            add { MandatoryFieldChangedEvent = (MandatoryFieldChangedEventHandler)Delegate.Combine(MandatoryFieldChangedEvent, value); }
            remove { MandatoryFieldChangedEvent = (MandatoryFieldChangedEventHandler)Delegate.Remove(MandatoryFieldChangedEvent, value); }
        }

        /// <summary>Tags this page's events on the form-event bus.</summary>
        private string EntityTag => _mainEntityTag;

        /// <summary>Last name always; the code unless a contact is entered; the user name for an employee unless the
        /// sign-in is by online account. Empty required boxes get an error mark.</summary>
        public bool IsValid()
        {
            RememberShown();
            bool codeNeeded = !(chkContact.Checked || _wizType == modEnums.eDetailsFormType.eFormAddNewEntity);
            bool userNameNeeded = _wizType == modEnums.eDetailsFormType.eFormAddNewUser && !LocalSettings.Host.LoginWithMyMyob;
            bool valid = MarkRequired(txtLastName, true);
            valid &= MarkRequired(txtCode, codeNeeded);
            valid &= MarkRequired(txtUserName, userNameNeeded);
            if (codeNeeded && txtCode.MaxLength > 0 && txtCode.Text.Trim().Length > txtCode.MaxLength)
            {
                ErrorProvider.SetError(txtCode, LocalSettings.VPMRSErrors.GetString("frmMainDetails.CodeTooLong"));
                valid = false;
            }
            return valid;
        }

        private bool MarkRequired(Control box, bool required)
        {
            bool missing = required && box.Text.Trim().Length == 0;
            ErrorProvider.SetError(box, missing ? LocalSettings.VPMRSErrors.GetString("frmMainDetails.RequiredField") : string.Empty);
            return !missing;
        }

        public void GetMainDetailsXml(XmlTextWriter xw)
        {
            xw.WriteStartElement("MainDetails");
            xw.WriteStartElement("Table");
            xw.WriteAttributeString("IsOrganisation", rdoOrganisation.Checked ? "1" : "0");
            xw.WriteAttributeString("ContactTypeId", Value(cboContactType));
            xw.WriteAttributeString("Title", txtTitle.Text.Trim());
            xw.WriteAttributeString("FirstName", txtFirstName.Text.Trim());
            xw.WriteAttributeString("MiddleName", txtMiddleName.Text.Trim());
            xw.WriteAttributeString("LastName", txtLastName.Text.Trim());
            xw.WriteAttributeString("Suffix", txtSuffix.Text.Trim());
            xw.WriteAttributeString("Code", txtCode.Text.Trim());
            xw.WriteAttributeString("Salutation", txtSalutation.Text.Trim());
            xw.WriteAttributeString("MailingName", txtMailingName.Text.Trim());
            xw.WriteAttributeString("Initials", txtInitials.Text.Trim());
            xw.WriteAttributeString("Addressee", txtAddressee.Text.Trim());
            xw.WriteAttributeString("UserName", txtUserName.Text.Trim());
            xw.WriteAttributeString("Gender", Gender());
            if (!dtDateOfBirth.IsNullDate)
                xw.WriteAttributeString("DateOfBirth", dtDateOfBirth.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            xw.WriteAttributeString("PlaceOfBirth", txtPlaceOfBirth.Text.Trim());
            xw.WriteAttributeString("PartnerId", Value(cboPartner));
            xw.WriteAttributeString("OfficeId", Value(cboOffice));
            xw.WriteAttributeString("DepartmentId", Value(cboDept));
            xw.WriteAttributeString("CompanyId", Value(cboCompany));
            xw.WriteAttributeString("CentreID", Value(cboCentre));
            xw.WriteAttributeString("EmployeeCategoryId", Value(cboCategory));
            xw.WriteAttributeString("ClientVatTypeId", Value(cboTaxType));
            if (!dtStartDate.IsNullDate)
                xw.WriteAttributeString("StartDate", dtStartDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            xw.WriteAttributeString("TFN", Unformatted(txtTFN.Text, ComplianceRegions.ComplianceRegion == ComplianceRegion.NZ ? SystemExtraField.IRD : SystemExtraField.TFN));
            xw.WriteAttributeString("ABN", Unformatted(txtABN.Text, SystemExtraField.ABN));
            xw.WriteAttributeString("ACN", Unformatted(txtACN.Text, SystemExtraField.ACN));
            xw.WriteEndElement();
            xw.WriteEndElement();
        }

        public void GetFurtherMainDetailsXml(XmlTextWriter xw)
        {
            xw.WriteStartElement("FurtherMainDetails");
            xw.WriteStartElement("Table");
            xw.WriteAttributeString("IsContact", chkContact.Checked ? "1" : "0");
            xw.WriteAttributeString("IsInternal", chkInternal.Checked ? "1" : "0");
            xw.WriteAttributeString("IsTaxClient", chkTaxClient.Checked ? "1" : "0");
            if (Shown(cboFamilyGroup))
                xw.WriteAttributeString("FamilyGroupID", Value(cboFamilyGroup));
            xw.WriteAttributeString("ManagerId", Value(cboManager));
            if (Shown(txtCostHour))
                xw.WriteAttributeString("CostHour", txtCostHour.Value.ToString(CultureInfo.InvariantCulture));
            xw.WriteAttributeString("UTR", Shown(txtUTR) ? txtUTR.Text.Trim() : string.Empty);
            xw.WriteAttributeString("NINumber", Shown(txtNINumber) ? txtNINumber.Text.Trim() : string.Empty);
            xw.WriteAttributeString("BalanceMonth", GetBalanceMonthValue());
            xw.WriteEndElement();
            xw.WriteEndElement();
        }

        /// <summary>Lists the contact types of the chosen kind (person or organisation) and selects the first.</summary>
        private void DefineContactTypes()
        {
            if (_mainData == null || !_mainData.Tables.Contains("dtContactType"))
                return;
            var types = new System.Data.DataView(_mainData.Tables["dtContactType"]);
            types.RowFilter = "IsOrganisation = " + (rdoOrganisation.Checked ? "true" : "false");
            cboContactType.ValueMember = "ContactTypeId";
            cboContactType.DisplayMember = "Description";
            cboContactType.DataSource = types;
            cboContactType.SelectedIndex = cboContactType.Items.Count > 0 ? 0 : -1;
        }

        // The wizard checks this page before it moves on and writes the XML later, when the page is no longer on screen
        // (so every box on it reads as hidden): what the page showed is remembered at each check.
        private readonly Dictionary<Control, bool> _shown = new Dictionary<Control, bool>();

        private void RememberShown()
        {
            if (!Visible) return;
            foreach (Control c in new Control[] { cboContactType, cboPartner, cboOffice, cboDept, cboCompany, cboCentre, cboCategory, cboTaxType,
                                                  cboFamilyGroup, cboManager, txtCostHour, txtUTR, txtNINumber, cboGender })
                _shown[c] = c.Visible;
        }

        private bool Shown(Control c) => !Visible && _shown.TryGetValue(c, out bool shown) ? shown : c.Visible;

        private string Value(ComboBox combo)
        {
            if (!Shown(combo) || combo.SelectedIndex < 0)
                return string.Empty;
            return Convert.ToString(UIHelperClass.NZ(combo.SelectedValue, string.Empty), CultureInfo.InvariantCulture);
        }

        /// <summary>"M", "F" or empty, whichever of the radio buttons or the gender list (AO and NZ modes) is shown.</summary>
        private string Gender()
        {
            if (rdoOrganisation.Checked)
                return string.Empty;
            if (Shown(cboGender))
            {
                string text = cboGender.SelectedIndex < 0 ? string.Empty : cboGender.Text;
                return text == "Male" ? "M" : text == "Female" ? "F" : string.Empty;
            }
            return rdoMan.Checked ? "M" : rdoWoman.Checked ? "F" : string.Empty;
        }

        private string Unformatted(string value, SystemExtraField field)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            return new BusinessNumberValidationFormat(value, field, 0, ContactEntityType).RemoveFormatting();
        }
    }
}

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
    /// <summary>
    /// The employee wizard's address page: the employee's home address (the first address type) and primary phone,
    /// mobile and e-mail. Writes the same &lt;Addresses&gt;/&lt;PhoneDetails&gt; XML as the contact address page.
    /// </summary>
    public class frmAddEmpAddress : frmBase
    {
        private readonly TextBox txtLine1 = new TextBox(), txtLine2 = new TextBox(), txtLine3 = new TextBox(),
                                 txtTown = new TextBox(), txtCounty = new TextBox(), txtPostCode = new TextBox(),
                                 txtCountry = new TextBox(), txtPhone = new TextBox(), txtMobile = new TextBox(), txtEmail = new TextBox();

        public frmAddEmpAddress()
        {
            ClientSize = new Size(496, 300);
            int top = 8;
            Label lblAddress = AddRow("", txtLine1, ref top);
            AddRow(null, txtLine2, ref top);
            AddRow(null, txtLine3, ref top);
            Label lblTown = AddRow("", txtTown, ref top), lblCounty = AddRow("", txtCounty, ref top),
                  lblPostCode = AddRow("", txtPostCode, ref top), lblCountry = AddRow("", txtCountry, ref top);
            ComplianceRegions.SetAddressLabels(lblAddress, lblTown, lblCounty, lblPostCode, lblCountry);   // as the contact address page
            top += 8;
            AddRow(LocalSettings.VPMRSForms.GetString("lblPhone.Text"), txtPhone, ref top);
            AddRow(LocalSettings.VPMRSForms.GetString("lblMobile.Text"), txtMobile, ref top);
            AddRow(LocalSettings.VPMRSForms.GetString("lblEMail.Text"), txtEmail, ref top);
        }

        private Label AddRow(string caption, TextBox box, ref int top)
        {
            Label label = null;
            if (caption != null)
                Controls.Add(label = new Label { Text = caption, Location = new Point(8, top + 3), Size = new Size(128, 20) });
            box.Location = new Point(140, top);
            box.Width = 340;
            box.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(box);
            top += 26;
            return label;
        }

        public void GetAddressXml(XmlTextWriter xw)
        {
            xw.WriteStartElement("Addresses");
            TextBox[] lines = { txtLine1, txtLine2, txtLine3, txtTown, txtCounty, txtCountry, txtPostCode };
            DataSet addressTypes = MYOB.Central.WS.WebServices.Client.WzdRetrieveAddressTypes(LocalSettings.ConnectionStringKey);
            if (Array.Exists(lines, t => t.Text.Trim().Length > 0) && addressTypes.Tables.Count > 0 && addressTypes.Tables[0].Rows.Count > 0)
            {
                xw.WriteStartElement("Table");
                xw.WriteAttributeString("AddressTypeId", addressTypes.Tables[0].Rows[0]["AddressTypeId"].ToString());
                xw.WriteAttributeString("Line1", txtLine1.Text.Trim());
                xw.WriteAttributeString("Line2", txtLine2.Text.Trim());
                xw.WriteAttributeString("Line3", txtLine3.Text.Trim());
                xw.WriteAttributeString("Town", txtTown.Text.Trim());
                xw.WriteAttributeString("County", txtCounty.Text.Trim());
                xw.WriteAttributeString("Country", txtCountry.Text.Trim());
                xw.WriteAttributeString("PostCode", txtPostCode.Text.Trim());
                xw.WriteEndElement();
            }
            xw.WriteEndElement();

            DataSet numTypes = MYOB.Central.WS.WebServices.Core.WzdRetrievePrimaryNumTypes(LocalSettings.ConnectionStringKey);
            xw.WriteStartElement("PhoneDetails");
            if (numTypes.Tables.Count > 0)
            {
                WritePhone(xw, numTypes.Tables[0], "PrimaryTel = 1", txtPhone.Text);
                WritePhone(xw, numTypes.Tables[0], "PrimaryMobile = 1", txtMobile.Text);
                WritePhone(xw, numTypes.Tables[0], "PrimaryEmail = 1", txtEmail.Text);
            }
            xw.WriteEndElement();
        }

        private static void WritePhone(XmlTextWriter xw, DataTable numTypes, string primaryFilter, string number)
        {
            number = number.Trim();
            DataRow[] type = numTypes.Select(primaryFilter);
            if (number.Length == 0 || type.Length == 0) return;
            xw.WriteStartElement("Table");
            xw.WriteAttributeString("ModifyType", "N");
            xw.WriteAttributeString("PhoneNumber", number);
            xw.WriteAttributeString("PhoneNumTypeId", UIHelperClass.NZ(type[0]["PhoneNumTypeID"], "").ToString());
            xw.WriteAttributeString("PhoneNumberClean", GlobalFunctions.RemoveNonNumeric(number));
            xw.WriteEndElement();
        }
    }
}

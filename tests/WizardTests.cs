using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MYOB.Central.WS;
using Renladex.VPM.Client.UIHelperClasses;
using Xunit;
using FormFactory = Renladex.VPM.Client.UIHelperClasses.FormFactory;
using WebServices = MYOB.Central.WS.WebServices;
using Kind = Renladex.VPM.Client.UIHelperClasses.modEnums.eDetailsFormType;

namespace Renladex.VPM.Client.ClientFrameWork.Tests
{
    /// <summary>The universal wizard (File ▸ New ▸ ...), opened through the host as the main window does.</summary>
    public class WizardTests : TestBase
    {
        [Fact]
        public void ANewClientIsStoredWithEachPageAndFound()
        {
            var messages = RunWizard(Kind.CLIENT, w =>
            {
                FillMain(w, "WIZ01", "Jane", "Wizard");
                Dialogs.Click(w, "Next");   // Extra fields
                Dialogs.Click(w, "Next");   // Address
                Type(w, "txtLine1", "1 Wizard Street");
                Control<Control>(w, "txtTown").Focus();   // leaving a box stores the address
                Type(w, "txtPhone", "02 9999 0000");
                Dialogs.Click(w, "Next");   // Notes
                Dialogs.Find<RichTextBox>(w, b => b.Visible).Text = "Met at the wizard seminar";
                Dialogs.Click(w, "Next");   // Associated
                Dialogs.Click(w, "Finish");
            });
            var client = DataStore.Table("Clients").Select("Code = 'WIZ01'").Single();
            Assert.Equal(2, client["PartnerId"]);   // the partner the main page showed, though the finish came on a later page
            var contact = DataStore.Table("Contacts").Select("ContactId = " + client["ContactId"]).Single();
            Assert.Equal("Wizard", contact["LastName"]);
            Assert.Equal("Jane", contact["FirstName"]);
            var address = DataStore.Table("Addresses").Select("ContactId = " + contact["ContactId"]).Single();
            Assert.Equal("1 Wizard Street", address["Line1"]);
            Assert.Single(DataStore.Table("PhoneNumbers").Select("ContactId = " + contact["ContactId"] + " AND PhoneNumber = '02 9999 0000'"));
            Assert.Contains("wizard seminar", (string)DataStore.Table("Notes").Select("ContactId = " + contact["ContactId"]).Single()["NoteText"]);
            Assert.Equal(1, WebServices.Find.Search(LocalSettings.ConnectionStringKey, MYOB.Central.Common.Enums.eFindType.Clients, "WIZ01").Tables[0].Rows.Count);
        }

        [Fact]
        public void ANewContactAndANewSupplierAreStoredAndFound()
        {
            RunWizard(Kind.CONTACT, w => { FillMain(w, null, "Carl", "Contactwiz"); Dialogs.Click(w, "Finish"); });
            RunWizard(Kind.SUPPLIER, w => { FillMain(w, "SUPWZ", "", "Supplies Wizard Ltd"); Dialogs.Click(w, "Finish"); });

            Assert.Single(DataStore.Table("Contacts").Select("LastName = 'Contactwiz' AND FirstName = 'Carl'"));
            Assert.Equal(2, DataStore.Table("Clients").Select("Code = 'SUPWZ'").Single()["ClientSupplierType"]);
            Assert.Equal(1, Found(MYOB.Central.Common.Enums.eFindType.Contacts, "%Contactwiz"));
            Assert.Equal(1, Found(MYOB.Central.Common.Enums.eFindType.Suppliers, "SUPWZ"));
        }

        [Fact]
        public void ANewEmployeeIsStoredWithTheSecurityGroupOfItsPage()
        {
            RunWizard(Kind.EMPLOYEE, w =>
            {
                FillMain(w, "EWZ", "Eve", "Employeewiz");
                Type(w, "txtUserName", "ewizard");
                Dialogs.Click(w, "Next");   // Extra fields
                Dialogs.Click(w, "Next");   // Employee address
                Dialogs.Click(w, "Next");   // Security groups (the default group is listed)
                Assert.True(w.ClientRectangle.Contains(Control<Button>(w, "cmdFinish").Bounds));   // the buttons are seen whole
                Finish(w);
            });
            var employee = DataStore.Table("Employees").Select("UserName = 'ewizard'").Single();
            Assert.Equal("Employeewiz", employee["LastName"]);
            Assert.NotEmpty(DataStore.Table("EmployeeGroups").Select("EmployeeId = " + employee["EmployeeId"]));
            Assert.Equal(1, Found(MYOB.Central.Common.Enums.eFindType.Employees, "%Employeewiz"));
        }

        [Fact]
        public void AnEmployeeFinishedFromTheFirstPageStillGetsASecurityGroup()
        {
            RunWizard(Kind.EMPLOYEE, w => { FillMain(w, "EWY", "Ed", "Firstpage"); Type(w, "txtUserName", "efirst"); Dialogs.Click(w, "Finish"); });
            var employee = DataStore.Table("Employees").Select("UserName = 'efirst'").Single();
            Assert.NotEmpty(DataStore.Table("EmployeeGroups").Select("EmployeeId = " + employee["EmployeeId"]));
        }

        [Fact]
        public void OnePageInAOModeSavesAContactThroughTheClientBusinessLogic()
        {
            RunWizard(Kind.CONTACT, w =>
            {
                Assert.Null(Dialogs.Find<Button>(w, b => b.Text.Replace("&", "") == "Next" && b.Visible));
                Control<CheckBox>(w, "chkContact").Checked = true;
                FillMain(w, null, "Olive", "Onepage");
                Dialogs.Click(w, "Finish");
            }, ao: true);
            var contact = DataStore.Table("Contacts").Select("LastName = 'Onepage'").Single();
            Assert.Empty(DataStore.Table("Clients").Select("ContactId = " + contact["ContactId"]));
        }

        [Fact]
        public void FinishWaitsForTheMandatoryFieldsAndTheNamesGiveSalutationAndMailingName()
        {
            bool finishWithoutCode = true, finishWithCode = false;
            RunWizard(Kind.CLIENT, w =>
            {
                var finish = Dialogs.Find<Button>(w, b => b.Text.Replace("&", "") == "Finish");
                Control<RadioButton>(w, "rdoWoman").Checked = true;
                FillMain(w, null, "Mary", "Names");
                finishWithoutCode = finish.Enabled;
                Type(w, "txtCode", "NAM01");
                finishWithCode = finish.Enabled;
                Control<Control>(w, "txtSalutation").Focus();
                Control<Control>(w, "txtTitle").Focus();
                Application.DoEvents();
                Dialogs.Click(w, "Finish");
            });
            Assert.False(finishWithoutCode);
            Assert.True(finishWithCode);
            var contact = DataStore.Table("Contacts").Select("LastName = 'Names'").Single();
            Assert.Equal("Dear Mary", contact["Salutation"]);
            Assert.Contains("Names", (string)contact["MailingName"]);
        }

        [Fact]
        public void ABadTaxFileNumberIsRefusedWithThePagesMessage()
        {
            var messages = RunWizard(Kind.CLIENT, w =>
            {
                FillMain(w, "TFN01", "Tom", "Taxwrong");
                Type(w, "txtTFN", "123456789");
                Control<Control>(w, "txtFirstName").Focus();
                Application.DoEvents();
                Type(w, "txtTFN", "123456782");
                Control<Control>(w, "txtTitle").Focus();
                Dialogs.Click(w, "Finish");
            });
            Assert.Contains(messages, m => m.Contains(ValidationFormatFactory.RetrieveValidationFormat(SystemExtraField.TFN, "123456789", 0, ContactEntityTypeEnum.Person).Validate().Message));
            Assert.Single(DataStore.Table("Clients").Select("Code = 'TFN01'"));
        }

        [Fact]
        public void TheExtraFieldsPageOfANewClientAndSupplierShowsItsFieldsAndStoresTheValues()
        {
            string[] clientFields = null;
            RunWizard(Kind.CLIENT, w =>
            {
                FillMain(w, "EXF01", "Ella", "Extrafield");
                Dialogs.Click(w, "Next");   // Extra fields
                clientFields = ExtraFieldCaptions(w);
                ExtraFieldBox(w, "NZBN").Text = "9429041234567";
                Dialogs.Click(w, "Finish");
            });
            RunWizard(Kind.SUPPLIER, w =>
            {
                FillMain(w, "EXF02", "", "Extrafield Supplies");
                Dialogs.Click(w, "Next");
                ExtraFieldBox(w, "Supplier account number").Text = "ACC-77";
                Dialogs.Click(w, "Finish");
            });
            Assert.Contains("NZBN", clientFields);
            Assert.DoesNotContain("Interests", clientFields);   // a contact field
            Assert.Equal("9429041234567", ExtraValueOf("EXF01", 10));
            Assert.Equal("ACC-77", ExtraValueOf("EXF02", 11));
        }

        [Fact]
        public void TaxNumbersTypedOnTheMainPageAndTheExtraFieldsPageReachTheStoredClient()
        {
            RunWizard(Kind.CLIENT, w =>
            {
                FillMain(w, "TAX01", "Tina", "Taxnumbers");
                Type(w, "txtTFN", "123456782");
                Type(w, "txtABN", "51824753556");
                Control<Control>(w, "txtTitle").Focus();
                Dialogs.Press(Control<Button>(w, "cmdNext"));   // Extra fields: the numbers are handed over
                var tfn = ExtraFieldBox(w, "Tax File Number");
                Assert.Equal("123456782", tfn.Text.Replace(" ", ""));
                tfn.Focus();
                tfn.Text = "876543210";
                Dialogs.Press(Control<Button>(w, "cmdBack"));   // and handed back
                Type(w, "txtABN", "83914571673");
                Finish(w);
            });
            Assert.Equal("876543210", ExtraValueOf("TAX01", 1).Replace(" ", ""));
            Assert.Equal("83914571673", ExtraValueOf("TAX01", 2).Replace(" ", ""));
        }

        private static string[] ExtraFieldCaptions(Form wizard) =>
            Dialogs.Find<frmExtraFields>(wizard, f => f.Visible).Controls[0].Controls.OfType<Label>().Select(l => l.Text.TrimEnd(' ', '*')).ToArray();

        private static TextBox ExtraFieldBox(Form wizard, string caption)
        {
            var controls = Dialogs.Find<frmExtraFields>(wizard, f => f.Visible).Controls[0].Controls.Cast<Control>().ToList();
            return (TextBox)controls[controls.FindIndex(c => c is Label && c.Text.TrimEnd(' ', '*') == caption) + 1];
        }

        private static string ExtraValueOf(string code, int extraFieldId)
        {
            var clientId = DataStore.Table("Clients").Select("Code = '" + code + "'").Single()["ClientId"];
            return (string)DataStore.Table("ExtraValues").Select("ExtraFieldID = " + extraFieldId + " AND EntityId = " + clientId).Single()["Value"];
        }

        [Fact]
        public void AnAssociateFoundWithTheFindPickerIsRelatedAndStored()
        {
            string[] shown = null, listed = null;
            RunWizard(Kind.CLIENT, w =>
            {
                FillMain(w, "ASC01", "Ann", "Associate");
                for (int i = 0; i < 4; i++) Dialogs.Click(w, "Next");   // Extra fields, Address, Notes, Associated
                Dialogs.Press(Control<Button>(w, "cmdAddAssociation"));
                var row = Dialogs.Find<DataGridView>(Control<Janus.Windows.GridEX.GridEX>(w, "grdAssociated"), g => true).Rows[0];
                listed = row.Cells.Cast<DataGridViewCell>().Where(c => c.OwningColumn.Visible).Select(c => Convert.ToString(c.FormattedValue)).ToArray();
                Finish(w);
            }, f =>
            {
                if (f is frmFind find)
                {
                    find.BeginInvoke(new Action(() =>
                    {
                        Type(find, "txtSearchFor", "Brown");
                        Dialogs.Press(Control<Button>(find, "btnGo"));   // David Brown, Karen Brown and the family trust
                        Dialogs.ClickAt(Dialogs.CellOnScreen(Control<Janus.Windows.GridEX.GridEX>(find, "GridEX1"), 2, "Name"));
                        Dialogs.Press(Control<Button>(find, "btnOK"));
                    }));
                    return true;
                }
                if (f is Renladex.VPM.Client.Client.frmAddAssociation add) shown = add.Controls.Cast<Control>().Select(c => c.Text).ToArray();
                return Associate(f, "Director");
            });
            var contactId = DataStore.Table("Clients").Select("Code = 'ASC01'").Single()["ContactId"];
            var association = DataStore.Table("Associations").Select("ContactId = " + contactId).Single();
            Assert.Equal(9, association["RelatedContactId"]);   // the trust, the row clicked
            Assert.Equal(new[] { "Brown Family Trust", "Postal", "22 Beach Road\r\nManly\r\n2095" }, listed.Take(3));   // no second or third line
            Assert.Equal(1, association["RelationshipId"]);
            Assert.DoesNotContain(shown, t => t.StartsWith("frmAddAssociation."));   // texts, not their keys
        }

        [Fact]
        public void CancelConfirmedClosesTheWizardAfterARefusedTaxNumberIsCleared()
        {
            bool closing = false;
            var messages = RunWizard(Kind.CLIENT, w =>
            {
                w.FormClosing += (s, e) => closing = !e.Cancel;
                FillMain(w, "CAN01", "Carol", "Cancelled");
                Type(w, "txtTFN", "123456789");
                Control<Control>(w, "txtFirstName").Focus();   // refused: the focus stays
                Application.DoEvents();
                Control<Control>(w, "txtTFN").Text = "";
                Dialogs.Click(w, LocalSettings.VPMRSForms.GetString("Cancel.Text"));
                Application.DoEvents();
                if (!closing) w.Dispose();
            }, answer: DialogResult.OK);
            Assert.True(closing);
            Assert.Empty(DataStore.Table("Clients").Select("Code = 'CAN01'"));
        }

        [Fact]
        public void ANewContactAddedFromTheAssociatedGridIsSavedAndRelated()
        {
            RunWizard(Kind.CLIENT, w =>
            {
                FillMain(w, "ASN01", "Nina", "Newassoc");
                for (int i = 0; i < 4; i++) Dialogs.Click(w, "Next");
                Dialogs.Press(Control<Button>(w, "cmdAddNew"));
                Finish(w);
            }, f =>
            {
                if (f is frmWizard inner)   // the one-page contact wizard
                {
                    inner.BeginInvoke(new Action(() => { FillMain(inner, null, "Sam", "Spousenew"); Dialogs.Click(inner, "Finish"); }));
                    return true;
                }
                return Associate(f, "Spouse");
            });
            var spouse = DataStore.Table("Contacts").Select("LastName = 'Spousenew' AND FirstName = 'Sam'").Single();
            var contactId = DataStore.Table("Clients").Select("Code = 'ASN01'").Single()["ContactId"];
            Assert.Equal(spouse["ContactId"], DataStore.Table("Associations").Select("ContactId = " + contactId).Single()["RelatedContactId"]);
            Assert.Empty(DataStore.Table("Clients").Select("ContactId = " + spouse["ContactId"]));
        }

        [Fact]
        public void SecurityGroupsAddedAndRemovedForANewEmployeeReachTheStore()
        {
            RunWizard(Kind.EMPLOYEE, w =>
            {
                FillMain(w, "ESG", "Sid", "Groupwiz");
                Type(w, "txtUserName", "sgroup");
                for (int i = 0; i < 3; i++) Dialogs.Click(w, "Next");   // Security groups: the default Staff group is listed
                var page = Dialogs.Find<frmSecurityGroups>(w, f => f.Visible);
                Dialogs.Click(page, LocalSettings.VPMRSForms.GetString("frmEmployeeSecurityGroups.btnRemove.Text"));
                Dialogs.Press(Dialogs.Find<Button>(page, b => b.Text == LocalSettings.VPMRSForms.GetString("frmEmployeeSecurityGroups.btnAdd.Text")));
                Finish(w);
            }, f =>
            {
                if (!(f is frmFind find)) return false;
                find.BeginInvoke(new Action(() => Pick(find, "Partners")));
                return true;
            });
            var employeeId = DataStore.Table("Employees").Select("UserName = 'sgroup'").Single()["EmployeeId"];
            Assert.Equal(new[] { 2 }, DataStore.Table("EmployeeGroups").Select("EmployeeId = " + employeeId).Select(r => Convert.ToInt32(r["GroupId"])).ToArray());
        }

        [Fact]
        public void TheStationedListPicksItsCentreFromTheModalFindScreenOfCentres()
        {
            using (new Dialogs(f => { if (f.GetType().Name != "ActivateMyDotByAdminForm") return false; f.Close(); return true; }))
                Session.OpenMainForm();
            using (var stationed = new frmStationed(1, "Sydney", 1, "Tax", 1, "Staff", 1, "Business Services", 1, "Main company"))
            {
                stationed.Show();
                var grid = Control<Janus.Windows.GridEX.GridEX>(stationed, "grdStationed");
                grid.Col = grid.RootTable.Columns["CentreName"].Index;
                using (new Dialogs(f =>
                {
                    if (!(f is frmFind find)) return false;
                    Control<Control>(find, "txtSearchFor").Text = "Individuals";
                    Control<Button>(find, "btnGo").PerformClick();
                    Control<Button>(find, "btnOK").PerformClick();
                    return true;
                }))
                    Session.Call(stationed, "grdStationed_ColumnButtonClick", grid, null);
                Assert.Equal(2, Convert.ToInt32(grid.GetValue("CentreId")));
                Assert.Equal("Individuals", grid.GetValue("CentreName"));
            }
        }

        [Fact]
        public void TheStationedRecordDeletedFromTheListIsLeftOutOfItsXml()
        {
            using (new Dialogs(f => { if (f.GetType().Name != "ActivateMyDotByAdminForm") return false; f.Close(); return true; }))
                Session.OpenMainForm();
            using (var stationed = new frmStationed(1, "Sydney", 1, "Tax", 1, "Staff", 1, "Business Services", 1, "Main company"))
            using (var dialogs = new Dialogs(null, DialogResult.Yes))
            {
                stationed.Show();
                Application.DoEvents();
                var grid = Control<Janus.Windows.GridEX.GridEX>(stationed, "grdStationed");
                var row = Dialogs.CellOnScreen(grid, 0, "StartDate");
                Dialogs.ClickAt(new System.Drawing.Point(grid.PointToScreen(System.Drawing.Point.Empty).X + 8, row.Y), 1, 1, "key Delete");   // its row header, then Delete
                var xml = new System.IO.StringWriter();
                using (var writer = new System.Xml.XmlTextWriter(xml))
                    stationed.GetStationedXml(writer);

                Assert.Equal("<StationedIds />", xml.ToString());
                Assert.Equal(new[] { LocalSettings.VPMRSErrors.GetString("frmEmployeeEmployeeMain.DeleteStationed.Confirm.Caption") + ": " + LocalSettings.VPMRSErrors.GetString("frmEmployeeEmployeeMain.DeleteStationed.Confirm.Message") }, dialogs.Messages);
            }
        }

        /// <summary>On the add-association dialog: picks the contact with its button, chooses the relationship and presses OK.</summary>
        private static bool Associate(Form f, string relationship)
        {
            if (!(f is Renladex.VPM.Client.Client.frmAddAssociation add)) return false;
            f.BeginInvoke(new Action(() =>
            {
                Dialogs.Press(Dialogs.Find<Button>(add, b => b.Width == 90));   // the picker
                var relationships = Dialogs.Find<ComboBox>(add, c => true);
                relationships.SelectedIndex = relationships.FindStringExact(relationship);
                Dialogs.Press(Dialogs.Find<Button>(add, b => b.Text == LocalSettings.VPMRSForms.GetString("btnOK.Text")));
                if (add.Visible) add.Dispose();   // OK was ignored: nothing is related
            }));
            return true;
        }

        /// <summary>Presses Finish; fails when the wizard ignores it.</summary>
        private static void Finish(Form wizard)
        {
            Dialogs.Press(Control<Button>(wizard, "cmdFinish"));
            if (wizard.Visible) throw new InvalidOperationException("The wizard ignored Finish");
        }

        /// <summary>Searches the modal find screen for <paramref name="text"/> and picks the first hit.</summary>
        private static void Pick(frmFind find, string text)
        {
            Control<Control>(find, "txtSearchFor").Text = text;
            Control<Button>(find, "btnGo").PerformClick();
            Control<Button>(find, "btnOK").PerformClick();
        }

        private static int Found(MYOB.Central.Common.Enums.eFindType type, string text) =>
            WebServices.Find.Search(LocalSettings.ConnectionStringKey, type, text).Tables[0].Rows.Count;

        // ---- helpers ----

        private static T Control<T>(Control root, string name) where T : Control =>
            Dialogs.Find<T>(root, c => c.Name == name) ?? throw new InvalidOperationException("No control " + name);

        private static void Type(Control root, string name, string text)
        {
            var box = Control<Control>(root, name);
            box.Focus();
            box.Text = text;
        }

        private static void FillMain(Form wizard, string code, string first, string last)
        {
            if (code != null) Type(wizard, "txtCode", code);
            Type(wizard, "txtFirstName", first);
            Type(wizard, "txtLastName", last);
            Control<Control>(wizard, "txtLastName").Select();
            Application.DoEvents();
        }

        /// <summary>Opens the wizard the way File ▸ New does and lets <paramref name="drive"/> work it; returns the messages shown.</summary>
        private static System.Collections.Generic.List<string> RunWizard(Kind kind, Action<Form> drive, Func<Form, bool> other = null, DialogResult answer = DialogResult.No, bool ao = false)
        {
            using (new Dialogs(f => { if (f.GetType().Name != "ActivateMyDotByAdminForm") return false; f.Close(); return true; }))
                Session.OpenMainForm();
            LocalSettings.IsAOMode = ao;
            bool started = false;
            Exception failure = null;
            using (var dialogs = new Dialogs(f =>
            {
                if (f is frmWizard && !started)
                {
                    started = true;
                    f.BeginInvoke(new Action(() =>   // outside the timer's tick, so that it keeps answering
                    {
                        try { drive(f); }
                        catch (Exception e) { failure = e; f.Dispose(); }
                    }));
                    return true;
                }
                if (other != null && other(f)) return true;
                if (f is frmWizard) return true;
                if (!f.Modal) return false;
                f.Close();   // the windows that follow a finish (the online-account dialog ...) are closed unanswered
                return true;
            }, answer))
            {
                LocalSettings.Host.RegisterModalForm(new FormFactory.ClientFrameWork.Wizard(kind));
                if (failure != null) throw new InvalidOperationException("The wizard could not be worked", failure);
                return dialogs.Messages;
            }
        }

        [Fact]
        public void AddressesTypedAddedEditedAndClearedOnTheAddressPageReachTheStore()
        {
            RunWizard(Kind.CLIENT, w =>
            {
                FillMain(w, "ADR01", "Adam", "Addresses");
                Dialogs.Click(w, "Next");   // Extra fields
                Dialogs.Click(w, "Next");   // Address: the first type (Postal) is current
                var page = Dialogs.Find<frmAddAddress>(w, f => f.Visible);
                var types = Control<Janus.Windows.GridEX.GridEX>(page, "grdAddressTypes");
                void Address(string line1, string town, string postCode)
                {
                    Type(page, "txtLine1", line1);
                    Type(page, "txtTown", town);
                    Type(page, "txtPostCode", postCode);
                    types.Focus();   // leaving the box stores it for the type
                }
                Address("1 First Street", "Firsttown", "1111");
                Type(page, "txtPhone", "02 1111 1111");
                types.Row = 1;   // Business
                Address("2 Second Road", "Secondville", "2222");
                types.Row = 0;
                Type(page, "txtTown", "Edited Town");
                types.Focus();
                types.Row = 1;
                Dialogs.Click(page, LocalSettings.VPMRSForms.GetString("btnClear.Text"));   // confirmed
                types.Row = 0;
                Assert.Equal("Edited Town", Control<Control>(page, "txtTown").Text);
                Dialogs.Click(w, "Finish");
            }, f =>
            {
                if (f.Text != LocalSettings.VPMRSForms.GetString("frmAddAddress.ClearAddress.Caption")) return false;
                f.DialogResult = DialogResult.Yes;   // clear the address
                return true;
            });
            var contactId = DataStore.Table("Clients").Select("Code = 'ADR01'").Single()["ContactId"];
            var address = DataStore.Table("Addresses").Select("ContactId = " + contactId).Single();
            Assert.Equal(new object[] { 1, "1 First Street", "Edited Town", "1111" }, new[] { address["AddressTypeId"], address["Line1"], address["Town"], address["PostCode"] });
            Assert.Equal("02 1111 1111", DataStore.Table("PhoneNumbers").Select("ContactId = " + contactId).Single()["PhoneNumber"]);
        }

        [Fact]
        public void AnAddressLinkedFromTheAddressBookIsStoredUnderItsType()
        {
            RunWizard(Kind.CLIENT, w =>
            {
                FillMain(w, "ADR02", "Lena", "Linked");
                Dialogs.Click(w, "Next");
                Dialogs.Click(w, "Next");
                var page = Dialogs.Find<frmAddAddress>(w, f => f.Visible);
                Control<Janus.Windows.GridEX.GridEX>(page, "grdAddressTypes").Row = 2;   // Home
                Type(page, "txtTown", "Manly");
                Dialogs.Find<Button>(Control<Control>(page, "txtTown"), b => true).PerformClick();   // the address book, searching by town
                Assert.False(Control<Control>(page, "txtLine1").Enabled);   // a linked address is not typed over
                Dialogs.Click(w, "Finish");
            }, f =>
            {
                if (!(f is Renladex.VPM.Client.Client.frmAddressMaintenance book)) return false;
                book.BeginInvoke(new Action(() => Dialogs.Click(book, LocalSettings.VPMRSForms.GetString("frmAddressMaintenance.btnLink.Text"))));
                return true;
            });
            var contactId = DataStore.Table("Clients").Select("Code = 'ADR02'").Single()["ContactId"];
            var address = DataStore.Table("Addresses").Select("ContactId = " + contactId).Single();
            Assert.Equal(new object[] { 3, "22 Beach Road", "Manly", "2095" }, new[] { address["AddressTypeId"], address["Line1"], address["Town"], address["PostCode"] });
        }
    }
}

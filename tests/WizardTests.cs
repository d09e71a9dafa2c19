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
                Dialogs.Click(w, "Finish");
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
                if (f is frmWizard)
                {
                    if (started) return true;
                    started = true;
                    f.BeginInvoke(new Action(() =>   // outside the timer's tick, so that it keeps answering
                    {
                        try { drive(f); }
                        catch (Exception e) { failure = e; f.Dispose(); }
                    }));
                    return true;
                }
                if (other != null && other(f)) return true;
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
    }
}

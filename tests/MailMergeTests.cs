using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MYOB.AF.UI.Client;
using MYOB.CSSInterface;
using MYOB.Central.WS;
using Renladex.VPM.Client.UIHelperClasses;
using Xunit;

namespace Renladex.VPM.Client.ClientFrameWork.Tests
{
    /// <summary>The mail-merge wizard as Host.MailMerge opens it, and the merge data Host.GetMailMergeData hands plug-ins.
    /// Contacts: 6 Acme (postal and business address), 7 David Brown, 9 Brown Family Trust (no e-mail), 10 Nguyen Bakery.</summary>
    public class MailMergeTests : TestBase
    {
        private string[] _mailsBefore = new string[0];
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "vpm-mailmerge-" + Guid.NewGuid().ToString("N"));

        [Fact]
        public void AWordMergeToSeparateDocumentsWritesEachContactsLetterAndAHistoryNote()
        {
            SignIn();
            RunWizard(new[] { 7, 10 }, mm =>
            {
                Next(mm, 4);
                mm.rdoMultiDoc.Checked = true;
                mm.chkHistory.Checked = true;
                mm.txtHistoryDesc.Text = "Welcome letter";
                mm.ctrlWizard.FinishButton.PerformClick();
            });

            var notes = DataStore.Table("ActivityDocuments").Select("", "ContactId");
            Assert.Equal(new[] { 7, 10 }, notes.Select(n => (int)n["ContactId"]));
            Assert.All(notes, n => Assert.Equal("Welcome letter", n["Description"]));
            Assert.Contains(@"Dear David Brown\par 22 Beach Road\par Manly 2095", File.ReadAllText((string)notes[0]["DocumentPath"]));
            Assert.Contains(@"Dear  Nguyen Bakery Pty Ltd\par 5 High Street\par Richmond 3121", File.ReadAllText((string)notes[1]["DocumentPath"]));
        }

        [Fact]
        public void ASlashInTheHistoryDescriptionKeepsEachLetterInItsClientsFolder()
        {
            SignIn();
            RunWizard(new[] { 7, 10 }, mm =>
            {
                for (int i = 0; i < 4; i++) Dialogs.Press(mm.ctrlWizard.NextButton);
                Dialogs.Press(mm.rdoMultiDoc);
                Dialogs.Press(mm.txtHistoryDesc, "type --delay 50 \"Fees 2025/26\"");
                Dialogs.Press(mm.ctrlWizard.FinishButton);
            });

            var notes = DataStore.Table("ActivityDocuments").Select("", "ContactId");
            Assert.Equal(new[] { 7, 10 }, notes.Select(n => (int)n["ContactId"]));
            Assert.All(notes, n => Assert.Equal("Fees 2025/26", n["Description"]));
            Assert.All(notes, n => Assert.Equal("MM1 - Fees 2025_26.doc", Path.GetFileName((string)n["DocumentPath"])));
            Assert.Contains("Dear David Brown", File.ReadAllText((string)notes[0]["DocumentPath"]));
        }

        [Fact]
        public void AWordMergeToOneDocumentUsesTheChosenAddressOrderAndStoresNoNote()
        {
            SignIn();
            RunWizard(new[] { 6, 7 }, mm =>
            {
                Next(mm, 2);
                mm.lstAddress.SelectedIndex = mm.lstAddress.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("Business");
                mm.btnAddressRight.PerformClick();   // goes above the locked primary type (Postal)
                Next(mm, 2);
                mm.rdoSingleDoc.Checked = true;
                mm.ctrlWizard.FinishButton.PerformClick();
            });

            string document = WordWindowText();
            Assert.Contains("Dear  Acme Manufacturing Pty Ltd\n14 Industrial Way\nSilverwater 2128", document);   // business before postal
            Assert.Contains("Dear David Brown\n22 Beach Road\nManly 2095", document);                            // no business address: postal
            Assert.Empty(DataStore.Table("ActivityDocuments").Rows);
        }

        [Fact]
        public void AnEmailMergeSendsOneMessagePerValidContactAndReportsTheInvalidOne()
        {
            SignIn();
            var invalid = new List<string>();
            RunWizard(new[] { 7, 9, 10 }, mm =>
            {
                mm.optEmail.Checked = true;
                Next(mm, 1);
                mm.grdEmailTemplate.Row = 0;   // "Invoice covering note"
                Next(mm, 3);
                mm.ctrlWizard.FinishButton.PerformClick();
            }, f =>
            {
                if (!(f is InvalidEmailAddressForm form)) return false;
                invalid.AddRange(Dialogs.Find<DataGridView>(form, g => true).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
                Dialogs.Click(form, "OK");
                return true;
            });

            Assert.Equal(new[] { "Brown Family Trust" }, invalid);
            var mails = NewMails().OrderBy(m => m).ToList();
            Assert.Equal(2, mails.Count);
            Assert.Contains("To: david.brown@mail.example", mails[0]);
            Assert.Contains("Dear David, please find your invoice attached.", mails[0]);
            Assert.Contains("To: hello@nguyenbakery.example", mails[1]);
            Assert.Contains("Dear Sir/Madam, please find your invoice attached.", mails[1]);
            Assert.Equal(new[] { 7, 10 }, DataStore.Table("ActivityDocuments").Select("", "ContactId").Select(n => (int)n["ContactId"]));
        }

        [Fact]
        public void AnEmailMergeWithTheWordLetterAttachesEachContactsLetterAsPdf()
        {
            SignIn();
            RunWizard(new[] { 7 }, mm =>
            {
                mm.optEmail.Checked = true;
                Next(mm, 1);
                mm.grdEmailTemplate.Row = 0;
                Next(mm, 1);
                mm.chkAttachWordDocument.Checked = true;
                Next(mm, 4);   // e-mail options, Word template, address types, relationships
                mm.ctrlWizard.FinishButton.PerformClick();
            });

            string mail = NewMails().Single();
            Assert.Contains("Attachment: Invoice from Harbour & Co.pdf", mail);
            string pdf = DataStore.Table("ActivityDocuments").Select("DocumentPath LIKE '*.pdf'").Select(n => (string)n["DocumentPath"]).Single();
            Assert.Contains("(Dear David Brown) Tj", File.ReadAllText(pdf));
        }

        [Fact]
        public void TheDescriptorOpensTheWizardOverItsContactsWithTheReportTitle()
        {
            string subtitle = null;
            object[] ids = null;
            using (new Dialogs(f =>
            {
                if (f.GetType().Name == "ActivateMyDotByAdminForm") { f.Close(); return true; }
                if (!(f is frmMailMerge mm)) return false;
                mm.BeginInvoke(new Action(() =>
                {
                    ids = mm.MergeArray.Cast<object>().ToArray();
                    Next(mm, 1);
                    subtitle = mm.WizardPage1.SubTitle;
                    Dialogs.Click(mm.ctrlWizard, "Cancel");
                }));
                return true;
            }))
            {
                Session.OpenMainForm();
                SetUpTemplates();
                LocalSettings.Host.RegisterModalForm(new UIHelperClasses.FormFactory.ClientFrameWork.MailMerge(
                    new System.Collections.ArrayList { 7, 10 }, MYOB.Central.Common.Enums.eFindType.Contacts) { ReportTitle = "Debtors" });
            }

            Assert.Equal(new object[] { 7, 10 }, ids);
            Assert.Equal("Select a template (Debtors)", subtitle);
        }

        [Fact]
        public void TemplatesAreCreatedFromTheWizardInWordAndInTheEmailTemplateDialog()
        {
            SignIn();
            RunWizard(new[] { 7 }, mm =>
            {
                Next(mm, 1);
                mm.btnNewTemplate.PerformClick();
                var word = Application.OpenForms.Cast<Form>().Single(f => f.Text.EndsWith(" - Word"));
                Assert.Contains("FName", Dialogs.Find<ComboBox>(word, c => true).Items.Cast<string>());
                word.Close();

                Dialogs.Click(mm.ctrlWizard, "< Back");
                mm.optEmail.Checked = true;
                Next(mm, 1);
                mm.btnNewEmailTemplate.PerformClick();
                Assert.Contains("Reminder", Enumerable.Range(0, mm.grdEmailTemplate.RowCount).Select(i => { mm.grdEmailTemplate.Row = i; return mm.grdEmailTemplate.GetValue("Name"); }));
                Dialogs.Click(mm.ctrlWizard, "Cancel");
            }, f =>
            {
                if (!(f is EditEmailTemplateForm form)) return false;
                Dialogs.Find<TextBox>(form, t => !t.Multiline).Text = "Reminder";
                Dialogs.Find<RichTextBox>(form, t => true).Text = "Your tax return";
                Dialogs.Click(form, "OK");
                return true;
            });

            Assert.Equal("Your tax return", DataStore.Table("EmailTemplates").Select("Name = 'Reminder'").Single()["Subject"]);
        }

        [Fact]
        public void ATemplateWrittenIntoTheFolderJoinsTheOpenTemplateList()
        {
            SignIn();
            var names = new List<string>();
            RunWizard(new[] { 7 }, mm =>
            {
                Next(mm, 1);
                File.WriteAllText(Path.Combine(_folder, "Templates", "Memo.dot"), "Memo for «FName»\n");
                for (var end = DateTime.Now.AddSeconds(10); DateTime.Now < end && mm.grdTemplate.RowCount < 2; System.Threading.Thread.Sleep(20)) Application.DoEvents();
                for (int i = 0; i < mm.grdTemplate.RowCount; i++) { mm.grdTemplate.Row = i; names.Add((string)mm.grdTemplate.GetValue("TemplateName")); }
                Dialogs.Click(mm.ctrlWizard, "Cancel");
            });

            Assert.Equal(new[] { "Letter.dot", "Memo.dot" }, names.OrderBy(n => n));
        }

        [Fact]
        public void AReportDrivenMergeAddsTheStatementOfInvoicesUpToTheReportsEndDate()
        {
            SignIn();
            var report = new DataTable();
            report.Columns.Add("ContactId", typeof(int));
            report.Columns.Add("InvoiceDate", typeof(DateTime));
            report.Columns.Add("billno");
            foreach (var column in new[] { "Invoices", "Payments", "OutstandingSalesInvoice", "RunningBal", "aged1", "aged2", "aged3", "aged4", "aged5" })
                report.Columns.Add(column, typeof(decimal));
            report.Rows.Add(7, new DateTime(2026, 5, 1), "INV1", 100m, 0m, 100m, 100m, 100m, 0m, 0m, 0m, 0m);
            report.Rows.Add(7, new DateTime(2026, 6, 1), "INV2", 50m, 0m, 50m, 150m, 50m, 0m, 0m, 0m, 0m);
            report.Rows.Add(7, new DateTime(2026, 8, 1), "INV3", 70m, 0m, 70m, 220m, 70m, 0m, 0m, 0m, 0m);
            var bag = new PropertyBag();
            bag["ReportId"] = 131;
            bag["ReportStartDate"] = (DateTime?)new DateTime(2026, 1, 1);
            bag["ReportEndDate"] = (DateTime?)new DateTime(2026, 6, 30);

            var row = LocalSettings.Host.GetMailMergeData(Request(7), report, null, bag).Rows.Cast<DataRow>().Single();

            Assert.Equal(new DateTime(2026, 6, 30), row["StatementDate"]);
            Assert.Equal(new object[] { "INV1", "INV2", DBNull.Value }, new[] { row["billno1"], row["billno2"], row["billno3"] });
            Assert.Equal(150m, Convert.ToDecimal(row["TotalOutstandingInvoice"]));
        }

        [Fact]
        public void GetMailMergeDataReturnsOneRowPerIdWithTheMergeColumnsWithoutAWindow()
        {
            SignIn();

            var table = LocalSettings.Host.GetMailMergeData(Request(7, 10), null, null, null);

            Assert.Equal(new[] { 7, 10 }, table.Rows.Cast<DataRow>().Select(r => (int)r["ContactId"]));
            Assert.Equal(new object[] { "BROW01", "David", "Brown", "22 Beach Road", "david.brown@mail.example" },
                         new[] { "ClientCode", "FName", "LName", "AddressLine1", "Email" }.Select(c => table.Rows[0][c]));
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmMailMerge && f.Visible);
        }

        [Fact]
        public void CancellingTheInvalidAddressListClosesTheWizardAndSendsNothing()
        {
            SignIn();
            RunWizard(new[] { 7, 9 }, mm =>
            {
                mm.optEmail.Checked = true;
                Next(mm, 1);
            }, f =>
            {
                if (!(f is InvalidEmailAddressForm form)) return false;
                Dialogs.Click(form, "Cancel");
                return true;
            });

            Assert.Empty(NewMails());
            Assert.Empty(DataStore.Table("ActivityDocuments").Rows);
        }

        public override void Dispose()
        {
            base.Dispose();
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        /// <summary>Signs in with a template folder holding Letter.dot and documents kept under the test's folder, the
        /// documents tab in history mode (so the wizard offers the history note).</summary>
        private void SignIn()
        {
            Session.SignIn();
            SetUpTemplates();
        }

        private void SetUpTemplates()
        {
            _mailsBefore = Mails();
            string templates = Path.Combine(_folder, "Templates");
            Directory.CreateDirectory(templates);
            File.WriteAllText(Path.Combine(templates, "Letter.dot"), "Dear «FName» «LName»\n«AddressLine1»\n«Town» «PostCode»\n");
            LocalSettings.ConfigurationTable["DocumentCreationTemplatesPath"] = templates + "/*.dot";
            LocalSettings.ConfigurationTable["DocumentCreationStartUpPath"] = Path.Combine(_folder, "Documents");
            DataStore.Table("Configuration").Select("KeyName = 'DocumentTabViewMode'").Single()["KeyValue"] = "HistoryView";
        }

        /// <summary>Opens the wizard through Host.MailMerge for the contacts and, once shown, lets drive work it (posted, so
        /// the dialogs it opens are answered by other).</summary>
        private static void RunWizard(int[] contactIds, Action<frmMailMerge> drive, Func<Form, bool> other = null)
        {
            Exception failure = null;
            using (new Dialogs(f =>
            {
                if (!(f is frmMailMerge mm)) return other != null && other(f);
                mm.BeginInvoke(new Action(() =>
                {
                    try { drive(mm); }
                    catch (Exception ex) { failure = ex; mm.Close(); }
                }));
                return true;
            }))
            {
                LocalSettings.Host.MailMerge(MergeType.Admin, contactIds);
            }
            if (failure != null) throw new Exception("Driving the wizard failed", failure);
        }

        private static string[] Mails()
        {
            string outbox = Environment.GetEnvironmentVariable("VPM_OUTBOX");
            return Directory.Exists(outbox) ? Directory.GetFiles(outbox) : new string[0];
        }

        /// <summary>The messages the outbox received since the test signed in.</summary>
        private IEnumerable<string> NewMails() => Mails().Except(_mailsBefore).Select(File.ReadAllText);

        private static void Next(frmMailMerge mm, int pages)
        {
            for (int i = 0; i < pages; i++) mm.ctrlWizard.NextButton.PerformClick();
        }

        private static string Request(params int[] contactIds) =>
            "<MailMerge FindType=\"Contacts\">" + string.Concat(contactIds.Select(id => "<Contact ID=\"" + id + "\"/>")) + "</MailMerge>";

        private static string WordWindowText()
        {
            var word = Application.OpenForms.Cast<Form>().Single(f => f.Text.EndsWith(" - Word"));
            return Dialogs.Find<RichTextBox>(word, r => true).Text;
        }
    }
}

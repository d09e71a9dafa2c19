using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Tab;
using MYOB.Central.WS;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;
using Xunit;
using WebServices = MYOB.Central.WS.WebServices;
using Descriptors = Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork;

namespace Renladex.VPM.Client.ClientFrameWork.Tests
{
    /// <summary>The job wizard (add jobs to a client, add a job, edit a job), and rolling jobs
    /// forward, opened through their descriptors as a plug-in opens them.</summary>
    public class JobsTests : TestBase
    {
        [Fact]
        public void JobsFromTwoTickedTemplatesAreStoredUnderTheClient()
        {
            RunWizard<frmJobWizard>(new Descriptors.JobWizard(4), w =>
            {
                var assign = Find<frmJobClientAssign>(w);
                Find<s6MediumFlatCombo>(assign, "cmdTemplateGroup").SelectedValue = 1; // Compliance: AA and ITR
                var view = Find<DataGridView>(Find<GridEX>(assign));
                Tick(view, 0);
                Tick(view, 1);
                var tabs = JobTabs(w);
                Assert.Equal(2, tabs.Count);
                Find<s6MediumFlatCombo>(tabs[1], "cboJobName").Text = "2026 interim";
                Dialogs.Click(w, "Finish");
            });

            var jobs = JobsOf(4);
            Assert.Equal("2026", jobs["AA"].Single()["Description"]);
            Assert.Equal("2026 interim", jobs["ITR"].Single()["Description"]);
            Assert.Equal(2, (int)jobs["AA"].Single()["ManagerId"]); // the template's stationing
        }

        [Fact]
        public void ACodeTypedForATickedTemplateWithoutOneUnticksItAndIsStoredWhenTickedAgain()
        {
            DataStore.Table("AssignmentTemplates").Rows.Add(null, 1, "Bookkeeping", "", 1, true, 1, 1, 1, 1, 1, 2, 1); // a Compliance template without a code
            RunWizard<frmJobWizard>(new Descriptors.JobWizard(4), w =>
            {
                var assign = Find<frmJobClientAssign>(w);
                Find<s6MediumFlatCombo>(assign, "cmdTemplateGroup").SelectedValue = 1;
                var grid = Find<GridEX>(assign);
                Tick(Find<DataGridView>(grid), 2);
                Assert.Single(JobTabs(w));
                Dialogs.ClickAt(Dialogs.CellOnScreen(grid, 2, "CodeAs"), 1, 1, "type BK");
                Dialogs.ClickAt(Dialogs.CellOnScreen(grid, 0, "AssignmentTypeId")); // leaving the cell keeps the code
                Assert.False(grid.GetRow(2).IsChecked); // a changed code unticks the template and drops its job, as for any code
                Assert.Empty(JobTabs(w));
                Tick(Find<DataGridView>(grid), 2);
                Dialogs.Click(w, "Finish");
            });

            Assert.Equal("2026", JobsOf(4)["BK"].Single()["Description"]);
        }

        [Fact]
        public void ACodeAnotherTemplateHasIsRefusedOnceAndTheTemplateKeepsItsOwn()
        {
            var messages = RunWizard<frmJobWizard>(new Descriptors.JobWizard(4), w =>
            {
                var assign = Find<frmJobClientAssign>(w);
                Find<s6MediumFlatCombo>(assign, "cmdTemplateGroup").SelectedValue = 1; // AA and ITR
                var grid = Find<GridEX>(assign);
                Tick(Find<DataGridView>(grid), 1);
                Dialogs.ClickAt(Dialogs.CellOnScreen(grid, 1, "CodeAs"), 1, 1, "type IT2");
                Dialogs.ClickAt(Dialogs.CellOnScreen(grid, 0, "NameAs")); // a new code for the ticked template is taken without a word
                Dialogs.ClickAt(Dialogs.CellOnScreen(grid, 0, "CodeAs"), 1, 1, "type IT2");
                Dialogs.ClickAt(Dialogs.CellOnScreen(grid, 1, "NameAs")); // the same code for the other template is refused, and OK answered
                Assert.Equal("AA", grid.GetRow(0).Cells["CodeAs"].Value);
                Tick(Find<DataGridView>(grid), 0);
                Tick(Find<DataGridView>(grid), 1);
                Dialogs.Click(w, "Finish");
            });

            Assert.Single(messages, m => m.EndsWith(LocalSettings.VPMRSErrors.GetString("frmAddAssignment.AssignmentCodeExists.MessageText")));
            Assert.Single(JobsOf(4)["AA"]);
            Assert.Single(JobsOf(4)["IT2"]);
        }

        [Fact]
        public void AClientNameTypedInTheClientBoxAndEnteredTakesTheJobs()
        {
            RunWizard<frmJobWizard>(new Descriptors.JobWizard(0), w =>
            {
                var assign = Find<frmJobClientAssign>(w);
                Dialogs.Press(assign.txtClient, "type --delay 50 Brown", "key Delete Return"); // Delete drops the name the box appends
                Assert.Equal("Brown Family Trust", assign.txtClient.Text);
                Assert.EndsWith(" - Brown Family Trust", w.Text);
                Find<s6MediumFlatCombo>(assign, "cmdTemplateGroup").SelectedValue = 1;
                Tick(Find<DataGridView>(Find<GridEX>(assign)), 0);
                Dialogs.Click(w, "Finish");
            });

            Assert.Equal("2026", JobsOf(3)["AA"].Single()["Description"]); // BROW02, Brown Family Trust
        }

        [Fact]
        public void ANewAssignmentIsStoredWithTheJobFilledInBesideIt()
        {
            RunWizard<frmJobWizard>(new Descriptors.JobWizard(4), w =>
            {
                var assign = Find<frmJobClientAssign>(w);
                Dialogs.Press(assign.rdoAssignment);
                var panel = Find<NewAssignment>(assign);
                Dialogs.Press(panel.txtAssignmentName, "type Payroll");
                Dialogs.Press(panel.txtAssignmentCode, "type PAY");
                Dialogs.Press(panel.txtBudget, "key Home shift+End", "type 500");
                Dialogs.Click(w, "Finish");
            });

            var job = JobsOf(4)["PAY"].Single();
            Assert.Equal("2026", job["Description"]);
            Assert.Equal(500m, job["FeeBudget"]);
        }

        [Fact]
        public void ANewAssignmentsJobTakesTheClientsNominalAccount()
        {
            var clients = DataStore.Table("Clients");
            if (!clients.Columns.Contains("NominalId")) clients.Columns.Add("NominalId", typeof(int));
            clients.Rows.Find(4)["NominalId"] = 2; // 4100 Fee income - advisory, the second account of the client's company
            RunWizard<frmJobWizard>(new Descriptors.JobWizard(4), w =>
            {
                var assign = Find<frmJobClientAssign>(w);
                Dialogs.Press(assign.rdoAssignment);
                var panel = Find<NewAssignment>(assign);
                Assert.Equal("4100 Fee income - advisory", Find<s6MediumFlatCombo>(panel, "cboNominal").Text);
                Dialogs.Press(panel.txtAssignmentName, "type Advisory");
                Dialogs.Press(panel.txtAssignmentCode, "type ADV");
                Dialogs.Click(w, "Finish");
            });

            Assert.Equal(2, JobsOf(4)["ADV"].Single()["NominalId"]);
        }

        [Fact]
        public void AnEditedJobsChangeIsReadBack()
        {
            RunWizard<frmJobWizard>(new Descriptors.JobWizard(1, 1, 1), w =>
            {
                var details = Find<frmJobDetails>(w);
                Assert.Equal("2025", Find<s6MediumFlatCombo>(details, "cboJobName").Text);
                Find<s6MediumCurrTextBox>(details, "txtBudget").Value = 3150m;
                Dialogs.Click(w, LocalSettings.VPMRSForms.GetString("btnOK.Text")); // edit mode: the wizard's Finish reads OK
                Assert.False(w.Visible); // saved and closed
            });

            var job = DataStore.Table("AssignmentSchedules").Rows.Find(1);
            Assert.Equal(3150m, job["FeeBudget"]);
            Assert.Equal("2025", job["Description"]);
            var reread = WebServices.Assignment.RetrieveJobDetails(LocalSettings.ConnectionStringKey, 1, 1).Tables["ScheduleDetails"].Rows[0];
            Assert.Equal(3150m, reread["FeeBudget"]);
        }

        [Fact]
        public void JobsTheServerCannotStoreAreReportedAndTheWizardStaysOpen()
        {
            var messages = RunWizard<frmJobWizard>(new Descriptors.JobWizard(4), w =>
            {
                var assign = Find<frmJobClientAssign>(w);
                Find<s6MediumFlatCombo>(assign, "cmdTemplateGroup").SelectedValue = 1;
                Tick(Find<DataGridView>(Find<GridEX>(assign)), 0);
                StoreFails(() => Dialogs.Press(Find<Button>(w, "cmdFinish")));
                Assert.True(w.Visible);
                Dialogs.Press(Find<Button>(w, "cmdCancel"));
            }, answer: DialogResult.OK);

            Assert.Contains(messages, m => m.StartsWith(LocalSettings.VPMRSErrors.GetString("frmJobWizard.CreateJobs.Caption") + ": " + LocalSettings.VPMRSErrors.GetString("frmJobWizard.CreateJobs.Error") + "\r\n") && m.Contains(DataStore.WorkingFile));
        }

        [Fact]
        public void AJobChangeTheServerCannotStoreIsReportedAndTheWizardStaysOpen()
        {
            var messages = RunWizard<frmJobWizard>(new Descriptors.JobWizard(1, 1, 1), w =>
            {
                Find<s6MediumCurrTextBox>(Find<frmJobDetails>(w), "txtBudget").Value = 3150m;
                StoreFails(() => Dialogs.Press(Find<Button>(w, "cmdFinish")));
                Assert.True(w.Visible);
                Dialogs.Press(Find<Button>(w, "cmdCancel"));
            }, answer: DialogResult.OK);

            Assert.Contains(messages, m => m.StartsWith(LocalSettings.VPMRSErrors.GetString("frmJobWizard.UpdateJobs.Caption") + ": " + LocalSettings.VPMRSErrors.GetString("frmJobWizard.UpdateJobs.Error") + "\r\n") && m.Contains(DataStore.WorkingFile));
        }

        [Fact]
        public void AnAddedJobWithATakenNameIsRefusedAndAFreeNameIsStored()
        {
            var messages = RunWizard<frmJobWizard>(new Descriptors.JobWizard(1, 1, 0), w =>
            {
                var name = Find<s6MediumFlatCombo>(Find<frmJobDetails>(w), "cboJobName");
                name.Text = "2025";
                Dialogs.Click(w, "Finish");
                Assert.False(w.IsDisposed);
                name.Text = "2027";
                Dialogs.Click(w, "Finish");
            });

            Assert.Contains(messages, m => m.EndsWith(LocalSettings.VPMRSErrors.GetString("frmJobDetails.DuplicateJobName.ErrorMessage")));
            Assert.Equal(new[] { "2025", "2026", "2027" }, JobsOf(1)["AA"].Select(j => (string)j["Description"]).OrderBy(n => n));
        }

        [Fact]
        public void TheAssignTemplateWizardMovesBetweenItsPlugInStepsAndSavesEachOnFinish()
        {
            JobsTemplateStep.Saved.Clear();
            RunWizard<frmAssignTempWizard>(new Descriptors.AssignTempWizard(1, ""), w =>
            {
                var tabs = Find<UITab>(w);
                Assert.Equal(new[] { "Schedules", "Review" }, tabs.TabPages.Select(p => p.Text));
                Dialogs.Press(Find<Button>(w, "cmdNext"));
                Assert.Contains("Review the schedules", w.lblTitle.Text);
                Dialogs.Press(Find<Button>(w, "cmdBack"));
                Assert.Contains("Roll schedules", w.lblTitle.Text);
                Dialogs.Press(Find<Button>(w, "cmdFinish"));
            });
            Assert.Equal(new[] { "Schedules", "Review" }, JobsTemplateStep.Saved);
            Assert.Equal(1, JobsTemplateStep.ClientId);
        }

        [Fact]
        public void TheAssignTemplateWizardWithoutAStepTheUserMayTakeSaysSoAndCloses()
        {
            JobsTemplateStep.Access = false;
            List<string> messages = null;
            List<Exception> errors;
            try
            {
                errors = Unhandled(() => messages = RunWizard<frmAssignTempWizard>(new Descriptors.AssignTempWizard(1, ""), w => Assert.False(w.Visible, "The wizard was shown without a step")));
            }
            finally { JobsTemplateStep.Access = true; }
            Assert.Empty(errors);
            Assert.Equal(new[] { LocalSettings.VPMRSErrors.GetString("frmAssignTempWizard.LoadfirstTab.Caption") + ": " + LocalSettings.VPMRSErrors.GetString("frmAssignTempWizard.LoadFirstTab.Message") },
                messages.Where(m => !m.Contains("my.MYOB")));
        }

        [Fact]
        public void RollingForwardByOneMonthKeepsMonthEndsAndOnlyTheTickedFields()
        {
            var announced = 0;
            EventHandler heard = (s, e) => announced++;
            CSSFormEventHandler.Instance.AddHandle("Renladex.VPM.Client.ClientFrameWork.frmRollForwardJobsWizard", "JobsRolledForward", heard);
            try
            {
                var messages = RollForward(new List<int> { 2 }, "2027", dup => throw new InvalidOperationException("no duplicates expected"));
                Assert.Contains(messages, m => m.EndsWith(LocalSettings.VPMRSForms.GetString("frmRollForwardJobsWizard.RollForwardComplete.Message.Singular")));
            }
            finally { CSSFormEventHandler.Instance.RemoveHandle("Renladex.VPM.Client.ClientFrameWork.frmRollForwardJobsWizard", "JobsRolledForward", heard); }

            var rolled = JobsOf(1)["AA"].Single(j => (string)j["Description"] == "2027");
            Assert.Equal(new DateTime(2027, 2, 28), rolled["EndDate"]);  // from 31 January 2027, the latest job
            Assert.Equal(3, rolled["AssignedToEmployeeId"]);             // kept
            Assert.Equal(2600m, rolled["FeeBudget"]);                    // kept
            Assert.Equal(DBNull.Value, rolled["Note"]);                  // cleared (unticked)
            Assert.Equal(new DateTime(2027, 1, 31), DataStore.Table("AssignmentSchedules").Rows.Find(2)["EndDate"]);
            Assert.Equal(1, announced);
        }

        [Fact]
        public void ADuplicateNameStopsAtTheDuplicateListAndYesRollsTheOthers()
        {
            string listed = null;
            RollForward(new List<int> { 2, 3 }, "2026", dup =>
            {
                var rows = Find<DataGridView>(dup).Rows.Cast<DataGridViewRow>().ToList();
                listed = string.Join(" ", rows.Single().Cells.Cast<DataGridViewCell>().Where(c => c.OwningColumn.Visible).Select(c => c.FormattedValue));
                Dialogs.Click(dup, "Yes");
            });

            Assert.Equal("ACME01 Acme Manufacturing Pty Ltd/Annual Accounts", listed);
            Assert.Single(JobsOf(1)["AA"], j => (string)j["Description"] == "2026");  // not rolled: the name was taken
            Assert.Equal(new DateTime(2026, 4, 30), JobsOf(1)["ITR"].Single(j => (string)j["Description"] == "2026")["EndDate"]);
        }

        [Fact]
        public void NoAtTheDuplicateListGoesBackAndCancelClosesWithoutRollingOrAnnouncing()
        {
            var before = DataStore.Table("AssignmentSchedules").Rows.Count;
            var announced = 0;
            EventHandler heard = (s, e) => announced++;
            CSSFormEventHandler.Instance.AddHandle("Renladex.VPM.Client.ClientFrameWork.frmRollForwardJobsWizard", "JobsRolledForward", heard);
            try
            {
                var messages = RollForward(new List<int> { 2 }, "2026", dup => Dialogs.Click(dup, "No"), w =>
                {
                    Assert.Equal(0, Find<UITab>(w).SelectedIndex);
                    Dialogs.Click(w, "Cancel");
                });
                Assert.Contains(messages, m => m.StartsWith(LocalSettings.VPMRSForms.GetString("frmRollForwardJobsWizard.CancelButton.ConfirmCancel.Caption")));
                Assert.DoesNotContain(messages, m => m.StartsWith(LocalSettings.VPMRSForms.GetString("frmRollForwardJobsWizard.RollforwardComplete.Title") + ":"));
            }
            finally { CSSFormEventHandler.Instance.RemoveHandle("Renladex.VPM.Client.ClientFrameWork.frmRollForwardJobsWizard", "JobsRolledForward", heard); }
            Assert.Equal(before, DataStore.Table("AssignmentSchedules").Rows.Count);
            Assert.Equal(0, announced);
        }

        // ---- helpers

        /// <summary>Signs in, opens the wizard through the host as a plug-in does, runs the steps once it is shown and
        /// waits until it closes; returns the message boxes shown (answered Yes/OK, or <paramref name="answer"/>).</summary>
        private static List<string> RunWizard<T>(MYOB.CSSInterface.FrameworkForm descriptor, Action<T> steps, Action<Form> other = null, DialogResult answer = DialogResult.Yes) where T : Form
        {
            Exception failure = null;
            List<string> messages;
            using (var dialogs = new Dialogs(form =>
            {
                if (form.Text.Contains("my.MYOB")) { form.Close(); return true; }
                if (form is T wizard)
                {
                    wizard.BeginInvoke((Action)(() =>
                    {
                        try { steps(wizard); }
                        catch (Exception ex) { failure = ex; }
                        if (failure != null && !wizard.IsDisposed) wizard.Dispose();
                    }));
                    return true;
                }
                if (other != null && !(Dialogs.MessageText(form) != null))
                {
                    try { other(form); } catch (Exception ex) { failure = ex; form.Close(); }
                    return true;
                }
                return false;
            }, answer))
            {
                Session.OpenMainForm();
                LocalSettings.Host.RegisterModalForm(descriptor);
                messages = dialogs.Messages.ToList();
            }
            if (failure != null) throw new Exception("The steps failed", failure);
            return messages;
        }

        /// <summary>Rolls the jobs forward by 1 month under a new name, keeping Assigned To and Budget; the duplicate
        /// list (if shown) goes to <paramref name="duplicates"/>; <paramref name="after"/> runs once the duplicate list
        /// has sent the wizard back.</summary>
        private static List<string> RollForward(List<int> jobIds, string newName, Action<Form> duplicates, Action<frmRollForwardJobsWizard> after = null)
        {
            var duplicatesAnswered = false;
            return RunWizard<frmRollForwardJobsWizard>(new Descriptors.RollForwardJobsWizard(jobIds.Count, 0, jobIds, "Assignment code is AA or ITR", false), w =>
            {
                Find<TextBox>(w, "NewJobNameField").Text = newName;
                Find<TextBox>(w, "TargetDateField").Text = "1";
                Find<RadioButton>(w, "MonthsRadioButton").Checked = true;
                Find<CheckBox>(w, "NotesCheckBox").Checked = false;
                Dialogs.Click(w, "Next");
                Assert.Contains("\"" + newName + "\"", Find<Label>(w, "NewJobNameLabel").Text);
                Dialogs.Click(w, "Finish");
                if (after == null) return;
                for (var waited = 0; !duplicatesAnswered && waited < 10000; waited += 50) { System.Threading.Thread.Sleep(50); Application.DoEvents(); }
                for (var waited = 0; waited < 1000; waited += 50) { System.Threading.Thread.Sleep(50); Application.DoEvents(); }
                after(w);
            }, form =>
            {
                if (!(form is frmDuplicatedNameException)) return;
                duplicates(form);
                duplicatesAnswered = true;
            });
        }

        private static T Find<T>(Control root, string name = null) where T : Control =>
            Dialogs.Find<T>(root, c => name == null || c.Name == name) ?? throw new InvalidOperationException("No " + typeof(T).Name + " " + name);

        private static List<frmJobDetails> JobTabs(frmJobWizard w) =>
            Find<UITab>(w).TabPages.Cast<UITabPage>().SelectMany(p => p.Controls.OfType<frmJobDetails>()).ToList();

        /// <summary>A user's click on the check box of a grid row.</summary>
        private static void Tick(DataGridView view, int row)
        {
            var column = view.Columns.Cast<DataGridViewColumn>().First(c => c is DataGridViewCheckBoxColumn).Index;
            view.CurrentCell = view.Rows[row].Cells[column];
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view,
                new object[] { new DataGridViewCellMouseEventArgs(column, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
        }

        /// <summary>The client's stored jobs by assignment code.</summary>
        private static ILookup<string, DataRow> JobsOf(int clientId) =>
            DataStore.Table("Assignments").Select("ClientId = " + clientId)
                .SelectMany(a => DataStore.Table("AssignmentSchedules").Select("AssignmentId = " + a["AssignmentId"]).Select(j => (code: (string)a["Code"], job: j)))
                .ToLookup(x => x.code, x => x.job);
    }

    /// <summary>A plug-in step of the assign-template wizard: installed as plug-ins are, by being a public class in an
    /// assembly of the program's folder.</summary>
    public class JobsTemplateStep : Form, ICSSCreationWizardStep
    {
        public static readonly List<string> Saved = new List<string>();
        public static int ClientId;
        public static bool Access = true;
        private PropertyBag _bag;
        public WizardArea Area => WizardArea.AssignTemplateWizard;
        public void WizardProperties(PropertyBag properties) => _bag = properties;
        public bool HasSecurityAccess() => Access;
        public virtual string TabTitle => "Schedules";
        public virtual string Title => "Roll schedules";
        public string SubTitle => "Choose the schedules.";
        public virtual int Position => 1;
        public bool CanProceed() => true;
        public void RefreshAppletData() { }
        public bool ValidateStep() => true;
        public void Save() { Saved.Add(TabTitle); ClientId = _bag.ClientId; }
        public void Cancelled() { }
        public virtual WizardButtons EnabledButtons() => WizardButtons.Next | WizardButtons.Finish | WizardButtons.Cancel;
    }

    /// <summary>The second plug-in step.</summary>
    public class JobsReviewStep : JobsTemplateStep
    {
        public override string TabTitle => "Review";
        public override string Title => "Review the schedules";
        public override int Position => 2;
        public override WizardButtons EnabledButtons() => WizardButtons.Back | WizardButtons.Finish | WizardButtons.Cancel;
    }
}

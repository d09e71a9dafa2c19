// Stand-in for MYOB AF employee sign-in: the sign-in dialog (checks the name against the stored employees) and the
// session it leaves; the my.MYOB dialogs, whose online service can't be reached, say so and return Cancel.
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MYOB.AF.UI
{
    /// <summary>Texts a dialog shows, set by the caller.</summary>
    public class ScreenResource
    {
        public string TaskPermissionDenyMessage { get; set; }
    }

    /// <summary>Base of the dialogs whose online service is unreachable: a message and a Close button.</summary>
    public class OnlineServiceNotAvailableForm : Form
    {
        public OnlineServiceNotAvailableForm(string caption, string service)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 110);
            var message = new Label { Text = service + " can't be reached, so this can't be done now.", Bounds = new Rectangle(12, 12, 336, 50) };
            var close = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(264, 72, 84, 26) };
            Controls.Add(message);
            Controls.Add(close);
            AcceptButton = close;
            CancelButton = close;
        }

        public ScreenResource ScreenResource { get; } = new ScreenResource();
    }
}

namespace MYOB.AF.UI.Employee
{
    /// <summary>Who is signed in (set by LoginForm).</summary>
    public static class LoginSession
    {
        public static int EmployeeId { get; set; }
        public static string UserName { get; set; }
        public static string DisplayName { get; set; }
        public static string ConnectionStringKey { get; set; }
        public static bool LoggedIn { get; set; }

        public static void SignIn(int employeeId, string userName, string displayName, string connectionStringKey)
        {
            EmployeeId = employeeId;
            UserName = userName;
            DisplayName = displayName;
            ConnectionStringKey = connectionStringKey;
            LoggedIn = true;
        }

        public static void SignOut()
        {
            EmployeeId = 0;
            UserName = null;
            DisplayName = null;
            ConnectionStringKey = null;
            LoggedIn = false;
        }
    }

    /// <summary>The sign-in dialog: user name and password; OK signs in the stored employee of that user name.</summary>
    public class LoginForm : Form
    {
        public const string DefaultConnectionStringKey = "VPM";

        private readonly TextBox _userName = new TextBox();
        private readonly TextBox _password = new TextBox();
        private readonly Label _message = new Label();

        public LoginForm()
        {
            Text = "Sign in";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 150);

            var userLabel = new Label { Text = "User name:", Bounds = new Rectangle(12, 15, 80, 20) };
            _userName.Name = "txtUserName";
            _userName.Bounds = new Rectangle(96, 12, 212, 20);
            var passwordLabel = new Label { Text = "Password:", Bounds = new Rectangle(12, 45, 80, 20) };
            _password.Name = "txtPassword";
            _password.Bounds = new Rectangle(96, 42, 212, 20);
            _password.UseSystemPasswordChar = true;
            _message.Name = "lblMessage";
            _message.Bounds = new Rectangle(12, 72, 296, 32);
            _message.ForeColor = Color.DarkRed;
            var ok = new Button { Name = "btnOK", Text = "OK", Bounds = new Rectangle(142, 112, 80, 26) };
            var cancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(228, 112, 80, 26) };
            ok.Click += (s, e) => SignIn();
            Controls.AddRange(new Control[] { userLabel, _userName, passwordLabel, _password, _message, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            Shown += (s, e) => (_userName.TextLength > 0 ? _password : _userName).Focus();
        }

        public string Username
        {
            set { _userName.Text = value ?? string.Empty; }
        }

        private void SignIn()
        {
            string name = _userName.Text.Trim();
            if (name.Length == 0)
            {
                _message.Text = "Enter your user name.";
                _userName.Focus();
                return;
            }

            DataRow employee;
            try
            {
                employee = MYOB.Central.WS.DataStore.Table("Employees").Rows.Cast<DataRow>().FirstOrDefault(r =>
                    r.RowState != DataRowState.Deleted &&
                    string.Equals(Convert.ToString(r["UserName"]).Trim(), name, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception ex)
            {
                _message.Text = "The employee list can't be read: " + ex.Message;
                return;
            }

            if (employee == null || (employee.Table.Columns.Contains("Active") && !Convert.ToBoolean(employee["Active"])))
            {
                _message.Text = "There is no active user '" + name + "'.";
                _userName.SelectAll();
                _userName.Focus();
                return;
            }

            string displayName = (Convert.ToString(employee["FirstName"]) + " " + Convert.ToString(employee["LastName"])).Trim();
            LoginSession.SignIn(Convert.ToInt32(employee["EmployeeId"]), Convert.ToString(employee["UserName"]), displayName, DefaultConnectionStringKey);
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>my.MYOB sign-in of an employee: the service can't be reached.</summary>
    public class MyMyobLoginForm : OnlineServiceNotAvailableForm
    {
        public MyMyobLoginForm(int employeeId) : base("my.MYOB sign-in", "my.MYOB")
        {
            EmployeeId = employeeId;
        }

        public int EmployeeId { get; private set; }
    }

    /// <summary>An employee's my.MYOB identity: the service can't be reached.</summary>
    public class EmployeeMyMyobDetailsForm : OnlineServiceNotAvailableForm
    {
        public EmployeeMyMyobDetailsForm(int employeeId) : this(employeeId, null, null) { }

        public EmployeeMyMyobDetailsForm(int employeeId, string firstName, string lastName)
            : base("my.MYOB details" + (string.IsNullOrEmpty(firstName + lastName) ? string.Empty : " - " + (firstName + " " + lastName).Trim()), "my.MYOB")
        {
            EmployeeId = employeeId;
        }

        public int EmployeeId { get; private set; }
    }
}

namespace MYOB.AF.UI.Maintenance
{
    /// <summary>The practice's my.MYOB settings: the service can't be reached.</summary>
    public class PracticeMyMYOBSettingsForm : OnlineServiceNotAvailableForm
    {
        public PracticeMyMYOBSettingsForm() : base("Practice my.MYOB settings", "my.MYOB") { }

        /// <summary>Shows the settings; true when they were saved (never, offline).</summary>
        public bool DisplayPracticeMyMyobSettingsNonEmptyFieldAllowed()
        {
            return ShowDialog() == DialogResult.OK;
        }

        public static void DisplayPracticeMyMyobSettings(IWin32Window owner)
        {
            using (var form = new PracticeMyMYOBSettingsForm())
                form.ShowDialog(owner);
        }
    }

    /// <summary>Asks the administrator to turn on my.MYOB sign-in: the service can't be reached.</summary>
    public class ActivateMyDotByAdminForm : OnlineServiceNotAvailableForm
    {
        private ActivateMyDotByAdminForm() : base("Activate my.MYOB sign-in", "my.MYOB") { }

        public static DialogResult DisplayAsDialog(IWin32Window owner)
        {
            using (var form = new ActivateMyDotByAdminForm())
                return form.ShowDialog(owner);
        }
    }

    /// <summary>The practice online terms of use: Accept or Decline.</summary>
    public class PracticeOnlineTermsConditionsForm : Form
    {
        private PracticeOnlineTermsConditionsForm()
        {
            Text = "Practice online - terms of use";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 130);
            var message = new Label
            {
                Text = "Practice online stores the practice's data with MYOB online services. Do you accept the terms of use?",
                Bounds = new Rectangle(12, 12, 396, 60)
            };
            var accept = new Button { Text = "Accept", DialogResult = DialogResult.OK, Bounds = new Rectangle(236, 92, 84, 26) };
            var decline = new Button { Text = "Decline", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(326, 92, 84, 26) };
            Controls.AddRange(new Control[] { message, accept, decline });
            AcceptButton = accept;
            CancelButton = decline;
        }

        public static bool AskQuestion(IWin32Window owner)
        {
            using (var form = new PracticeOnlineTermsConditionsForm())
                return form.ShowDialog(owner) == DialogResult.OK;
        }
    }
}

namespace MYOB.AF.UI.PracticeOnline
{
    /// <summary>Downloads a portal file: practice online can't be reached here, so every download fails with that error.</summary>
    public class DownloadFileForm : Form
    {
        public string SaveAsFileName { get; set; }
        public string DownloadUrl { get; set; }
        public Exception ErrorException { get; private set; }
        public bool Cancelled { get; private set; }

        public DownloadFileForm()
        {
            Text = "Downloading";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 60);
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Bounds = new Rectangle(12, 18, 296, 20) });
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ErrorException = new InvalidOperationException(MYOB.AF.BusinessLogic.Resources.OnlineServiceNotAvailable);
            Close();
        }
    }
}

// Stand-in for MYOB.AF.Licensing.MYOBLicence, the licence server client. There is no licence server here, so every
// request is refused: nothing (setting, file, date or argument) makes a licence pass. Member spellings are the callers'.
using System.Windows.Forms;
using MYOB.Central.Common.AppServices;

namespace MYOB.AF.Licensing
{
    public class MYOBLicence
    {
        public enum LicenseStatus { NotLicenced, Acquired, ExceedsMaximum, Expired }

        public enum UserMode { Business, Practice }

        /// <summary>Checks that the registration library is present. Nothing to check here; the licence calls refuse anyway.</summary>
        public static void ValididateMRegoDll()
        {
        }

        /// <summary>The Accountants Framework licence: always NotLicenced.</summary>
        public LicenseStatus GetAccontantFrameworkLicense()
        {
            Logger.Instance.Info("Licensing", "Accountants Framework licence requested: no licence server, refused.");
            return LicenseStatus.NotLicenced;
        }

        /// <summary>A product licence (e.g. "AFPM", "AFJM"): always NotLicenced.</summary>
        public LicenseStatus GetLicense(string appCode)
        {
            Logger.Instance.Info("Licensing", "Licence '" + appCode + "' requested: no licence server, refused.");
            return LicenseStatus.NotLicenced;
        }

        /// <summary>Days since a product licence expired: none is held, so 0.</summary>
        public int GetProductExpiredDays(string appCode) { return 0; }

        public int GetMaxBusinessUser() { return 0; }

        public int GetMaxComplianceUser() { return 0; }

        public void ShowExceedMaxLicencedUsersScreen(IWin32Window owner, string title, string message, UserMode userMode)
        {
            if (owner == null) MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else MessageBox.Show(owner, message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>The registration program is not installed here.</summary>
        public void LauchRegistrationApplication()
        {
            MessageService.ShowWarning("The registration application is not available on this computer.", "Licence");
        }

        public void ReleaseAccountantFrameworkLicence() { }

        public void ReleaseLicence(string appCode) { }

        /// <summary>No licence is registered, so there is no site name.</summary>
        public string GetLicenceSiteName() { return string.Empty; }

        /// <summary>No licence is registered, so there is no serial number.</summary>
        public string GetSerialNumber() { return string.Empty; }
    }
}

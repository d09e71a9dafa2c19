// Stand-in for MYOB AF online services (my.MYOB security tokens, provisioning, practice online, feature flags, cloud files,
// auto-update): none can be reached here, so each answers "not available" / "not provisioned".
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MYOB.AF.Core.DataObjects;
using MYOB.AF.Core.DMAPI;

namespace MYOB.AF.BusinessLogic
{
    /// <summary>Messages of the online stand-ins.</summary>
    public static class Resources
    {
        public const string OnlineServiceNotAvailable = "The MYOB online service is not available.";
        public const string Launcher_ManualUpdateRequired = "This launcher of {0} is out of date. Install the new version from {1}.";
    }
}

namespace MYOB.AF.BusinessLogic.Security
{
    public abstract class BaseSecurityService
    {
        /// <summary>Prepares the my.MYOB identity client; offline there is nothing to prepare.</summary>
        public static Task InitialiseAsync()
        {
            return Task.FromResult(0);
        }

        /// <summary>Asks my.MYOB for fresh tokens; unreachable, so the token stays empty (no refresh token, expired).</summary>
        public MYOB.CSSInterface.Host.Token RefreshAndPopulateToken()
        {
            return new MYOB.CSSInterface.Host.Token();
        }
    }

    public class PracticeSecurityService : BaseSecurityService
    {
    }

    public class EmployeeSecurityService : BaseSecurityService
    {
        public int EmployeeId { get; set; }

        public string GetSingleSignOnUrlForPracticeOnline(string stateJson)
        {
            throw new InvalidOperationException(Resources.OnlineServiceNotAvailable);
        }
    }
}

namespace MYOB.AF.BusinessLogic.Maintenance
{
    public class ProvisioningService
    {
        public bool DisablePromptConfirmationBeforeProvisioning { get; set; }

        public bool HasBeenProvisionedOnline(int productId) => false;

        public string GetProvisionedOnlineDataSetId(int productId) => string.Empty;

        public Task<bool> CreateProvisionedProduct(int productId) => NotAvailable();

        public bool HasBeenProvisionedContactsMigration() => false;

        public Task<bool> ProvisionContactsMigration() => NotAvailable();

        private static Task<bool> NotAvailable()
        {
            var failed = new TaskCompletionSource<bool>();
            failed.SetException(new InvalidOperationException(Resources.OnlineServiceNotAvailable));
            return failed.Task;
        }
    }

    public class PracticeOnlineProvisionService
    {
        public string ConfirmationWithProvisioningMessage =>
            "Practice online will be set up for this practice. Do you want to continue?";

        public bool IsPracticeOnLineProvisioned() => false;

        public void ProvisionTaxOnlineSilentlyIfApplicable()
        {
        }

        public string GetPracticeOnlineDataSetId() => string.Empty;

        public bool DoOnlineProvision()
        {
            throw new InvalidOperationException(Resources.OnlineServiceNotAvailable);
        }
    }
}

namespace MYOB.AF.BusinessLogic.PracticeOnline
{
    public class PracticeOnlineService
    {
        /// <summary>Checks the default browser; links are opened through the shell, so there is nothing to refuse.</summary>
        public void ValidDefaultBrowser()
        {
        }

        /// <summary>Records that the terms of use were accepted or declined; no one to tell offline.</summary>
        public void PostTermsOfUseEvent(bool accepted)
        {
        }

        public string PublishFileToClientPortal(string localFilePath, MYOB.CSSInterface.ClientPortalPublishFileSetting setting)
        {
            throw new InvalidOperationException(Resources.OnlineServiceNotAvailable);
        }

        public List<PortalPublishFileResult> PublishFilesToPortal(int clientId, List<PortalPublishFileInfo> infoList, Action<PortalPublishFileProgressStatus> progressCallback)
        {
            var results = new List<PortalPublishFileResult>();
            foreach (var info in infoList ?? new List<PortalPublishFileInfo>())
            {
                results.Add(new PortalPublishFileResult { File = info, WasSuccessful = false, Message = Resources.OnlineServiceNotAvailable });
                progressCallback?.Invoke(new PortalPublishFileProgressStatus { File = info });
            }
            return results;
        }

        public MYOB.CSSInterface.FilePublishedStatus IsClientPortalFilePublished(string fileId)
        {
            throw new InvalidOperationException(Resources.OnlineServiceNotAvailable);
        }

        public string GetPortalFileDownloadUrl(string fileId)
        {
            throw new InvalidOperationException(Resources.OnlineServiceNotAvailable);
        }
    }
}

namespace MYOB.AF.BusinessLogic.FeatureFlags
{
    public static class FeatureFlagService
    {
        /// <summary>Feature flags come from the online service: unreachable, so the online features stay off.</summary>
        public static bool PracticeOnlineEnabled => false;
    }
}

namespace MYOB.AF.BusinessLogic.Employee
{
    public class CloudFileService
    {
        public const string NotAvailableMessage = "Cloud files are not available.";

        public Response AddEmployeesToClientFile(int clientId, string fileId, List<int> employeeIds, string clientName)
        {
            return new Response { WasSuccessful = false, Message = NotAvailableMessage };
        }

        public string AddRemoveCloudFileAccessForNonTeamMembers(MYOB.AF.Core.DataObjects.Contact.TeamChangeEvent change, int clientId, string fileId)
        {
            return NotAvailableMessage;
        }

        /// <summary>Cloud files can't be opened here, so there is no access to record.</summary>
        public void UpdateLastAccessDate(int employeeId, int clientId, string fileId)
        {
        }
    }

    public class SettingsService
    {
        public static string GetMessageForNotAbleToShowMyMyobPracticeDetails() =>
            "You don't have permission to change the practice's my.MYOB settings. Contact your administrator.";

        public static string GetMessageForNotAbleToShowMyMyobDetailsWhenLogin() =>
            "You don't have permission to change your my.MYOB details. Contact your administrator.";

        /// <summary>May the user manage my.MYOB details: only someone who is signed in.</summary>
        public bool HasTaskPermissions() => MYOB.AF.UI.Employee.LoginSession.LoggedIn;
    }
}

namespace MYOB.AF.BusinessLogic.AutoUpdate
{
    public class AutoUpdateBusinessLogic
    {
        /// <summary>The auto-update server's settings; none is reachable, so null.</summary>
        public MYOB.AF.DataObjects.AutoUpdate.ServerSetting ServerSetting => null;

        /// <summary>Without an update server there is no newer launcher to compare against.</summary>
        public bool IsLauncherVersionOk => ServerSetting == null;
    }
}

namespace MYOB.AF.Core.BusinessLogic.WindowsUser
{
    public class ActivateMyDotByAdminService
    {
        /// <summary>Whether my.MYOB sign-in has been activated for the practice: it can't be, offline.</summary>
        public bool LoginWithMyMyobActivated => false;
    }
}

namespace MYOB.AF.Core.DMAPI
{
    public class PortalPublishFileResult
    {
        public PortalPublishFileInfo File { get; set; }
        public bool WasSuccessful { get; set; }
        public string Message { get; set; }
    }
}

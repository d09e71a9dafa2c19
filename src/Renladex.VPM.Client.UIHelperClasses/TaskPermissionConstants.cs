namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>Names of security tasks checked with <see cref="Security.SecForm"/>.</summary>
    public static class TaskPermissionConstants
    {
        public const string CanExportImportReports = "#Report #Import Export Reports";
    }
}

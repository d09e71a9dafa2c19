using Renladex.VPM.Client.UIHelperClasses;

// Descriptors of the maintenance screens. Custom fields and categories are forms of this program; the others are
// main-area plug-ins of the maintenance product (Renladex.VPM.Client.Maintenance).
namespace Renladex.VPM.Client.UIHelperClasses.FormFactory.Maintenance
{
    internal static class MaintenanceProduct
    {
        internal const string Assembly = "Renladex.VPM.Client.Maintenance";

        internal static string Form(string name) => "Renladex.VPM.Client.Maintenance.frm" + name;
    }

    public class CustomFields : FrameworkForm
    {
        public CustomFields() : base(MaintenanceProduct.Form("CustomFields")) { }
    }

    public class CustomCategories : FrameworkForm
    {
        public CustomCategories() : base(MaintenanceProduct.Form("CustomCategories")) { }
    }

    public class AssignmentTemplates : FrameworkForm
    {
        public AssignmentTemplates() : base(MaintenanceProduct.Form("AssignmentTemplates"), MaintenanceProduct.Assembly, true) { }
    }

    public class AssignmentTypes : FrameworkForm
    {
        public AssignmentTypes() : base(MaintenanceProduct.Form("AssignmentTypes"), MaintenanceProduct.Assembly, true) { }
    }

    public class ChangeAssignmentType : FrameworkForm
    {
        public ChangeAssignmentType() : base(MaintenanceProduct.Form("ChangeAssignmentType"), MaintenanceProduct.Assembly, true) { }
    }

    public class Companies : FrameworkForm
    {
        public Companies() : base(MaintenanceProduct.Form("Companies"), MaintenanceProduct.Assembly, true) { }
    }

    public class CustomScreenText : FrameworkForm
    {
        public CustomScreenText() : base(MaintenanceProduct.Form("CustomScreenText"), MaintenanceProduct.Assembly, true) { }
    }

    public class DocumentCreation : FrameworkForm
    {
        public DocumentCreation() : base(MaintenanceProduct.Form("DocumentCreation"), MaintenanceProduct.Assembly, true) { }
    }

    public class DocumentTypes : FrameworkForm
    {
        public DocumentTypes() : base(MaintenanceProduct.Form("DocumentTypes"), MaintenanceProduct.Assembly, true) { }
    }

    public class EmployeeCategories : FrameworkForm
    {
        public EmployeeCategories() : base(MaintenanceProduct.Form("EmployeeCategories"), MaintenanceProduct.Assembly, true) { }
    }

    public class EmployeeSecurityGroup : FrameworkForm
    {
        public EmployeeSecurityGroup() : base(MaintenanceProduct.Form("EmployeeSecurityGroup"), MaintenanceProduct.Assembly, true) { }
    }

    public class GroupPermissions : FrameworkForm
    {
        public GroupPermissions() : base(MaintenanceProduct.Form("GroupPermissions"), MaintenanceProduct.Assembly, true) { }
    }

    public class JobMode : FrameworkForm
    {
        public JobMode() : base(MaintenanceProduct.Form("JobMode"), MaintenanceProduct.Assembly, true) { }
    }

    public class KeyAttributesMapping : FrameworkForm
    {
        public KeyAttributesMapping() : base(MaintenanceProduct.Form("KeyAttributesMapping"), MaintenanceProduct.Assembly, true) { }
    }

    public class Milestones : FrameworkForm
    {
        public Milestones() : base(MaintenanceProduct.Form("Milestones"), MaintenanceProduct.Assembly, true) { }
    }

    public class PartnerResponsibilityChange : FrameworkForm
    {
        public PartnerResponsibilityChange() : base(MaintenanceProduct.Form("PartnerResponsibilityChange"), MaintenanceProduct.Assembly, true) { }
    }

    public class SecurityGroupMaintenance : FrameworkForm
    {
        public SecurityGroupMaintenance() : base(MaintenanceProduct.Form("SecurityGroupMaintenance"), MaintenanceProduct.Assembly, true) { }
    }

    public class ThirdPartyApps : FrameworkForm
    {
        public ThirdPartyApps() : base(MaintenanceProduct.Form("ThirdPartyApps"), MaintenanceProduct.Assembly, true) { }
    }

    /// <summary>The generic maintenance grid of one MaintenanceList entry: its stored procedures read and write the rows.</summary>
    public class Maintenance : FrameworkForm
    {
        public Maintenance(int maintenanceId, string getDataSP, string setDataSP, string description, string key)
            : base(MaintenanceProduct.Form("Maintenance"), MaintenanceProduct.Assembly, true, maintenanceId)
        {
            MaintenanceId = maintenanceId;
            GetDataSP = getDataSP ?? "";
            SetDataSP = setDataSP ?? "";
            Description = description ?? "";
            Key = key ?? "";
        }

        public int MaintenanceId { get; }
        public string GetDataSP { get; }
        public string SetDataSP { get; }
        public string Description { get; }
        public string Key { get; }
    }
}

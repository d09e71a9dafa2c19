// Stand-in for MYOB.Central.Common.Enums: the shared enums the program uses. Where callers spell one meaning several
// ways (see the gaps docs), the spellings are aliases with the same value.
namespace MYOB.Central.Common.Enums
{
    /// <summary>What a find screen looks for. Clients=1, Contacts=3, Suppliers=4, Employees=6 (InternalConsultants in one piece) are fixed (F4 passes the number on).</summary>
    public enum eFindType
    {
        Clients = 1, Client = Clients, FindClient = Clients, ClientSupplierNames = Clients, Prospects = Clients,
        Contacts = 3, Contact = Contacts, FindContact = Contacts, FindStandardContact = Contacts, ClientPersonalNames = Contacts, ClientPersonalCodes = Contacts,
        Suppliers = 4, Supplier = Suppliers, FindSupplier = Suppliers, ClientSupplierCodes = Suppliers,
        Employees = 6, Employee = Employees, FindEmployee = Employees, EmployeeCodes = Employees, InternalConsultants = Employees,
        Assignments = 7, Assignment = Assignments, FindAssignment = Assignments, FindClientAssignment = Assignments, Task = Assignments, AttachToTask = Assignments,
        Reports = 8,
        Touch = 10,
        DepWithLoan = 12,
        Ministers = 13,
        Investors = 14,
        Jobs = 15,
        EmployeeFilteredOnPreferences = 16,
        Lead = 21, ContactCodes,
        Contractor, ExternalConsultants, Partners, TimesheetEmployee, PayrollEmployee,
        PlacementEmployee, FindPartnerEmployee, FindEmployeeNoAdmin, FindClientOrEmployee, FindAssignmentByEmployee,
        AssignmentTypes, FindAcType = AssignmentTypes, Offices, Office = Offices, FindOffice = Offices, Departments,
        Department = Departments, FindDepartment = Departments, Companies, Company = Companies, FindCompany = Companies, Centres,
        FindCentre = Centres, EmployeeCategories, FindEmployeeCategory = EmployeeCategories, StationCategory = EmployeeCategories,
        TaskCode, FindTaskCode = TaskCode, SecurityGroups, FindGroup = SecurityGroups, FamilyGroups, FindFamilyGroup = FamilyGroups,
        FindViewCriteria, NominalCodes, Bookmarked, Caselist,
        Positions, PositionsWithNotification, Activity, ActivityAttachment, Event, Preferences, StateList, Countries, PayRuns,
        PayRun, Page_Categories, Roles, Project, Direct, Salary, Timesheet, UserDefinedOptions, StatutoryReport, Superannuation,
        Tax, Leave, OutstandingCheque, ProductInventory, ServiceItem
    }

    /// <summary>Home-page kinds. MyHome, MyHomes and Generic are one page; PraticeManager is the callers' spelling.</summary>
    public enum eHomeType
    {
        MyHome = 0, MyHomes = MyHome, Generic = MyHome,
        JobManager = 1,
        PraticeManager = 2,
        ToDo = 3
    }

    /// <summary>Add-on home pages. The *Homepage names are the same pages as ToDo/Job/Practice.</summary>
    public enum eAEHomeType
    {
        ToDo = 0, EmployeeHomepage = ToDo,
        Job = 1, JobManagerHomepage = Job,
        Practice = 2, PracticeManagerHomepage = Practice
    }

    public enum eDefaultView
    {
        NoDefaultV3_ClassicView = 0
    }

    /// <summary>A saved list is a static list of ids or a report-based list (the ListType column holds the number).</summary>
    public enum EnumListType
    {
        Static = 0,
        Report = 1
    }

    /// <summary>Extra-field groups. None, NotSet and ExtraFieldGroupNone are "no group"; Contact and Contacts are one group.</summary>
    public enum ExtraFieldGroupEnum
    {
        None = 0, NotSet = None, ExtraFieldGroupNone = None,
        PracticeClients = 1,
        Contacts = 2, Contact = Contacts,
        Organisations = 3,
        ViewAll = 4
    }

    /// <summary>Options of a find-service search.</summary>
    [System.Flags]
    public enum SearchOptions
    {
        None = 0,
        GetInactive = 1,
        GetProjects = 2,
        GetClosedAssignments = 4,
        ExcludeInsertedAssignments = 8
    }

    public enum PinTypeEnum
    {
        VPMRSPro = 1,
        LabourBooking = 2,
        AdvBilling = 3
    }
}

// Stand-in for the Central web-services server's database (see README): the core tables (people, stationing, look-ups,
// configuration, security, favourites, script history). Rows come from CentralData.xml.
using System.Data;

namespace MYOB.Central.WS
{
    public static partial class DataStore
    {
        static partial void DefineCoreTables(DataSet ds)
        {
            // Server and database facts (one row).
            AddTable(ds, "ServerInfo", "DatabaseName", "ServerName", "ServerVersion", "Edition", "VersionFullText",
                "AdminUser", "AdminPassword", "DbOwner:bool", "CombinedDatabaseVersion", "AfInstalledDate:date", "PracticeName");
            AddTable(ds, "Products", "+ProductId:int", "ProductName", "Major:int", "Minor:int", "Build:int", "Revision:int", "Comments");
            AddTable(ds, "ScriptHistory", "+ScriptId:int", "EmployeeId:int", "StartDate:date", "EndDate:date", "FileName", "Messages");
            AddTable(ds, "Configuration", "+ConfigurationId:int", "KeyName", "KeyValue");
            AddTable(ds, "ScreenText", "+ScreenTextId:int", "ResourceFile", "CentralValue", "NewValue");
            AddTable(ds, "MaintenanceList", "+MaintenanceId:int", "ParentId:int", "Key", "Description", "IsCore:bool",
                "SecurityTask", "GetDataSP", "SetDataSP");
            AddTable(ds, "ThirdPartyApps", "+AppId:int", "AppName", "AppCmdLine", "Algorithm");

            // Stationing and look-ups.
            AddTable(ds, "Companies", "+CompanyId:int", "Code", "CompanyName");
            AddTable(ds, "Offices", "+OfficeId:int", "Code", "OfficeName");
            AddTable(ds, "Departments", "+DepartmentId:int", "Code", "DepartmentName");
            AddTable(ds, "Centres", "+CentreId:int", "Code", "CentreName");
            AddTable(ds, "EmployeeCategories", "+EmployeeCategoryId:int", "Description", "Notes");
            AddTable(ds, "ContactTypes", "+ContactTypeId:int", "Description", "IsOrganisation:bool");
            AddTable(ds, "ClientVatTypes", "+ClientVatTypeId:int", "LongName", "ClientSupplierType:int", "IsDefault:bool");
            AddTable(ds, "FamilyGroups", "+FamilyGroupId:int", "FamilyGroupDesc");

            // People. A contact is anyone; a client or supplier row (ClientSupplierType 1 client, 2 supplier) hangs off a
            // contact; an employee row hangs off a contact too.
            AddTable(ds, "Contacts", "+ContactId:int", "IsOrganisation:bool", "ContactTypeId:int", "Title", "FirstName",
                "MiddleName", "LastName", "Suffix", "Salutation", "MailingName", "Initials", "Addressee", "Gender",
                "DateOfBirth:date", "FamilyGroupId:int", "Inactive:date", "CreatedDate:date", "DirectoryPath");
            AddTable(ds, "Clients", "+ClientId:int", "ContactId:int", "ClientSupplierType:int", "Code", "PartnerId:int",
                "ManagerId:int", "CompanyId:int", "OfficeId:int", "DepartmentId:int", "CentreId:int", "ClientVatTypeId:int",
                "IsInternal:bool", "IsTaxClient:bool", "Closed:date", "LastUsed:date", "AMLStatus", "AMLComplete:bool", "AML_CDD_Date:date");
            AddTable(ds, "ClientTeams", "+ClientTeamId:int", "ClientId:int", "EmployeeId:int");
            AddTable(ds, "Employees", "+EmployeeId:int", "ContactId:int", "UserName", "FirstName", "LastName", "Code",
                "DomainLogon", "MyDotLoginName", "Active:bool", "SuperUser:bool", "IsPartner:bool", "IsManager:bool",
                "CompanyId:int", "OfficeId:int", "DepartmentId:int", "CentreId:int", "EmployeeCategoryId:int",
                "StartDate:date", "CostHour:decimal");

            // Addresses, phone numbers and e-mail.
            AddTable(ds, "AddressTypes", "+AddressTypeId:int", "AddressTypeDesc", "PrimaryAddressType:bool");
            AddTable(ds, "Addresses", "+AddressId:int", "ContactId:int", "AddressTypeId:int", "Line1", "Line2", "Line3",
                "Town", "County", "PostCode", "Country");
            AddTable(ds, "PhoneNumTypes", "+PhoneNumTypeId:int", "PhoneNumDesc", "PrimaryTel:int", "PrimaryFax:int",
                "PrimaryMobile:int", "PrimaryEmail:int", "IsEmail:bool");
            AddTable(ds, "PhoneNumbers", "+PhoneId:int", "ContactId:int", "PhoneNumTypeId:int", "PhoneNumber");

            // Relationships between contacts.
            AddTable(ds, "Relationships", "+RelationshipId:int", "Relationship", "RelationshipI", "RelationshipTypeDesc");
            AddTable(ds, "Associations", "+AssociationId:int", "ContactId:int", "RelatedContactId:int", "RelationshipId:int",
                "StartDate:date", "EndDate:date");

            // Notes and extra fields (EntityType 2 contact, 3 employee, 4 client, 5 supplier, as the wizard asks).
            AddTable(ds, "Notes", "+NoteId:int", "ContactId:int", "NoteDate:date", "NoteTitle", "NoteText");
            AddTable(ds, "ExtraFields", "+ExtraFieldID:int", "EntityType:int", "ExtraGroupId:int", "Description",
                "ExtraFieldSystemTypeCode", "AllowMultiple:bool", "IsCategory:bool");
            AddTable(ds, "ExtraValues", "+ExtraValueID:int", "ExtraFieldID:int", "EntityId:int", "Value");

            // Security: groups, the tasks (security keys) each grants, and who belongs.
            AddTable(ds, "SecurityGroups", "+ID:int", "Name", "Description", "Module:int", "IsDefault:bool");
            AddTable(ds, "SecurityTasks", "+SecurityTaskId:int", "TaskKey", "Description");
            AddTable(ds, "GroupTasks", "+GroupTaskId:int", "GroupId:int", "SecurityTaskId:int");
            AddTable(ds, "EmployeeGroups", "+EmployeeGroupId:int", "EmployeeId:int", "GroupId:int");

            // Per-employee state.
            AddTable(ds, "EmployeeCache", "+CacheId:int", "EmployeeId:int", "CacheKey", "CacheXml");
            AddTable(ds, "ReportFavourites", "+FavouriteId:int", "EmployeeId:int", "ReportTemplateID:int", "Title", "SortOrder:int");
            AddTable(ds, "EmailTemplates", "+Id:int", "Name", "Subject", "SubjectRtf", "Body");
            AddTable(ds, "AssignmentFavourites", "+FavouriteId:int", "EmployeeId:int", "AssignmentID:int", "SortOrder:int");

            // Custom-field categories, module PINs, documents recorded in contacts' histories.
            AddTable(ds, "ExtraGroups", "+ExtraGroupId:int", "Description");
            AddTable(ds, "ModulePins", "+PinType:int", "Pin");
            AddTable(ds, "ActivityDocuments", "+ActivityId:int", "ContactId:int", "EmployeeId:int", "ActivityDate:date", "DocumentPath", "Description");
        }
    }
}

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>
    /// The program's shared enumerations. Where the screens spell one meaning several ways, the spellings are
    /// aliases of one value; distinct meanings keep distinct values.
    /// </summary>
    public class modEnums
    {
        /// <summary>Kind of entity a details screen or creation wizard works on.</summary>
        public enum eDetailsFormType
        {
            // Client (values 1, 2, 5, 6 double as the extra-field entity types of contact and supplier)
            CLIENT = 1, Client = CLIENT, detClient = CLIENT, eClientSummary = CLIENT, eFormAdd = CLIENT, ClientWithAddress = CLIENT,
            CONTACT = 2, Contact = CONTACT, detIndirectClient = CONTACT, eContactSummary = CONTACT, eFormAddNewEntity = CONTACT, ContactWithAddress = CONTACT,
            SUPPLIER = 5, Supplier = SUPPLIER, detSupplier = SUPPLIER, eSupplierSummary = SUPPLIER, SupplierWithAddress = SUPPLIER,
            EMPLOYEE = 6, Employee = EMPLOYEE, detContact = EMPLOYEE, eEmployeeSummary = EMPLOYEE, eFormAddNewUser = EMPLOYEE,
            UNIVERSALWIZARD = 7,
        }

        /// <summary>Tables of the data set behind the main-details page.</summary>
        public enum eMainTables
        {
            dtClientVatType = 0, dtPartner = 1, dtOffice = 2, dtDepartment = 3, dtCompany = 4, dtCentre = 5,
            dtEmployeeCategory = 6, dtSysVatType = 7,
        }

        /// <summary>How an address search is made.</summary>
        public enum AddressSearchTypeChoice { AddressSearch = 0, PostCodeSearch = 1, TownCitySearch = 2 }

        /// <summary>Favourite lists of an employee (0 = reports).</summary>
        public enum FavouriteType { Reports = 0, Assignments = 1 }

        /// <summary>Images of the side bar.</summary>
        public enum eSideBarImages { NEW, NEWEMPLOYEE, DELETE, CASE, SAVECASE, MENUREFRESH, TICK, MAILMERGE }

        /// <summary>Third-party applications that can be launched for a client.</summary>
        public enum MYOBApp { VAP, TrustAccounting, PerTax, Taxpack, Compad, CorTAX, SecTAX }

        /// <summary>What the job wizard and its pages are doing.</summary>
        public enum JobMode
        {
            JobModeAssignClient, JobModeAddJob, JobModeEditJob, AssignModePriorSave, AssignModeBeforeSave, AssignModeAfterSave,
        }

        /// <summary>
        /// How jobs are scheduled. The job wizard sets the *Scheduling names; the job pages test Either/JobOnly/NoJob:
        /// full and separate scheduling give job and schedule (Either), basic and none give a job only (JobOnly).
        /// </summary>
        public enum JobScheduleMode
        {
            FullScheduling = 1, Either = FullScheduling, SeperateScheduling = FullScheduling,
            BasicScheduling = 2, JobOnly = BasicScheduling, NoScheduling = BasicScheduling,
            NoJob = 3,
        }

        public class SmartReportOptions
        {
            /// <summary>List kinds: the client (contact) lists and the assignment lists.</summary>
            public enum ListTypes
            {
                Clients = 1, Client = Clients, GeneralSearch = Clients,
                Assignments = 2, AssignmentSearch = Assignments, Payee = Assignments,
            }
        }

        public class WizardEnums
        {
            /// <summary>Wizard pages; the numbers are the tab keys of frmWizard, the other wizards' pages lie above 16.</summary>
            public enum ePanels
            {
                MAIN_DETAILS = 0, NOTES = 1, ADDRESS = 2, EXTRAFIELDS = 3, ASSOCIATE = 4, STATIONED = 6, MVC_3 = 8,
                SECURITY_GROUP = 15, EMP_ADDRESS = 16,
                RollForwardCriteria = 20, RollForwardConfirmation = 21, ClientAssignment = 30,
                JobDetails = 31, // keep last: job pages are keyed JobDetails + n
            }
        }

        public class ContactEnums
        {
            public enum ContactType { Client = 1, Supplier = 2, Contact = 3 }
        }

        public class DeleteContacts
        {
            /// <summary>Why a contact was not deleted; None (0) = it was.</summary>
            public enum FailureReasons { None = 0, Cancelled, DeleteContactOnServerFailed, UnexpectedError }
        }
    }

    /// <summary>Kinds of document folder.</summary>
    public enum DocumentType { Client, Contact, Supplier, Placement, CorporateClient }
}

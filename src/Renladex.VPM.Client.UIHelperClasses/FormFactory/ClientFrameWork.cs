using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Renladex.VPM.Client.UIHelperClasses;

// Descriptors of the forms of this program (namespace Renladex.VPM.Client.ClientFrameWork): the host creates each
// form directly from this assembly, passing the descriptor to the form's constructor.
namespace Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork
{
    /// <summary>The find screen: a main-area tab, or a modal picker through Host.RegisterModalForm.</summary>
    public class Find : FrameworkForm
    {
        public Find(MYOB.Central.Common.Enums.eFindType findType)
            : base("Renladex.VPM.Client.ClientFrameWork.frmFind", findType)
        {
            FindType = findType;
        }

        public MYOB.Central.Common.Enums.eFindType FindType { get; }
        public string SearchString { get; set; } = "";
        public int? FamilyGroup { get; set; }
        /// <summary>Extra columns (more than 0 when opened from a timesheet).</summary>
        public int OptColumns { get; set; }
        public bool ShowClosedCheckboxVisibility { get; set; } = true;
        public bool ShowCheckedColumn { get; set; }
    }

    /// <summary>The new client/contact/supplier/employee wizard.</summary>
    public class Wizard : FrameworkForm
    {
        public Wizard(modEnums.eDetailsFormType wizType)
            : base("Renladex.VPM.Client.ClientFrameWork.frmWizard", wizType)
        {
            WizType = wizType;
        }

        public modEnums.eDetailsFormType WizType { get; }
        /// <summary>True when a contact is added from an appointment's associated grid (single page, nothing opened after).</summary>
        public bool IsOpeningFromAssociated { get; set; }
    }

    /// <summary>The job wizard: add assignments and jobs to a client, add a job to an assignment, or edit a job.</summary>
    public class JobWizard : FrameworkForm
    {
        public JobWizard(int clientId)
            : this(clientId, 0, 0)
        {
        }

        public JobWizard(int clientId, int assignmentId, int assignmentScheduleId)
            : base("Renladex.VPM.Client.ClientFrameWork.frmJobWizard", clientId, assignmentId, assignmentScheduleId)
        {
            ClientId = clientId;
            AssignmentId = assignmentId;
            AssignmentScheduleId = assignmentScheduleId;
        }

        public int ClientId { get; }
        public string CurrentAssign { get; set; } = "";
        public int AssignmentId { get; }
        public int AssignmentScheduleId { get; }
    }

    /// <summary>The wizard built from the plug-in steps of the assignment-template area.</summary>
    public class AssignTempWizard : FrameworkForm
    {
        public AssignTempWizard(int clientId, string currentAssign)
            : base("Renladex.VPM.Client.ClientFrameWork.frmAssignTempWizard", clientId, currentAssign)
        {
            ClientId = clientId;
            CurrentAssign = currentAssign ?? "";
        }

        public int ClientId { get; }
        public string CurrentAssign { get; }
    }

    /// <summary>Roll the selected jobs forward to a new period.</summary>
    public class RollForwardJobsWizard : FrameworkForm
    {
        public RollForwardJobsWizard(int numberOfJobsSelected, int numberOfSchedulesSelected, List<int> jobIdList,
                                     string filterValue, bool hasClosedJobsFiltered)
            : base("Renladex.VPM.Client.ClientFrameWork.frmRollForwardJobsWizard",
                   numberOfJobsSelected, numberOfSchedulesSelected, filterValue, hasClosedJobsFiltered)
        {
            NumberOfJobsSelected = numberOfJobsSelected;
            NumberOfSchedulesSelected = numberOfSchedulesSelected;
            JobIdList = jobIdList ?? new List<int>();
            FilterValue = filterValue ?? "";
            HasClosedJobsFiltered = hasClosedJobsFiltered;
        }

        public int NumberOfJobsSelected { get; }
        public int NumberOfSchedulesSelected { get; }
        /// <summary>AssignmentScheduleIds of the selected jobs.</summary>
        public List<int> JobIdList { get; }
        public string FilterValue { get; }
        public bool HasClosedJobsFiltered { get; }
    }

    public class HelpAbout : FrameworkForm
    {
        public HelpAbout() : base("Renladex.VPM.Client.ClientFrameWork.frmHelpAbout") { }
    }

    public class Help_Plugins : FrameworkForm
    {
        public Help_Plugins() : base("Renladex.VPM.Client.ClientFrameWork.frmHelp_Plugins") { }
    }

    /// <summary>Organise the employee's report or assignment favourites; AllowReturn lets the dialog return the chosen one.</summary>
    public class OrganiseFavourites : FrameworkForm
    {
        public OrganiseFavourites(modEnums.FavouriteType favouriteType, bool allowReturn)
            : base("Renladex.VPM.Client.ClientFrameWork.frmOrganiseFavourites", favouriteType, allowReturn)
        {
            FavouriteType = favouriteType;
            AllowReturn = allowReturn;
            EmployeeId = LocalSettings.EmployeeID;
        }

        public modEnums.FavouriteType FavouriteType { get; }
        public bool AllowReturn { get; }
        public int EmployeeId { get; set; }
        public int HeaderId { get; set; }
    }

    /// <summary>The mail-merge wizard over the given contacts (and, for a report, its rows).</summary>
    public class MailMerge : FrameworkForm
    {
        public MailMerge(ArrayList mergeArray, MYOB.Central.Common.Enums.eFindType findType)
            : base("Renladex.VPM.Client.ClientFrameWork.frmMailMerge", findType)
        {
            MergeArray = mergeArray ?? new ArrayList();
            FindType = findType;
        }

        public ArrayList MergeArray { get; }
        public MYOB.Central.Common.Enums.eFindType FindType { get; }
        public DataTable ReportData { get; set; }
        public int ReportId { get; set; }
        public string ReportTitle { get; set; } = "";
        public int ExtraGroupId { get; set; }
        public DateTime? ReportStartDate { get; set; }
        public DateTime? ReportEndDate { get; set; }
    }
}

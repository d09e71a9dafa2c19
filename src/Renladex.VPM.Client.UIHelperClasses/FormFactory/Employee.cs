using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.UIHelperClasses.FormFactory.Employee
{
    /// <summary>An employee's window (main-area plug-in of Renladex.VPM.Client.Employee), optionally on a given tab.</summary>
    public class EmployeeDetails : FrameworkForm
    {
        private EmployeeDetails(int employeeId, object tab)
            : base("Renladex.VPM.Client.Employee.frmEmployeeDetails", "Renladex.VPM.Client.Employee", true, employeeId, tab)
        {
            EmployeeId = employeeId;
            TabToLoad = tab;
        }

        public EmployeeDetails(int employeeId) : this(employeeId, (object)null) { }
        public EmployeeDetails(int employeeId, int coreTab) : this(employeeId, (object)coreTab) { }
        public EmployeeDetails(int employeeId, string tabKey) : this(employeeId, (object)tabKey) { }

        public int EmployeeId { get; }
        /// <summary>The core tab number (int) or tab key (string) to show first; null for the default tab.</summary>
        public object TabToLoad { get; }
    }
}

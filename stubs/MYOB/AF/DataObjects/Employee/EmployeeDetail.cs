// Stand-in for the AF employee data object: the names read after the employee wizard.
namespace MYOB.AF.DataObjects.Employee
{
    public class EmployeeDetail
    {
        public int EmployeeId { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}

// Stand-in for the AF employee data service: employees of the Central data.
using System.Data;
using System.Linq;
using MYOB.AF.DataObjects.Employee;
using MYOB.Central.WS;

namespace MYOB.AF.BusinessLogic.Employee
{
    public static class EmployeeService
    {
        /// <summary>The signed-in employee, set by the sign-in.</summary>
        public static int CurrentEmployeeId { get; set; }

        /// <summary>The employee with that id, or null.</summary>
        public static EmployeeDetail GetEmployeeDetailsById(string connectionString, int employeeId)
        {
            var row = DataStore.Table("Employees").Rows.Find(employeeId);
            return row == null ? null : new EmployeeDetail
            {
                EmployeeId = employeeId, UserName = row["UserName"] as string, FirstName = row["FirstName"] as string, LastName = row["LastName"] as string,
            };
        }

        /// <summary>The active managers and partners who can manage a client: EmployeeId, EmployeeName.</summary>
        public static DataTable RetrieveManager()
        {
            var table = new DataTable("Managers");
            table.Columns.Add("EmployeeId", typeof(int));
            table.Columns.Add("EmployeeName", typeof(string));
            foreach (var e in DataStore.Table("Employees").Rows.Cast<DataRow>()
                         .Where(e => e["Active"] is bool a && a && (e["IsManager"] is bool m && m || e["IsPartner"] is bool p && p)))
                table.Rows.Add(e["EmployeeId"], (e["FirstName"] + " " + e["LastName"]).Trim());
            return table;
        }
    }
}

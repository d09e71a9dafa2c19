using System;
using System.Windows.Forms;
using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork;

namespace Renladex.VPM.Client.Employee
{
    /// <summary>Employee actions offered outside the employee window (the find screen's side bar).</summary>
    public class EmployeeHelper
    {
        /// <summary>Opens the new-employee wizard, if the user may add employees and the licence has room for one more.</summary>
        public void CreateEmployee()
        {
            if (!Security.SecForm("#Employee #Add New Employee"))
            {
                MessageBox.Show(LocalSettings.VPMRSForms.GetString("frmMain.AddNewEmployee.Message"),
                                LocalSettings.VPMRSForms.GetString("Global.PermissionDenied"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            int activeCount = MYOB.Central.WS.WebServices.Core.GetNumberActiveEmployees(LocalSettings.ConnectionStringKey);
            if (activeCount >= LocalSettings.MaxEmployees)
            {
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmMain.AddNewEmployee.MaxEmployees.Message"),
                                LocalSettings.VPMRSForms.GetString("ExclamationTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            LocalSettings.Host.RegisterModalForm(new Wizard(modEnums.eDetailsFormType.EMPLOYEE));
        }

        /// <summary>Deletes an employee after the user confirms; refused without the permission or for the signed-in employee.</summary>
        public void DeleteEmployee(int employeeId)
        {
            if (!Security.SecForm("#Employee #Delete Employee"))
            {
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("Employee.Delete.PermissionDenied.Message"),
                                LocalSettings.VPMRSForms.GetString("Global.PermissionDenied"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (employeeId == LocalSettings.EmployeeID)
            {
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("Employee.Delete.Self.Message"),
                                LocalSettings.VPMRSErrors.GetString("Employee.Delete.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (MessageBox.Show(LocalSettings.VPMRSForms.GetString("Employee.Delete.Confirm.Message"),
                                LocalSettings.VPMRSErrors.GetString("Employee.Delete.Caption"), MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            try
            {
                MYOB.Central.WS.WebServices.Employee.DeleteEmployee(LocalSettings.ConnectionStringKey, employeeId);
                new RecentActivity().Remove(employeeId, MYOB.CSSInterface.MRUItemType.Employee, "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, LocalSettings.VPMRSErrors.GetString("Employee.Delete.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

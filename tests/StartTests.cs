using System.Linq;
using System.Windows.Forms;
using MYOB.AF.UI.Employee;
using Renladex.VPM.Client.UIHelperClasses;
using Xunit;

namespace Renladex.VPM.Client.ClientFrameWork.Tests
{
    public class StartTests : TestBase
    {
        [Fact]
        public void TheStartSignsInAndEndsAtTheLicenceRefusal()
        {
            using (var dialogs = new Dialogs(form =>
            {
                if (!(form is LoginForm login)) return false;
                Dialogs.Find<TextBox>(login, t => !t.UseSystemPasswordChar && t.PasswordChar == '\0').Text = "jsmith";
                Dialogs.Click(login, "OK");
                return true;
            }))
            {
                FrameWork.Main(new string[0]);

                Assert.Contains(dialogs.Messages, m => m.EndsWith(LocalSettings.VPMRSErrors.GetString("Licence.AE.NotLicenced")));
            }
            Assert.False(LocalSettings.LoggedIn);
            Assert.Equal(0, LocalSettings.EmployeeID);
        }
    }
}

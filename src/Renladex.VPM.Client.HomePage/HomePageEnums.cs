namespace Renladex.VPM.Client.HomePage
{
    public class HomePageEnums
    {
        /// <summary>The views of the AE home pages. The code spells several of them two ways; the pairs are the same view.</summary>
        public enum AEHomeViews
        {
            MyTasks = 1,
            Employee_Todo = MyTasks,
            MyTasksHistory = 2,
            Employee_Todo_NoVPM = 3,
            JobManagerAllJobs = 10,
            JobManager_AllJobs = JobManagerAllJobs,
            JobManagerMyJobs = 11,
            JobManager_MyJobs = JobManagerMyJobs,
            PracticeManagerKpi = 20,
            PracticeManager_KPI = PracticeManagerKpi,
            PracticeManagerPartnerManager = 21,
            PracticeManager_Partner_Manager = PracticeManagerPartnerManager,
            MyPersonalTasks = 22,
            PracticeManager_Personal = MyPersonalTasks,
            Addon_Standard_Home_1_SummaryHome = 30,
            Addon_Standard_Home_2_MyInformationView = 31,
            Addon_Standard_Home_3_InformationView = 32,
            Addon_Standard_Home_4_ActionView = 33,
            HubPlugInHomepage = 40,
            PortalPlugInHomepage = 41,
            AddinTwo = 42,
            AddinThree = 43,
        }
    }
}

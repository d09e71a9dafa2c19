using Renladex.VPM.Client.HomePage;
using Renladex.VPM.Client.UIHelperClasses;

// Home-page descriptors. My Home is a form of this program; the AE home pages are main-area plug-ins of the home-page
// product. Each kind has its own FullyQualifiedName, which the main window compares to find an open home page.
namespace Renladex.VPM.Client.UIHelperClasses.FormFactory.HomePage
{
    /// <summary>My Home, on the given view (0 = the employee's default view).</summary>
    public class MyHome : FrameworkForm
    {
        public MyHome(bool showHomepage) : this(showHomepage, 0) { }

        public MyHome(bool showHomepage, int viewId)
            : base("Renladex.VPM.Client.HomePage.frmMyHome")
        {
            ShowHomepage = showHomepage;
            ViewId = viewId;
        }

        /// <summary>False when the descriptor is only built to look the open home page up.</summary>
        public bool ShowHomepage { get; }
        public int ViewId { get; }
    }

    /// <summary>Base of the AE home pages (job manager, practice manager, to do), each showing one of the AE views.</summary>
    public abstract class AEHome : FrameworkForm
    {
        protected AEHome(string formName, bool showHomepage, int view)
            : base("Renladex.VPM.Client.HomePage." + formName, "Renladex.VPM.Client.HomePage", true)
        {
            ShowHomepage = showHomepage;
            View = (HomePageEnums.AEHomeViews)view;
        }

        public bool ShowHomepage { get; }
        public HomePageEnums.AEHomeViews View { get; }
    }

    public class AeHome_JobManager : AEHome
    {
        public AeHome_JobManager(bool showHomepage) : this(showHomepage, (int)HomePageEnums.AEHomeViews.JobManagerAllJobs) { }
        public AeHome_JobManager(bool showHomepage, int view) : base("frmAeHome_JobManager", showHomepage, view) { }
        public AeHome_JobManager(bool showHomepage, HomePageEnums.AEHomeViews view) : this(showHomepage, (int)view) { }
    }

    public class AeHome_PracticeManager : AEHome
    {
        public AeHome_PracticeManager(bool showHomepage) : this(showHomepage, (int)HomePageEnums.AEHomeViews.PracticeManagerKpi) { }
        public AeHome_PracticeManager(bool showHomepage, int view) : base("frmAeHome_PracticeManager", showHomepage, view) { }
        public AeHome_PracticeManager(bool showHomepage, HomePageEnums.AEHomeViews view) : this(showHomepage, (int)view) { }
    }

    public class AeHome_ToDo : AEHome
    {
        public AeHome_ToDo(bool showHomepage) : this(showHomepage, (int)HomePageEnums.AEHomeViews.MyTasks) { }
        public AeHome_ToDo(bool showHomepage, int view) : base("frmAeHome_ToDo", showHomepage, view) { }
    }
}

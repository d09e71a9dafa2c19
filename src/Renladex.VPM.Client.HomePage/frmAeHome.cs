using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.HomePage
{
    /// <summary>Base of the AE home pages (job manager, practice manager, to do) that the home-page product adds as plug-ins.</summary>
    public abstract class frmAeHome : frmBase
    {
        public HomePageEnums.AEHomeViews CurrentView { get; private set; }

        /// <summary>Switches the open home page to another of its views.</summary>
        public void ChangeView(HomePageEnums.AEHomeViews view)
        {
            CurrentView = view;
            ShowView(view);
        }

        protected abstract void ShowView(HomePageEnums.AEHomeViews view);
    }
}

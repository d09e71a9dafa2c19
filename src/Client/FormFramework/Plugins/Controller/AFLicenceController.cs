using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
    #region AF Licence Controller

    /// <summary>
    /// Handles Acquire and Releasing of AF Licence
    /// </summary>
    public class AFLicenceController
    {
        private MYOB.AF.Licensing.MYOBLicence.LicenseStatus _afLicenceStatus = MYOB.AF.Licensing.MYOBLicence.LicenseStatus.NotLicenced;
        private MYOB.AF.Licensing.MYOBLicence.LicenseStatus _jobManagerLicenceStatus = MYOB.AF.Licensing.MYOBLicence.LicenseStatus.NotLicenced;
        private MYOB.AF.Licensing.MYOBLicence.LicenseStatus _practiceManagerLicenceStatus = MYOB.AF.Licensing.MYOBLicence.LicenseStatus.NotLicenced;
        private MYOB.AF.Licensing.MYOBLicence _licenceWrapper;
        private const string JobManagerAppcode = "AFJM";
        private const string PracticeManagerAppcode = "AFPM";

        public MYOB.AF.Licensing.MYOBLicence.LicenseStatus AFLicenceStatus
        {
            get { return _afLicenceStatus; }
            set { _afLicenceStatus = value; }
        }

        public MYOB.AF.Licensing.MYOBLicence.LicenseStatus JobManagerLicenceStatus
        {
            get { return _jobManagerLicenceStatus; }
            set { _jobManagerLicenceStatus = value; }
        }

        public MYOB.AF.Licensing.MYOBLicence.LicenseStatus PracticeManagerLicenceStatus
        {
            get { return _practiceManagerLicenceStatus; }
            set { _practiceManagerLicenceStatus = value; }
        }

        private MYOB.AF.Licensing.MYOBLicence MyobLicenceWrapper
        {
            get
            {
                if (_licenceWrapper ==  null)
                {
                    _licenceWrapper = new MYOB.AF.Licensing.MYOBLicence();
                }

                return _licenceWrapper;
            }
        }

        private MYOB.AF.Licensing.MYOBLicence.LicenseStatus AcquireAccountantFrameworkLicence()
        {
            MYOB.AF.Licensing.MYOBLicence licenceEntity = MyobLicenceWrapper;

            AFLicenceStatus = licenceEntity.GetAccontantFrameworkLicense();

            if (AFLicenceStatus == MYOB.AF.Licensing.MYOBLicence.LicenseStatus.NotLicenced)
            {                
                string notLicencedMessage;
                if (LocalSettings.IsAOMode)
                {
                    notLicencedMessage = LocalSettings.VPMRSErrors.GetString("Licence.AO.NotLicenced");
                }
                else
                {
                    notLicencedMessage = LocalSettings.VPMRSErrors.GetString("Licence.AE.NotLicenced");
                }

                System.Windows.Forms.MessageBox.Show(notLicencedMessage, LocalSettings.VPMRSErrors.GetString("Licence.Caption"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else if (AFLicenceStatus == MYOB.AF.Licensing.MYOBLicence.LicenseStatus.ExceedsMaximum)
            {
                DisplayExceedUserScreen(licenceEntity);
            }
            else if(AFLicenceStatus == MYOB.AF.Licensing.MYOBLicence.LicenseStatus.Expired)
            {
                System.Windows.Forms.MessageBox.Show("Accountant Framework Licence is Expired");
            }

            return AFLicenceStatus;
          
        }

        private void DisplayExceedUserScreen(MYOB.AF.Licensing.MYOBLicence licenceEntity)
        {
            string title;
            string messageContext;

            MYOB.AF.Licensing.MYOBLicence.UserMode userModeToExceeded = MYOB.AF.Licensing.MYOBLicence.UserMode.Business;

            int businessUserMaximum = licenceEntity.GetMaxBusinessUser();
            int complianceUserMaximum = licenceEntity.GetMaxComplianceUser();

            if (LocalSettings.IsAOMode)
            {
                title = LocalSettings.VPMRSForms.GetString("ExceedUser.Caption.AO");
                if (businessUserMaximum > 0 || complianceUserMaximum > 0)
                {
                    messageContext = LocalSettings.VPMRSForms.GetString("ExceedUser.Description.AO");
                }
                else
                {
                    messageContext = LocalSettings.VPMRSForms.GetString("ExceedUser.Description.ZeroUserCount");
                }
            }
            else
            {
                title = LocalSettings.VPMRSForms.GetString("ExceedUser.Caption.AE");

                if (businessUserMaximum > 0)
                {
                    userModeToExceeded = MYOB.AF.Licensing.MYOBLicence.UserMode.Business;
                    messageContext = LocalSettings.VPMRSForms.GetString("ExceedUser.Description.AE.BusinessUser");
                }
                else if (complianceUserMaximum > 0)
                {
                    userModeToExceeded = MYOB.AF.Licensing.MYOBLicence.UserMode.Practice;
                    messageContext = LocalSettings.VPMRSForms.GetString("ExceedUser.Description.AE.ComplianceUser");
                }
                else
                {
                    messageContext = LocalSettings.VPMRSForms.GetString("ExceedUser.Description.ZeroUserCount");
                }
            }

            licenceEntity.ShowExceedMaxLicencedUsersScreen(null, title, messageContext, userModeToExceeded);
        }
        private void ReleaseAccountantFrameworkLicence()
        {
            MYOB.AF.Licensing.MYOBLicence licenceEntity = MyobLicenceWrapper;
            if (AFLicenceStatus == MYOB.AF.Licensing.MYOBLicence.LicenseStatus.Acquired)
            {
                licenceEntity.ReleaseAccountantFrameworkLicence();
            }
        }

        private bool AcquireJobManagerLicence()
        {
            bool returnToLogin = false;
            MYOB.AF.Licensing.MYOBLicence licenceEntity = MyobLicenceWrapper;
            
            JobManagerLicenceStatus = licenceEntity.GetLicense(JobManagerAppcode);

            if (JobManagerLicenceStatus == MYOB.AF.Licensing.MYOBLicence.LicenseStatus.Acquired)
            {
                LocalSettings.IsJMLicensed = true;
            }
            else if (JobManagerLicenceStatus == MYOB.AF.Licensing.MYOBLicence.LicenseStatus.NotLicenced)
            {
                LocalSettings.IsJMLicensed = false;
            }
            else if (JobManagerLicenceStatus == MYOB.AF.Licensing.MYOBLicence.LicenseStatus.ExceedsMaximum)
            {
                LocalSettings.IsJMLicensed = false;
                DisplayExceedUserScreen(licenceEntity);

                returnToLogin = true;
            }
            else if (JobManagerLicenceStatus == MYOB.AF.Licensing.MYOBLicence.LicenseStatus.Expired)
            {
                LocalSettings.IsJMLicensed = false;
                int expiredDay = licenceEntity.GetProductExpiredDays(JobManagerAppcode);
                if (expiredDay < 30)
                {
                    string messageText;
                    string title;

                    messageText = LocalSettings.VPMRSErrors.GetString("Licence.JobManager.Expired");
                    title = LocalSettings.VPMRSErrors.GetString("Licence.Caption");

                    bool display = MYOB.Central.Common.AppServices.MessageService.AskQuestion(messageText, title);

                    if (display)
                    {
                        licenceEntity.LauchRegistrationApplication();
                        returnToLogin = true;
                    }
                }
            }
            

            return !returnToLogin ;
        }

        private void ReleaseJobManagerLicence()
        {
            MYOB.AF.Licensing.MYOBLicence licenceEntity = MyobLicenceWrapper;
            if (JobManagerLicenceStatus == MYOB.AF.Licensing.MYOBLicence.LicenseStatus.Acquired)
            {
                licenceEntity.ReleaseLicence(JobManagerAppcode);
            }
        }

        private bool AcquirePracticeManagerLicence()
        {
            bool returnToLogin = false;
            MYOB.AF.Licensing.MYOBLicence licenceEntity = MyobLicenceWrapper;
            
            PracticeManagerLicenceStatus = licenceEntity.GetLicense(PracticeManagerAppcode);
            
            if (PracticeManagerLicenceStatus == MYOB.AF.Licensing.MYOBLicence.LicenseStatus.Acquired)
            {
                LocalSettings.IsPMLicensed = true;
            }
            else if (PracticeManagerLicenceStatus == MYOB.AF.Licensing.MYOBLicence.LicenseStatus.NotLicenced)
            {
                LocalSettings.IsPMLicensed = false;
            }
            else if (PracticeManagerLicenceStatus == MYOB.AF.Licensing.MYOBLicence.LicenseStatus.ExceedsMaximum)
            {
                LocalSettings.IsPMLicensed = false;
                DisplayExceedUserScreen(licenceEntity);

                returnToLogin = true;
            }
            else if (PracticeManagerLicenceStatus == MYOB.AF.Licensing.MYOBLicence.LicenseStatus.Expired)
            {
                LocalSettings.IsPMLicensed = false;
                int expiredDay = licenceEntity.GetProductExpiredDays(PracticeManagerAppcode);
                if (expiredDay < 30)
                {
                    string messageText;
                    string title;

                    messageText = LocalSettings.VPMRSErrors.GetString("Licence.PracticeManager.Expired");
                    title = LocalSettings.VPMRSErrors.GetString("Licence.Caption");

                    bool display = MYOB.Central.Common.AppServices.MessageService.AskQuestion(messageText, title);

                    if (display)
                    {
                        licenceEntity.LauchRegistrationApplication();
                        returnToLogin = true;
                    }
                }
            }

            return !returnToLogin ;
        }

        private void ReleasePracticeManagerLicence()
        {
            MYOB.AF.Licensing.MYOBLicence licenceEntity = MyobLicenceWrapper;
            if (PracticeManagerLicenceStatus == MYOB.AF.Licensing.MYOBLicence.LicenseStatus.Acquired)
            {
                licenceEntity.ReleaseLicence(PracticeManagerAppcode);
            }
        }

        public void ReleaseCombinedLicence()
        {
            try
            {
                ReleasePracticeManagerLicence();
                    
                ReleaseJobManagerLicence();

                ReleaseAccountantFrameworkLicence();
            } 
            catch (System.Exception Ex)
            {
                MYOB.Central.Common.AppServices.Logger.Instance.Info("Failed to release combined licence.");
            }      
            
        }

        public bool AcquireCombinedLicence()
        {
            bool returnToLogin = true;

            try
            {
                MYOB.AF.Licensing.MYOBLicence.ValididateMRegoDll();
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, LocalSettings.VPMRSErrors.GetString("Licence.Caption"));
                return false;
            }
           
            
            FrameWork.LicenceController.AcquireAccountantFrameworkLicence();
            if (FrameWork.LicenceController.AFLicenceStatus != MYOB.AF.Licensing.MYOBLicence.LicenseStatus.Acquired)
            {
                return false;
            }			

            returnToLogin = FrameWork.LicenceController.AcquirePracticeManagerLicence();
            if (returnToLogin == false)
            {
                return false;
            }
		
            returnToLogin = FrameWork.LicenceController.AcquireJobManagerLicence();			
            if (returnToLogin == false)
            {
                return false;
            }

            return true ;
            
        }

        public string SiteName()
        {
            MYOB.AF.Licensing.MYOBLicence licenceEntity = MyobLicenceWrapper;
            return licenceEntity.GetLicenceSiteName();
        }

        public string SerialNumber()
        {
            MYOB.AF.Licensing.MYOBLicence licenceEntity = MyobLicenceWrapper;
            return licenceEntity.GetSerialNumber();
        }
    }
    #endregion

}

using System.Collections.Generic;

namespace Renladex.VPM.Client.ClientFrameWork
{
    public class RollForwardJobsCriteria
    {

        #region "Constructors"

        public RollForwardJobsCriteria()
        {
            m_totalJobsSelected = 0;
            m_schedulesInFilter = 0;
            m_JobList = new List<int>();
            m_FilterValue = string.Empty;
            m_NewJobName = string.Empty;
            m_targetDateDelta = 0;
            m_TargetDateUnit = "Weeks";
            m_SelectedOtherFieldNames = new List<string>();
        }

        public RollForwardJobsCriteria(int newTotalJobsSelected, int newSchedulesInFilter, List<int> newJobList, string newFilterValue, string newJobName, int newTargetDateDelta, string newTargetDateUnit, List<string> newSelectedOtherFieldNames, List<string> newUnselectedOtherFieldNames, bool hasClosedJobFiltered = false)
        {
            m_totalJobsSelected = newTotalJobsSelected;
            m_schedulesInFilter = newSchedulesInFilter;
            m_JobList = newJobList;
            m_FilterValue = newFilterValue;
            m_NewJobName = newJobName;
            m_targetDateDelta = newTargetDateDelta;
            m_TargetDateUnit = newTargetDateUnit;
            m_SelectedOtherFieldNames = newSelectedOtherFieldNames;
            m_UnselectedOtherFieldNames = newUnselectedOtherFieldNames;
            m_hasClosedJobsFiltered = hasClosedJobFiltered;
        }

        #endregion

        #region "Properties"

        private bool m_hasClosedJobsFiltered;
        public bool HasClosedJobsFiltered
        {
            get { return m_hasClosedJobsFiltered; }
            set { m_hasClosedJobsFiltered = value; }
        }

        private int m_totalJobsSelected;
        public int TotalJobsSelected
        {
            get { return m_totalJobsSelected; }
            set { m_totalJobsSelected = value; }
        }

        private int m_schedulesInFilter;
        public int SchedulesInFilter
        {
            get { return m_schedulesInFilter; }
            set { m_schedulesInFilter = value; }
        }

        private List<int> m_JobList;
        public List<int> JobList
        {
            get { return m_JobList; }
            set { m_JobList = value; }
        }

        private string m_FilterValue;
        public string FilterValue
        {
            get { return m_FilterValue; }
            set { m_FilterValue = value; }
        }

        private string m_NewJobName;
        public string NewJobName
        {
            get { return m_NewJobName; }
            set { m_NewJobName = value; }
        }

        private int m_targetDateDelta;
        public int TargetDateDelta
        {
            get { return m_targetDateDelta; }
            set { m_targetDateDelta = value; }
        }

        private string m_TargetDateUnit;
        public string TargetDateUnit
        {
            get { return m_TargetDateUnit; }
            set { m_TargetDateUnit = value; }
        }

        private List<string> m_SelectedOtherFieldNames;
        public List<string> SelectedOtherFieldNames
        {
            get { return m_SelectedOtherFieldNames; }
            set { m_SelectedOtherFieldNames = value; }
        }

        private List<string> m_UnselectedOtherFieldNames;
        public List<string> UnselectedOtherFieldNames
        {
            get { return m_UnselectedOtherFieldNames; }
            set { m_UnselectedOtherFieldNames = value; }
        }

        #endregion

    }
}

using System;

namespace Renladex.VPM.Client.ClientFrameWork
{
	public class UsersFromReportResult
	{
		private System.Data.DataSet _resultDs;
		private DateTime? _startDate;
		private DateTime? _endDate;
		
		public UsersFromReportResult()
		{
		}

		public System.Data.DataSet ResultDs {
			get { return this._resultDs; }
			set { this._resultDs = value; }
		}

		public DateTime? EndDate {
			get { return this._endDate; }
			set { this._endDate = value; }
		}

		public DateTime? StartDate {
			get { return this._startDate; }
			set { this._startDate = value; }
		}
	}
}

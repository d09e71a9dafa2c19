using System.Data.SqlClient;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
	public struct DeletedContactDetails
	{
		public bool DeletedContact;
		public modEnums.DeleteContacts.FailureReasons ReasonFailed;
		public string CancelledProductName;
		public string CancelledMessage;
		public bool DeleteRecentActivityFailed;
		public string ExceptionType;
		public string ExceptionSource;
		public string ExceptionMessage;
	}
}

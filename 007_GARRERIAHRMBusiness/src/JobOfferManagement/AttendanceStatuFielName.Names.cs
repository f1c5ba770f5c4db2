// Names that Job_Transaction.SycnApproved.cs read as AttendanceStatuFielName.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class AttendanceStatuFielName
	{
		public const string DAILY_TIMEKEEPING_DATE = "DAILY_TIMEKEEPING_DATE";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
	}
}

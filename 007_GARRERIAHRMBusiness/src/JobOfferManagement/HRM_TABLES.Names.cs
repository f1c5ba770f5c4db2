// Names that Error_Log.cs read as HRM_TABLES.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class HRM_TABLES
	{
		public const string HR_AREA = "HR_AREA";
		public const string HR_EMPLOYEE = "HR_EMPLOYEE";
	}
}

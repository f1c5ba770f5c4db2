// Names that Job_Request.cs read as ViewName.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class ViewName
	{
		public const string SEARCH_EMPLOYEE = "SEARCH_EMPLOYEE";
		public const string SEARCH_EMPLOYEE_PR = "SEARCH_EMPLOYEE_PR";
	}
}

// Names that Job_Transaction.UpdateGlobalBellWhenUpdateTran.cs read as GARRERIA_System_EmployeeProperties.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class GARRERIA_System_EmployeeProperties
	{
		public const string RootEmployeeID = "RootEmployeeID";
		public const string UnHierarchyEmployeeID = "UnHierarchyEmployeeID";
	}
}

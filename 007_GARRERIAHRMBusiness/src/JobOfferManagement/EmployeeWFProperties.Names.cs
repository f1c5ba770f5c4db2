// Names that Job_Transaction.UpdateGlobalBellWhenUpdateTran.cs read as EmployeeWFProperties.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class EmployeeWFProperties
	{
		public const string CURRENT_ROLE = "CURRENT_ROLE";
		public const string CURRENT_USER_APPROVE = "CURRENT_USER_APPROVE";
	}
}

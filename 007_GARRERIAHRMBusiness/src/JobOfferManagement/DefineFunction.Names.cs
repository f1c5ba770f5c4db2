// Names that Job_Transaction.EmployeeListsCheckFirst.cs read as DefineFunction.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class DefineFunction
	{
		public const string _GET_LIST_EMPL_CHECK = "_GET_LIST_EMPL_CHECK";
		public const string _GET_STATE_RESET_CHECK_EMPL = "_GET_STATE_RESET_CHECK_EMPL";
	}
}

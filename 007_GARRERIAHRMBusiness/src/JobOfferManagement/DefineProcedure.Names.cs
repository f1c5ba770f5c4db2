// Names that Job_Transaction.EmployeeListsCheckFirst.cs read as DefineProcedure.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class DefineProcedure
	{
		public const string _GET_LIST_EMPL_CHECK_CATEGORY_FIRST = "_GET_LIST_EMPL_CHECK_CATEGORY_FIRST";
	}
}

// Names that Job_Tran_Step_Condition.cs read as GlobalFunctions.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
	internal static partial class GlobalFunctions
	{
		public const string gf = "gf";
	}
}

// Names that Job_Tran_Step.cs read as GARRERIAConstant.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
	internal static partial class GARRERIAConstant
	{
		public const string CodeAnLevelTkType1_Field = "CodeAnLevelTkType1_Field";
		public const string Job_Tran_Step = "Job_Tran_Step";
	}
}

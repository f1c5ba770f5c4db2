// Names that Hr_EmployeeContract_EvaluationNew.SendMailSync.cs read as CoreKeyJobOfferManagementConstant.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class CoreKeyJobOfferManagementConstant
	{
		public const string TABLE_PERMIT_CODE = "TABLE_PERMIT_CODE";
		public const string TABLE_PERMIT_CODE_AS_PA = "TABLE_PERMIT_CODE_AS_PA";
	}
}

// Names that Hr_EmployeeContract_EvaluationNew.SendMailSync.cs read as TokenKeys.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class TokenKeys
	{
		public const string Template_Approve = "Template_Approve";
	}
}

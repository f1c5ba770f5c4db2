// Names that Evaluation_MBO.cs read as Query_EC.X.
namespace GARRERIA.HRMBusiness.EVALUATION.MBO
{
	internal static partial class Query_EC
	{
		public const string JOB_TRAN_CONFIG_EMPLOYEE_STEP_SELECT = "JOB_TRAN_CONFIG_EMPLOYEE_STEP_SELECT";
	}
}

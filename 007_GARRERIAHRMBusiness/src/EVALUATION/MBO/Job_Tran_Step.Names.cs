// Names that Evaluation_MBO.cs read as Job_Tran_Step.X.
namespace GARRERIA.HRMBusiness.EVALUATION.MBO
{
	internal static partial class Job_Tran_Step
	{
		public const string Top = "Top";
	}
}

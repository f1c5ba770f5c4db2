// Names that Hr_Employee_Contract_Evaluation.cs read as Def.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Def
	{
		public const string CONTRACT_EVALUATION_MANAGEMENT = "CONTRACT_EVALUATION_MANAGEMENT";
		public const string EMPTY_CONTRACT_EVALUATION_MANAGEMENT = "EMPTY_CONTRACT_EVALUATION_MANAGEMENT";
	}
}

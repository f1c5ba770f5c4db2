// Names that Hr_Contract_Evaluation.cs reads as MConstant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class MConstant
    {
        public const string HrContractEvaluation = "HrContractEvaluation";
        public const string HrContractEvaluationDetailComment = "HrContractEvaluationDetailComment";
        public const string HrEvaluationLevel = "HrEvaluationLevel";
        public const string OrdForeachDataRow = "OrdForeachDataRow";
    }
}

// Names that Hr_Contract_Evaluation.cs reads as SqlLog.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SqlLog
    {
        public const string AND = "AND";
        public const string ORDER_BY = "ORDER_BY";
        public const string WHERE = "";
        public const string WHERE_1_1 = "";
    }
}

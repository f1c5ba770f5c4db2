// Names that Hr_Insurance_History_View.cs read as ConditionSql.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class ConditionSql
    {
        public const string AND = "AND";
        public const string WHERE = "";
        public const string WHERE_ONE_EQUAL_ONE = "";
    }
}

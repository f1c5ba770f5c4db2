// Names that Pr_Employee_Salary_Base_V1.cs read as IdFieldValueType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class IdFieldValueType
    {
        public const string INTEGER = "INTEGER";
        public const string INTEGER_FORIEGN = "INTEGER_FORIEGN";
        public const string INTEGER_SELF_REF = "INTEGER_SELF_REF";
        public const string STRING = "STRING";
    }
}

// Names that Pr_Employee_Salary_V1.UpdateAllColumn.cs read as PrEmployeeSalaryV1_Config.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PrEmployeeSalaryV1_Config
    {
        public const string Column_Sal = "Column_Sal";
        public const string Expression = "Expression";
        public const string Expression_Case = "Expression_Case";
        public static class Value
        {
            public const string C_CAP_CAL_POS_TYPE = "C_CAP_CAL_POS_TYPE";
            public const string C_POS_TYPE = "C_POS_TYPE";
            public const string C_POS_TYPE_MOINHAP = "C_POS_TYPE_MOINHAP";
        }
    }
}

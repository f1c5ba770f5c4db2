// Names that Pr_Employee_Salary.UpdateAllColumn.cs read as HardCodeValue.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class HardCodeValue
    {
        public const int C_EVALUATE_IF_FALSE = 0;
        public const string C_EVALUATE_IF_FIRST = "C_EVALUATE_IF_FIRST";
        public const int C_EVALUATE_IF_SECOND = 0;
        public const int C_EVALUATE_IF_THIRD = 0;
        public const int C_EVALUATE_IF_TOTAL = 0;
    }
}

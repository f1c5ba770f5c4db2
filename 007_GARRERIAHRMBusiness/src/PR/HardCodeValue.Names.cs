// Names that Pr_Employee_Salary.12.cs read as HardCodeValue.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class HardCodeValue
    {
        public const string C_EVALUATE_IF_FALSE = "C_EVALUATE_IF_FALSE";
        public const string C_EVALUATE_IF_FIRST = "C_EVALUATE_IF_FIRST";
        public const string C_EVALUATE_IF_SECOND = "C_EVALUATE_IF_SECOND";
        public const string C_EVALUATE_IF_THIRD = "C_EVALUATE_IF_THIRD";
        public const string C_EVALUATE_IF_TOTAL = "C_EVALUATE_IF_TOTAL";
    }
}

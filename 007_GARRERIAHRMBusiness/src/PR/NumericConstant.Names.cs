// Names that Pr_Employee_Salary.12.cs read as NumericConstant.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class NumericConstant
    {
        public const string C_STRING_IS_EQUAL = "C_STRING_IS_EQUAL";
        public const string ZERO = "ZERO";
    }
}
